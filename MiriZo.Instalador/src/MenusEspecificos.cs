/*
 * Reads menu rows from one stored procedure and writes data through another, both against the
 * database whose connection string Instalador builds from a server name.
 * ConsultarlistadoMenusEspecificos sends the path of MTMENU.xml in a given folder, buffers the
 * result and maps each row into a MenusEspecificos object in a List. InsertarMtMenusEspecificos
 * sends an XML string as its single parameter and discards the result. The only shared state is
 * tiempoEspera, which the insert uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace MiriZo.Instalador
{
    public class MenusEspecificos
    {        
        /// <summary>
        /// Command timeout in seconds for the insert; without it ADO.NET would allow 30.
        /// </summary>
        private int tiempoEspera = 600;
        public MenusEspecificos()
        {
        }

        /// <summary>
        /// Here the captions equal the property names exactly, so bound grids show these camel-case
        /// names as column headers.
        /// </summary>
        [System.ComponentModel.DisplayName("barraH")]
        public Boolean barraH { get; set; }

        [System.ComponentModel.DisplayName("boton")]
        public Boolean boton { get; set; }

        [System.ComponentModel.DisplayName("codPrograma")]
        public String codPrograma { get; set; }

        [System.ComponentModel.DisplayName("detalle")]
        public String detalle { get; set; }

        [System.ComponentModel.DisplayName("ejecuta")]
        public Boolean ejecuta { get; set; }

        [System.ComponentModel.DisplayName("grupo")]
        public String grupo { get; set; }

        [System.ComponentModel.DisplayName("icono")]
        public String icono { get; set; }

        [System.ComponentModel.DisplayName("idMenu")]
        public String idMenu { get; set; }

        [System.ComponentModel.DisplayName("imrc")]
        public Boolean imrc { get; set; }

        [System.ComponentModel.DisplayName("nombreOpc")]
        public String nombreOpc { get; set; }

        [System.ComponentModel.DisplayName("nombrePrg")]
        public String nombrePrg { get; set; }

        [System.ComponentModel.DisplayName("pais")]
        public String pais { get; set; }

        [System.ComponentModel.DisplayName("parametro")]
        public String parametro { get; set; }

        [System.ComponentModel.DisplayName("posBoton")]
        public String posBoton { get; set; }

        [System.ComponentModel.DisplayName("posMenu")]
        public String posMenu { get; set; }

        [System.ComponentModel.DisplayName("standard")]
        public Boolean standard { get; set; }

        [System.ComponentModel.DisplayName("teclaRapid")]
        public String teclaRapid { get; set; }

        [System.ComponentModel.DisplayName("titulBoton")]
        public String titulBoton { get; set; }

        [System.ComponentModel.DisplayName("tipoMae")]
        public Boolean tipoMae { get; set; }

        [System.ComponentModel.DisplayName("codNivel")]
        public Int32 codNivel { get; set; }

        /// <summary>
        /// Being static, this method cannot read tiempoEspera and sets its own 600-second timeout
        /// below. It returns null for a blank server name and an empty list when the procedure
        /// returns no rows.
        /// </summary>
        public static List<MenusEspecificos> ConsultarlistadoMenusEspecificos(string nombreServidor, string rutaTecnico)
        {
            var lista_MenusEspecificos = new List<MenusEspecificos>();

            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                var instalador = new Instalador(false);
                var cadenaConexion = instalador.armarCadenaConexion(nombreServidor);

                var sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexion);
                using (var conexionIntegracionGARBETRA = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexionIntegracionGARBETRA.Open();
                    // The procedure name has no schema prefix, so SQL Server looks for it in the
                    // login's default schema and then in dbo.
                    using (var commandIntegracionGARBETRA = new SqlCommand("sp_MtMenuEspecificos", conexionIntegracionGARBETRA))
                    {
                        commandIntegracionGARBETRA.CommandType = CommandType.StoredProcedure;
                        commandIntegracionGARBETRA.CommandTimeout = 600;

                        // Example: rutaTecnico "C:\Tec" gives "C:\Tec\MTMENU.xml", which is sent
                        // as @pRuta.
                        var rutaXML = Path.Combine(rutaTecnico, "MTMENU.xml");
                        commandIntegracionGARBETRA.Parameters.Add(new SqlParameter("@pRuta", SqlDbType.VarChar) { Value = rutaXML });

                        using (SqlDataReader readerIntegracionGARBETRA = commandIntegracionGARBETRA.ExecuteReader())
                        {
                            var dt = new DataTable();
                            // The full result set is loaded into memory before any object is
                            // built.
                            dt.Load(readerIntegracionGARBETRA);
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                MenusEspecificos MenusEspecificos = new MenusEspecificos();

                                // Each cast needs a non-null value of the exact type. A DBNull in
                                // any column, string columns included, throws InvalidCastException
                                // and aborts the call, so the procedure must return empty strings
                                // rather than NULL.
                                MenusEspecificos.barraH = (Boolean)dtRow["barraH"];
                                MenusEspecificos.boton = (Boolean)dtRow["boton"];
                                // The result column is named codProgram while the property is
                                // codPrograma. Renaming either one means updating this key.
                                MenusEspecificos.codPrograma = (String)dtRow["codProgram"];
                                MenusEspecificos.detalle = (String)dtRow["detalle"];
                                MenusEspecificos.ejecuta = (Boolean)dtRow["ejecuta"];
                                MenusEspecificos.grupo = (String)dtRow["grupo"];
                                MenusEspecificos.icono = (String)dtRow["icono"];
                                MenusEspecificos.idMenu = (String)dtRow["idMenu"];
                                MenusEspecificos.imrc = (Boolean)dtRow["imrc"];
                                MenusEspecificos.nombreOpc = (String)dtRow["nombreOpc"];
                                MenusEspecificos.nombrePrg = (String)dtRow["nombrePrg"];
                                MenusEspecificos.pais = (String)dtRow["pais"];
                                MenusEspecificos.parametro = (String)dtRow["parametro"];
                                MenusEspecificos.posBoton = (String)dtRow["posBoton"];
                                MenusEspecificos.posMenu = (String)dtRow["posMenu"];
                                MenusEspecificos.standard = (Boolean)dtRow["standard"];
                                MenusEspecificos.teclaRapid = (String)dtRow["teclaRapid"];
                                MenusEspecificos.titulBoton = (String)dtRow["titulBoton"];
                                MenusEspecificos.tipoMae = (Boolean)dtRow["tipoMae"];
                                // codNivel unboxes only from a SQL int column.
                                MenusEspecificos.codNivel = (Int32)dtRow["codNivel"];

                                lista_MenusEspecificos.Add(MenusEspecificos);
                            }
                            conexionIntegracionGARBETRA.Close();
                            return lista_MenusEspecificos;
                        }
                    }
                }
            }
            return null;           
        }

        /// <summary>
        /// As an instance method it uses tiempoEspera, 600 seconds. It makes no blank check on
        /// nombreServidor, so that value goes straight to armarCadenaConexion. xmlString is sent
        /// whole as one VarChar parameter, whose size ADO.NET infers from the value.
        /// </summary>
        public void InsertarMtMenusEspecificos(string xmlString, string nombreServidor)
        {
            var instalador = new Instalador(false);
            var cadenaConexion = instalador.armarCadenaConexion(nombreServidor);

            SqlConnectionStringBuilder sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexion);
            using (SqlConnection conexionIntegracionGARBETRA = new SqlConnection(sqlCnxBuilder.ConnectionString))
            {
                conexionIntegracionGARBETRA.Open();
                using (SqlCommand commandIntegracionGARBETRA = new SqlCommand("sp_InsertMtMenuEspecificos", conexionIntegracionGARBETRA))
                {
                    commandIntegracionGARBETRA.CommandType = CommandType.StoredProcedure;
                    commandIntegracionGARBETRA.CommandTimeout = tiempoEspera;

                    commandIntegracionGARBETRA.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });

                    // The affected-row count is not used; failures reach the caller only as
                    // exceptions, after the using blocks dispose the command and connection.
                    commandIntegracionGARBETRA.ExecuteNonQuery();
                }
                conexionIntegracionGARBETRA.Close();
            }                
        }
    }
}
