/*
 * Reads and writes one kind of script-programming record on a SQL Server, chosen by server name,
 * through two stored procedures. The static query method builds a connection string with
 * Instalador.armarCadenaConexion and calls sp_ProgramacionScriptGarbetraEspecificos with the path
 * of an XML file in a given folder. It then maps each returned row into a new instance. The insert
 * method repeats the same connection step and passes all thirteen properties of a given instance
 * as typed parameters to sp_InsertProgramacionScriptGarbetraEspecificos. Each call opens and
 * disposes its own connection, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace MiriZo.Instalador
{
    public class ProgramacionScriptGarbetraEspecificos
    {
        public ProgramacionScriptGarbetraEspecificos()
        {
        }

        /// <summary>
        /// Obtiene o establece un valor para idProgramacionScript
        /// </summary>		
        [DisplayName("IdProgramacionScript")]
        public Guid IdProgramacionScript
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para NombreProgScript
        /// </summary>		
        [DisplayName("NombreProgScript")]
        public string NombreProgScript
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Tipo
        /// </summary>		
        [DisplayName("Tipo")]
        public int Tipo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para ScriptSQL
        /// </summary>		
        [DisplayName("ScriptSQL")]
        public string ScriptSQL
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Comentario
        /// </summary>		
        [DisplayName("Comentario")]
        public string Comentario
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para NomOrigen
        /// </summary>		
        [DisplayName("NomOrigen")]
        public string NomOrigen
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Modulo
        /// </summary>		
        [DisplayName("Modulo")]
        public string Modulo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsControlGarbetra
        /// </summary>		
        [DisplayName("EsControlGarbetra")]
        public bool EsControlGarbetra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para OrdenEjecucion
        /// </summary>		
        [DisplayName("OrdenEjecucion")]
        public Decimal OrdenEjecucion
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsPropio
        /// </summary>		
        [DisplayName("EsPropio")]
        public bool EsPropio
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para idTabla
        /// </summary>		
        [DisplayName("idTabla")]
        public Nullable<Guid> idTabla
        {
            // The only nullable property: it stays null when the row's idTabla column is DBNull,
            // and the insert method turns null back into DBNull.
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Eliminar
        /// </summary>		
        [DisplayName("Eliminar")]
        public bool Eliminar
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para FechaAct
        /// </summary>		
        [DisplayName("FechaAct")]
        public DateTime FechaAct
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null, not an empty list, when nombreServidor is null, empty or whitespace, so
        /// callers must tell "no server" apart from "no rows". A null rutaTecnico makes
        /// Path.Combine throw ArgumentNullException.
        /// </summary>
        public static List<ProgramacionScriptGarbetraEspecificos> ConsultarlistadoProgramacionScriptGarbetraEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<ProgramacionScriptGarbetraEspecificos> lstProgramacionScriptGarbetraEspecificos = new List<ProgramacionScriptGarbetraEspecificos>();
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                // The Instalador instance is used here only to turn the server name into a
                // connection string.
                Instalador objInstalador = new Instalador(false);
                string stringConexion = objInstalador.armarCadenaConexion(nombreServidor);

                // Parsing through SqlConnectionStringBuilder throws ArgumentException on a
                // malformed connection string before any connection attempt.
                SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(stringConexion);
                using (SqlConnection Conexion = new SqlConnection(stringBuilder.ConnectionString))
                {
                    Conexion.Open();
                    using (var comando = new SqlCommand("sp_ProgramacionScriptGarbetraEspecificos", Conexion))
                    {
                        comando.CommandType = CommandType.StoredProcedure;
                        // Allows up to 600 seconds, ten minutes, instead of the 30-second default,
                        // before the call fails with a timeout SqlException.
                        comando.CommandTimeout = 600;
                        // Only the combined path string is sent. For example, rutaTecnico "D:\Tec"
                        // gives "D:\Tec\PROGRAMACIONSCRIPTOFIMA.XML", and this code never opens
                        // the file itself.
                        string rutaXML = Path.Combine(rutaTecnico, "PROGRAMACIONSCRIPTOFIMA.XML");
                        // No size is set, so ADO.NET takes the parameter size from the length of
                        // the path string.
                        comando.Parameters.Add(new SqlParameter("@pRutaXMLProgramacionScriptGarbetra", SqlDbType.VarChar) { Value = rutaXML });
                        using (SqlDataReader reader = comando.ExecuteReader())
                        {
                            // Loading into a DataTable buffers every row in memory, so columns can
                            // be read by name after the reader is drained.
                            DataTable dt = new DataTable();
                            dt.Load(reader);
                            foreach (DataRow r in dt.Rows)
                            {
                                // Direct casts require every column except idTabla to exist, be
                                // non-null and have exactly the cast type. A DBNull Comentario, or
                                // a bigint Tipo, throws InvalidCastException and discards the
                                // whole list.
                                ProgramacionScriptGarbetraEspecificos programacionScriptGarbetraEspecificos = new ProgramacionScriptGarbetraEspecificos
                                {
                                    IdProgramacionScript = (Guid)r["idProgramacionScript"],
                                    NombreProgScript = (string)r["NombreProgScript"],
                                    Tipo = (int)r["Tipo"],
                                    ScriptSQL = (string)r["ScriptSQL"],
                                    Comentario = (string)r["Comentario"],
                                    NomOrigen = (string)r["NomOrigen"],
                                    Modulo = (string)r["Modulo"],
                                    EsControlGarbetra = (bool)r["EsControlGarbetra"],
                                    OrdenEjecucion = (decimal)r["OrdenEjecucion"],
                                    EsPropio = (bool)r["EsPropio"],
                                    Eliminar = (bool)r["Eliminar"],
                                    FechaAct = (DateTime)r["FechaAct"],
                                };
                                // idTabla is the one column checked for DBNull, so a NULL there is
                                // allowed without breaking the cast.
                                if (r["idTabla"] != DBNull.Value)
                                {
                                    programacionScriptGarbetraEspecificos.idTabla = (Guid)r["idTabla"];
                                }
                                lstProgramacionScriptGarbetraEspecificos.Add(programacionScriptGarbetraEspecificos);
                            }

                            // Runs only on success; on an exception the enclosing using block
                            // still closes the connection through Dispose.
                            Conexion.Close();

                            return lstProgramacionScriptGarbetraEspecificos;
                        }

                    }
                }
            }
            // Reached only when nombreServidor is blank, in which case no connection is opened.
            return null;
        }

        /// <summary>
        /// Values are read from the argument, not from the instance the method is called on. Unlike
        /// the query method, it does not check nombreServidor before building the connection
        /// string.
        /// </summary>
        public void InsertarProgramacionScriptGarbetraEspecificos(ProgramacionScriptGarbetraEspecificos programacionScriptGarbetraEspecificos, string nombreServidor)
        {
            Instalador objInstalador = new Instalador(false);
            string stringConexion = objInstalador.armarCadenaConexion(nombreServidor);

            SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(stringConexion);
            using (SqlConnection Conexion = new SqlConnection(stringBuilder.ConnectionString))
            {
                Conexion.Open();
                using (var comando = new SqlCommand("sp_InsertProgramacionScriptGarbetraEspecificos", Conexion))
                {
                    comando.CommandType = CommandType.StoredProcedure;
                    comando.CommandTimeout = 600;
                    comando.Parameters.Add(new SqlParameter("@pidProgramacionScript", SqlDbType.UniqueIdentifier) { Value = programacionScriptGarbetraEspecificos.IdProgramacionScript });
                    // The sizes 100, 150, 80 and 30 fix the declared lengths of these varchar
                    // parameters. String properties must not be null, because a null Value, unlike
                    // DBNull.Value, leaves the parameter unsupplied.
                    comando.Parameters.Add(new SqlParameter("@pNombreProgScript", SqlDbType.VarChar, 100) { Value = programacionScriptGarbetraEspecificos.NombreProgScript });
                    comando.Parameters.Add(new SqlParameter("@pTipo", SqlDbType.Int) { Value = programacionScriptGarbetraEspecificos.Tipo });
                    comando.Parameters.Add(new SqlParameter("@pScriptSQL", SqlDbType.VarChar) { Value = programacionScriptGarbetraEspecificos.ScriptSQL });
                    comando.Parameters.Add(new SqlParameter("@pComentario", SqlDbType.VarChar, 150) { Value = programacionScriptGarbetraEspecificos.Comentario });
                    comando.Parameters.Add(new SqlParameter("@pNomOrigen", SqlDbType.VarChar, 80) { Value = programacionScriptGarbetraEspecificos.NomOrigen });
                    comando.Parameters.Add(new SqlParameter("@pModulo", SqlDbType.VarChar, 30) { Value = programacionScriptGarbetraEspecificos.Modulo });
                    comando.Parameters.Add(new SqlParameter("@pEsControlGarbetra", SqlDbType.Bit) { Value = programacionScriptGarbetraEspecificos.EsControlGarbetra });
                    comando.Parameters.Add(new SqlParameter("@pOrdenEjecucion", SqlDbType.Decimal) { Value = programacionScriptGarbetraEspecificos.OrdenEjecucion });
                    comando.Parameters.Add(new SqlParameter("@pEsPropio", SqlDbType.Bit) { Value = programacionScriptGarbetraEspecificos.EsPropio });
                    // A null idTabla is sent as DBNull.Value so SQL receives NULL. Both branches
                    // declare UniqueIdentifier, so the parameter type is the same either way.
                    if (programacionScriptGarbetraEspecificos.idTabla != null)
                    {
                        comando.Parameters.Add(new SqlParameter("@pidTabla", SqlDbType.UniqueIdentifier) { Value = programacionScriptGarbetraEspecificos.idTabla });
                    }
                    else
                    {
                        comando.Parameters.Add(new SqlParameter("@pidTabla", SqlDbType.UniqueIdentifier) { Value = DBNull.Value });
                    }
                    comando.Parameters.Add(new SqlParameter("@pEliminar", SqlDbType.Bit) { Value = programacionScriptGarbetraEspecificos.Eliminar });
                    // FechaAct must fall within the SQL datetime range. An unset default DateTime
                    // lies below that range, and the call then fails before reaching the
                    // procedure.
                    comando.Parameters.Add(new SqlParameter("@pFechaAct", SqlDbType.DateTime) { Value = programacionScriptGarbetraEspecificos.FechaAct });
                    // Any result or affected-row count is ignored; failures surface only as a
                    // SqlException.
                    comando.ExecuteNonQuery();
                }
                Conexion.Close();
            }
        }
    }
}
