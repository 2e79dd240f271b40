/*
 * Loads table metadata rows from SQL Server into a bindable list, one object per row. The static
 * query method gets a connection string for the given server from Instalador. It then calls
 * sp_TablaGarbetraEspecificos with the path of TablaGarbetra.xml under the given folder, copies
 * each result row into one instance field by field, and returns the list. The DisplayName
 * attributes set the headings that a bound grid or property view shows.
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
    /// One result row of the stored procedure; the parameterless constructor lets binding code such
    /// as BindingList.AddNew create items.
    /// </summary>
    public class DetalleTablaGarbetraModel
    {

        public DetalleTablaGarbetraModel()
        {
        }

        /// <summary>
        /// The display name differs from the property name, so bound views show pIdTabla as the
        /// heading while code uses IdTabla.
        /// </summary>
        [System.ComponentModel.DisplayName("pIdTabla")]
        public Guid IdTabla { get; set; }

        [System.ComponentModel.DisplayName("NombreTabla")]
        public string NombreTabla { get; set; }

        [System.ComponentModel.DisplayName("IdSubsistema")]
        public Guid IdSubsistema { get; set; }

        [System.ComponentModel.DisplayName("Descripcion")]
        public string Descripcion { get; set; }

        [System.ComponentModel.DisplayName("OrdenIR")]
        public string OrdenIR { get; set; }

        [System.ComponentModel.DisplayName("Sincroniza")]
        public bool Sincroniza { get; set; }

        [System.ComponentModel.DisplayName("EsControlGarbeTra")]
        public bool EsControlGarbeTra { get; set; }

        [System.ComponentModel.DisplayName("InicialID")]
        public bool InicialID { get; set; }

        [System.ComponentModel.DisplayName("EsPropio")]
        public bool EsPropio { get; set; }

        [System.ComponentModel.DisplayName("SeActualiza")]
        public bool SeActualiza { get; set; }

        [System.ComponentModel.DisplayName("SeMigra")]
        public bool SeMigra { get; set; }

        [System.ComponentModel.DisplayName("Eliminar")]
        public bool Eliminar { get; set; }

        [System.ComponentModel.DisplayName("FechaAct")]
        public DateTime FechaAct { get; set; }

        [System.ComponentModel.DisplayName("ActualizaValorIncial")]
        public bool ActualizaValorIncial { get; set; }

        [System.ComponentModel.DisplayName("PKTeletransporte")]
        public string PKTeletransporte { get; set; }

        [System.ComponentModel.DisplayName("TablaMovimiento")]
        public string TablaMovimiento { get; set; }

        [System.ComponentModel.DisplayName("TrInserUpdateTeletransporte")]
        public string TrInserUpdateTeletransporte { get; set; }

        [System.ComponentModel.DisplayName("TrDeleteTeletransporte")]
        public string TrDeleteTeletransporte { get; set; }

        /// <summary>
        /// Returns null, not an empty list, when nombreServidor is null, empty or whitespace. With
        /// a server given, it returns a list, which is empty when the procedure yields no rows.
        /// Connection and SQL errors propagate to the caller, and the using blocks release whatever
        /// was opened.
        /// </summary>
        public static BindingList<DetalleTablaGarbetraModel> ConsultarlistadoTablaGarbetraEspecificos(string nombreServidor, string rutaTecnico)
        {

            var lista_TablaGarbetra = new BindingList<DetalleTablaGarbetraModel>();

            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                // Used here only to reach armarCadenaConexion, which turns the server name into a
                // full connection string.
                var instalador = new Instalador(false);

                var cadenaConexion = instalador.armarCadenaConexion(nombreServidor);

                // The builder parses the string and throws ArgumentException on malformed keywords
                // before any connection is tried.
                var sqlCnxBuilder = new SqlConnectionStringBuilder(cadenaConexion);
                using (var conexionIntegracionGARBETRA = new SqlConnection(sqlCnxBuilder.ConnectionString))
                {
                    conexionIntegracionGARBETRA.Open();
                    using (var commandIntegracionGARBETRA = new SqlCommand("sp_TablaGarbetraEspecificos", conexionIntegracionGARBETRA))
                    {
                        commandIntegracionGARBETRA.CommandType = CommandType.StoredProcedure;

                        // With rutaTecnico C:\Tec this gives C:\Tec\TablaGarbetra.xml, sent as the
                        // VarChar parameter; a null rutaTecnico makes Path.Combine throw
                        // ArgumentNullException.
                        string tablaGarbetra = Path.Combine(rutaTecnico, "TablaGarbetra.xml");

                        commandIntegracionGARBETRA.Parameters.Add(new SqlParameter("@pRutaXMLTablas", SqlDbType.VarChar) { Value = tablaGarbetra });

                        using (var readerIntegracionGARBETRA = commandIntegracionGARBETRA.ExecuteReader())
                        {


                            var dt = new DataTable();
                            // Load reads the reader to its end, so the loop works on rows held in
                            // memory, not on the live reader.
                            dt.Load(readerIntegracionGARBETRA);
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                var detalleTablaGarbetraModel = new DetalleTablaGarbetraModel();
                                // Each unboxing cast needs a non-null value of exactly that type;
                                // a DBNull or a missing column throws, and no list is returned.
                                detalleTablaGarbetraModel.IdTabla = (Guid)dtRow["IdTabla"];
                                detalleTablaGarbetraModel.NombreTabla = (string)dtRow["NombreTabla"];
                                // The column is spelled idSubsistema here; DataRow lookup falls
                                // back to a case-insensitive match, which finds it as long as no
                                // other column differs only by case.
                                detalleTablaGarbetraModel.IdSubsistema = (Guid)dtRow["idSubsistema"];
                                detalleTablaGarbetraModel.Descripcion = (string)dtRow["Descripcion"];
                                detalleTablaGarbetraModel.OrdenIR  = (string)dtRow["OrdenIR"];
                                detalleTablaGarbetraModel.Sincroniza  = (bool)dtRow["Sincroniza"];
                                detalleTablaGarbetraModel.EsControlGarbeTra  = (bool)dtRow["EsControlGarbeTra"];
                                detalleTablaGarbetraModel.InicialID  = (bool)dtRow["InicialID"];
                                detalleTablaGarbetraModel.EsPropio  = (bool)dtRow["EsPropio"];
                                detalleTablaGarbetraModel.SeActualiza  = (bool)dtRow["SeActualiza"];
                                detalleTablaGarbetraModel.SeMigra  = (bool)dtRow["SeMigra"];
                                detalleTablaGarbetraModel.Eliminar  = (bool)dtRow["Eliminar"];
                                detalleTablaGarbetraModel.FechaAct  = (DateTime)dtRow["FechaAct"];
                                detalleTablaGarbetraModel.ActualizaValorIncial  = (bool)dtRow["ActualizaValorIncial"];
                                detalleTablaGarbetraModel.PKTeletransporte  = (string)dtRow["PKTeletransporte"];
                                detalleTablaGarbetraModel.TablaMovimiento = (string)dtRow["TablaMovimiento"];
                                detalleTablaGarbetraModel.TrInserUpdateTeletransporte = (string)dtRow["TrInserUpdateTeletransporte"];
                                detalleTablaGarbetraModel.TrDeleteTeletransporte = (string)dtRow["TrDeleteTeletransporte"];
                                // Items keep the order in which the procedure returned the rows.
                                lista_TablaGarbetra.Add(detalleTablaGarbetraModel);


                            }
                            conexionIntegracionGARBETRA.Close();
                            // Returning inside the using blocks still disposes the reader, command
                            // and connection on the way out.
                            return lista_TablaGarbetra;
                        }
                    }
                }
            }
            // Reached only when the server name was blank.
            return null;

        }



    }
}
