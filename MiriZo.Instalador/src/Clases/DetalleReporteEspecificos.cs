/*
 * Runs a report-listing stored procedure and maps each returned row into a bindable object holding
 * the report's name, data source, titles, layout sizes, flags, an optional image and its name. The
 * static query method resolves a connection string for the named server and hands the procedure
 * the path of MTREPORTE.xml inside the given folder. It buffers the full result in a DataTable and
 * copies each row's columns into a new object added to a BindingList. Each call owns its own
 * connection and shares nothing with other calls.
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
    /// A plain data holder with no validation. Imagen and the string properties stay null until
    /// they are assigned.
    /// </summary>
    public class DetalleReporteEspecificos
    {

        public DetalleReporteEspecificos()
        {
        }

        /// <summary>
        /// These DisplayName captions are what grids and property editors show. Several keep
        /// abbreviated column names as they stand, such as "TitulRepor" and "Descripcio".
        /// </summary>
        [System.ComponentModel.DisplayName("NomReport")]
        public string NomReport { get; set; }

        [System.ComponentModel.DisplayName("OrigenDato")]
        public string OrigenDato { get; set; }

        [System.ComponentModel.DisplayName("TitulRepor")]
        public string TitulRepor { get; set; }

        [System.ComponentModel.DisplayName("TipoReport")]
        public string TipoReport { get; set; }

        [System.ComponentModel.DisplayName("Estandar")]
        public bool Estandar { get; set; }

        [System.ComponentModel.DisplayName("CreadoPor")]
        public string CreadoPor { get; set; }

        [System.ComponentModel.DisplayName("FhCreacion")]
        public DateTime FhCreacion { get; set; }

        [System.ComponentModel.DisplayName("Descripcio")]
        public string Descripcio { get; set; }

        [System.ComponentModel.DisplayName("Modulo")]
        public string Modulo { get; set; }

        [System.ComponentModel.DisplayName("TipoTotal")]
        public string TipoTotal { get; set; }

        [System.ComponentModel.DisplayName("Orientacion")]
        public string Orientacion { get; set; }

        [System.ComponentModel.DisplayName("TamanLetra")]
        public decimal TamanLetra { get; set; }

        [System.ComponentModel.DisplayName("TotalAgrupa")]
        public bool TotalAgrupa { get; set; }

        [System.ComponentModel.DisplayName("Modificable")]
        public bool Modificable { get; set; }

        [System.ComponentModel.DisplayName("ArchivoBas")]
        public string ArchivoBas { get; set; }

        [System.ComponentModel.DisplayName("NombreMAcroExcel")]
        public string NombreMAcroExcel { get; set; }

        [System.ComponentModel.DisplayName("SpActualizar")]
        public string SpActualizar { get; set; }

        [System.ComponentModel.DisplayName("AdicionaRegistro")]
        public bool AdicionaRegistro { get; set; }

        [System.ComponentModel.DisplayName("AltoFila")]
        public Int32 AltoFila { get; set; }

        [System.ComponentModel.DisplayName("AltoVentana")]
        public Int32 AltoVentana { get; set; }

        [System.ComponentModel.DisplayName("AnchoVentana")]
        public Int32 AnchoVentana { get; set; }

        [System.ComponentModel.DisplayName("EstiloMatricial")]
        public string EstiloMatricial { get; set; }

        [System.ComponentModel.DisplayName("NombreOrigen")]
        public string NombreOrigen { get; set; }

        [System.ComponentModel.DisplayName("RecargaDatos")]
        public bool RecargaDatos { get; set; }

        [System.ComponentModel.DisplayName("TipOrigenDato")]
        public decimal TipOrigenDato { get; set; }

        [System.ComponentModel.DisplayName("ColumnaColor")]
        public string ColumnaColor { get; set; }

        /// <summary>
        /// Holds the bytes exactly as the procedure returned them; nothing here checks or
        /// interprets their content.
        /// </summary>
        [System.ComponentModel.DisplayName("Imagen")]
        public byte[] Imagen { get; set; }

        [System.ComponentModel.DisplayName("NomImagen")]
        public string NomImagen { get; set; }

        [System.ComponentModel.DisplayName("OpcionTablet")]
        public bool OpcionTablet { get; set; }

        [System.ComponentModel.DisplayName("OrdenTablet")]
        public Int32 OrdenTablet { get; set; }

        [System.ComponentModel.DisplayName("TituloCorto")]
        public string TituloCorto { get; set; }

        [System.ComponentModel.DisplayName("Esanalitico")]
        public bool Esanalitico { get; set; }

        /// <summary>
        /// Follows the same contract as ConsultarlistadoCampoGarbetraEspecificos: null for a blank
        /// server name, an empty BindingList when no rows come back, and an exception for
        /// connection, path or mapping errors. No CommandTimeout is set, so the ADO.NET default of
        /// 30 seconds applies to this procedure.
        /// </summary>
        public static BindingList<DetalleReporteEspecificos> ConsultarlistadoMtReporteEspecificos(string nombreServidor, string rutaTecnico)
        {

            var lista_MtReporteEspecificos = new BindingList<DetalleReporteEspecificos>();

            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                var instalador = new Instalador(false);

                var cadenaConexion = instalador.armarCadenaConexion(nombreServidor);

                var sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexion);
                using (var conexionIntegracionGARBETRA = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexionIntegracionGARBETRA.Open();
                    using (var commandIntegracionGARBETRA = new SqlCommand("dbo.sp_MtReporteEspecificos", conexionIntegracionGARBETRA))
                    {
                        commandIntegracionGARBETRA.CommandType = CommandType.StoredProcedure;

                        // Example: rutaTecnico "D:\Datos" yields "D:\Datos\MTREPORTE.xml". The
                        // name @pRutaMTREPORTE must match the parameter the procedure declares, or
                        // SQL Server rejects the call.
                        string rutaXMLMTREPORTE = Path.Combine(rutaTecnico, "MTREPORTE.xml");
                        commandIntegracionGARBETRA.Parameters.Add(new SqlParameter("@pRutaMTREPORTE", SqlDbType.VarChar) { Value = rutaXMLMTREPORTE });

                        using (var readerIntegracionGARBETRA = commandIntegracionGARBETRA.ExecuteReader())
                        {


                            var dt = new DataTable();
                            // Because of this buffering, the whole result, including every Imagen
                            // byte array, is held in memory before the first object is built.
                            dt.Load(readerIntegracionGARBETRA);
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                var detalleReporteEspecificos = new DetalleReporteEspecificos();
                                // Each direct cast demands a non-null value of exactly that CLR
                                // type, and a DBNull in any of these columns throws
                                // InvalidCastException, so no list is returned. TamanLetra and
                                // TipOrigenDato must come back as SQL decimal or numeric.
                                // AltoFila, AltoVentana, AnchoVentana and OrdenTablet must come
                                // back as SQL int.
                                detalleReporteEspecificos.NomReport= (string)dtRow["NomReport"];
                                detalleReporteEspecificos.OrigenDato = (string)dtRow["OrigenDato"];
                                detalleReporteEspecificos.TitulRepor = (string)dtRow["TitulRepor"];
                                detalleReporteEspecificos.TipoReport = (string)dtRow["TipoReport"];
                                detalleReporteEspecificos.Estandar = (bool)dtRow["Estandar"];
                                detalleReporteEspecificos.CreadoPor = (string)dtRow["CreadoPor"];
                                detalleReporteEspecificos.FhCreacion = (DateTime)dtRow["FhCreacion"];
                                detalleReporteEspecificos.Descripcio = (string)dtRow["Descripcio"];
                                detalleReporteEspecificos.Modulo = (string)dtRow["Modulo"];
                                detalleReporteEspecificos.TipoTotal = (string)dtRow["TipoTotal"];
                                detalleReporteEspecificos.Orientacion = (string)dtRow["Orientacion"];
                                detalleReporteEspecificos.TamanLetra = (decimal)dtRow["TamanLetra"];
                                detalleReporteEspecificos.TotalAgrupa = (bool)dtRow["TotalAgrupa"];
                                detalleReporteEspecificos.Modificable = (bool)dtRow["Modificable"];
                                detalleReporteEspecificos.ArchivoBas = (string)dtRow["ArchivoBas"];
                                // The key's casing differs from the property name. DataRow lookup
                                // by column name falls back to a case-insensitive match when there
                                // is no exact match, so a column spelled either way resolves here.
                                detalleReporteEspecificos.NombreMAcroExcel = (string)dtRow["NombremAcroExcel"];
                                detalleReporteEspecificos.SpActualizar = (string)dtRow["SpActualizar"];
                                detalleReporteEspecificos.AdicionaRegistro = (bool)dtRow["AdicionaRegistro"];
                                detalleReporteEspecificos.AltoFila = (Int32)dtRow["AltoFila"];
                                detalleReporteEspecificos.AltoVentana = (Int32)dtRow["AltoVentana"];
                                detalleReporteEspecificos.AnchoVentana = (Int32)dtRow["AnchoVentana"];
                                detalleReporteEspecificos.EstiloMatricial = (string)dtRow["EstiloMatricial"];
                                detalleReporteEspecificos.NombreOrigen = (string)dtRow["NombreOrigen"];
                                detalleReporteEspecificos.RecargaDatos = (bool)dtRow["RecargaDatos"];
                                detalleReporteEspecificos.TipOrigenDato = (decimal)dtRow["TipOrigenDato"];
                                detalleReporteEspecificos.ColumnaColor = (string)dtRow["ColumnaColor"];
                                // Unlike the casts around them, these two lines use as. A DBNull
                                // from the procedure becomes null instead of throwing, so callers
                                // must expect a null Imagen or NomImagen.
                                detalleReporteEspecificos.Imagen = dtRow["Imagen"] as byte[];
                                detalleReporteEspecificos.NomImagen = dtRow["NomImagen"] as string;
                                detalleReporteEspecificos.OpcionTablet = (bool)dtRow["OpcionTablet"];
                                detalleReporteEspecificos.OrdenTablet = (Int32)dtRow["OrdenTablet"];
                                detalleReporteEspecificos.TituloCorto = (string)dtRow["TituloCorto"];
                                detalleReporteEspecificos.Esanalitico  = (bool)dtRow["Esanalitico"];
                                lista_MtReporteEspecificos.Add(detalleReporteEspecificos);
                            }
                            conexionIntegracionGARBETRA.Close();
                            return lista_MtReporteEspecificos;
                        }
                    }
                }
            }
            // Only a blank nombreServidor gets here; connection and mapping failures leave the
            // method by exception instead.
            return null;
        }
    }
}
