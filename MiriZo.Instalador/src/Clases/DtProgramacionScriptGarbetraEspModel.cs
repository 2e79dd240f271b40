/*
 * Runs a stored procedure that is given an XML file path, and maps each returned row to one
 * DtProgramacionScriptGarbetraEspModel, giving callers a BindingList ready for data binding. The
 * static method gets the connection string from an Instalador instance and opens the connection.
 * It copies the whole result set into a DataTable and only then converts rows, so the list does
 * not depend on the connection once returned. A blank server name yields null instead of an empty
 * list.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.IO;

namespace MiriZo.Instalador.Clases
{
    /// <summary>
    /// Clase que tiene todos los campos de la tabla DtProgramacionScript
    /// </summary>
    public class DtProgramacionScriptGarbetraEspModel
    {
        public DtProgramacionScriptGarbetraEspModel() { }

        [DisplayName("IdProgramacionScript")]
        public Guid IdProgramacionScript { get; set; }
        [DisplayName("NombreProgScript")]
        public String NombreProgScript { get; set; }
        [DisplayName("Tipo")]
        public int Tipo { get; set; }
        [DisplayName("ScriptSQL")]
        public String ScriptSQL { get; set; }
        [DisplayName("Comentario")]
        public String Comentario { get; set; }
        [DisplayName("NomOrigen")]
        public String NomOrigen { get; set; }
        [DisplayName("Modulo")]
        public String Modulo { get; set; }
        [DisplayName("EsControlGarbetra")]
        public bool EsControlGarbetra { get; set; }
        [DisplayName("OrdenEjecucion")]
        public decimal OrdenEjecucion { get; set; }
        [DisplayName("EsPropio")]
        public bool EsPropio { get; set; }
        [DisplayName("idTabla")]
        public Guid? idTabla { get; set; }
        [DisplayName("Eliminar")]
        public bool Eliminar { get; set; }
        [DisplayName("FechaAct")]
        public DateTime FechaAct { get; set; }

        /// <summary>
        /// Metodo que retorna el listado de DtProgramacionScript
        /// </summary>
        /// <param name="nombreServidor">Nombre del servidor SQL</param>
        /// <param name="rutaTecnico">Ruta donde se encuentra el archivo xml PROGRAMACIONSCRIPTOFIMA.XML</param>
        /// <returns>Retorna la consulta de los datos tipo lista</returns>
        public static BindingList<DtProgramacionScriptGarbetraEspModel> ConsultarlistadoProgramacionScriptGarbetraEspecificos(string nombreServidor, string rutaTecnico)
        {
            BindingList<DtProgramacionScriptGarbetraEspModel> programacionScriptGarbetraListado = new BindingList<DtProgramacionScriptGarbetraEspModel>();
            // Null, empty or whitespace-only names skip all database work and reach the final
            // return null, so callers must tell null (no server given) apart from an empty list
            // (the procedure returned no rows).
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                //Se obtiene el servidorSQL
                Instalador servidorSql = new Instalador(false);
                // Parsing the string through SqlConnectionStringBuilder makes a malformed
                // connection string throw ArgumentException before any connection attempt.
                var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
                SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
                using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexion.Open();
                    using (SqlCommand cmd = new SqlCommand("sp_ProgramacionScriptGarbetraEspecificos", conexion))
                    {
                        // No CommandTimeout is set here, so SqlCommand's default of 30 seconds
                        // applies, unlike the 600 seconds used by the report queries.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Only the combined path is sent; this method never opens the file. For
                        // example, rutaTecnico C:\Tec gives C:\Tec\PROGRAMACIONSCRIPTOFIMA.XML. A
                        // null rutaTecnico makes Path.Combine throw ArgumentNullException while
                        // the connection is open, and the using block then closes it.
                        string rutaXML = Path.Combine(rutaTecnico, "PROGRAMACIONSCRIPTOFIMA.XML");
                        // No size is given, so SqlClient sizes the VarChar parameter from the
                        // length of the path string.
                        cmd.Parameters.Add(new SqlParameter("@pRutaXMLProgramacionScriptGarbetra", SqlDbType.VarChar) { Value = rutaXML });
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            DataTable tabla = new DataTable();
                            // Load copies the first result set into memory before mapping begins.
                            tabla.Load(reader);
                            foreach (DataRow row in tabla.Rows)
                            {

                                DtProgramacionScriptGarbetraEspModel programacionScriptGarbetra = new DtProgramacionScriptGarbetraEspModel();
                                // Each cast unboxes directly, so the column must exist, be
                                // non-null and have the exact type (uniqueidentifier, int, bit,
                                // decimal or numeric, datetime, character). A DBNull value, or for
                                // example a smallint Tipo, throws InvalidCastException and no list
                                // is returned.
                                programacionScriptGarbetra.IdProgramacionScript = (Guid)row["idProgramacionScript"];
                                programacionScriptGarbetra.NombreProgScript = (String)row["NombreProgScript"];
                                programacionScriptGarbetra.Tipo = (int)row["Tipo"];
                                programacionScriptGarbetra.ScriptSQL = (String)row["ScriptSQL"];
                                programacionScriptGarbetra.Comentario = ((String)row["Comentario"]);
                                programacionScriptGarbetra.NomOrigen = (String)row["NomOrigen"];
                                programacionScriptGarbetra.Modulo = (String)row["Modulo"];
                                programacionScriptGarbetra.EsControlGarbetra = (Boolean)row["EsControlGarbetra"];
                                programacionScriptGarbetra.OrdenEjecucion = (decimal)row["OrdenEjecucion"];
                                programacionScriptGarbetra.EsPropio = (Boolean)row["EsPropio"];
                                // idTabla is the only column allowed to be DBNull; it becomes a
                                // null Guid? instead of throwing.
                                programacionScriptGarbetra.idTabla = row["idTabla"] == DBNull.Value ? (Guid?)null : (Guid)row["idTabla"];
                                programacionScriptGarbetra.Eliminar = (Boolean)row["Eliminar"];
                                programacionScriptGarbetra.FechaAct = (DateTime)row["FechaAct"];
                                programacionScriptGarbetraListado.Add(programacionScriptGarbetra);
                            }
                            // The rows are already in the list, so closing here leaves the result
                            // intact; the using blocks then dispose reader and command, and Close
                            // on a closed connection does nothing more.
                            conexion.Close();
                            return programacionScriptGarbetraListado;

                        }//using (SqlDataReader reader = cmd.ExecuteReader())
                    }//using (SqlCommand cmd = new SqlCommand("sp_ProgramacionScriptGarbetraEspecificos", conexion))
                }

            }//if (!string.IsNullOrWhiteSpace(nombreServidor))
            return null;
        }
    }
}
