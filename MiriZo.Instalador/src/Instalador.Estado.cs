/*
 * Holds the installer window's working state and the helpers a background run uses to touch the
 * form. Each setter checks InvokeRequired. Off the UI thread it re-posts itself with BeginInvoke,
 * so the caller does not wait for the update. crearXML stores the current control values in
 * configuracionMiriZo.xml beside the executable, and Instalador_Load reads that file back on the
 * next start. configurarConfig passes the installation path to the per-tool configuration writers,
 * and a timestamped trace file and the Windows Forms disposal hook complete the class.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MiriZo.Instalador
{
    public partial class Instalador
    {
        /// <summary>
        /// Set once by the constructor. When true, Instalador_Load calls btnAceptar_Click itself
        /// after restoring the saved configuration.
        /// </summary>
        private bool ejecutarAutomatico;
        /// <summary>
        /// While this is true, Instalador_FormClosing cancels every close request and shows a
        /// warning.
        /// </summary>
        private bool enEjecucion;
        /// <summary>
        /// These flags and strings, down to passUsuarioSa, are filled from the controls in
        /// btnAceptar_Click on the UI thread. The worker thread it starts can then read fields
        /// instead of controls.
        /// </summary>
        private bool crearInstanciaSQL;
        private bool crearEmpresaModelo;
        private bool instalarIntegrador;
        private bool clienteTeletransporte;
        /// <summary>
        /// Decides whether btnAceptar_Click titles the run Actualización or Instalación. When true,
        /// cboInstalacion_SelectedValueChanged also hides and unchecks the SQL creation and model
        /// company checkboxes.
        /// </summary>
        private bool existeGarbetra;
        /// <summary>
        /// When false, choosing Servidor checks chkCrearSQL and the label says a SQL Express
        /// instance will be created.
        /// </summary>
        private bool existeSQL;
        private bool existeTeletransporte;
        private bool servicioSQLEnEjecucion;
        private bool validaTope = true;
        /// <summary>
        /// Compared against the literal combo items Servidor and Estación. Instalador_Load first
        /// takes it from the saved XML so it can be passed to verificarSQLServer before the
        /// controls are filled.
        /// </summary>
        private string tipoInstalacion;
        private string numeroUsuarios;
        /// <summary>
        /// Server name passed to armarCadenaConexion by every configuration writer. It comes from
        /// the saved XML at load and from the trimmed cmbServ text at start, and setProgress writes
        /// it back to cmbServ when a run ends well.
        /// </summary>
        private string nombreServidor;
        private string rutaInstalacionOfimatica;
        private string rutaVistas;
        private string rutaDatos;
        private string pais;
        private string rutaArchivosService;
        /// <summary>
        /// Passed by configurarConfig to ConfigurarPanelesAdministrativos as the web service
        /// address written into that tool's settings.
        /// </summary>
        private string URLServicio;
        private string tituloInstalaActualiza;
        private string ctrlGarbetra;
        private string usuarioAplicacionGarbetra;
        private string passAplicacionGarbetra;
        private string usarioSa;
        private string passUsuarioSa;

        /// <summary>
        /// Crea la ventana del instalador; con ejecutarAutomatico el proceso inicia al cargar con la configuración guardada.
        /// </summary>
        public Instalador(bool ejecutarAutomatico)
        {
            InitializeComponent();
            // The flag is only stored here; Instalador_Load acts on it once the controls and the
            // saved values are in place.
            this.ejecutarAutomatico = ejecutarAutomatico;
        }

        /// <summary>
        /// Sets the version label from any thread. Off the UI thread it posts itself through
        /// BeginInvoke and returns at once, so the text changes later, in the order the calls were
        /// posted.
        /// </summary>
        private void setTextVersionMostrar(string textoMostrar)
        {
            if (this.lblVersionaActualizar.InvokeRequired)
            {
                setLblVersionClienteCallback d = new setLblVersionClienteCallback(setTextVersionMostrar);
                this.BeginInvoke(d, new object[] { textoMostrar });
            }
            else
            {
                this.lblVersionaActualizar.Text = textoMostrar;
            }
        }

        /// <summary>
        /// Writes the license message label, marshalled to the UI thread the same way as
        /// setTextVersionMostrar.
        /// </summary>
        private void setTextMensajeLicencia(string textoMostrar)
        {
            if (this.lblVersionaActualizar.InvokeRequired)
            {
                setLblMensajeLicenciaCallback d = new setLblMensajeLicenciaCallback(setTextMensajeLicencia);
                this.BeginInvoke(d, new object[] { textoMostrar });
            }
            else
            {
                this.LblMensajeLicencia.Text = textoMostrar;
            }
        }

        /// <summary>
        /// Changes the text of a child node of arbolRequisitos, found first by the parent node's
        /// key and then by the child's key within it.
        /// </summary>
        private void setTextArbol(string nodoPrimario, string nodoSecundario, string textoMostrar)
        {
            if (this.arbolRequisitos.InvokeRequired)
            {
                setTextArbolCallback d = new setTextArbolCallback(setTextArbol);
                this.BeginInvoke(d, new object[] { nodoPrimario, nodoSecundario, textoMostrar });
            }
            else
            {
                this.arbolRequisitos.Nodes[nodoPrimario].Nodes[nodoSecundario].Text = textoMostrar;
            }
        }

        /// <summary>
        /// Switches all the input controls on or off together. Text boxes toggle ReadOnly, while
        /// buttons, combos, options and checkboxes toggle Enabled.
        /// </summary>
        private void setEnabled(bool enabled)
        {
            if (this.txtRuta.InvokeRequired)
            {
                setEnabledCallback d = new setEnabledCallback(setEnabled);
                this.BeginInvoke(d, new object[] { enabled });
            }
            else
            {
                this.btnDiagnostico.Enabled = enabled;
                this.btnAceptar.Enabled = enabled;
                this.btnProgramar.Enabled = enabled;
                this.cboInstalacion.Enabled = enabled;
                this.cboUsuarios.Enabled = enabled;

                this.txtRuta.ReadOnly = !enabled;
                this.btnRuta.Enabled = enabled;
                this.txtRutaVistas.ReadOnly = !enabled;
                this.btnRutaVistas.Enabled = enabled;
                this.cmbPais.Enabled = enabled;
                this.txtRutaDatos.ReadOnly = !enabled;
                this.btnRutaDatos.Enabled = enabled;

                this.chkCrearSQL.Enabled = enabled;
                this.chkEmpresasModelo.Enabled = enabled;
                this.cmbServ.ReadOnly = !enabled;
                this.txtControlGarbetra.ReadOnly = !enabled;
                this.optAutenticacion.Enabled = enabled;
                this.txtUsuario.ReadOnly = !enabled;
                this.txtPassSA.ReadOnly = !enabled;
                this.txtPassAplicacionOfimatica.ReadOnly = !enabled;
                this.btnConex.Enabled = enabled;

                this.txtRutaDefiniciones.ReadOnly = !enabled;
                this.btnRutaDefiniciones.Enabled = enabled;

                this.chkInstalaTeletransporte.Enabled = enabled;
                this.optTipoTeletransporte.Enabled = enabled;
                this.txtUrlTeletransporte.ReadOnly = !enabled;
            }
        }
        /// <summary>
        /// Snapshots the form into configuracionMiriZo.xml next to the entry assembly, the file
        /// Instalador_Load restores from. The element names written here must match the ones read
        /// there.
        /// </summary>
        private void crearXML()
        {
            if (this.txtRuta.InvokeRequired)
            {
                crearXMLCallback d = new crearXMLCallback(crearXML);
                this.BeginInvoke(d, new object[] { });
            }
            else
            {
                // The root is rebuilt from scratch, so any element not listed, such as the
                // UtilizaCertificado element ManejaCertificadoSSL looks for, is not carried into
                // the saved file. Both passwords pass through Utilidades.ProtegerClave and are
                // turned back with Utilidades.LeerClave on load.
                XElement configuracion = new XElement("MiriZo",
                        new XElement("TipoInstalacion", cboInstalacion.Text),
                        new XElement("Usuarios", cboUsuarios.Text),
                        new XElement("Ruta", txtRuta.Text),
                        new XElement("ServidorSQL", this.nombreServidor),
                        new XElement("TipoAutenticacion", optAutenticacion.Value.ToString()),

                        new XElement("ControlGarbetra", txtControlGarbetra.Text),
                        new XElement("UsuarioSA", txtUsuario.Text),
                        new XElement("PassSA", Utilidades.ProtegerClave(txtPassSA.Text)),
                        new XElement("PassAplicacionGarbetra", Utilidades.ProtegerClave(txtPassAplicacionOfimatica.Text)),

                        new XElement("RutaVistas", txtRutaVistas.Text),
                        new XElement("RutaDatos", txtRutaDatos.Text),
                        new XElement("RutaDefiniciones", txtRutaDefiniciones.Text),
                        new XElement("Pais", cmbPais.Text),
                        new XElement("InstalaTeletransporte", chkInstalaTeletransporte.Checked.ToString()),
                        new XElement("TipoTeletransporte", optTipoTeletransporte.Value.ToString()),
                        new XElement("URLServicioTeletransporte", txtUrlTeletransporte.Text)
                        );
                XDocument xDocConfig = new XDocument(configuracion);

                // Same path expression as in Instalador_Load and ManejaCertificadoSSL.
                // Upper-casing the folder does not change which file Windows opens.
                string rutaConfig = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).ToUpper().Trim(), "configuracionMiriZo.xml");

                // Save replaces any earlier file at that path.
                xDocConfig.Save(rutaConfig);
            }
        }
        /// <summary>
        /// Writes ConfigReportTools.xml into ruta with the server, authentication type, user,
        /// password and catalog taken from the current field and controls.
        /// </summary>
        private void configurarXMLReportTools(string ruta)
        {
            if (this.txtRuta.InvokeRequired)
            {
                configurarXMLReportToolsCallback d = new configurarXMLReportToolsCallback(configurarXMLReportTools);
                this.BeginInvoke(d, new object[] { ruta });
            }
            else
            {
                XElement configuracion = new XElement("ConfigReportTools",
                        new XElement("Server", this.nombreServidor),
                        new XElement("AuthenticationType", optAutenticacion.Value.ToString()),
                        new XElement("User", txtUsuario.Text),
                        new XElement("Password", txtPassSA.Text),
                        new XElement("Catalog", txtControlGarbetra.Text)
                        );
                XDocument xDocConfig = new XDocument(configuracion);

                string rutaConfig = Path.Combine(ruta, "ConfigReportTools.xml");

                xDocConfig.Save(rutaConfig);
            }
        }

        /// <summary>
        /// Runs the tool configuration writers in a fixed order on the UI thread. The first five
        /// receive the Tecnico folder; the last four receive the installation root.
        /// </summary>
        private void configurarConfig()
        {
            if (this.txtRuta.InvokeRequired)
            {
                configurarConfigCallback d = new configurarConfigCallback(configurarConfig);
                this.BeginInvoke(d, new object[] { });
            }
            else
            {
                // For a txtRuta of C:\Ofi this yields C:\Ofi\AtlasCS\Tecnico.
                string rutaConfig = Path.Combine(txtRuta.Text, @"AtlasCS\Tecnico");
                this.configurarConfigAnalisis(rutaConfig);
                this.configurarConfigMigrador(rutaConfig);
                this.configurarConfigAdministradorTeletransporte(rutaConfig);
                this.configurarEstructurasSeguridad(rutaConfig);
                this.configurarAgenteSeguridad(rutaConfig);
                this.ConfigurarEjecutor(txtRuta.Text);
                this.ConfigurarProgramador(txtRuta.Text);
                // URLServicio is only assigned in btnAceptar_Click, so this step relies on a run
                // having been started.
                this.ConfigurarPanelesAdministrativos(txtRuta.Text, URLServicio);
                this.ConfigurarFacturacionElectColombia(txtRuta.Text);
            }
        }

        /// <summary>
        /// Appends a trace entry to LOGseguimientoAgenteGarbetraSIS.txt in a SeguimientoGarbetraSIS
        /// folder under the executable's folder. Each entry is the local date and time on one line,
        /// then the text.
        /// </summary>
        private static void CrearArchivoSeguimientoGarbetraSIS(string texto)
        {
            //Ubica el archivo en la carpeta que se instala para agente
            var directorioLogs = Path.Combine(Application.StartupPath, "SeguimientoGarbetraSIS");
            // CreateDirectory does nothing when the folder already exists, so every call can make
            // it.
            Directory.CreateDirectory(directorioLogs);
            // Passing true opens the file in append mode, so earlier entries are kept and a
            // missing file is created.
            using (StreamWriter outputFile = new StreamWriter(Path.Combine(directorioLogs, "LOGseguimientoAgenteGarbetraSIS.txt"), true))
            {
                var fechaHora = DateTime.Now.ToString();
                outputFile.WriteLine(fechaHora + "\r\n" + texto);
            }
        }
        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
