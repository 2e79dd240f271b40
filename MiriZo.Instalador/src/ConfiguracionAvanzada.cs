/*
 * Lets the user edit the installer's update settings and applies them to a local XML file, the
 * installer's own WCF client configuration, a SQL Server control database and the Windows Task
 * Scheduler. The constructor fills the controls from three sources: configuracionAvanzada.xml next
 * to the entry assembly, the first client endpoint in the installer's .exe configuration, and the
 * company list from Empresas.Consultar. On accept, btnAceptar_Click checks the credentials and
 * frequency, rewrites the endpoint address and regenerates the XML. It then writes the proxy
 * fields into CONFIGURACIONGLOBAL, saves the company grid, and deletes and recreates the scheduled
 * task through SchTasks.exe. Finally it closes the form, or restarts the application when the URL
 * text changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Infragistics.Win.UltraWinGrid;

namespace MiriZo.Instalador
{
    /// <summary>
    /// Windows form whose checkbox and combo handlers only toggle panels and visibility, while the
    /// constructor and btnAceptar_Click do all the reading and writing.
    /// </summary>
    public class ConfiguracionAvanzada : Form
    {
        /// <summary>
        /// Wraps the list returned by Empresas.Consultar so the grid edits these same objects,
        /// which are later handed to Empresas.Actualizar.
        /// </summary>
        private BindingList<Empresas> empresas = null;
        /// <summary>
        /// Endpoint text as read at load time; btnAceptar_Click compares it with the current text
        /// to choose between closing and restarting.
        /// </summary>
        private string URLAnterior = "";
        public string rutaInstalacion = "";
        /// <summary>
        /// Connection string to the control database, used both to load companies and to write the
        /// proxy settings.
        /// </summary>
        public string cadenaConexionCtrlGarbetra = "";
        /// <summary>
        /// Static, so its value outlives this form; it is changed by the property setter or by the
        /// chkInstalaIntegrador handler.
        /// </summary>
        private static bool instalaintegrador = false;

        public static bool InstalaIntegrador
        {
            get { return instalaintegrador; }
            set { instalaintegrador = value; }
        }
        /// <summary>
        /// The arguments are stored before InitializeComponent, and the controls are only touched
        /// after it, because they do not exist before that call.
        /// </summary>
        public ConfiguracionAvanzada(string ruta, string cadenaConexion)
        {
            this.rutaInstalacion = ruta;
            this.cadenaConexionCtrlGarbetra = cadenaConexion;
            InitializeComponent();

            #region Archivo de Configuracion Avanzada
            // Builds the path from the entry assembly's folder, upper-cased (Windows paths ignore
            // case); the save in btnAceptar_Click builds the same path.
            string rutaConfiguracionProxy = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).ToUpper().Trim(), "configuracionAvanzada.xml");
            // With no file, every control keeps its designer default, e.g. txtRepetir "1" and
            // txtDiasMes "1".
            if (File.Exists(rutaConfiguracionProxy))
            {
                XmlDocument xmlProxy = new XmlDocument(); 
                xmlProxy.Load(rutaConfiguracionProxy);
                XmlNodeList nlConfigProxy = xmlProxy.GetElementsByTagName("MiriZoConfiguracionAvanzada");

                // Each matching root element is applied in turn, so if several exist the last one
                // wins.
                foreach (XmlElement nConfig in nlConfigProxy)
                {                   
                    //Carga de valores de proxy
                    chkProxy.Checked = false;
                    // Booleans were saved with bool.ToString(), so only the exact text "True"
                    // checks the box; any other text leaves it unchecked.
                    if (nConfig.GetElementsByTagName("usaProxy")[0].InnerText == "True")
                    { chkProxy.Checked = true; }
                    txtDireccionProxy.Text = nConfig.GetElementsByTagName("direccionProxy")[0].InnerText;
                    txtUsuarioProxy.Text = nConfig.GetElementsByTagName("usuarioProxy")[0].InnerText;
                    txtPuertoProxy.Value = nConfig.GetElementsByTagName("puertoProxy")[0].InnerText;
                    // Passwords are stored through Utilidades.ProtegerClave on save and turned
                    // back here with Utilidades.LeerClave.
                    txtClaveProxy.Text = Utilidades.LeerClave(nConfig.GetElementsByTagName("claveProxy")[0].InnerText);
                    //Carga de valores de tarea
                    chkProgramar.Checked = false;
                    if (nConfig.GetElementsByTagName("programarActualizacion")[0].InnerText == "True")
                    { chkProgramar.Checked = true; }
                    // Setting the text of this drop-down-list combo selects the matching item,
                    // which runs cmbFrecuencia_SelectedValueChanged and shows the fields for that
                    // frequency.
                    cmbFrecuencia.Text = nConfig.GetElementsByTagName("frecuenciaTarea")[0].InnerText;
                    txtRepetir.Text = nConfig.GetElementsByTagName("repetirTarea")[0].InnerText;
                    // horaTarea holds the text written by Value.ToString() on save and is handed
                    // back to the editor as a string.
                    timeHoraInicio.Value = nConfig.GetElementsByTagName("horaTarea")[0].InnerText;
                    txtCredencialUsuario.Text = nConfig.GetElementsByTagName("credencialUsuario")[0].InnerText;
                    txtCredencialPass.Value = Utilidades.LeerClave(nConfig.GetElementsByTagName("credencialPass")[0].InnerText);
                    chkLunes.Checked = false;
                    if (nConfig.GetElementsByTagName("Lunes")[0].InnerText == "True")
                    { chkLunes.Checked = true; }
                    chkMartes.Checked = false;
                    if (nConfig.GetElementsByTagName("Martes")[0].InnerText == "True")
                    { chkMartes.Checked = true; }
                    chkMiercoles.Checked = false;
                    if (nConfig.GetElementsByTagName("Miercoles")[0].InnerText == "True")
                    { chkMiercoles.Checked = true; }
                    chkJueves.Checked = false;
                    if (nConfig.GetElementsByTagName("Jueves")[0].InnerText == "True")
                    { chkJueves.Checked = true; }
                    chkViernes.Checked = false;
                    if (nConfig.GetElementsByTagName("Viernes")[0].InnerText == "True")
                    { chkViernes.Checked = true; }
                    chkSabado.Checked = false;
                    if (nConfig.GetElementsByTagName("Sabado")[0].InnerText == "True")
                    { chkSabado.Checked = true; }
                    chkDomingo.Checked = false;
                    if (nConfig.GetElementsByTagName("Domingo")[0].InnerText == "True")
                    { chkDomingo.Checked = true; }
                    // diasMes is the only child tested for presence, so a file written without it
                    // still loads; every other tag is read through [0] and must exist.
                    if (nConfig.GetElementsByTagName("diasMes")[0] != null)
                    { txtDiasMes.Text = nConfig.GetElementsByTagName("diasMes")[0].InnerText; }
                }
            }
            #endregion

            #region Direccion de Servicio Web
            // Opens the configuration of the installer executable by its path, not the current
            // process's config file directly.
            string rutaEjecutable = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\MiriZo.Instalador.exe";
            System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaEjecutable);
            ServiceModelSectionGroup serviceModelSectionGroup = (ServiceModelSectionGroup)configuration.GetSectionGroup("system.serviceModel");
            // Only the first client endpoint is shown and edited; the same index is written back
            // in btnAceptar_Click.
            txtUrl.Text = serviceModelSectionGroup.Client.Endpoints[0].Address.ToString();
            URLAnterior = txtUrl.Text;
            #endregion

            #region Cagar lista de Empresas
            empresas = new BindingList<Empresas>(Empresas.Consultar(cadenaConexionCtrlGarbetra));
            empresasBindingSource.DataSource = empresas;
            #endregion
        }

        /// <summary>
        /// Runs in this order: validation, endpoint rewrite, XML save, database update, company
        /// save, scheduled task, then close or restart. An exception at any step leaves the earlier
        /// steps applied.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string credenciales = "";
            // An empty user leaves credenciales empty, so the task is created without /ru and /rp;
            // a user without a password stops here.
            if (!String.IsNullOrWhiteSpace(txtCredencialUsuario.Text))
            {
                // User and password are trimmed and quoted by Entrecomillar so spaces or quotes
                // stay inside one SchTasks argument.
                if (!String.IsNullOrWhiteSpace(txtCredencialPass.Text))
                    credenciales = " /ru " + Entrecomillar(txtCredencialUsuario.Text.Trim()) + " /rp " + Entrecomillar(txtCredencialPass.Text.Trim()); 
                else
                {
                    Utilidades.MostrarMensajeInfo("Debe ingresar la contraseña del usuario ingresado para las credenciales de seguridad.", "Programar Actualización");
                    return;
                }
            }
            // A frequency is needed only when scheduling; without this check the switch below
            // would call ToString on a null SelectedItem.
            if (chkProgramar.Checked && cmbFrecuencia.SelectedItem == null)
            {
                Utilidades.MostrarMensajeInfo("Debe seleccionar la frecuencia de la actualización.", "Programar Actualización");
                return;
            }
            #region Cambio Direccion Servicio Web
            string rutaEjecutable = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\MiriZo.Instalador.exe";
            System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaEjecutable);
            ServiceModelSectionGroup serviceModelSectionGroup = (ServiceModelSectionGroup)configuration.GetSectionGroup("system.serviceModel");
            // new Uri throws on text that is not an absolute URI, before the config or any other
            // file is written.
            serviceModelSectionGroup.Client.Endpoints[0].Address = new Uri(txtUrl.Text.Trim());
            // Saves only modified sections. RefreshSection then drops the cached serviceModel
            // sections so the running process rereads the new values.
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("system.serviceModel/bindings");
            ConfigurationManager.RefreshSection("system.serviceModel/behaviors");
            ConfigurationManager.RefreshSection("system.serviceModel/client");
            ConfigurationManager.RefreshSection("system.serviceModel/services");
            #endregion
            bool guardado = true;
            if (guardado)
            {
                #region Archivo de Configuracion Avanzada
                //Generar archivo de configuracion de Proxy
                XElement xconfiguracion = new XElement("MiriZoConfiguracionAvanzada",
                       new XElement("usaProxy", chkProxy.Checked.ToString()),
                       new XElement("direccionProxy", txtDireccionProxy.Text),
                       new XElement("usuarioProxy", txtUsuarioProxy.Text),
                       new XElement("puertoProxy", txtPuertoProxy.Text),
                       new XElement("claveProxy", Utilidades.ProtegerClave(txtClaveProxy.Text)),
                       new XElement("programarActualizacion", chkProgramar.Checked.ToString()),
                       new XElement("frecuenciaTarea", cmbFrecuencia.Text),
                       new XElement("repetirTarea", txtRepetir.Text),
                        new XElement("diasMes", txtDiasMes.Text),
                       new XElement("horaTarea", timeHoraInicio.Value.ToString()),
                       new XElement("credencialUsuario", txtCredencialUsuario.Text),
                       new XElement("credencialPass", Utilidades.ProtegerClave(txtCredencialPass.Text)),
                       new XElement("Lunes", chkLunes.Checked.ToString()),
                       new XElement("Martes", chkMartes.Checked.ToString()),
                       new XElement("Miercoles", chkMiercoles.Checked.ToString()),
                       new XElement("Jueves", chkJueves.Checked.ToString()),
                       new XElement("Viernes", chkViernes.Checked.ToString()),
                       new XElement("Sabado", chkSabado.Checked.ToString()),
                       new XElement("Domingo", chkDomingo.Checked.ToString()));
                // Tags are read back by name, so their order here need not match the order in the
                // constructor.
                XDocument archivoXml = new XDocument(xconfiguracion);
                string rutaConfiguracionProxy = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).ToUpper().Trim(), "configuracionAvanzada.xml");
                archivoXml.Save(rutaConfiguracionProxy);

                // Runs after the XML is saved, so a database failure leaves the file already
                // updated.
                actualizarProxyControlGarbetra(cadenaConexionCtrlGarbetra);

                // Saves the grid rows, including edits to ejecutaAnalisis and generaBackup.
                Empresas.Actualizar(empresas, cadenaConexionCtrlGarbetra);

                #endregion

                #region Tareas Programadas

                // The task name is fixed, so each run replaces the same single task.
                string taskName = "MiriZoActualizacion";
                string curFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\MiriZo.Instalador.exe";
                Process pro = new Process();
                ProcessStartInfo si = new ProcessStartInfo("SchTasks.exe");
                si.UseShellExecute = false;
                // The task is always deleted first with /f. The exit code is not read, so a
                // missing task does not stop the flow, and unchecking chkProgramar leaves no task
                // at all.
                si.Arguments = "/delete /tn " + taskName + " /f";
                pro.StartInfo = si;
                pro.Start();
                pro.WaitForExit();
                pro.Close();
                if (chkProgramar.Checked)
                {
                    // /mo takes the repeat value from txtRepetir; only "Una Vez" clears it,
                    // because ONCE takes no modifier.
                    string repetir = " /mo " + Entrecomillar(txtRepetir.Text.Trim());
                    string frecuencia = "";
                    string dias = "";
                    switch (cmbFrecuencia.SelectedItem.ToString())
                    {
                        case "Una Vez":
                            frecuencia = "ONCE";
                            repetir = "";
                            break;
                        case "Diaria":
                            frecuencia = "DAILY";
                            break;
                        case "Semanal":
                            frecuencia = "WEEKLY";
                            // Builds a comma list in weekday order, adding a comma only after the
                            // first day. Example: Lunes, Miércoles and Viernes checked give
                            // "MON,WED,FRI" and then " /d MON,WED,FRI". With no day checked, no /d
                            // is passed.
                            dias = chkLunes.Checked ? "MON" : "";
                            dias += chkMartes.Checked ? string.IsNullOrWhiteSpace(dias) ? "TUE" : ",TUE" : "";
                            dias += chkMiercoles.Checked ? string.IsNullOrWhiteSpace(dias) ? "WED" : ",WED" : "";
                            dias += chkJueves.Checked ? string.IsNullOrWhiteSpace(dias) ? "THU" : ",THU" : "";
                            dias += chkViernes.Checked ? string.IsNullOrWhiteSpace(dias) ? "FRI" : ",FRI" : "";
                            dias += chkSabado.Checked ? string.IsNullOrWhiteSpace(dias) ? "SAT" : ",SAT" : "";
                            dias += chkDomingo.Checked ? string.IsNullOrWhiteSpace(dias) ? "SUN" : ",SUN" : "";
                            dias = string.IsNullOrWhiteSpace(dias) ? "" : " /d " + dias;
                            break;
                        case "Mensual":
                            frecuencia = "MONTHLY";
                            // Monthly days are passed as typed inside quotes, e.g. "1,15" becomes
                            // /d "1,15"; an empty box omits /d.
                            dias = string.IsNullOrWhiteSpace(txtDiasMes.Text) ? "" : " /d " + Entrecomillar(txtDiasMes.Text.Trim());
                            break;
                    }
                    // Only hour and minute are used, zero-padded to HH:mm, e.g. 7:05 becomes
                    // "07:05".
                    DateTime hora = (DateTime)timeHoraInicio.Value;
                    string horaIni = (hora.Hour.ToString().PadLeft(2, '0')) + ":" + (hora.Minute.ToString().PadLeft(2, '0'));
                    Process procesoTask = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo("SchTasks.exe");
                    startInfo.UseShellExecute = false;
                    // /tr is quoted twice. Entrecomillar first quotes the exe path, then quotes
                    // that path plus " TRUE " as one argument. Example:
                    // C:\App\MiriZo.Instalador.exe becomes "\"C:\App\MiriZo.Instalador.exe\" TRUE
                    // ". A weekly task then gets /sc WEEKLY /mo "1" /d MON /st 07:05.
                    startInfo.Arguments = "/Create /f /tn " + taskName + " /tr " + Entrecomillar(Entrecomillar(curFile) + " TRUE ") + " /sc " + frecuencia + repetir + dias + " /st " + horaIni + credenciales;
                    procesoTask.StartInfo = startInfo;
                    procesoTask.Start();
                    procesoTask.WaitForExit();
                    procesoTask.Close();
                }
                #endregion

                // Compares the untrimmed text with the load-time value; any difference, even
                // whitespace, restarts the application so the new endpoint is used.
                if (URLAnterior == txtUrl.Text)
                {
                    Utilidades.MostrarMensajeInfo("Configuración finalizada.", "Configuración Avanzada");
                    this.Close();
                }
                else
                {
                    Utilidades.MostrarMensajeInfo("Se reiniciara la aplicación para aplicar los cambios.", "Configuración Avanzada");
                    Application.Restart();
                }
            }
        }

        //Encierra un valor entre comillas como un solo argumento de linea de comandos
        private static string Entrecomillar(string valor)
        {
            // Follows the Windows command-line quoting rules. Backslashes are counted and written
            // out only when the next character shows what they mean.
            StringBuilder resultado = new StringBuilder("\"");
            int barras = 0;
            foreach (char caracter in valor)
            {
                // A run of backslashes is held back because its escaping depends on the character
                // that follows it.
                if (caracter == '\\') { barras++; continue; }
                // Before a quote, the run is doubled and one more backslash escapes the quote;
                // before any other character it is copied as is. Example: a\"b becomes "a\\\"b".
                resultado.Append('\\', caracter == '"' ? barras * 2 + 1 : barras);
                resultado.Append(caracter);
                barras = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not escaped. Example:
            // C:\dir\ becomes "C:\dir\\".
            resultado.Append('\\', barras * 2);
            return resultado.Append('"').ToString();
        }

        //Asigna la configuracion de proxy del instalador a la tabla de configuración global de la base de control
        private void actualizarProxyControlGarbetra(string cadenaConexionCtrlGarbetra)
        {
            // The bit column takes "1" or "0"; the other values are copied as they stand in the
            // controls, including the proxy password and the URL.
            string usaproxy = "0";
            if (chkProxy.Checked)
                usaproxy = "1";
            string direccionproxy = txtDireccionProxy.Text;
            string puertoproxy = txtPuertoProxy.Text;
            string usuarioproxy = txtUsuarioProxy.Text;
            string claveproxy = txtClaveProxy.Text;
            string url = txtUrl.Text;

            // Parsing through the builder rejects a malformed connection string before any
            // connection is opened.
            SqlConnectionStringBuilder cadenaConexionControlGarbetra = new SqlConnectionStringBuilder(cadenaConexionCtrlGarbetra);
            using (SqlConnection conexionControlGarbetra = new SqlConnection(cadenaConexionControlGarbetra.ConnectionString))
            {
                conexionControlGarbetra.Open();
                // Each call first adds its column if it is missing, so the table's columns grow to
                // match these six names and types.
                actualizarCampoConfigGlobal(conexionControlGarbetra, "usaProxy", "bit", usaproxy);
                actualizarCampoConfigGlobal(conexionControlGarbetra, "direccionProxy", "varchar(100)", direccionproxy);
                actualizarCampoConfigGlobal(conexionControlGarbetra, "puertoProxy", "varchar(10)", puertoproxy);
                actualizarCampoConfigGlobal(conexionControlGarbetra, "usuarioProxy", "varchar(100)", usuarioproxy);
                actualizarCampoConfigGlobal(conexionControlGarbetra, "contrasenaProxy", "varchar(100)", claveproxy);
                actualizarCampoConfigGlobal(conexionControlGarbetra, "URLServicioWeb", "varchar(250)", url);
                conexionControlGarbetra.Close();
            }
        }
        //Metodo para agregar dinamicamente los campos proxy a la tabla de configuración global
        internal static void actualizarCampoConfigGlobal(SqlConnection conexion, string nombreCampo, string tipoDato, string valorCampo)
        {
            // Looks up the column in sys.columns for the CONFIGURACIONGLOBAL object and runs ALTER
            // TABLE only when it is absent, so repeated runs add nothing. The field name and type
            // go into the statement text as given.
            string sqlCommandText = "If not Exists(select C.name " +
                                 "                 from sys.columns C inner join sys.objects O on O.object_id = c.object_id" +
                                 "                 where C.name = '" + nombreCampo + "' and O.name = 'CONFIGURACIONGLOBAL' ) " +
                                 "     Begin " +
                                 "        alter table CONFIGURACIONGLOBAL add  " + nombreCampo + " " + tipoDato + "    " +
                                 "    End";
            using (SqlCommand cmd = new SqlCommand(sqlCommandText, conexion))
            {
                // A CommandTimeout of 0 lets the command run with no time limit.
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }
            // The UPDATE has no WHERE clause, so every row of CONFIGURACIONGLOBAL receives the
            // value.
            sqlCommandText = "Update CONFIGURACIONGLOBAL set " + nombreCampo + "=@valorCampo ";
            using (SqlCommand cmd = new SqlCommand(sqlCommandText, conexion))
            {
                cmd.CommandTimeout = 0;
                // A null value is sent as DBNull, so the column is set to SQL NULL.
                cmd.Parameters.AddWithValue("@valorCampo", (object)valorCampo ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Controls inside pnlProxy stay editable only while the box is checked; the designer
        /// starts the panel disabled.
        /// </summary>
        private void chkProxy_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkProxy.Checked)
            { pnlProxy.Enabled = true; }
            else
            { pnlProxy.Enabled = false; }
        }

        /// <summary>
        /// Enables the scheduling panel; its values are still saved to the XML when it is disabled.
        /// </summary>
        private void chkProgramar_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkProgramar.Checked)
            { pnlProgramar.Enabled = true; }
            else
            { pnlProgramar.Enabled = false; }
        }

        /// <summary>
        /// First hides every frequency-specific control, then shows only those for the selection.
        /// Example: "Semanal" shows the seven day boxes and labels the repeat unit "Semana".
        /// </summary>
        private void cmbFrecuencia_SelectedValueChanged(object sender, EventArgs e)
        {
            string seleccionado = cmbFrecuencia.SelectedItem.ToString();
            txtRepetir.Enabled = true;
            lblRepetir.Text = "";
            lblDias.Visible = false;
            chkLunes.Visible = false;
            chkMartes.Visible = false;
            chkMiercoles.Visible = false;
            chkJueves.Visible = false;
            chkViernes.Visible = false;
            chkSabado.Visible = false;
            chkDomingo.Visible = false;
            lblDiasMes.Visible = false;
            txtDiasMes.Visible = false;

            switch (seleccionado)
            {
                case "Una Vez":
                    // Mirrors btnAceptar_Click, which drops /mo for ONCE.
                    txtRepetir.Enabled = false;
                    break;
                case "Diaria":
                    lblRepetir.Text = "Día";
                    break;
                case "Semanal":
                    lblRepetir.Text = "Semana";
                    lblDias.Visible = true;
                    chkLunes.Visible = true;
                    chkMartes.Visible = true;
                    chkMiercoles.Visible = true;
                    chkJueves.Visible = true;
                    chkViernes.Visible = true;
                    chkSabado.Visible = true;
                    chkDomingo.Visible = true;
                    break;
                case "Mensual":
                    lblRepetir.Text = "Mes";
                    lblDiasMes.Visible = true;
                    txtDiasMes.Visible = true;
                    break;
            }
        }

        private void chkInstalaIntegrador_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the checkbox into the static flag read through InstalaIntegrador.
            instalaintegrador = chkInstalaIntegrador.Checked;
        }

        #region Diseñador

        /// <summary>
        /// Holds designer components, such as empresasBindingSource, so Dispose releases them with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid columns empresa, ejecutaAnalisis and generaBackup bind to
        /// Empresas properties; the empresa column is disabled, and rows cannot be added or
        /// deleted. pnlProxy and pnlProgramar start disabled, and cmbFrecuencia lists the four
        /// strings the switch cases compare against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Empresas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("empresa");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ejecutaAnalisis");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("generaBackup");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguracionAvanzada));
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkInstalaIntegrador = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.grdEmpresas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.empresasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProxy = new Infragistics.Win.Misc.UltraPanel();
            this.txtClaveProxy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPuertoProxy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUsuarioProxy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDireccionProxy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkProxy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlProgramar = new Infragistics.Win.Misc.UltraPanel();
            this.txtDiasMes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDiasMes = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCredencialPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRutaVistas = new Infragistics.Win.Misc.UltraLabel();
            this.txtCredencialUsuario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.timeHoraInicio = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDias = new Infragistics.Win.Misc.UltraLabel();
            this.chkDomingo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSabado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkViernes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkJueves = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMiercoles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMartes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkLunes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblRepetir = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRepetir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFrecuencia = new System.Windows.Forms.ComboBox();
            this.chkProgramar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlEncabezado = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblTitulo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.btnAceptar = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmpresas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.empresasBindingSource)).BeginInit();
            this.pnlProxy.ClientArea.SuspendLayout();
            this.pnlProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPuertoProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.pnlProgramar.ClientArea.SuspendLayout();
            this.pnlProgramar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasMes)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredencialPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredencialUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeHoraInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetir)).BeginInit();
            this.pnlEncabezado.ClientArea.SuspendLayout();
            this.pnlEncabezado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
            this.ultraTabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.chkInstalaIntegrador);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl2.Controls.Add(this.pnlProxy);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl2.Controls.Add(this.txtUrl);
            this.ultraTabPageControl2.Controls.Add(this.chkProxy);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(820, 281);
            // 
            // chkInstalaIntegrador
            // 
            appearance1.FontData.Name = "Calibri Light";
            appearance1.FontData.SizeInPoints = 11F;
            this.chkInstalaIntegrador.Appearance = appearance1;
            this.chkInstalaIntegrador.BackColor = System.Drawing.Color.Transparent;
            this.chkInstalaIntegrador.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkInstalaIntegrador.Location = new System.Drawing.Point(505, 36);
            this.chkInstalaIntegrador.Name = "chkInstalaIntegrador";
            this.chkInstalaIntegrador.Size = new System.Drawing.Size(298, 20);
            this.chkInstalaIntegrador.TabIndex = 145;
            this.chkInstalaIntegrador.Text = "Instalar GarbetraIntegrador";
            this.chkInstalaIntegrador.CheckStateChanged += new System.EventHandler(this.chkInstalaIntegrador_CheckStateChanged);
            // 
            // ultraPanel3
            // 
            appearance2.BorderColor = System.Drawing.Color.FromArgb(179, 193, 198);
            this.ultraPanel3.Appearance = appearance2;
            this.ultraPanel3.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.grdEmpresas);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanel3.Location = new System.Drawing.Point(18, 142);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(785, 131);
            this.ultraPanel3.TabIndex = 144;
            // 
            // grdEmpresas
            // 
            this.grdEmpresas.DataSource = this.empresasBindingSource;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdEmpresas.DisplayLayout.Appearance = appearance3;
            this.grdEmpresas.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance4;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 303;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance5;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 209;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn3.Header.Appearance = appearance6;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 229;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            ultraGridBand1.Header.Appearance = appearance7;
            this.grdEmpresas.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdEmpresas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdEmpresas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.grdEmpresas.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdEmpresas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.grdEmpresas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdEmpresas.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.grdEmpresas.DisplayLayout.MaxColScrollRegions = 1;
            this.grdEmpresas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdEmpresas.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdEmpresas.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.grdEmpresas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdEmpresas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdEmpresas.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grdEmpresas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdEmpresas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdEmpresas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.grdEmpresas.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdEmpresas.DisplayLayout.Override.CellAppearance = appearance14;
            this.grdEmpresas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdEmpresas.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.grdEmpresas.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.grdEmpresas.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.grdEmpresas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdEmpresas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.grdEmpresas.DisplayLayout.Override.RowAppearance = appearance17;
            this.grdEmpresas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdEmpresas.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdEmpresas.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.grdEmpresas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdEmpresas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdEmpresas.Font = new System.Drawing.Font("Calibri Light", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdEmpresas.Location = new System.Drawing.Point(10, 19);
            this.grdEmpresas.Name = "grdEmpresas";
            this.grdEmpresas.Size = new System.Drawing.Size(760, 107);
            this.grdEmpresas.TabIndex = 141;
            this.grdEmpresas.Text = "6";
            // 
            // empresasBindingSource
            // 
            this.empresasBindingSource.DataSource = typeof(Empresas);
            // 
            // ultraLabel11
            // 
            appearance19.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance19.FontData.BoldAsString = "True";
            appearance19.FontData.Name = "Calibri Light";
            appearance19.FontData.SizeInPoints = 11F;
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance19;
            this.ultraLabel11.Location = new System.Drawing.Point(8, 3);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel11.Size = new System.Drawing.Size(215, 15);
            this.ultraLabel11.TabIndex = 140;
            this.ultraLabel11.Text = "Empresas";
            // 
            // pnlProxy
            // 
            appearance20.BorderColor = System.Drawing.Color.FromArgb(179, 193, 198);
            this.pnlProxy.Appearance = appearance20;
            this.pnlProxy.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // pnlProxy.ClientArea
            // 
            this.pnlProxy.ClientArea.Controls.Add(this.txtClaveProxy);
            this.pnlProxy.ClientArea.Controls.Add(this.ultraLabel9);
            this.pnlProxy.ClientArea.Controls.Add(this.txtPuertoProxy);
            this.pnlProxy.ClientArea.Controls.Add(this.ultraLabel7);
            this.pnlProxy.ClientArea.Controls.Add(this.txtUsuarioProxy);
            this.pnlProxy.ClientArea.Controls.Add(this.ultraLabel5);
            this.pnlProxy.ClientArea.Controls.Add(this.txtDireccionProxy);
            this.pnlProxy.ClientArea.Controls.Add(this.ultraLabel12);
            this.pnlProxy.Enabled = false;
            this.pnlProxy.Location = new System.Drawing.Point(18, 58);
            this.pnlProxy.Name = "pnlProxy";
            this.pnlProxy.Size = new System.Drawing.Size(785, 79);
            this.pnlProxy.TabIndex = 142;
            // 
            // txtClaveProxy
            // 
            this.txtClaveProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.FontData.Name = "Calibri Light";
            appearance21.FontData.SizeInPoints = 11F;
            this.txtClaveProxy.Appearance = appearance21;
            this.txtClaveProxy.Location = new System.Drawing.Point(493, 40);
            this.txtClaveProxy.Name = "txtClaveProxy";
            this.txtClaveProxy.PasswordChar = '*';
            this.txtClaveProxy.Size = new System.Drawing.Size(157, 27);
            this.txtClaveProxy.TabIndex = 148;
            // 
            // ultraLabel9
            // 
            appearance22.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance22.FontData.Name = "Calibri Light";
            appearance22.FontData.SizeInPoints = 11F;
            appearance22.TextHAlignAsString = "Right";
            appearance22.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance22;
            this.ultraLabel9.Location = new System.Drawing.Point(396, 42);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel9.Size = new System.Drawing.Size(91, 23);
            this.ultraLabel9.TabIndex = 149;
            this.ultraLabel9.Text = "Clave";
            // 
            // txtPuertoProxy
            // 
            this.txtPuertoProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.FontData.Name = "Calibri Light";
            appearance23.FontData.SizeInPoints = 11F;
            this.txtPuertoProxy.Appearance = appearance23;
            this.txtPuertoProxy.Location = new System.Drawing.Point(493, 8);
            this.txtPuertoProxy.Name = "txtPuertoProxy";
            this.txtPuertoProxy.Size = new System.Drawing.Size(157, 27);
            this.txtPuertoProxy.TabIndex = 146;
            // 
            // ultraLabel7
            // 
            appearance24.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance24.FontData.Name = "Calibri Light";
            appearance24.FontData.SizeInPoints = 11F;
            appearance24.TextHAlignAsString = "Right";
            appearance24.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance24;
            this.ultraLabel7.Location = new System.Drawing.Point(396, 10);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel7.Size = new System.Drawing.Size(91, 23);
            this.ultraLabel7.TabIndex = 147;
            this.ultraLabel7.Text = "Puerto";
            // 
            // txtUsuarioProxy
            // 
            this.txtUsuarioProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.FontData.Name = "Calibri Light";
            appearance25.FontData.SizeInPoints = 11F;
            this.txtUsuarioProxy.Appearance = appearance25;
            this.txtUsuarioProxy.Location = new System.Drawing.Point(88, 40);
            this.txtUsuarioProxy.Name = "txtUsuarioProxy";
            this.txtUsuarioProxy.Size = new System.Drawing.Size(190, 27);
            this.txtUsuarioProxy.TabIndex = 144;
            // 
            // ultraLabel5
            // 
            appearance26.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance26.FontData.Name = "Calibri Light";
            appearance26.FontData.SizeInPoints = 11F;
            appearance26.TextHAlignAsString = "Right";
            appearance26.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance26;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 42);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel5.Size = new System.Drawing.Size(74, 23);
            this.ultraLabel5.TabIndex = 145;
            this.ultraLabel5.Text = "Usuario";
            // 
            // txtDireccionProxy
            // 
            this.txtDireccionProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.FontData.Name = "Calibri Light";
            appearance27.FontData.SizeInPoints = 11F;
            this.txtDireccionProxy.Appearance = appearance27;
            this.txtDireccionProxy.Location = new System.Drawing.Point(88, 8);
            this.txtDireccionProxy.Name = "txtDireccionProxy";
            this.txtDireccionProxy.Size = new System.Drawing.Size(190, 27);
            this.txtDireccionProxy.TabIndex = 142;
            // 
            // ultraLabel12
            // 
            appearance28.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance28.FontData.Name = "Calibri Light";
            appearance28.FontData.SizeInPoints = 11F;
            appearance28.TextHAlignAsString = "Right";
            appearance28.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = appearance28;
            this.ultraLabel12.Location = new System.Drawing.Point(8, 10);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel12.Size = new System.Drawing.Size(74, 23);
            this.ultraLabel12.TabIndex = 143;
            this.ultraLabel12.Text = "Dirección";
            // 
            // ultraLabel10
            // 
            appearance29.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance29.FontData.Name = "Calibri Light";
            appearance29.FontData.SizeInPoints = 11F;
            appearance29.TextHAlignAsString = "Right";
            appearance29.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance29;
            this.ultraLabel10.Location = new System.Drawing.Point(9, 8);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel10.Size = new System.Drawing.Size(91, 23);
            this.ultraLabel10.TabIndex = 133;
            this.ultraLabel10.Text = "URL";
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.FontData.Name = "Calibri Light";
            appearance30.FontData.SizeInPoints = 11F;
            this.txtUrl.Appearance = appearance30;
            this.txtUrl.Location = new System.Drawing.Point(106, 6);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(670, 27);
            this.txtUrl.TabIndex = 132;
            this.txtUrl.Text = "http://servicios.example/MiriZo/ServiceMiriZo.svc";
            // 
            // chkProxy
            // 
            appearance31.FontData.Name = "Calibri Light";
            appearance31.FontData.SizeInPoints = 11F;
            this.chkProxy.Appearance = appearance31;
            this.chkProxy.BackColor = System.Drawing.Color.Transparent;
            this.chkProxy.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkProxy.Location = new System.Drawing.Point(106, 36);
            this.chkProxy.Name = "chkProxy";
            this.chkProxy.Size = new System.Drawing.Size(298, 20);
            this.chkProxy.TabIndex = 120;
            this.chkProxy.Text = "Usa servidor proxy";
            this.chkProxy.CheckStateChanged += new System.EventHandler(this.chkProxy_CheckStateChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pnlProgramar);
            this.ultraTabPageControl1.Controls.Add(this.chkProgramar);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(820, 219);
            // 
            // pnlProgramar
            // 
            appearance32.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance32.BorderColor = System.Drawing.Color.FromArgb(179, 193, 198);
            this.pnlProgramar.Appearance = appearance32;
            this.pnlProgramar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // pnlProgramar.ClientArea
            // 
            this.pnlProgramar.ClientArea.Controls.Add(this.txtDiasMes);
            this.pnlProgramar.ClientArea.Controls.Add(this.lblDiasMes);
            this.pnlProgramar.ClientArea.Controls.Add(this.ultraPanel2);
            this.pnlProgramar.ClientArea.Controls.Add(this.timeHoraInicio);
            this.pnlProgramar.ClientArea.Controls.Add(this.ultraLabel2);
            this.pnlProgramar.ClientArea.Controls.Add(this.lblDias);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkDomingo);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkSabado);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkViernes);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkJueves);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkMiercoles);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkMartes);
            this.pnlProgramar.ClientArea.Controls.Add(this.chkLunes);
            this.pnlProgramar.ClientArea.Controls.Add(this.lblRepetir);
            this.pnlProgramar.ClientArea.Controls.Add(this.ultraLabel6);
            this.pnlProgramar.ClientArea.Controls.Add(this.txtRepetir);
            this.pnlProgramar.ClientArea.Controls.Add(this.ultraLabel8);
            this.pnlProgramar.ClientArea.Controls.Add(this.cmbFrecuencia);
            this.pnlProgramar.Enabled = false;
            this.pnlProgramar.Location = new System.Drawing.Point(11, 22);
            this.pnlProgramar.Name = "pnlProgramar";
            this.pnlProgramar.Size = new System.Drawing.Size(798, 198);
            this.pnlProgramar.TabIndex = 144;
            // 
            // txtDiasMes
            // 
            this.txtDiasMes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance33.FontData.Name = "Calibri Light";
            appearance33.FontData.SizeInPoints = 11F;
            this.txtDiasMes.Appearance = appearance33;
            this.txtDiasMes.Location = new System.Drawing.Point(383, 32);
            this.txtDiasMes.Name = "txtDiasMes";
            this.txtDiasMes.Size = new System.Drawing.Size(71, 27);
            this.txtDiasMes.TabIndex = 161;
            this.txtDiasMes.Text = "1";
            this.txtDiasMes.Visible = false;
            // 
            // lblDiasMes
            // 
            appearance34.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance34.FontData.Name = "Calibri Light";
            appearance34.FontData.SizeInPoints = 11F;
            appearance34.TextHAlignAsString = "Right";
            appearance34.TextVAlignAsString = "Middle";
            this.lblDiasMes.Appearance = appearance34;
            this.lblDiasMes.Location = new System.Drawing.Point(274, 34);
            this.lblDiasMes.Name = "lblDiasMes";
            this.lblDiasMes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDiasMes.Size = new System.Drawing.Size(101, 23);
            this.lblDiasMes.TabIndex = 162;
            this.lblDiasMes.Text = "Los días";
            this.lblDiasMes.Visible = false;
            // 
            // ultraPanel2
            // 
            appearance35.BorderColor = System.Drawing.Color.FromArgb(179, 193, 198);
            this.ultraPanel2.Appearance = appearance35;
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraTextEditor3);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtCredencialPass);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblRutaVistas);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtCredencialUsuario);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.Location = new System.Drawing.Point(7, 114);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(785, 78);
            this.ultraPanel2.TabIndex = 160;
            // 
            // ultraLabel13
            // 
            appearance36.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance36.FontData.BoldAsString = "True";
            appearance36.FontData.Name = "Calibri Light";
            appearance36.FontData.SizeInPoints = 11F;
            appearance36.TextHAlignAsString = "Left";
            appearance36.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = appearance36;
            this.ultraLabel13.Location = new System.Drawing.Point(12, 2);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel13.Size = new System.Drawing.Size(215, 15);
            this.ultraLabel13.TabIndex = 140;
            this.ultraLabel13.Text = "Credenciales de Seguridad";
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance37.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance37.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance37.FontData.BoldAsString = "True";
            appearance37.FontData.Name = "Microsoft Sans Serif";
            appearance37.FontData.SizeInPoints = 8.25F;
            appearance37.ForeColor = System.Drawing.Color.DarkRed;
            this.ultraTextEditor3.Appearance = appearance37;
            this.ultraTextEditor3.BackColor = System.Drawing.Color.Transparent;
            this.ultraTextEditor3.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTextEditor3.Location = new System.Drawing.Point(84, 53);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            this.ultraTextEditor3.Size = new System.Drawing.Size(226, 17);
            this.ultraTextEditor3.TabIndex = 139;
            this.ultraTextEditor3.Text = "Ej. Domino\\Usuario";
            // 
            // txtCredencialPass
            // 
            this.txtCredencialPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance38.FontData.Name = "Calibri Light";
            appearance38.FontData.SizeInPoints = 11F;
            this.txtCredencialPass.Appearance = appearance38;
            this.txtCredencialPass.Location = new System.Drawing.Point(489, 23);
            this.txtCredencialPass.Name = "txtCredencialPass";
            this.txtCredencialPass.PasswordChar = '*';
            this.txtCredencialPass.Size = new System.Drawing.Size(193, 27);
            this.txtCredencialPass.TabIndex = 136;
            // 
            // lblRutaVistas
            // 
            appearance39.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance39.FontData.Name = "Calibri Light";
            appearance39.FontData.SizeInPoints = 11F;
            appearance39.TextHAlignAsString = "Right";
            appearance39.TextVAlignAsString = "Middle";
            this.lblRutaVistas.Appearance = appearance39;
            this.lblRutaVistas.Location = new System.Drawing.Point(392, 24);
            this.lblRutaVistas.Name = "lblRutaVistas";
            this.lblRutaVistas.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRutaVistas.Size = new System.Drawing.Size(91, 23);
            this.lblRutaVistas.TabIndex = 138;
            this.lblRutaVistas.Text = "Contraseña";
            // 
            // txtCredencialUsuario
            // 
            this.txtCredencialUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance40.FontData.Name = "Calibri Light";
            appearance40.FontData.SizeInPoints = 11F;
            this.txtCredencialUsuario.Appearance = appearance40;
            this.txtCredencialUsuario.Location = new System.Drawing.Point(84, 23);
            this.txtCredencialUsuario.Name = "txtCredencialUsuario";
            this.txtCredencialUsuario.Size = new System.Drawing.Size(226, 27);
            this.txtCredencialUsuario.TabIndex = 135;
            // 
            // ultraLabel4
            // 
            appearance41.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance41.FontData.Name = "Calibri Light";
            appearance41.FontData.SizeInPoints = 11F;
            appearance41.TextHAlignAsString = "Right";
            appearance41.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance41;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 24);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel4.Size = new System.Drawing.Size(70, 23);
            this.ultraLabel4.TabIndex = 137;
            this.ultraLabel4.Text = "Usuario";
            // 
            // timeHoraInicio
            // 
            appearance42.FontData.Name = "Calibri Light";
            appearance42.FontData.SizeInPoints = 11F;
            this.timeHoraInicio.Appearance = appearance42;
            this.timeHoraInicio.DateTime = new System.DateTime(2016, 4, 27, 0, 0, 0, 0);
            this.timeHoraInicio.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.timeHoraInicio.Location = new System.Drawing.Point(93, 83);
            this.timeHoraInicio.MaskInput = "{time}";
            this.timeHoraInicio.Name = "timeHoraInicio";
            this.timeHoraInicio.Size = new System.Drawing.Size(141, 27);
            this.timeHoraInicio.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.timeHoraInicio.TabIndex = 158;
            this.timeHoraInicio.Value = new System.DateTime(2016, 4, 27, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            appearance43.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance43.FontData.Name = "Calibri Light";
            appearance43.FontData.SizeInPoints = 11F;
            appearance43.TextHAlignAsString = "Right";
            appearance43.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance43;
            this.ultraLabel2.Location = new System.Drawing.Point(-4, 84);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel2.Size = new System.Drawing.Size(91, 23);
            this.ultraLabel2.TabIndex = 157;
            this.ultraLabel2.Text = "Hora Inicio";
            // 
            // lblDias
            // 
            appearance44.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance44.FontData.Name = "Calibri Light";
            appearance44.FontData.SizeInPoints = 11F;
            appearance44.TextHAlignAsString = "Right";
            appearance44.TextVAlignAsString = "Middle";
            this.lblDias.Appearance = appearance44;
            this.lblDias.Location = new System.Drawing.Point(-4, 59);
            this.lblDias.Name = "lblDias";
            this.lblDias.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDias.Size = new System.Drawing.Size(91, 23);
            this.lblDias.TabIndex = 156;
            this.lblDias.Text = "Días";
            // 
            // chkDomingo
            // 
            appearance45.FontData.Name = "Calibri Light";
            appearance45.FontData.SizeInPoints = 11F;
            this.chkDomingo.Appearance = appearance45;
            this.chkDomingo.BackColor = System.Drawing.Color.Transparent;
            this.chkDomingo.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkDomingo.Location = new System.Drawing.Point(677, 61);
            this.chkDomingo.Name = "chkDomingo";
            this.chkDomingo.Size = new System.Drawing.Size(90, 20);
            this.chkDomingo.TabIndex = 155;
            this.chkDomingo.Text = "Domingo";
            // 
            // chkSabado
            // 
            appearance46.FontData.Name = "Calibri Light";
            appearance46.FontData.SizeInPoints = 11F;
            this.chkSabado.Appearance = appearance46;
            this.chkSabado.BackColor = System.Drawing.Color.Transparent;
            this.chkSabado.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkSabado.Location = new System.Drawing.Point(579, 61);
            this.chkSabado.Name = "chkSabado";
            this.chkSabado.Size = new System.Drawing.Size(90, 20);
            this.chkSabado.TabIndex = 154;
            this.chkSabado.Text = "Sábado";
            // 
            // chkViernes
            // 
            appearance47.FontData.Name = "Calibri Light";
            appearance47.FontData.SizeInPoints = 11F;
            this.chkViernes.Appearance = appearance47;
            this.chkViernes.BackColor = System.Drawing.Color.Transparent;
            this.chkViernes.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkViernes.Location = new System.Drawing.Point(481, 61);
            this.chkViernes.Name = "chkViernes";
            this.chkViernes.Size = new System.Drawing.Size(90, 20);
            this.chkViernes.TabIndex = 153;
            this.chkViernes.Text = "Viernes";
            // 
            // chkJueves
            // 
            appearance48.FontData.Name = "Calibri Light";
            appearance48.FontData.SizeInPoints = 11F;
            this.chkJueves.Appearance = appearance48;
            this.chkJueves.BackColor = System.Drawing.Color.Transparent;
            this.chkJueves.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkJueves.Location = new System.Drawing.Point(383, 61);
            this.chkJueves.Name = "chkJueves";
            this.chkJueves.Size = new System.Drawing.Size(90, 20);
            this.chkJueves.TabIndex = 152;
            this.chkJueves.Text = "Jueves";
            // 
            // chkMiercoles
            // 
            appearance49.FontData.Name = "Calibri Light";
            appearance49.FontData.SizeInPoints = 11F;
            this.chkMiercoles.Appearance = appearance49;
            this.chkMiercoles.BackColor = System.Drawing.Color.Transparent;
            this.chkMiercoles.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkMiercoles.Location = new System.Drawing.Point(285, 61);
            this.chkMiercoles.Name = "chkMiercoles";
            this.chkMiercoles.Size = new System.Drawing.Size(90, 20);
            this.chkMiercoles.TabIndex = 151;
            this.chkMiercoles.Text = "Miércoles";
            // 
            // chkMartes
            // 
            appearance50.FontData.Name = "Calibri Light";
            appearance50.FontData.SizeInPoints = 11F;
            this.chkMartes.Appearance = appearance50;
            this.chkMartes.BackColor = System.Drawing.Color.Transparent;
            this.chkMartes.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkMartes.Location = new System.Drawing.Point(187, 61);
            this.chkMartes.Name = "chkMartes";
            this.chkMartes.Size = new System.Drawing.Size(90, 20);
            this.chkMartes.TabIndex = 150;
            this.chkMartes.Text = "Martes";
            // 
            // chkLunes
            // 
            appearance51.FontData.Name = "Calibri Light";
            appearance51.FontData.SizeInPoints = 11F;
            this.chkLunes.Appearance = appearance51;
            this.chkLunes.BackColor = System.Drawing.Color.Transparent;
            this.chkLunes.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkLunes.Location = new System.Drawing.Point(93, 61);
            this.chkLunes.Name = "chkLunes";
            this.chkLunes.Size = new System.Drawing.Size(90, 20);
            this.chkLunes.TabIndex = 149;
            this.chkLunes.Text = "Lunes";
            // 
            // lblRepetir
            // 
            appearance52.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance52.FontData.Name = "Calibri Light";
            appearance52.FontData.SizeInPoints = 11F;
            appearance52.TextHAlignAsString = "Left";
            appearance52.TextVAlignAsString = "Middle";
            this.lblRepetir.Appearance = appearance52;
            this.lblRepetir.Location = new System.Drawing.Point(142, 34);
            this.lblRepetir.Name = "lblRepetir";
            this.lblRepetir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRepetir.Size = new System.Drawing.Size(92, 23);
            this.lblRepetir.TabIndex = 148;
            this.lblRepetir.Text = "Semana";
            // 
            // ultraLabel6
            // 
            appearance53.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance53.FontData.Name = "Calibri Light";
            appearance53.FontData.SizeInPoints = 11F;
            appearance53.TextHAlignAsString = "Right";
            appearance53.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance53;
            this.ultraLabel6.Location = new System.Drawing.Point(-4, 4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel6.Size = new System.Drawing.Size(91, 23);
            this.ultraLabel6.TabIndex = 147;
            this.ultraLabel6.Text = "Frecuencia";
            // 
            // txtRepetir
            // 
            this.txtRepetir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance54.FontData.Name = "Calibri Light";
            appearance54.FontData.SizeInPoints = 11F;
            this.txtRepetir.Appearance = appearance54;
            this.txtRepetir.Location = new System.Drawing.Point(93, 32);
            this.txtRepetir.Name = "txtRepetir";
            this.txtRepetir.Size = new System.Drawing.Size(3, 27);
            this.txtRepetir.TabIndex = 145;
            this.txtRepetir.Text = "1";
            // 
            // ultraLabel8
            // 
            appearance55.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance55.FontData.Name = "Calibri Light";
            appearance55.FontData.SizeInPoints = 11F;
            appearance55.TextHAlignAsString = "Right";
            appearance55.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance55;
            this.ultraLabel8.Location = new System.Drawing.Point(-14, 34);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel8.Size = new System.Drawing.Size(101, 23);
            this.ultraLabel8.TabIndex = 146;
            this.ultraLabel8.Text = "Repetir Cada";
            // 
            // cmbFrecuencia
            // 
            this.cmbFrecuencia.DisplayMember = "CFDBrirobex";
            this.cmbFrecuencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrecuencia.Font = new System.Drawing.Font("Calibri Light", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrecuencia.FormattingEnabled = true;
            this.cmbFrecuencia.Items.AddRange(new object[] {
            "Una Vez",
            "Diaria",
            "Semanal",
            "Mensual"});
            this.cmbFrecuencia.Location = new System.Drawing.Point(93, 2);
            this.cmbFrecuencia.Name = "cmbFrecuencia";
            this.cmbFrecuencia.Size = new System.Drawing.Size(141, 26);
            this.cmbFrecuencia.TabIndex = 144;
            this.cmbFrecuencia.SelectedValueChanged += new System.EventHandler(this.cmbFrecuencia_SelectedValueChanged);
            // 
            // chkProgramar
            // 
            appearance56.FontData.Name = "Calibri Light";
            appearance56.FontData.SizeInPoints = 11F;
            this.chkProgramar.Appearance = appearance56;
            this.chkProgramar.BackColor = System.Drawing.Color.Transparent;
            this.chkProgramar.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkProgramar.Location = new System.Drawing.Point(106, 4);
            this.chkProgramar.Name = "chkProgramar";
            this.chkProgramar.Size = new System.Drawing.Size(298, 20);
            this.chkProgramar.TabIndex = 135;
            this.chkProgramar.Text = "Programar Actualización";
            this.chkProgramar.CheckStateChanged += new System.EventHandler(this.chkProgramar_CheckStateChanged);
            // 
            // pnlEncabezado
            // 
            appearance57.BackColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.pnlEncabezado.Appearance = appearance57;
            // 
            // pnlEncabezado.ClientArea
            // 
            this.pnlEncabezado.ClientArea.Controls.Add(this.ultraPictureBox2);
            this.pnlEncabezado.ClientArea.Controls.Add(this.lblTitulo);
            this.pnlEncabezado.ClientArea.Controls.Add(this.ultraPictureBox1);
            this.pnlEncabezado.ClientArea.Controls.Add(this.btnAceptar);
            this.pnlEncabezado.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEncabezado.Location = new System.Drawing.Point(0, 0);
            this.pnlEncabezado.Name = "pnlEncabezado";
            this.pnlEncabezado.Size = new System.Drawing.Size(822, 125);
            this.pnlEncabezado.TabIndex = 125;
            this.pnlEncabezado.UseAppStyling = false;
            // 
            // ultraPictureBox2
            // 
            appearance58.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPictureBox2.Appearance = appearance58;
            this.ultraPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox2.Location = new System.Drawing.Point(27, 3);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(108, 121);
            this.ultraPictureBox2.TabIndex = 128;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance59.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance59.FontData.BoldAsString = "False";
            appearance59.FontData.Name = "Calibri Light";
            appearance59.FontData.SizeInPoints = 19F;
            appearance59.ForeColor = System.Drawing.Color.White;
            appearance59.TextHAlignAsString = "Center";
            appearance59.TextVAlignAsString = "Middle";
            this.lblTitulo.Appearance = appearance59;
            this.lblTitulo.Font = new System.Drawing.Font("Calibri Light", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(253, 28);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(274, 23);
            this.lblTitulo.TabIndex = 127;
            this.lblTitulo.Text = "Configuración Avanzada";
            this.lblTitulo.UseAppStyling = false;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance60.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPictureBox1.Appearance = appearance60;
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.Location = new System.Drawing.Point(545, 14);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(244, 50);
            this.ultraPictureBox1.TabIndex = 126;
            // 
            // btnAceptar
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.BackColor2 = System.Drawing.Color.FromArgb(204, 204, 204);
            appearance61.BackGradientStyle = ((Infragistics.Win.GradientStyle)(38));
            appearance61.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance61.Image = global::MiriZo.Instalador.Properties.Resources.config;
            appearance61.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance61.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance61.TextVAlignAsString = "Bottom";
            this.btnAceptar.Appearance = appearance61;
            this.btnAceptar.ImageSize = new System.Drawing.Size(24, 24);
            this.btnAceptar.Location = new System.Drawing.Point(152, 69);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.ShapeImage = global::MiriZo.Instalador.Properties.Resources.rounded;
            this.btnAceptar.Size = new System.Drawing.Size(80, 49);
            this.btnAceptar.TabIndex = 123;
            this.btnAceptar.Text = "Configurar";
            this.btnAceptar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // ultraTabControl2
            // 
            this.ultraTabControl2.AllowTabClosing = false;
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.BackColor2 = System.Drawing.Color.White;
            appearance62.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance62.ForeColor = System.Drawing.Color.Black;
            this.ultraTabControl2.Appearance = appearance62;
            this.ultraTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTabControl2.Location = new System.Drawing.Point(0, 125);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl2.Size = new System.Drawing.Size(822, 304);
            appearance63.BackColor = System.Drawing.Color.FromArgb(179, 193, 198);
            this.ultraTabControl2.TabHeaderAreaAppearance = appearance63;
            this.ultraTabControl2.TabIndex = 130;
            appearance64.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance64.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab1.ActiveAppearance = appearance64;
            ultraTab1.Key = "tabConfig";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Configuración Avanzada Actualización";
            this.ultraTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTabControl2.UseAppStyling = false;
            this.ultraTabControl2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl2.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(820, 281);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AllowTabClosing = false;
            appearance65.BackColor = System.Drawing.Color.White;
            appearance65.BackColor2 = System.Drawing.Color.White;
            appearance65.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance65.ForeColor = System.Drawing.Color.Black;
            this.ultraTabControl1.Appearance = appearance65;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 429);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(822, 242);
            appearance66.BackColor = System.Drawing.Color.FromArgb(179, 193, 198);
            this.ultraTabControl1.TabHeaderAreaAppearance = appearance66;
            this.ultraTabControl1.TabIndex = 131;
            appearance67.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance67.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab2.ActiveAppearance = appearance67;
            ultraTab2.Key = "tabConfig";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Programación";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            this.ultraTabControl1.UseAppStyling = false;
            this.ultraTabControl1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(820, 219);
            // 
            // ConfiguracionAvanzada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 671);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.ultraTabControl2);
            this.Controls.Add(this.pnlEncabezado);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(838, 710);
            this.MinimumSize = new System.Drawing.Size(838, 678);
            this.Name = "ConfiguracionAvanzada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración Avanzada";
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdEmpresas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.empresasBindingSource)).EndInit();
            this.pnlProxy.ClientArea.ResumeLayout(false);
            this.pnlProxy.ClientArea.PerformLayout();
            this.pnlProxy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPuertoProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.pnlProgramar.ClientArea.ResumeLayout(false);
            this.pnlProgramar.ClientArea.PerformLayout();
            this.pnlProgramar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasMes)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredencialPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredencialUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeHoraInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetir)).EndInit();
            this.pnlEncabezado.ClientArea.ResumeLayout(false);
            this.pnlEncabezado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
            this.ultraTabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel pnlEncabezado;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.Misc.UltraLabel lblTitulo;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraButton btnAceptar;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkProxy;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUrl;
        private Infragistics.Win.Misc.UltraPanel pnlProxy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClaveProxy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPuertoProxy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUsuarioProxy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccionProxy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkProgramar;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        /// <summary>
        /// Bound through empresasBindingSource to the empresas list that the constructor fills.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grdEmpresas;
        private System.Windows.Forms.BindingSource empresasBindingSource;
        private Infragistics.Win.Misc.UltraPanel pnlProgramar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiasMes;
        private Infragistics.Win.Misc.UltraLabel lblDiasMes;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCredencialPass;
        private Infragistics.Win.Misc.UltraLabel lblRutaVistas;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCredencialUsuario;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Only the hour and minute of this editor's value reach SchTasks /st.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor timeHoraInicio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblDias;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDomingo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSabado;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkViernes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkJueves;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMiercoles;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMartes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLunes;
        private Infragistics.Win.Misc.UltraLabel lblRepetir;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// Text is passed to /mo as typed; it is disabled for "Una Vez".
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRepetir;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        /// <summary>
        /// Item strings must match the case labels in btnAceptar_Click and
        /// cmbFrecuencia_SelectedValueChanged exactly, or no branch runs.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFrecuencia;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInstalaIntegrador;

        #endregion

    }

}
