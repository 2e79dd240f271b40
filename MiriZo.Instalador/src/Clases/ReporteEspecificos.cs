/*
 * Holds, in one class, the columns of four kinds of report metadata rows, together with the code
 * that reads and writes them through stored procedures. Each static Consultar method combines
 * rutaTecnico with a fixed XML file name and sends that path to its procedure. It loads the result
 * into a DataTable and maps every row into a new ReporteEspecificos that sets only its own group
 * of properties, so the other groups keep their defaults (null, zero or false). Each Insertar
 * instance method sends an XML string to a matching insert procedure and returns nothing. Every
 * call opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Infragistics.Win.UltraWinGrid;

namespace MiriZo.Instalador.Clases
{   /// <summary>
    /// Clase para el reporte especifico de los mtreporte
    /// </summary>
    public class ReporteEspecificos
    {

        /// <summary>
        /// The parameterless constructor lets each query create empty objects and set only the
        /// fields of its own row kind.
        /// </summary>
        public ReporteEspecificos() { }
        /// <summary>
        /// Properties from here to Esanalitico are filled only by
        /// ConsultarlistadoMtReporteEspecificos; on objects built by the other three queries they
        /// stay at their defaults.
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
        public Boolean Estandar { get; set; }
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
        public Boolean TotalAgrupa { get; set; }
        [System.ComponentModel.DisplayName("Modificable")]
        public Boolean Modificable { get; set; }
        [System.ComponentModel.DisplayName("ArchivoBas")]
        public string ArchivoBas { get; set; }
        [System.ComponentModel.DisplayName("NombreMAcroExcel")]
        public string NombreMAcroExcel { get; set; }
        [System.ComponentModel.DisplayName("SpActualizar")]
        public string SpActualizar { get; set; }
        [System.ComponentModel.DisplayName("AdicionaRegistro")]
        public Boolean AdicionaRegistro { get; set; }
        [System.ComponentModel.DisplayName("AltoFila")]
        public int AltoFila { get; set; }
        [System.ComponentModel.DisplayName("AltoVentana")]
        public int AltoVentana { get; set; }
        [System.ComponentModel.DisplayName("AnchoVentana")]
        public int AnchoVentana { get; set; }
        [System.ComponentModel.DisplayName("EstiloMatricial")]
        public string EstiloMatricial { get; set; }
        [System.ComponentModel.DisplayName("NombreOrigen")]
        public string NombreOrigen { get; set; }
        [System.ComponentModel.DisplayName("RecargaDatos")]
        public Boolean RecargaDatos { get; set; }
        [System.ComponentModel.DisplayName("TipOrigenDato")]
        public decimal TipOrigenDato { get; set; }
        [System.ComponentModel.DisplayName("ColumnaColor")]
        public string ColumnaColor { get; set; }
        /// <summary>
        /// Read by direct cast, so this binary column must hold a non-null value in every returned
        /// row.
        /// </summary>
        [System.ComponentModel.DisplayName("Imagen")]
        public byte[] Imagen { get; set; }
        [System.ComponentModel.DisplayName("NomImagen")]
        public string NomImagen { get; set; }
        [System.ComponentModel.DisplayName("OpcionTablet")]
        public Boolean OpcionTablet { get; set; }
        [System.ComponentModel.DisplayName("OrdenTablet")]
        public int OrdenTablet { get; set; }
        [System.ComponentModel.DisplayName("TituloCorto")]
        public string TituloCorto { get; set; }
        [System.ComponentModel.DisplayName("Esanalitico")]
        public bool Esanalitico { get; set; }


        /// <summary>
        /// Runs sp_MtReporteEspecificos and returns a new list with one element per row. The list
        /// is empty when the procedure returns no rows, and the method returns null when
        /// nombreServidor is null, empty or whitespace. SQL and connection errors are not caught
        /// and reach the caller.
        /// </summary>
        public static List<ReporteEspecificos> ConsultarlistadoMtReporteEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<ReporteEspecificos> mtReporteEspecificos = new List<ReporteEspecificos>();
            // Blank server names skip the connection entirely; callers then get null rather than
            // an empty list.
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                //Se obtiene el servidorSQL
                Instalador servidorSql = new Instalador(false);
                var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
                SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
                using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexion.Open();
                    using (SqlCommand cmd = new SqlCommand("sp_MtReporteEspecificos", conexion))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        // 600 seconds is twenty times SqlCommand's 30-second default; a longer run
                        // throws SqlException on timeout.
                        cmd.CommandTimeout = 600;
                        // Example: rutaTecnico D:\Tecnico gives D:\Tecnico\MTREPORTE.xml. Only
                        // this string travels to the server; this method never reads the file. A
                        // null rutaTecnico throws ArgumentNullException from Path.Combine while
                        // the connection is open.
                        string rutaXML = Path.Combine(rutaTecnico, "MTREPORTE.xml");
                        // The VarChar parameter has no explicit size, so SqlClient sizes it from
                        // the path length. The name @pRutaMTREPORTE must match the procedure's
                        // parameter name.
                        cmd.Parameters.Add(new SqlParameter("@pRutaMTREPORTE", SqlDbType.VarChar) { Value = rutaXML });
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            DataTable tabla = new DataTable();
                            // Load copies the first result set, so the mapping below does not
                            // depend on the reader. If the result set lacks any column named
                            // below, the indexer throws ArgumentException at the first row.
                            tabla.Load(reader);
                            foreach (DataRow row in tabla.Rows)
                            {

                                // A new object per row; no instance is shared between rows, so
                                // changing one element does not change another.
                                ReporteEspecificos mtReporte = new ReporteEspecificos();
                                // Every cast in this block unboxes directly. Each value must be
                                // non-null and of the exact type: SQL int for AltoFila, decimal or
                                // numeric for TamanLetra, bit for the Boolean fields. Otherwise
                                // InvalidCastException stops the method and no partial list is
                                // returned.
                                mtReporte.NomReport = (string)row["NomReport"];
                                mtReporte.OrigenDato = (string)row["OrigenDato"];
                                mtReporte.TitulRepor = (string)row["TitulRepor"];
                                mtReporte.TipoReport = (string)row["TipoReport"];
                                mtReporte.Estandar = (Boolean)row["Estandar"];
                                mtReporte.CreadoPor = (string)row["CreadoPor"];
                                mtReporte.FhCreacion = (DateTime)row["FhCreacion"];
                                mtReporte.Descripcio = (string)row["Descripcio"];
                                mtReporte.Modulo = (string)row["Modulo"];
                                mtReporte.TipoTotal = (string)row["TipoTotal"];
                                mtReporte.Orientacion = (string)row["Orientacion"];
                                mtReporte.TamanLetra = (decimal)row["TamanLetra"];
                                mtReporte.TotalAgrupa = (Boolean)row["TotalAgrupa"];
                                mtReporte.Modificable = (Boolean)row["Modificable"];
                                mtReporte.ArchivoBas = (string)row["ArchivoBas"];
                                // The column is looked up as NombremAcroExcel. DataTable column
                                // lookup falls back to a case-insensitive match when no exact-case
                                // name exists, so a column named NombreMAcroExcel is still found.
                                mtReporte.NombreMAcroExcel = (string)row["NombremAcroExcel"];
                                mtReporte.SpActualizar = (string)row["SpActualizar"];
                                mtReporte.AdicionaRegistro = (Boolean)row["AdicionaRegistro"];
                                mtReporte.AltoFila = (int)row["AltoFila"];
                                mtReporte.AltoVentana = (int)row["AltoVentana"];
                                mtReporte.AnchoVentana = (int)row["AnchoVentana"];
                                mtReporte.EstiloMatricial = (string)row["EstiloMatricial"];
                                mtReporte.NombreOrigen = (string)row["NombreOrigen"];
                                mtReporte.RecargaDatos = (Boolean)row["RecargaDatos"];
                                mtReporte.TipOrigenDato = (decimal)row["TipOrigenDato"];
                                mtReporte.ColumnaColor = (string)row["ColumnaColor"];
                                mtReporte.Imagen = (Byte[])row["Imagen"];
                                mtReporte.NomImagen = (string)row["NomImagen"];
                                mtReporte.OpcionTablet = (Boolean)row["OpcionTablet"];
                                mtReporte.OrdenTablet = (int)row["OrdenTablet"];
                                mtReporte.TituloCorto = (string)row["TituloCorto"];
                                mtReporte.Esanalitico = (bool)row["Esanalitico"];
                                mtReporteEspecificos.Add(mtReporte);
                            }
                            
                            // The rows already live in the list, so closing here leaves the result
                            // intact; the using blocks then dispose reader and command, and Close
                            // on a closed connection does nothing more.
                            conexion.Close();
                            return mtReporteEspecificos;

                        }//using (SqlDataReader reader = cmd.ExecuteReader())
                    }//using (SqlCommand cmd = new SqlCommand("sp_MtReporteEspecificos", conexion))
                }

            }//if (!string.IsNullOrWhiteSpace(nombreServidor))
            // Reached only when nombreServidor is blank; every other path either returns the list
            // from inside the using blocks or throws.
            return null;
        }

        /// <summary>
        /// Properties from here to CodNivel are filled only by
        /// ConsultarlistadoMvReporteEspecificos. The report name goes into NomReportMvReporte, not
        /// NomReport, so this group shares no property with the MtReporte group.
        /// </summary>
        [System.ComponentModel.DisplayName("NomreportMvReporte")]
        public string NomReportMvReporte { get; set; }
        [System.ComponentModel.DisplayName("Nomcampo")]
        public string NomCampo { get; set; }
        [System.ComponentModel.DisplayName("Picture")]
        public string Picture { get; set; }
        [System.ComponentModel.DisplayName("Poscampo")]
        public decimal PosCampo { get; set; }
        [System.ComponentModel.DisplayName("Posorden")]
        public decimal PosOrden { get; set; }
        [System.ComponentModel.DisplayName("Ascendente")]
        public bool Ascendente { get; set; }
        [System.ComponentModel.DisplayName("Posagrupa")]
        public decimal PosAgrupa { get; set; }
        [System.ComponentModel.DisplayName("Posmatriz")]
        public decimal PosMatriz { get; set; }
        [System.ComponentModel.DisplayName("Condicioncolor")]
        public string CondicionColor { get; set; }
        [System.ComponentModel.DisplayName("Esactualizable")]
        public bool EsActualizable { get; set; }
        [System.ComponentModel.DisplayName("Funcionvalidacion")]
        public string FuncionValidacion { get; set; }
        [System.ComponentModel.DisplayName("Totaliza")]
        public bool Totaliza { get; set; }
        [System.ComponentModel.DisplayName("Idpopup")]
        public string IdPopup { get; set; }
        [System.ComponentModel.DisplayName("Anchocolumna")]
        public int AnchoColumna { get; set; }
        [System.ComponentModel.DisplayName("Esmultilinea")]
        public bool EsMultilinea { get; set; }
        [System.ComponentModel.DisplayName("Popupcampomostrar")]
        public string PopupCampoMostrar { get; set; }
        [System.ComponentModel.DisplayName("Popupcampovalor")]
        public string PopupCampoValor { get; set; }
        [System.ComponentModel.DisplayName("Popupquery")]
        public string PopupQuery { get; set; }
        [System.ComponentModel.DisplayName("Subreporte")]
        public string SubReporte { get; set; }
        [System.ComponentModel.DisplayName("Valordefecto")]
        public string ValorDefecto { get; set; }
        [System.ComponentModel.DisplayName("Replica")]
        public bool Replica { get; set; }
        [System.ComponentModel.DisplayName("Codnivel")]
        public int CodNivel { get; set; }



        /// <summary>
        /// Same flow as the MtReporte query, using procedure sp_MvReporteEspecificos, file
        /// MVREPORTE.xml and a 600-second timeout. Each returned row becomes one object whose other
        /// property groups stay at their defaults, and a blank server name gives null.
        /// </summary>
        public static List<ReporteEspecificos> ConsultarlistadoMvReporteEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<ReporteEspecificos> mvReporteEspecificos = new List<ReporteEspecificos>();
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                //Se obtiene el servidorSQL
                Instalador servidorSql = new Instalador(false);
                var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
                SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
                using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexion.Open();
                    using (SqlCommand cmd = new SqlCommand("sp_MvReporteEspecificos", conexion))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 600;
                        string rutaXML = Path.Combine(rutaTecnico, "MVREPORTE.xml");
                        cmd.Parameters.Add(new SqlParameter("@pRutaMVREPORTE", SqlDbType.VarChar) { Value = rutaXML });
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            DataTable tabla = new DataTable();
                            tabla.Load(reader);
                            foreach (DataRow row in tabla.Rows)
                            {

                                ReporteEspecificos mvReporte = new ReporteEspecificos();
                                // The result column NomReport is stored in NomReportMvReporte, so
                                // code reading these objects must use that property; NomReport
                                // stays null.
                                mvReporte.NomReportMvReporte = (string)row["NomReport"];
                                mvReporte.NomCampo = (string)row["NomCampo"];
                                mvReporte.Picture = (string)row["Picture"];
                                mvReporte.PosCampo = (decimal)row["PosCampo"];
                                mvReporte.PosOrden = (decimal)row["PosOrden"];
                                mvReporte.Ascendente = (bool)row["Ascendente"];
                                mvReporte.PosAgrupa = (decimal)row["PosAgrupa"];
                                mvReporte.PosMatriz = (decimal)row["PosMatriz"];
                                mvReporte.CondicionColor = (string)row["CondicionColor"];
                                mvReporte.EsActualizable = (bool)row["EsActualizable"];
                                mvReporte.FuncionValidacion = (string)row["FuncionValidacion"];
                                mvReporte.Totaliza = (bool)row["Totaliza"];
                                mvReporte.IdPopup = (string)row["IdPopup"];
                                // AnchoColumna and CodNivel must come back as SQL int, and
                                // PosCampo, PosOrden, PosAgrupa and PosMatriz as decimal or
                                // numeric, because direct unboxing accepts no other numeric type.
                                mvReporte.AnchoColumna = (int)row["AnchoColumna"];
                                mvReporte.EsMultilinea = (bool)row["EsMultilinea"];
                                mvReporte.PopupCampoMostrar = (string)row["PopupCampoMostrar"];
                                mvReporte.PopupCampoValor = (string)row["PopupCampoValor"];
                                mvReporte.PopupQuery = (string)row["PopupQuery"];
                                mvReporte.SubReporte = (string)row["SubReporte"];
                                mvReporte.ValorDefecto = (string)row["ValorDefecto"];
                                mvReporte.Replica = (bool)row["Replica"];
                                mvReporte.CodNivel = (int)row["CodNivel"];
                                mvReporteEspecificos.Add(mvReporte);
                            }
                            
                            conexion.Close();
                            return mvReporteEspecificos;

                        }//using (SqlDataReader reader = cmd.ExecuteReader())
                    }//using (SqlCommand cmd = new SqlCommand("sp_MvReporteEspecificos", conexion))
                }

            }//if (!string.IsNullOrWhiteSpace(nombreServidor))
            return null;
        }


        /// <summary>
        /// Properties from here to Operador hold MvFiltro rows. ModificableMvFiltro and
        /// NomReportMvFiltro reuse the captions Modificable and NomReport, and NomCampoMvFiltro
        /// differs from NomCampo's caption only in case. Captions alone therefore do not tell which
        /// property a displayed column shows.
        /// </summary>
        [System.ComponentModel.DisplayName("Condicion")]
        public string Condicion { get; set; }
        [System.ComponentModel.DisplayName("Conector")]
        public string Conector { get; set; }
        [System.ComponentModel.DisplayName("IdPopupMvFiltro")]
        public string IdPopupMvFiltro { get; set; }
        [System.ComponentModel.DisplayName("Modificable")]
        public Boolean ModificableMvFiltro { get; set; }
        [System.ComponentModel.DisplayName("NomCampo")]
        public string NomCampoMvFiltro { get; set; }
        [System.ComponentModel.DisplayName("NomReport")]
        public string NomReportMvFiltro { get; set; }
        [System.ComponentModel.DisplayName("Operador")]
        public string Operador { get; set; }

        /// <summary>
        /// Same flow, using sp_MvFiltroEspecificos, MVFILTRO.xml and a 600-second timeout. The
        /// IdPopup, Modificable, NomCampo and NomReport columns land in the MvFiltro-suffixed
        /// properties, keeping them apart from the like-named properties of the other groups.
        /// </summary>
        public static List<ReporteEspecificos> ConsultarListadoMvFiltroEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<ReporteEspecificos> mvFiltroEspecificos = new List<ReporteEspecificos>();
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                //Se obtiene el servidorSQL
                Instalador servidorSql = new Instalador(false);
                var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
                SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
                using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexion.Open();
                    using (SqlCommand cmd = new SqlCommand("sp_MvFiltroEspecificos", conexion))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 600;
                        string rutaXML = Path.Combine(rutaTecnico, "MVFILTRO.xml");
                        cmd.Parameters.Add(new SqlParameter("@pRutaMVFILTRO", SqlDbType.VarChar) { Value = rutaXML });
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            DataTable tabla = new DataTable();
                            tabla.Load(reader);
                            foreach (DataRow row in tabla.Rows)
                            {

                                ReporteEspecificos mvFiltro = new ReporteEspecificos();
                                mvFiltro.Condicion = (string)row["Condicion"];
                                mvFiltro.Conector = (string)row["Conector"];
                                mvFiltro.IdPopupMvFiltro = (string)row["IdPopup"];
                                mvFiltro.ModificableMvFiltro = (bool)row["Modificable"];
                                mvFiltro.NomCampoMvFiltro = (string)row["NomCampo"];
                                mvFiltro.NomReportMvFiltro = (string)row["NomReport"];
                                mvFiltro.Operador = (string)row["Operador"];                           
                                // Rows are added as they come, with no deduplication, so repeated
                                // rows from the procedure give repeated objects.
                                mvFiltroEspecificos.Add(mvFiltro);
                            }
                            
                            conexion.Close();
                            return mvFiltroEspecificos;

                        }//using (SqlDataReader reader = cmd.ExecuteReader())
                    }//using (SqlCommand cmd = new SqlCommand("sp_MvFiltroEspecificos", conexion))
                }

            }//if (!string.IsNullOrWhiteSpace(nombreServidor))
            return null;
        }

        /// <summary>
        /// Properties from here to Reporteorigen are filled only by
        /// ConsultarListadoMvFiltroDrillDownEspecificos; all five are strings read by direct cast
        /// and must be non-null in every row.
        /// </summary>
        [System.ComponentModel.DisplayName("Campolinkorigen")]
        public string Campolinkorigen { get; set; }
        [System.ComponentModel.DisplayName("Filtrocampodestino")]
        public string Filtrocampodestino { get; set; }
        [System.ComponentModel.DisplayName("Filtrocampoorigen")]
        public string Filtrocampoorigen { get; set; }
        [System.ComponentModel.DisplayName("Reportedestino")]
        public string Reportedestino { get; set; }
        [System.ComponentModel.DisplayName("Reporteorigen")]
        public string Reporteorigen { get; set; }

        /// <summary>
        /// Same flow, using sp_MvFiltroDrilldownEspecificos, MVFILTRODRILLDOWN.xml and a 600-second
        /// timeout; returns null for a blank server name.
        /// </summary>
        public static List<ReporteEspecificos> ConsultarListadoMvFiltroDrillDownEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<ReporteEspecificos> mvFiltroDrillDownEspecificos = new List<ReporteEspecificos>();
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                //Se obtiene el servidorSQL
                Instalador servidorSql = new Instalador(false);
                var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
                SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
                using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexion.Open();
                    using (SqlCommand cmd = new SqlCommand("sp_MvFiltroDrilldownEspecificos", conexion))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 600;
                        string rutaXML = Path.Combine(rutaTecnico, "MVFILTRODRILLDOWN.xml");
                        cmd.Parameters.Add(new SqlParameter("@pRutaMVFILTRODRILLDOWN", SqlDbType.VarChar) { Value = rutaXML });
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            DataTable tabla = new DataTable();
                            tabla.Load(reader);
                            foreach (DataRow row in tabla.Rows)
                            {

                                ReporteEspecificos mvFiltroDrillDown = new ReporteEspecificos();
                                mvFiltroDrillDown.Campolinkorigen = (string)row["Campolinkorigen"];
                                mvFiltroDrillDown.Filtrocampodestino = (string)row["Filtrocampodestino"];
                                // The column is read as Filtrocamporigen, which differs from the
                                // property name Filtrocampoorigen by more than case. The result
                                // set must expose that spelling (case aside), or the indexer
                                // throws ArgumentException.
                                mvFiltroDrillDown.Filtrocampoorigen = (string)row["Filtrocamporigen"];
                                mvFiltroDrillDown.Reportedestino = (string)row["Reportedestino"];
                                mvFiltroDrillDown.Reporteorigen = (string)row["Reporteorigen"];
                               

                                mvFiltroDrillDownEspecificos.Add(mvFiltroDrillDown);
                            }
                            
                            conexion.Close();
                            // Returns a new list even when no rows came back; null is reserved for
                            // a blank server name.
                            return mvFiltroDrillDownEspecificos;

                        }//using (SqlDataReader reader = cmd.ExecuteReader())
                    }//using (SqlCommand cmd = new SqlCommand("sp_MvFiltroDrilldownEspecificos", conexion))
                }

            }//if (!string.IsNullOrWhiteSpace(nombreServidor))
            return null;
        }

        /// <summary>
        /// Sends xmlString to dbo.sp_InsertMtReporteEspecificos. Unlike the queries, there is no
        /// blank-name check, so nombreServidor goes straight to armarCadenaConexion. No instance
        /// state is read, so any ReporteEspecificos, even an empty one, can make the call. SQL
        /// errors reach the caller.
        /// </summary>
        public void InsertarMtReporteEspecificos(string xmlString, string nombreServidor)
        {
            Instalador servidorSql = new Instalador(false);
            var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
            SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
            using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
            {
                conexion.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.sp_InsertMtReporteEspecificos", conexion))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 600;
                    // A null xmlString leaves the parameter value null, which SqlClient treats as
                    // not supplied, so the call fails unless the procedure gives @pXmlString a
                    // default.
                    cmd.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });
                    // The returned count of affected rows is ignored; success is judged only by
                    // the absence of an exception.
                    cmd.ExecuteNonQuery();
                }
                conexion.Close();
            }
        }//public void InsertarMtReporteEspecificos()

        public void InsertarMvReporteEspecificos(string xmlString, string nombreServidor)
        {
            Instalador servidorSql = new Instalador(false);
            var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
            SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
            using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
            {
                conexion.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.sp_InsertMvReporteEspecificos", conexion))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 600;
                    cmd.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });
                    cmd.ExecuteNonQuery();
                }
                conexion.Close();
            }
        }//public void InsertarMvReporteEspecificos()

        /// <summary>
        /// Same pattern, targeting dbo.sp_InsertMvFiltroEspecificos with the same timeout,
        /// parameter and error behaviour.
        /// </summary>
        public void InsertarMvFiltroEspecificos(string xmlString, string nombreServidor)
        {
            Instalador servidorSql = new Instalador(false);
            var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
            SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
            using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
            {
                conexion.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.sp_InsertMvFiltroEspecificos", conexion))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 600;
                    cmd.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });
                    cmd.ExecuteNonQuery();
                }
                conexion.Close();
            }
        }//public void InsertarMvFiltroEspecificos()

        public void InsertarMvFiltroDrilldownEspecificos(string xmlString, string nombreServidor)
        {
            Instalador servidorSql = new Instalador(false);
            var cadenaConexionAux = servidorSql.armarCadenaConexion(nombreServidor);
            SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexionAux);
            using (SqlConnection conexion = new SqlConnection(sqlCnxBuilder.ConnectionString))
            {
                conexion.Open();
                // This procedure name has no schema prefix, so SQL Server resolves it through the
                // login's default schema first and then dbo.
                using (SqlCommand cmd = new SqlCommand("sp_InsertMvFiltroDRilldownEspecificos", conexion))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 600;
                    cmd.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });
                    cmd.ExecuteNonQuery();
                }
                conexion.Close();
            }
        }//InsertarMvFiltroDrilldownEspecificos
    }//public class ReporteEspecificos

}
