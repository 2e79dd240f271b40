/*
 * Reads menu option rows from SQL Server into a bindable list, one object per row. The static
 * query method gets a connection string for the given server from Instalador. It runs
 * sp_MtMenuEspecificos with the path of MTMENU.xml under the given folder, copies every column of
 * each row into a new instance, and returns the list. The DisplayName attributes, here equal to
 * the property names, set the headings a bound view shows.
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
    /// Holds one result row; the parameterless constructor lets binding code such as
    /// BindingList.AddNew create items.
    /// </summary>
    public class DtMenusNoEstandarnopropiosModel
    {
        public DtMenusNoEstandarnopropiosModel()
        {
        }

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

        /// <summary>
        /// The only numeric field; all the others are text or flags.
        /// </summary>
        [System.ComponentModel.DisplayName("codNivel")]
        public Int32 codNivel { get; set; }

        /// <summary>
        /// Returns null only for a null, empty or whitespace server name; otherwise it returns a
        /// list, empty if the procedure gives no rows. Any connection or SQL error propagates after
        /// the using blocks release their resources.
        /// </summary>
        public static BindingList<DtMenusNoEstandarnopropiosModel> ConsultarlistadoMenusEspecificos(string nombreServidor, string rutaTecnico)
        {

            var lista_MenusEspecificos = new BindingList<DtMenusNoEstandarnopropiosModel>();

            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                // Created with false just to build the connection string for nombreServidor.
                var instalador = new Instalador(false);
                var cadenaConexion = instalador.armarCadenaConexion(nombreServidor);

                // Parsing through the builder rejects a malformed connection string with
                // ArgumentException before connecting.
                var sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexion);
                using (var conexionIntegracionGARBETRA = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexionIntegracionGARBETRA.Open();
                    using (var commandIntegracionGARBETRA = new SqlCommand("sp_MtMenuEspecificos", conexionIntegracionGARBETRA))
                    {
                        commandIntegracionGARBETRA.CommandType = CommandType.StoredProcedure;

                        // With rutaTecnico C:\Tec the procedure receives C:\Tec\MTMENU.xml as
                        // @pRuta; a null rutaTecnico throws ArgumentNullException.
                        var rutaXML = Path.Combine(rutaTecnico, "MTMENU.xml");
                        commandIntegracionGARBETRA.Parameters.Add(new SqlParameter("@pRuta", SqlDbType.VarChar) { Value = rutaXML });

                        using (var readerIntegracionGARBETRA = commandIntegracionGARBETRA.ExecuteReader())
                        {
                            var dt = new DataTable();
                            // The whole result set is loaded first, so the loop reads the
                            // DataTable, not the live reader.
                            dt.Load(readerIntegracionGARBETRA);
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                // The local variable has the same name as the class; each use
                                // below refers to this row's new instance.
                                DtMenusNoEstandarnopropiosModel DtMenusNoEstandarnopropiosModel = new DtMenusNoEstandarnopropiosModel();

                                // Every cast needs a non-null value of exactly that type; a
                                // DBNull, or a column of another type, throws InvalidCastException
                                // and stops the whole load.
                                DtMenusNoEstandarnopropiosModel.barraH = (Boolean)dtRow["barraH"];
                                DtMenusNoEstandarnopropiosModel.boton = (Boolean)dtRow["boton"];
                                // The source column is named codProgram, unlike the property
                                // codPrograma; this string must match the result set's column
                                // name.
                                DtMenusNoEstandarnopropiosModel.codPrograma = (String)dtRow["codProgram"];
                                DtMenusNoEstandarnopropiosModel.detalle = (String)dtRow["detalle"];
                                DtMenusNoEstandarnopropiosModel.ejecuta = (Boolean)dtRow["ejecuta"];
                                DtMenusNoEstandarnopropiosModel.grupo = (String)dtRow["grupo"];
                                DtMenusNoEstandarnopropiosModel.icono = (String)dtRow["icono"];
                                DtMenusNoEstandarnopropiosModel.idMenu = (String)dtRow["idMenu"];
                                DtMenusNoEstandarnopropiosModel.imrc = (Boolean)dtRow["imrc"];
                                DtMenusNoEstandarnopropiosModel.nombreOpc = (String)dtRow["nombreOpc"];
                                DtMenusNoEstandarnopropiosModel.nombrePrg = (String)dtRow["nombrePrg"];
                                DtMenusNoEstandarnopropiosModel.pais = (String)dtRow["pais"];
                                DtMenusNoEstandarnopropiosModel.parametro = (String)dtRow["parametro"];
                                DtMenusNoEstandarnopropiosModel.posBoton = (String)dtRow["posBoton"];
                                DtMenusNoEstandarnopropiosModel.posMenu = (String)dtRow["posMenu"];
                                DtMenusNoEstandarnopropiosModel.standard = (Boolean)dtRow["standard"];
                                DtMenusNoEstandarnopropiosModel.teclaRapid = (String)dtRow["teclaRapid"];
                                DtMenusNoEstandarnopropiosModel.titulBoton = (String)dtRow["titulBoton"];
                                DtMenusNoEstandarnopropiosModel.tipoMae = (Boolean)dtRow["tipoMae"];
                                // Unboxing to Int32 needs a SQL int column; a smallint or bigint
                                // value comes back as Int16 or Int64 and fails the cast.
                                DtMenusNoEstandarnopropiosModel.codNivel = (Int32)dtRow["codNivel"];

                                // Items keep the procedure's row order.
                                lista_MenusEspecificos.Add(DtMenusNoEstandarnopropiosModel);
                            }
                            conexionIntegracionGARBETRA.Close();
                            // Returning inside the using blocks still disposes the reader, command
                            // and connection.
                            return lista_MenusEspecificos;
                        }
                    }
                }
            }
            // Reached only when nombreServidor was blank.
            return null;

        }
    }
}
