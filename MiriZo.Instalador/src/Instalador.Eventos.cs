/*
 * Handles the installer window's events and writes the database settings of the installed tools.
 * Instalador_Load restores the last saved choices and detects what is installed. btnAceptar_Click
 * validates the input, copies it into fields and starts procesoMiriZo on a new thread, which
 * reports back through setProgress and the other marshalled setters. The configurators open each
 * tool's .config, put armarCadenaConexion's text into the relevant entries and save. For updates,
 * a zip is requested from the web service, fetched over FTP, checked entry by entry against the
 * target folder and extracted.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;
using System.ServiceProcess;
using MiriZo.Instalador.Properties;
using Xceed.Zip;
using Xceed.FileSystem;
using Xceed.Ftp;
using Infragistics.Win.UltraWinGrid;
using MiriZo.Instalador.miriZoService;
using MiriZo.Firmas;
using Infragistics.Win;
using Infragistics.Win.Misc;
using MiriZo.EntidadesRegistro;
using MiriZo.Diagnostico;

namespace MiriZo.Instalador
{
    public partial class Instalador : System.Windows.Forms.Form
    {
        /// <summary>
        /// Configura el Web.config del Servidor de Teletransporte
        /// </summary>
        /// <param name="rutaTecnico">Ruta técnica de la instalación</param>
        private void configurarConfigServidorTeletransporte(string rutaTecnico)
        {
            // Parsing the built string back into a builder provides the catalog name for the
            // ControlGarbetra setting. It also gives a normalized provider string for the Entity
            // Framework wrapper.
            SqlConnectionStringBuilder csName = new SqlConnectionStringBuilder(armarCadenaConexion(nombreServidor));
            string nombreConexionGarbetra = csName.InitialCatalog;

            string rutaServidor = Path.Combine(rutaTecnico, @"Teletransporte\Servidor\Web.config");

            string nombreConexion = "conectorEntities";
            // An Entity Framework connection string: the model's three metadata resources, the
            // provider, and the SQL connection in quotes, with MARS and App appended inside the
            // quotes.
            string strCnn = "metadata=res://*/GarbetraConectorModel.csdl|res://*/GarbetraConectorModel.ssdl|res://*/GarbetraConectorModel.msl;" +
                            "provider=System.Data.SqlClient;provider connection string=\"";
            strCnn += csName.ConnectionString.Trim();
            strCnn += ";multipleactiveresultsets=True;App=EntityFramework\"";

            // Mapping ExeConfigFilename to Web.config lets the exe configuration API open and save
            // a web configuration file directly.
            System.Configuration.Configuration configGestion = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = rutaServidor }, ConfigurationUserLevel.None);

            ConnectionStringSettings cs = new ConnectionStringSettings();
            cs.Name = nombreConexion;
            cs.ConnectionString = strCnn;
            cs.ProviderName = "System.Data.EntityClient";
            // Clear removes every existing connection string, so conectorEntities is left as the
            // only entry.
            configGestion.ConnectionStrings.ConnectionStrings.Clear();
            configGestion.ConnectionStrings.ConnectionStrings.Add(cs);

            ApplicationSettingsGroup appGroup = configGestion.GetSectionGroup("applicationSettings") as ApplicationSettingsGroup;
            ClientSettingsSection settingsGestion = appGroup.Sections["Garbetra.Conector.Servidor.Properties.Settings"] as ClientSettingsSection;

            SettingElement element = null;
            SettingElement element1 = null;
            // Finds the two settings by exact name, including the ConectionString spelling as it
            // stands in the section.
            foreach (SettingElement appsetting in settingsGestion.Settings)
            {
                switch (appsetting.Name)
                {
                    case "ControlGarbetra": element = appsetting; break;
                    case "ConectionString": element1 = appsetting; break;
                }
            }
            // Each element is taken out, edited and added back before Save; every settings writer
            // in this class follows this pattern.
            settingsGestion.Settings.Remove(element);
            settingsGestion.Settings.Remove(element1);
            element.Value.ValueXml.InnerText = nombreConexionGarbetra;
            element1.Value.ValueXml.InnerText = csName.ConnectionString.Trim();
            settingsGestion.Settings.Add(element);
            settingsGestion.Settings.Add(element1);

            // Modified writes only the changed parts back to the file.
            configGestion.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Builds the SQL Server connection every configurator uses: the catalog from
        /// txtControlGarbetra, MARS on, and credentials chosen by optAutenticacion. For example,
        /// SRV\SQL with catalog CTRL and SQL login sa gives Data Source=SRV\SQL;Initial
        /// Catalog=CTRL;...;User ID=sa;Password=... Windows authentication gives Integrated
        /// Security=True instead of a user and password.
        /// </summary>
        internal string armarCadenaConexion(string servidor)
        {
            SqlConnectionStringBuilder csName = new SqlConnectionStringBuilder();
            csName.DataSource = servidor;
            csName.InitialCatalog = txtControlGarbetra.Text;
            // A timeout of zero makes the connection attempt wait without a time limit.
            csName.ConnectTimeout = 0;
            csName.MultipleActiveResultSets = true;
            // configuracionMiriZo.xml is read again on every call.
            if (ManejaCertificadoSSL())
                csName.TrustServerCertificate = true;
            // The option's value text is True for a SQL Server login and False for Windows
            // authentication; the same test is used throughout this class.
            if (optAutenticacion.Value.ToString() == "True")
            {
                csName.UserID = txtUsuario.Value.ToString();
                csName.Password = txtPassSA.Value.ToString();
            }
            else
            {
                csName.IntegratedSecurity = true;
            }
            return csName.ConnectionString;
        }

        /// <summary>
        /// Writes the administrative panels' exe config only when that executable is installed. The
        /// connectionStrings entry gets the Entity Framework form. The ConnectionString user
        /// setting gets the plain SQL text, and URLServicioWeb gets urlServicioWeb.
        /// </summary>
        private void ConfigurarPanelesAdministrativos(string rutaInstalacion, string urlServicioWeb)
        {
            SqlConnectionStringBuilder csName = new SqlConnectionStringBuilder(armarCadenaConexion(nombreServidor));
            
            string rutaExe = Path.Combine(rutaInstalacion, @"AtlasCS\TECNICO\Teletransporte\Garbetra.Teletransporte.PanelesAdministrativos.exe");
            
            if (!String.IsNullOrEmpty(rutaExe) && File.Exists(rutaExe))
            {
                string nombreConexion = "conectorEntities";
                string strCnn = "metadata=res://*/GarbetraConectorModel.csdl|res://*/GarbetraConectorModel.ssdl|res://*/GarbetraConectorModel.msl;" +
                                "provider=System.Data.SqlClient;provider connection string=\"";
                strCnn += csName.ConnectionString.Trim();
                strCnn += ";multipleactiveresultsets=True;App=EntityFramework\"";

                // OpenExeConfiguration takes the exe path and edits the .exe.config beside it.
                System.Configuration.Configuration configGestion = ConfigurationManager.OpenExeConfiguration(rutaExe);

                ConnectionStringSettings cs = new ConnectionStringSettings();
                cs.Name = nombreConexion;
                cs.ConnectionString = strCnn;
                cs.ProviderName = "System.Data.EntityClient";
                configGestion.ConnectionStrings.ConnectionStrings.Clear();
                configGestion.ConnectionStrings.ConnectionStrings.Add(cs);

                // These values live under userSettings, while the teletransport server's settings
                // are under applicationSettings.
                UserSettingsGroup appGroup = configGestion.GetSectionGroup("userSettings") as UserSettingsGroup;
                ClientSettingsSection settingsGestion = appGroup.Sections["Garbetra.Teletransporte.PanelesAdministrativos.Properties.Settings"] as ClientSettingsSection;

                SettingElement element = null;
                SettingElement element1 = null;
                foreach (SettingElement appsetting in settingsGestion.Settings)
                {
                    switch (appsetting.Name)
                    {
                        case "ConnectionString": element = appsetting; break;
                        case "URLServicioWeb": element1 = appsetting; break;
                    }
                }
                settingsGestion.Settings.Remove(element);
                settingsGestion.Settings.Remove(element1);
                element.Value.ValueXml.InnerText = csName.ConnectionString.Trim();
                element1.Value.ValueXml.InnerText = urlServicioWeb;
                settingsGestion.Settings.Add(element);
                settingsGestion.Settings.Add(element1);

                configGestion.Save(ConfigurationSaveMode.Modified);
            }
        }

        /// <summary>
        /// Touches the FactElectonicaCOL tasks only when the first task's executable exists.
        /// Inside, the bot, the first task and the second task are each written only if their own
        /// file is present, so any subset of them can be updated.
        /// </summary>
        private void ConfigurarFacturacionElectColombia(string rutaInstalacion)
        {
            string rutaExeFactrElecCol = Path.Combine(rutaInstalacion, @"AtlasCS\Tecnico\TareasProgramadas");
            
            if (File.Exists(Path.Combine(rutaExeFactrElecCol, @"FactElectonicaCOL\FirstTask\Garbetra.MedioElectronico.FactElectronicaColombia.exe")))
            {
                // One connection, built here, is shared by all three blocks below.
                SqlConnectionStringBuilder csName = new SqlConnectionStringBuilder(armarCadenaConexion(nombreServidor));

                #region "Configuracion app.config Bot"
                string rutaBot = Path.Combine(rutaExeFactrElecCol, @"Garbetra.ScheduledTasks.FactElectronicaColombia.exe");

                if (File.Exists(rutaBot))
                {
                    System.Configuration.Configuration configGestion = ConfigurationManager.OpenExeConfiguration(rutaBot);

                    UserSettingsGroup appGroup = configGestion.GetSectionGroup("userSettings") as UserSettingsGroup;
                    ClientSettingsSection settingsGestion = appGroup.Sections["Garbetra.ScheduledTasks.FactElectronicaColombia.Properties.Settings"] as ClientSettingsSection;

                    SettingElement element = null;
                    SettingElement element1 = null;
                    foreach (SettingElement appsetting in settingsGestion.Settings)
                    {
                        switch (appsetting.Name)
                        {
                            case "ConnectionString": element = appsetting; break;
                            case "RutaBase": element1 = appsetting; break;
                        }
                    }
                    settingsGestion.Settings.Remove(element);
                    settingsGestion.Settings.Remove(element1);
                    element.Value.ValueXml.InnerText = csName.ConnectionString.Trim();
                    // RutaBase points the bot at the FactElectonicaCOL folder under
                    // TareasProgramadas, e.g.
                    // C:\Ofi\AtlasCS\Tecnico\TareasProgramadas\FactElectonicaCOL.
                    element1.Value.ValueXml.InnerText = Path.Combine(rutaExeFactrElecCol, @"FactElectonicaCOL");
                    settingsGestion.Settings.Add(element);
                    settingsGestion.Settings.Add(element1);

                    configGestion.Save(ConfigurationSaveMode.Modified);
                } 
                #endregion

                #region "Configuracion app.config 1ra Tarea"
                string rutaconfigFirst = Path.Combine(rutaExeFactrElecCol, @"FactElectonicaCOL\FirstTask\Garbetra.MedioElectronico.FactElectronicaColombia.exe.config");
                string rutaconfigSecond = Path.Combine(rutaExeFactrElecCol, @"FactElectonicaCOL\SecondTask\Garbetra.MedioElectronico.FactElectronicaColombiaIn.exe.config");
            
                // The first task gets both the MedioElectronicoEntities Entity Framework
                // connection and the plain ConnectionString setting.
                if (File.Exists(rutaconfigFirst))
                {
                    string nombreConexion = "MedioElectronicoEntities";
                    string strCnn = "metadata=res://*/GarbetraMedioElectronicoModel.csdl|res://*/GarbetraMedioElectronicoModel.ssdl|res://*/GarbetraMedioElectronicoModel.msl;" +
                                    "provider=System.Data.SqlClient;provider connection string=\"";
                    strCnn += csName.ConnectionString.Trim();
                    strCnn += ";multipleactiveresultsets=True;App=EntityFramework\"";

                    // Here the .config path is mapped directly, while the bot above is opened
                    // through its exe path.
                    System.Configuration.Configuration configGestion = ConfigurationManager.OpenMappedExeConfiguration(
                        new ExeConfigurationFileMap { ExeConfigFilename = rutaconfigFirst }, ConfigurationUserLevel.None);

                    ConnectionStringSettings cs = new ConnectionStringSettings();
                    cs.Name = nombreConexion;
                    cs.ConnectionString = strCnn;
                    cs.ProviderName = "System.Data.EntityClient";
                    configGestion.ConnectionStrings.ConnectionStrings.Clear();
                    configGestion.ConnectionStrings.ConnectionStrings.Add(cs);

                    ApplicationSettingsGroup appGroup = configGestion.GetSectionGroup("applicationSettings") as ApplicationSettingsGroup;
                    ClientSettingsSection settingsGestion = appGroup.Sections["Garbetra.MedioElectronico.FactElectronicaColombia.Properties.Settings"] as ClientSettingsSection;

                    SettingElement element = null;
                    foreach (SettingElement appsetting in settingsGestion.Settings)
                    {
                        switch (appsetting.Name)
                        {
                            case "ConnectionString": element = appsetting; break;
                        }
                    }
                    settingsGestion.Settings.Remove(element);
                    element.Value.ValueXml.InnerText = csName.ConnectionString.Trim();
                    settingsGestion.Settings.Add(element);

                    configGestion.Save(ConfigurationSaveMode.Modified);
                } 
                #endregion

                #region "Configuracion app.config 2da Tarea"
                // The second task only has its ConnectionString setting replaced; its
                // connectionStrings section is left as it is.
                if (File.Exists(rutaconfigSecond))
                {
                    System.Configuration.Configuration configGestion = ConfigurationManager.OpenMappedExeConfiguration(
                        new ExeConfigurationFileMap { ExeConfigFilename = rutaconfigSecond }, ConfigurationUserLevel.None);
                    ApplicationSettingsGroup appGroup = configGestion.GetSectionGroup("applicationSettings") as ApplicationSettingsGroup;
                    ClientSettingsSection settingsGestion = appGroup.Sections["Garbetra.MedioElectronico.FactElectronicaColombiaIn.Properties.Settings"] as ClientSettingsSection;

                    SettingElement element = null;
                    foreach (SettingElement appsetting in settingsGestion.Settings)
                    {
                        switch (appsetting.Name)
                        {
                            case "ConnectionString": element = appsetting; break;
                        }
                    }
                    settingsGestion.Settings.Remove(element);
                    element.Value.ValueXml.InnerText = csName.ConnectionString.Trim();
                    settingsGestion.Settings.Add(element);

                    configGestion.Save(ConfigurationSaveMode.Modified);
                } 
                #endregion
            }
        }

        /// <summary>
        /// Removes the status images from the seven fixed update steps, looked up by node key, so a
        /// new run starts with blank indicators.
        /// </summary>
        private void LimpiarArbolActualizacion()
        {
            arbolActualiza.Nodes["IngresarInfo"].LeftImages.Clear();
            arbolActualiza.Nodes["Prerrequisitos"].LeftImages.Clear();
            arbolActualiza.Nodes["CompararFirmas"].LeftImages.Clear();
            arbolActualiza.Nodes["BakupArchivos"].LeftImages.Clear();
            arbolActualiza.Nodes["ActualizaArchivos"].LeftImages.Clear();
            arbolActualiza.Nodes["BakupDB"].LeftImages.Clear();
            arbolActualiza.Nodes["Analisis"].LeftImages.Clear();
        }

        /// <summary>
        /// Asks the web service to pack the listed files into a zip under rutaArchivosService. It
        /// then downloads that zip from the FTPGarbetraRobot folder of the configured FTP server
        /// into directorio. Returns the zip name, which DescomprimirArchivosGarbetra takes together
        /// with the same directory.
        /// </summary>
        public string ObtenerArchivoActualizarPlus(List<objetoFirmas> archivosActualizar, string directorio, ServiceMiriZoClient clienteService)
        {
            // A new GUID per call gives a name like Zip<guid>.Zip, so repeated requests do not
            // reuse a name.
            Guid GUID = Guid.NewGuid();
            string ZipFileName = "Zip" + GUID.ToString() + ".Zip";

            // The service call returns before the FTP connection opens; the file is then looked up
            // by this same name.
            clienteService.GenerarArchivoZIP(archivosActualizar, ZipFileName, rutaArchivosService);

            Xceed.Ftp.Licenser.LicenseKey = "<XCEED_FTP_LICENSE_KEY>";
            // The FTP address, port and credentials come from the application settings, the same
            // ones validarFTP tests.
            using (FtpConnection Conn = new FtpConnection(Settings.Default.urlFTP, Settings.Default.puertoFTP, Settings.Default.usuarioFTP, Settings.Default.passwordFTP))
            {
                AbstractFolder folder = new FtpFolder(Conn);
                AbstractFolder downloadFolder = folder.GetFolder("FTPGarbetraRobot");
                AbstractFolder destinationfolder = new DiskFolder(directorio);
                AbstractFile file = downloadFolder.GetFile(ZipFileName);
                // Passing true overwrites a local file of the same name.
                file.CopyTo(destinationfolder, true);
            }
            return ZipFileName;
        }

        /// <summary>
        /// Extracts directorioZip\nombreArchivoZip into rutaGarbetra, but only after every entry
        /// has passed RutaDentroDe.
        /// </summary>
        private void DescomprimirArchivosGarbetra(string directorioZip, string nombreArchivoZip, string rutaGarbetra)
        {
            string rutaArchivo = Path.Combine(directorioZip, nombreArchivoZip);
            Xceed.Zip.Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";
            DiskFile file = new DiskFile(rutaArchivo);
            ZipArchive zip = new ZipArchive(file);
            DiskFolder directorioGarbetra = new DiskFolder(rutaGarbetra);

            // All entries, subfolders included, are checked before anything is copied, so one bad
            // entry stops the extraction with nothing written.
            foreach (AbstractFile entrada in zip.GetFiles(true))
            {
                if (!RutaDentroDe(rutaGarbetra, entrada.FullName))
                {
                    throw new InvalidDataException("El archivo comprimido contiene una ruta fuera del directorio de destino: " + entrada.FullName);
                }
            }
            
            // Copies recursively and replaces files already present in the destination.
            zip.CopyFilesTo(directorioGarbetra, true, true);
                
        }

        /// <summary>
        /// Tells whether rutaRelativa, resolved under rutaBase, stays inside it. The base gets
        /// exactly one trailing separator, so C:\Ofi does not accept C:\Ofi2\a.dll. Leading slashes
        /// are stripped, so \a.dll counts as relative. For base C:\Ofi, bin\a.dll resolves to
        /// C:\Ofi\bin\a.dll and gives true, while ..\a.dll resolves to C:\a.dll and gives false.
        /// </summary>
        private static bool RutaDentroDe(string rutaBase, string rutaRelativa)
        {
            // An empty or null base falls back to the current directory.
            string baseCompleta = Path.GetFullPath(string.IsNullOrEmpty(rutaBase) ? "." : rutaBase)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string destino = Path.GetFullPath(Path.Combine(baseCompleta, (rutaRelativa ?? string.Empty).TrimStart('\\', '/')));
            // The prefix is compared without case, as Windows paths are.
            return destino.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Zips the listed files from directorio into Backup\BK_AtlasCS_yyyyMMdd_HHmm.zip, keeping
        /// each file under its Directorio folder inside the archive.
        /// </summary>
        public void GenerarBackupArchivos(List<objetoFirmas> archivosBackup, string directorio)
        {
            DateTime hoy = DateTime.Now;
            string directorioBackup = Path.Combine(directorio, "Backup");
            // Month, day, hour and minute are zero-padded to two digits: month 7, day 3 at 09:05
            // gives BK_AtlasCS_<year>0703_0905.zip. A second run in the same minute produces the
            // same name.
            string archivoBackup = "BK_AtlasCS_" + hoy.Year + hoy.Month.ToString().PadLeft(2, '0') + hoy.Day.ToString().PadLeft(2, '0') + "_" + hoy.Hour.ToString().PadLeft(2, '0') + hoy.Minute.ToString().PadLeft(2, '0') + ".zip";
            Xceed.Zip.Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";

            // setup a few default stuff for Zip archives, in case it has to create a temporary
            // file to clean things up properly and handle problems with disk space because of
            // huge archives.
            Xceed.Zip.ZipArchive.DefaultExtraHeaders = Xceed.Zip.ExtraHeaders.FileTimes;
            // These defaults are static and shared by every Xceed zip archive in the process; they
            // are set for this backup and reassigned at the end.
            Xceed.Zip.ZipArchive.DefaultTempFolder = new Xceed.FileSystem.MemoryFolder();

            // The archive file is placed in directorio\Backup.
            AbstractFile zipFile = new DiskFolder(directorioBackup).GetFile(archivoBackup);
            // An existing archive with the same name is deleted, so the backup replaces it rather
            // than adding to it.
            if (zipFile.Exists)
            {
                zipFile.Delete();
            }

            Xceed.Zip.ZipArchive zip = new Xceed.Zip.ZipArchive(zipFile);
            foreach (objetoFirmas archivo in archivosBackup)
            {
                // directorio and Directorio are joined by plain concatenation, so Directorio must
                // carry its own leading separator for the path to form.
                string rutaArchivo = Path.Combine(directorio + archivo.Directorio, archivo.nombre);

                //Crea un directorio en el Zip
                AbstractFolder newFolder = zip.CreateFolder(archivo.Directorio);

                DiskFile file = new DiskFile(rutaArchivo);
                // Passing false means a file of the same name already in that archive folder is
                // not overwritten.
                file.CopyTo(newFolder, false);
            }

            // After the backup, the defaults become extended timestamps plus file times, with the
            // temp folder in the system temp path.
            Xceed.Zip.ZipArchive.DefaultExtraHeaders = Xceed.Zip.ExtraHeaders.ExtendedTimeStamp | Xceed.Zip.ExtraHeaders.FileTimes;
            Xceed.Zip.ZipArchive.DefaultTempFolder = new Xceed.FileSystem.DiskFolder(Path.GetTempPath());
        }

        /// <summary>
        /// Indica si se llega al servicio web configurado en MiriZo.Instalador.exe.config.
        /// </summary>
        public static bool TieneInternet()
        {
            // Only opens a TCP connection to the host and port of the service endpoint; no service
            // method is called. Any failure, including a bad configuration, returns false.
            try
            {
                using (ServiceMiriZoClient servicio = instanciarServicioWeb())
                using (TcpClient cliente = new TcpClient())
                {
                    Uri direccion = servicio.Endpoint.Address.Uri;
                    cliente.Connect(direccion.Host, direccion.Port);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica la conexión con el servidor FTP de los instaladores.
        /// </summary>
        public static bool validarFTP()
        {
            try
            {
                using (FtpConnection conexion = new FtpConnection(Settings.Default.urlFTP, Settings.Default.puertoFTP, Settings.Default.usuarioFTP, Settings.Default.passwordFTP))
                {
                    // Returns true only when the FTPGarbetraRobot folder exists.
                    if (new FtpFolder(conexion).GetFolder("FTPGarbetraRobot").Exists)
                    {
                        return true;
                    }
                }
                // Reached only when the connection works but the folder is missing.
                Utilidades.MostrarMensajeError("El servidor FTP no contiene la carpeta FTPGarbetraRobot.", "Validar FTP");
            }
            catch (Exception ex)
            {
                Utilidades.MostrarMensajeError("No fue posible conectarse al servidor FTP. " + ex.Message, "Validar FTP");
            }
            return false;
        }

        /// <summary>
        /// Crea el cliente del servicio web con el endpoint de MiriZo.Instalador.exe.config.
        /// </summary>
        public static ServiceMiriZoClient instanciarServicioWeb()
        {
            return new ServiceMiriZoClient();
        }

        /// <summary>
        /// Restores the window. It reads the saved XML first so tipoInstalacion is known for
        /// verificarSQLServer, then runs the installed-component checks, fills the controls from
        /// the XML and, in automatic mode, starts the run.
        /// </summary>
        private void Instalador_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "versión MiriZo: " + Settings.Default.versionMiriZo;

            //Ultima configuración guardada por crearXML
            string rutaConfig = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).ToUpper().Trim(), "configuracionMiriZo.xml");
            XmlElement configuracion = null;
            // With no saved file, configuracion stays null and every control keeps its designer
            // default.
            if (File.Exists(rutaConfig))
            {
                XmlDocument xmlConfig = new XmlDocument();
                xmlConfig.Load(rutaConfig);
                configuracion = xmlConfig.DocumentElement;
                tipoInstalacion = configuracion["TipoInstalacion"]?.InnerText;
            }

            //Aplicaciones instaladas
            validarOfimatica();
            validarTeletransporte();
            try
            {
                verificarSQLServer(tipoInstalacion);
            }
            catch (NotImplementedException)
            {
                //Sin enumerador de servidores ni servicios el SQL Server se toma como no instalado.
            }

            if (configuracion != null)
            {
                cboUsuarios.Text = configuracion["Usuarios"]?.InnerText;
                txtRuta.Text = configuracion["Ruta"]?.InnerText;
                // Sets both the combo and nombreServidor, so btnProgramar can work before a run
                // starts.
                cmbServ.Text = nombreServidor = configuracion["ServidorSQL"]?.InnerText;
                // Only the exact text False selects index 0; a missing element selects index 1.
                optAutenticacion.CheckedIndex = configuracion["TipoAutenticacion"]?.InnerText == "False" ? 0 : 1;
                txtControlGarbetra.Text = configuracion["ControlGarbetra"]?.InnerText;
                txtUsuario.Text = configuracion["UsuarioSA"]?.InnerText;
                txtPassSA.Text = Utilidades.LeerClave(configuracion["PassSA"]?.InnerText);
                txtPassAplicacionOfimatica.Text = Utilidades.LeerClave(configuracion["PassAplicacionGarbetra"]?.InnerText);
                txtRutaVistas.Text = configuracion["RutaVistas"]?.InnerText;
                txtRutaDatos.Text = configuracion["RutaDatos"]?.InnerText;
                txtRutaDefiniciones.Text = configuracion["RutaDefiniciones"]?.InnerText;
                cmbPais.Text = configuracion["Pais"]?.InnerText;
                chkInstalaTeletransporte.Checked = configuracion["InstalaTeletransporte"]?.InnerText == "True";
                // Here the mapping is reversed: False selects index 1, and anything else,
                // including a missing element, selects index 0.
                optTipoTeletransporte.CheckedIndex = configuracion["TipoTeletransporte"]?.InnerText == "False" ? 1 : 0;
                txtUrlTeletransporte.Text = configuracion["URLServicioTeletransporte"]?.InnerText;
                // Set last, after the detection flags exist, since
                // cboInstalacion_SelectedValueChanged reads existeSQL and existeGarbetra.
                cboInstalacion.SelectedItem = tipoInstalacion;
            }

            if (ejecutarAutomatico)
            {
                // Called directly, so the same input checks apply; a missing value stops automatic
                // mode with a warning.
                btnAceptar_Click(this, EventArgs.Empty);
            }
        }

        private void Instalador_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (enEjecucion)
            {
                Utilidades.MostrarMensajeAdv("El proceso de MiriZo está en ejecución. Espere a que finalice para cerrar la aplicación.", "MiriZo");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks that an installation type, a path and a server are given, copies the inputs into
        /// fields, and starts procesoMiriZo on a separate thread so the window stays responsive.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (cboInstalacion.SelectedItem == null)
            {
                Utilidades.MostrarMensajeAdv("Debe seleccionar un tipo de instalación para continuar el proceso.", "Ejecutar MiriZo");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtRuta.Text))
            {
                Utilidades.MostrarMensajeAdv("Debe ingresar la ruta de instalación de Ofimática.", "Ejecutar MiriZo");
                return;
            }
            if (string.IsNullOrWhiteSpace(cmbServ.Text))
            {
                Utilidades.MostrarMensajeAdv("El campo servidor no puede estar vacío.", "Ejecutar MiriZo");
                return;
            }

            tipoInstalacion = cboInstalacion.SelectedItem.ToString();
            numeroUsuarios = cboUsuarios.Text;
            nombreServidor = cmbServ.Text.Trim();
            rutaInstalacionOfimatica = txtRuta.Text.Trim();
            rutaVistas = txtRutaVistas.Text.Trim();
            rutaDatos = txtRutaDatos.Text.Trim();
            pais = cmbPais.Text;
            crearInstanciaSQL = chkCrearSQL.Checked;
            crearEmpresaModelo = chkEmpresasModelo.Checked;
            instalarIntegrador = ConfiguracionAvanzada.InstalaIntegrador;
            clienteTeletransporte = optTipoTeletransporte.Value.ToString() == "True";
            URLServicio = txtUrlTeletransporte.Text.Trim();
            ctrlGarbetra = txtControlGarbetra.Text.Trim();
            // Fixed login name, the same one validarConexion looks for in sys.server_principals.
            usuarioAplicacionGarbetra = "Aplicacion_Ofimatica";
            passAplicacionGarbetra = txtPassAplicacionOfimatica.Text;
            usarioSa = txtUsuario.Text;
            passUsuarioSa = txtPassSA.Text;
            // existeGarbetra comes from the detection run in Instalador_Load.
            tituloInstalaActualiza = existeGarbetra ? "Actualización" : "Instalación";

            // Start is called without an argument, so procesoMiriZo receives null. The thread is a
            // foreground thread, so the application does not exit before it ends.
            Thread hilo = new Thread(new ParameterizedThreadStart(procesoMiriZo));
            hilo.Start();
        }

        /// <summary>
        /// Muestra los controles que corresponden al tipo de instalación luego de un proceso.
        /// </summary>
        private void mostrarControles()
        {
            // The handler calls SelectedItem.ToString(), so it is only invoked when an item is
            // selected.
            if (cboInstalacion.SelectedItem != null)
            {
                cboInstalacion_SelectedValueChanged(cboInstalacion, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Configura la cadena de conexión del ejecutor de tareas programadas.
        /// </summary>
        private void ConfigurarEjecutor(string ruta)
        {
            configurarConexionTareaProgramada(Path.Combine(ruta, @"AtlasCS\Tecnico\TareasProgramadas\Garbetra.ScheduledTasks.EjecutorAE.exe"), "Garbetra.ScheduledTasks.EjecutorAE.Properties.Settings");
        }

        /// <summary>
        /// Configura la cadena de conexión del programador de tareas.
        /// </summary>
        private void ConfigurarProgramador(string ruta)
        {
            configurarConexionTareaProgramada(Path.Combine(ruta, @"AtlasCS\Tecnico\TareasProgramadas\Garbetra.ScheduledTasks.GarbetraProgramador.exe"), "Garbetra.ScheduledTasks.GarbetraProgramador.Properties.Settings");
        }

        /// <summary>
        /// Shared by ConfigurarEjecutor and ConfigurarProgramador. When the exe exists, it replaces
        /// the ConnectionString user setting in the section nombreSeccion of its .exe.config with
        /// the plain SQL text from armarCadenaConexion.
        /// </summary>
        private void configurarConexionTareaProgramada(string rutaExe, string nombreSeccion)
        {
            if (File.Exists(rutaExe))
            {
                SqlConnectionStringBuilder csName = new SqlConnectionStringBuilder(armarCadenaConexion(nombreServidor));
                System.Configuration.Configuration configTarea = ConfigurationManager.OpenExeConfiguration(rutaExe);
                UserSettingsGroup appGroup = configTarea.GetSectionGroup("userSettings") as UserSettingsGroup;
                ClientSettingsSection settingsTarea = appGroup.Sections[nombreSeccion] as ClientSettingsSection;
                // Settings.Get finds the entry by name directly, instead of the loop the other
                // writers use.
                SettingElement element = settingsTarea.Settings.Get("ConnectionString");
                settingsTarea.Settings.Remove(element);
                element.Value.ValueXml.InnerText = csName.ConnectionString.Trim();
                settingsTarea.Settings.Add(element);
                configTarea.Save(ConfigurationSaveMode.Modified);
            }
        }

        private void btnConex_Click(object sender, EventArgs e)
        {
            if (validarConexion())
            {
                Utilidades.MostrarMensajeInfo("La verificación del servidor ha finalizado satisfactoriamente.", "Verificar Conexión Servidor");
            }
        }

        /// <summary>
        /// Tests the server in up to three steps and shows its own messages. True means every step
        /// that applies succeeded.
        /// </summary>
        private bool validarConexion()
        {
            if (string.IsNullOrEmpty(cmbServ.Text))
            {
                Utilidades.MostrarMensajeAdv("El campo servidor no puede estar vacío.", "Validar Servidor");
                return false;
            }
            if (optAutenticacion.Value.ToString() == "True" && string.IsNullOrEmpty(txtPassSA.Text))
            {
                Utilidades.MostrarMensajeAdv("El tipo de autenticación requiere que ingrese contraseña para el usuario sa.", "Validar Tipo Autenticación");
                return false;
                
            }
            
            //Paso 1
            string _servidor = cmbServ.Value.ToString();
            string _user = txtUsuario.Text;
            string _password = txtPassSA.Text;
            // The first connection uses the sa credentials typed in the form.
            bool _okSQL = VerificarConexion(_servidor, _user, _password);

            if (_okSQL)
            {
                //Paso 2 - Verificar la existencia del login de la Aplicación Ofimática
                bool existeLogin = false;
                string _cadenaConexionMaster = armarCadenaConexion(_servidor);
                SqlConnectionStringBuilder _csName = new SqlConnectionStringBuilder(_cadenaConexionMaster);
                // The login lookup is made on master, whatever catalog txtControlGarbetra names.
                _csName.InitialCatalog = "master";
                using (SqlConnection connection = new SqlConnection(_csName.ConnectionString))
                {
                    connection.Open();
                    string query = "select name from sys.server_principals where name = 'Aplicacion_Ofimatica' ";
                    // A CommandTimeout of 0 lets the query run without a time limit.
                    using (SqlCommand command = new SqlCommand(query, connection) { CommandTimeout = 0 })
                    {
                        // ExecuteScalar returns null when no row matches, which is how a missing
                        // login is detected.
                        object existe = command.ExecuteScalar();
                        if (existe != null) { existeLogin = true; }
                    }
                    connection.Close();
                }

                //Paso 3 - Verificar datos de conexión con el usuario de Garbetra - solo si existe
                if (existeLogin)
                {
                    _user = "Aplicacion_Ofimatica";
                    // A null password box is sent as an empty password.
                    if (txtPassAplicacionOfimatica.Value == null) { _password = ""; }
                    else { _password = txtPassAplicacionOfimatica.Value.ToString(); }
                    // Under Windows authentication VerificarConexion ignores user and password, so
                    // this step then repeats the first check with the current Windows account.
                    bool _okGarbetra = VerificarConexion(_servidor, _user, _password);
                    if (_okGarbetra) { return true; } else { return false; }
                }
                else
                {
                    // With no Aplicacion_Ofimatica login there is nothing more to check, so
                    // success from step 1 stands.
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Opens and closes a connection to Master. On failure it shows the exception message in an
        /// error box and returns false, so callers only see the result.
        /// </summary>
        private bool VerificarConexion(string servidor, string user, string password)
        {
            try
            {
                SqlConnectionStringBuilder csName = new SqlConnectionStringBuilder();
                csName.DataSource = servidor;
                csName.InitialCatalog = "Master";
                // 3600 seconds allows up to one hour for the connection attempt.
                csName.ConnectTimeout = 3600;
                if (ManejaCertificadoSSL())
                    csName.TrustServerCertificate = true;
                if (optAutenticacion.Value.ToString() == "False")
                {
                    csName.IntegratedSecurity = true;
                }
                else
                {
                    // A null user or password becomes an empty string rather than being left out.
                    csName.UserID = user ?? "";
                    if (password == null) { csName.Password = ""; }
                    else { csName.Password = password; }
                }
                using (SqlConnection connection = new SqlConnection(csName.ConnectionString))
                {
                    connection.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Falló al tratar de conectarse al servidor de base de datos.\n\nPosible causa:\n" + ex.Message, "Verificar Conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Indica si el archivo Xml de configuración del Bot pide confiar en el certificado del servidor
        /// </summary>
        private bool ManejaCertificadoSSL()
        {
            // Reads the same configuracionMiriZo.xml that crearXML writes; the file is loaded
            // again on every call.
            string _RutaArchivoXml = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).ToUpper().Trim(), "configuracionMiriZo.xml");

            if (File.Exists(_RutaArchivoXml))
            {
                XmlDocument _xmlDocument = new XmlDocument();
                _xmlDocument.Load(_RutaArchivoXml);

                XmlNodeList _nodeList = _xmlDocument.GetElementsByTagName("MiriZo");
                foreach (XmlElement _node in _nodeList)
                {
                    // The OuterXml text test guards the lookup, so the first UtilizaCertificado
                    // element is read only when one is present. Its text is trimmed and compared
                    // ignoring case, so true, TRUE or ' True ' all count.
                    if (_node.OuterXml.Contains("UtilizaCertificado"))
                    {
                        string _Informacion = _node.GetElementsByTagName("UtilizaCertificado")[0].InnerText;
                        return _Informacion.Trim().ToUpper() == "TRUE" ? true : false;
                    }
                }
                // A MiriZo root without that element gives false, the same as a missing file.
                return false;
            }
            else
            {
                return false;
            }
        }

        private void btnRuta_Click(object sender, EventArgs e)
        {
            txtRuta.Text = seleccionarCarpeta();
        }

        private void btnRutaVistas_Click(object sender, EventArgs e)
        {
            txtRutaVistas.Text = seleccionarCarpeta();
        }

        private void btnRutaDefiniciones_Click(object sender, EventArgs e)
        {
            txtRutaDefiniciones.Text = seleccionarCarpeta();
        }

        private void btnRutaDatos_Click(object sender, EventArgs e)
        {
            txtRutaDatos.Text = seleccionarCarpeta();
        }

        /// <summary>
        /// Clears SelectedPath before showing the dialog, so a cancelled dialog returns an empty
        /// string. The button handlers assign that result directly to their text box.
        /// </summary>
        private string seleccionarCarpeta()
        {
            string _ruta = string.Empty;
            folderDialog.SelectedPath = string.Empty;

            folderDialog.ShowDialog();
            if (folderDialog.SelectedPath != string.Empty)
            {
                _ruta = folderDialog.SelectedPath.Trim();
            }

            return _ruta;
        }

        /// <summary>
        /// An installation type must be chosen before the modal DX window opens with the type and
        /// user-count texts.
        /// </summary>
        private void btnDiagnostico_Click(object sender, EventArgs e)
        {
            if (cboInstalacion.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Debe seleccionar un tipo de instalación para continuar el proceso de diagnóstico."
                                                    , "DX Garbetra", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DX dxGarbetra = new DX(cboInstalacion.Text, cboUsuarios.Text);
            dxGarbetra.ShowDialog();
        }

        /// <summary>
        /// Uses the nombreServidor field, not the combo text, so the server must already come from
        /// the saved file or a started run.
        /// </summary>
        private void btnProgramar_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                string cadenaConexion = armarCadenaConexion(nombreServidor);
                ConfiguracionAvanzada configAvanzada = new ConfiguracionAvanzada(txtRuta.Text.Trim(), cadenaConexion);
                configAvanzada.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Ingrese la información de servidor.", "Configuración Avanzada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void chkInstalaTeletransporte_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkInstalaTeletransporte.Checked)
            {
                txtUrlTeletransporte.Enabled = true;
                optTipoTeletransporte.Enabled = true;
            }
            else
            {
                txtUrlTeletransporte.Enabled = false;
                optTipoTeletransporte.Enabled = false;
            }
        }

        /// <summary>
        /// Shows or hides the server-only controls for the selected type. Servidor shows users,
        /// paths, country and the extra tabs, and checks the SQL creation box only when existeSQL
        /// is false; an existing installation then hides and unchecks both database checkboxes.
        /// Estación hides those controls and unchecks both boxes. Any other item text leaves the
        /// controls unchanged.
        /// </summary>
        private void cboInstalacion_SelectedValueChanged(object sender, EventArgs e)
        {
            tipoInstalacion = cboInstalacion.SelectedItem.ToString();

            if (tipoInstalacion == "Servidor")
            {
                lblUsuarios.Visible = true;
                cboUsuarios.Visible = true;
                tabTeletransporte.Visible = true;
                tabConfiguracionAdicional.Visible = true;
                lblRutaVistas.Visible = true;
                txtRutaVistas.Visible = true;
                btnRutaVistas.Visible = true;
                lblRutaDatos.Visible = true;
                txtRutaDatos.Visible = true;
                btnRutaDatos.Visible = true;
                lblPais.Visible = true;
                cmbPais.Visible = true;
                if (cboUsuarios.SelectedItem == null)
                {
                    // Index 0 requires cboUsuarios to hold at least one item.
                    cboUsuarios.SelectedIndex = 0;
                }
                chkCrearSQL.Visible = true;
                chkEmpresasModelo.Visible = true;
                chkEmpresasModelo.Checked = true;
                if (!existeSQL)  // NO EXISTE SQL
                {
                    lblSQLExiste.Text = "SQL NO Instalado, se creará una instancia de SQL Express con la información ingresada.";
                    chkCrearSQL.Checked = true;
                }
                else   // EXISTE SQL
                {
                    lblSQLExiste.Text = "SQL Instalado, Ingrese la información para verificar la conexión.";
                    chkCrearSQL.Checked = false;
                }
                if (existeGarbetra)
                {
                    chkCrearSQL.Visible = false;
                    chkEmpresasModelo.Visible = false;
                    chkEmpresasModelo.Checked = false;
                }
            }
            else if (tipoInstalacion == "Estación")
            {
                lblUsuarios.Visible = false;
                cboUsuarios.Visible = false;
                // The user count is reset to the first item even though it is hidden for Estación.
                cboUsuarios.SelectedIndex = 0;
                tabTeletransporte.Visible = false;
                tabConfiguracionAdicional.Visible = false;
                lblRutaVistas.Visible = false;
                txtRutaVistas.Visible = false;
                btnRutaVistas.Visible = false;
                lblRutaDatos.Visible = false;
                txtRutaDatos.Visible = false;
                btnRutaDatos.Visible = false;
                lblPais.Visible = false;
                cmbPais.Visible = false;
                lblSQLExiste.Text = "SQL No Requiere instalación local. Configure la información SQL del servidor.";
                chkCrearSQL.Checked = false;
                chkCrearSQL.Visible = false;    //Por defecto NO por si existe instalado SQL recomendar que no lo haga,
                chkEmpresasModelo.Checked = false;
                chkEmpresasModelo.Visible = false;
            }
        }

        /// <summary>
        /// Keeps node labels 70 pixels narrower than the tree, e.g. width 300 gives 230. At width
        /// 60 or less the limit is 70.
        /// </summary>
        private void arbolRequisitos_Resize(object sender, EventArgs e)
        {
            if (arbolRequisitos.Width > 60)
            {
                arbolRequisitos.Override.MaxLabelWidth = arbolRequisitos.Width - 70;
            }
            else
            {
                arbolRequisitos.Override.MaxLabelWidth = 70;
            }
        }

        private void lblDocumentacion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL opens it through the shell, normally in the default
            // browser.
            ProcessStartInfo _proceso = new ProcessStartInfo(Settings.Default.URLDocumentoGarbetra);
            Process.Start(_proceso);
        }

        private void lblDocumentacionTeletransporte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo _proceso = new ProcessStartInfo(Settings.Default.URLDocumentoTeletransporte);
            Process.Start(_proceso);
        }

        /// <summary>
        /// False means Windows authentication: the credential boxes are disabled and emptied, the
        /// application password included. True re-enables them without restoring their values.
        /// </summary>
        private void optAutenticacion_ValueChanged(object sender, EventArgs e)
        {
            if (optAutenticacion.Value.ToString() == "False")
            {
                txtUsuario.Enabled = false;
                txtPassSA.Enabled = false;
                txtUsuario.Text = string.Empty;
                txtPassSA.Text = string.Empty;
                txtPassAplicacionOfimatica.Text = string.Empty;
            }
            else
            {
                txtUsuario.Enabled = true;
                txtPassSA.Enabled = true;
            }
        }

        /// <summary>
        /// The connection test button is hidden while a new SQL instance is to be created.
        /// </summary>
        private void chkCrearSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCrearSQL.Checked)
            {
                btnConex.Visible = false;
            }
            else
            {
                btnConex.Visible = true;
            }
        }

        /// <summary>
        /// Reports progress from any thread. Every call first sets the bar to marquee with normal
        /// white text. finalizaOK stops it full with bold text, writes nombreServidor back to the
        /// combo and reapplies the control layout. Otherwise error stops it empty with bold dark
        /// red text, and a plain call only changes the message; finalizaOK wins when both flags are
        /// true.
        /// </summary>
        private void setProgress(string mensaje, bool error = false, bool finalizaOK = false)
        {
            if (lblProgress.InvokeRequired)
            {
                setProgressCallback d = new setProgressCallback(setProgress);
                this.BeginInvoke(d, new object[] { mensaje, error, finalizaOK });
            }
            else
            {
                pgBar.Visible = true;
                lblProgress.Visible = true;
                pgBar.MarqueeAnimationSpeed = 25;
                pgBar.Style = ProgressBarStyle.Marquee;

                lblProgress.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                lblProgress.Appearance.ForeColor = Color.White;

                if (finalizaOK)
                {
                    pgBar.MarqueeAnimationSpeed = 0;
                    pgBar.Style = ProgressBarStyle.Blocks;
                    pgBar.Value = 100;
                    lblProgress.Text = mensaje;
                    lblProgress.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    lblProgress.Appearance.ForeColor = Color.White;
                    cmbServ.Text = nombreServidor;
                    mostrarControles();
                }
                else
                {
                    if (error)
                    {
                        pgBar.MarqueeAnimationSpeed = 0;
                        pgBar.Style = ProgressBarStyle.Blocks;
                        pgBar.Value = 0;
                        lblProgress.Text = mensaje;
                        lblProgress.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        lblProgress.Appearance.ForeColor = Color.DarkRed;
                    }
                    else
                    {
                        lblProgress.Text = mensaje;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the server combo text from any thread, going through BeginInvoke when needed.
        /// </summary>
        private void setTextServidor(string servidorActualizar)
        {
            if (cmbServ.InvokeRequired)
            {
                setTextServidorCallback d = new setTextServidorCallback(setTextServidor);
                this.BeginInvoke(d, new object[] { servidorActualizar });
            }
            else
            {
                cmbServ.Text = servidorActualizar;
            }
        }
    } 
}
