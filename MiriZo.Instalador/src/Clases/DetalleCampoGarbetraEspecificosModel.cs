/*
 * Runs a SQL Server stored procedure and turns each row it returns into a bindable object holding
 * one field's name, type, length, key, identity and nullability flags, plus more text and flag
 * columns. The static query method builds a connection string for the given server and passes the
 * procedure the path of an XML file in the supplied folder. It then loads the whole result into a
 * DataTable and copies it column by column into a BindingList. Each call opens and disposes its
 * own connection and shares no state with other calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiriZo.Instalador.Clases
{
    /// <summary>
    /// Each property is a plain auto-property with no validation. Until the query method assigns
    /// them, the Guid, int, bool, decimal and DateTime properties keep their defaults: empty Guid,
    /// zero, false and DateTime.MinValue.
    /// </summary>
    public class DetalleCampoGarbetraEspecificosModel
    {
        public DetalleCampoGarbetraEspecificosModel()
        {
        }

        [System.ComponentModel.DisplayName("IdCampo")]
        public Guid IdCampo { get; set; }

        [System.ComponentModel.DisplayName("IdTabla")]
        public Guid IdTablaCampoGarbetra { get; set; }

        [System.ComponentModel.DisplayName("NombreTabla")]
        public string NombreTabla { get; set; }

        [System.ComponentModel.DisplayName("NombreCampo")]
        public string NombreCampo { get; set; }

        [System.ComponentModel.DisplayName("Tipo")]
        public string Tipo { get; set; }

        [System.ComponentModel.DisplayName("Longitud")]
        public int Longitud { get; set; }

        [System.ComponentModel.DisplayName("Decimal")]
        public int Decimal { get; set; }

        [System.ComponentModel.DisplayName("Defecto")]
        public string Defecto { get; set; }

        [System.ComponentModel.DisplayName("Inicial")]
        public string Inicial { get; set; }

        [System.ComponentModel.DisplayName("EsCampoClave")]
        public bool EsCampoClave { get; set; }

        [System.ComponentModel.DisplayName("EsIdentity")]
        public bool EsIdentity { get; set; }

        [System.ComponentModel.DisplayName("SincronizaClave")]
        public bool SincronizaClave { get; set; }

        [System.ComponentModel.DisplayName("SincronizaFecha")]
        public bool SincronizaFecha { get; set; }

        [System.ComponentModel.DisplayName("Descripcion")]
        public string DescripcionCampoGarbetra { get; set; }

        [System.ComponentModel.DisplayName("Usuario")]
        public bool Usuario { get; set; }

        [System.ComponentModel.DisplayName("Titulo")]
        public string Titulo { get; set; }

        [System.ComponentModel.DisplayName("Formato")]
        public string Formato { get; set; }

        [System.ComponentModel.DisplayName("Orden")]
        public decimal Orden { get; set; }

        [System.ComponentModel.DisplayName("Validacion")]
        public string Validacion { get; set; }

        [System.ComponentModel.DisplayName("Modulo")]
        public string Modulo { get; set; }

        [System.ComponentModel.DisplayName("EsPropio")]
        public bool EsPropioCampoGarbetra { get; set; }

        [System.ComponentModel.DisplayName("Permitenulos")]
        public bool Permitenulos { get; set; }

        [System.ComponentModel.DisplayName("Eliminar")]
        public bool EliminarCampoGarbetra { get; set; }

        [System.ComponentModel.DisplayName("EsRowGuid")]
        public bool EsRowGuid { get; set; }

        [System.ComponentModel.DisplayName("FechaAct")]
        public DateTime FechaActCampoGarbetra { get; set; }

        [System.ComponentModel.DisplayName("TipoDatoFox")]
        public string TipoDatoFox { get; set; }

        /// <summary>
        /// Returns null when nombreServidor is null, empty or whitespace. It returns an empty list
        /// when a server is given but the procedure returns no rows, so callers must handle both.
        /// rutaTecnico is only combined into a path string that is sent as a parameter; this method
        /// never opens that file.
        /// </summary>
        public static BindingList<DetalleCampoGarbetraEspecificosModel> ConsultarlistadoCampoGarbetraEspecificos(string nombreServidor, string rutaTecnico)
        {
            var lista_CampoGarbetra = new BindingList<DetalleCampoGarbetraEspecificosModel>();           

            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                var instalador = new Instalador(false);

                var cadenaConexion = instalador.armarCadenaConexion(nombreServidor);

                // The string from armarCadenaConexion is parsed by SqlConnectionStringBuilder,
                // which throws ArgumentException if it is malformed.
                var sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexion);
                using (var conexionIntegracionGARBETRA = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    // The connection is opened before the command exists. An unreachable server
                    // throws SqlException here, and the using block still disposes the connection.
                    conexionIntegracionGARBETRA.Open();
                    using (var commandIntegracionGARBETRA = new SqlCommand("dbo.sp_CampoGarbetraEspecificos", conexionIntegracionGARBETRA))
                    {
                        commandIntegracionGARBETRA.CommandType = CommandType.StoredProcedure;

                        // Example: rutaTecnico "C:\Tec" gives "C:\Tec\CampoGarbetra.xml". A null
                        // rutaTecnico makes Path.Combine throw ArgumentNullException before the
                        // procedure runs.
                        var rutaXML = Path.Combine(rutaTecnico, "CampoGarbetra.xml");                       
                        commandIntegracionGARBETRA.Parameters.Add(new SqlParameter("@pRutaXMLCampos", SqlDbType.VarChar) { Value = rutaXML });

                        using (var readerIntegracionGARBETRA = commandIntegracionGARBETRA.ExecuteReader())
                        {
                            var dt = new DataTable();
                            // DataTable.Load reads the entire result set into memory before
                            // mapping starts, so objects are built in the order the procedure
                            // returned the rows.
                            dt.Load(readerIntegracionGARBETRA);
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                DetalleCampoGarbetraEspecificosModel detalleCampoGarbetraEspecificos = new DetalleCampoGarbetraEspecificosModel();
                                // Direct casts need every column to exist and hold a non-null
                                // value of exactly the CLR type shown. A missing column throws
                                // ArgumentException, and a DBNull or differently typed value
                                // throws InvalidCastException, which ends the call without
                                // returning a partial list. For example, Longitud must arrive as
                                // SQL int, because a bigint column would not unbox to int.
                                detalleCampoGarbetraEspecificos.IdCampo = (Guid)dtRow["idCampo"];
                                detalleCampoGarbetraEspecificos.IdTablaCampoGarbetra = (Guid)dtRow["idTabla"];
                                detalleCampoGarbetraEspecificos.NombreCampo = (string)dtRow["NombreCampo"];
                                detalleCampoGarbetraEspecificos.Tipo = (string)dtRow["Tipo"];
                                detalleCampoGarbetraEspecificos.Longitud = (int)dtRow["Longitud"];
                                detalleCampoGarbetraEspecificos.Decimal = (int)dtRow["Decimal"];
                                detalleCampoGarbetraEspecificos.Defecto = (string)dtRow["Defecto"];
                                detalleCampoGarbetraEspecificos.Inicial = (string)dtRow["Inicial"];
                                detalleCampoGarbetraEspecificos.EsCampoClave = (bool)dtRow["EsCampoClave"];
                                detalleCampoGarbetraEspecificos.EsIdentity = (bool)dtRow["EsIdentity"];
                                detalleCampoGarbetraEspecificos.SincronizaClave = (bool)dtRow["SincronizaClave"];
                                detalleCampoGarbetraEspecificos.SincronizaFecha = (bool)dtRow["SincronizaFecha"];
                                detalleCampoGarbetraEspecificos.DescripcionCampoGarbetra = (string)dtRow["Descripcion"];
                                detalleCampoGarbetraEspecificos.Usuario = (bool)dtRow["Usuario"];
                                detalleCampoGarbetraEspecificos.Titulo = (string)dtRow["Titulo"];
                                detalleCampoGarbetraEspecificos.Formato = (string)dtRow["Formato"];
                                // Orden unboxes only from a SQL decimal or numeric column; an int
                                // column would fail this cast.
                                detalleCampoGarbetraEspecificos.Orden = (decimal)dtRow["Orden"];
                                detalleCampoGarbetraEspecificos.Validacion = (string)dtRow["Validacion"];
                                detalleCampoGarbetraEspecificos.Modulo = (string)dtRow["Modulo"];
                                detalleCampoGarbetraEspecificos.EsPropioCampoGarbetra = (bool)dtRow["EsPropio"];
                                detalleCampoGarbetraEspecificos.Permitenulos = (bool)dtRow["Permitenulos"];
                                detalleCampoGarbetraEspecificos.EliminarCampoGarbetra = (bool)dtRow["Eliminar"];
                                detalleCampoGarbetraEspecificos.EsRowGuid = (bool)dtRow["EsRowGuid"];
                                detalleCampoGarbetraEspecificos.FechaActCampoGarbetra = (DateTime)dtRow["FechaAct"];
                                detalleCampoGarbetraEspecificos.TipoDatoFox = (string)dtRow["TipoDatoFox"];
                                lista_CampoGarbetra.Add(detalleCampoGarbetraEspecificos);
                            }
                            conexionIntegracionGARBETRA.Close();
                            return lista_CampoGarbetra;
                        }
                    }
                }
            }
            // Reached only when nombreServidor is blank; a non-blank server either returns the
            // list from inside the using blocks or throws.
            return null;                       
        }
    }
}
