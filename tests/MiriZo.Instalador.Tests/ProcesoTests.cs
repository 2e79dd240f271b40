/*
 * Calls single private steps of the installer's run directly on an Instalador built without a
 * message loop, and checks their effects on files, a local database and stub services. xunit
 * constructs the class once per test, so every test gets a new instance and a new temporary
 * installation folder. The constructor fills the private fields the steps read: server name,
 * installation path and the sa password box. Database checks go through Entorno.CadenaSa rather
 * than the string built by armarCadenaConexion. Some tests also use the stub web service, the FTP
 * stub folder under the repository root, or environment variables that point outside tools at
 * folders where they record their calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MiriZo.Firmas;
using MiriZo.Instalador.Clases;
using MiriZo.Instalador.Formularios;
using MiriZo.Instalador.miriZoService;
using Xunit;

namespace MiriZo.Instalador.Tests
{
    /// <summary>
    /// Pasos del proceso de Ejecutar que quedan después de la sonda de Excel o de la licencia, llamados directamente.
    /// </summary>
    public class ProcesoTests
    {
        private readonly Instalador instalador;
        private readonly string instalacion = Entorno.CarpetaTemporal();

        public ProcesoTests()
        {
            Entorno.Preparar();
            // Deletes any saved configuration left by another test, such as the one crearXML
            // writes, before the constructor could load it.
            File.Delete(Path.Combine(Entorno.CarpetaAplicacion, "configuracionMiriZo.xml"));
            // The automatic-run test passes true instead; here the steps are called by hand.
            instalador = new Instalador(false);
            Entorno.Asignar(instalador, "nombreServidor", "127.0.0.1");
            Entorno.Asignar(instalador, "rutaInstalacionOfimatica", instalacion);
            Entorno.Campo<Control>(instalador, "txtPassSA").Text = "Mirizo.123";
        }

        private string Cadena()
        {
            // Built by the installer itself, so it reflects the current password box and the saved
            // XML; the certificate test shows the XML changes it.
            return (string)Entorno.Invocar(instalador, "armarCadenaConexion", "127.0.0.1");
        }

        private static object Consultar(string sql)
        {
            using (var conexion = new SqlConnection(Entorno.CadenaSa))
            using (var comando = new SqlCommand(sql, conexion))
            {
                conexion.Open();
                // ExecuteScalar returns the first column of the first row.
                return comando.ExecuteScalar();
            }
        }

        /// <summary>
        /// Creates any missing subfolders, so callers can pass nested relative paths with '/'.
        /// </summary>
        private string Crear(string relativa, string contenido)
        {
            string ruta = Path.Combine(instalacion, relativa);
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            File.WriteAllText(ruta, contenido);
            return ruta;
        }

        [Fact]
        public void ActualizaArchivosCliente_DescargaDelFtpLoQueArmaElServicio()
        {
            string publicado = Entorno.CarpetaTemporal();
            Directory.CreateDirectory(Path.Combine(publicado, "AtlasCS", "Tecnico"));
            File.WriteAllText(Path.Combine(publicado, "AtlasCS", "Tecnico", "Garbetra.Nuevo.dll"), "versión publicada");
            string carpetaZip = Path.Combine(Entorno.Raiz, "stubs", "ftp", "FTPGarbetraRobot");
            // Counted beforehand so the last assertion shows that the step leaves no extra zip in
            // the FTP stub folder.
            int zipsAntes = Directory.GetFiles(carpetaZip, "*.Zip").Length;

            using (new Servicio("--carpeta-publicada", publicado))
            using (ServiceMiriZoClient servicio = Instalador.instanciarServicioWeb())
            {
                // The signatures come from the stub, which builds them from the published folder
                // given with --carpeta-publicada.
                List<objetoFirmas> firmas = servicio.consultarFirmas("");
                Entorno.Invocar(instalador, "ActualizaArchivosCliente", servicio, firmas, Path.Combine(instalacion, "ArchivosActualizar"));
            }

            Assert.Equal("versión publicada", File.ReadAllText(Path.Combine(instalacion, "AtlasCS", "Tecnico", "Garbetra.Nuevo.dll")));
            // The download folder must be left empty once the files are copied into place.
            Assert.Empty(Directory.GetFiles(Path.Combine(instalacion, "ArchivosActualizar")));
            Assert.Equal(zipsAntes, Directory.GetFiles(carpetaZip, "*.Zip").Length);
        }

        [Fact]
        public void DescargarEjecutable_CopiaDelFtpSoloLoPublicado()
        {
            // The destination does not exist yet. A name that was never published must return
            // false and leave no file, and the byte comparison proves a full copy.
            string destino = Path.Combine(Entorno.CarpetaTemporal(), "Instaladores");
            string publicado = Path.Combine(Entorno.Raiz, "stubs", "ftp", "FTPGarbetraRobot", "InstaladoresGarbetra", "Ofimatica.exe");

            Assert.True((bool)Entorno.Invocar(instalador, "DescargarEjecutable", destino, "Ofimatica.exe"));
            Assert.False((bool)Entorno.Invocar(instalador, "DescargarEjecutable", destino, "NoPublicado.exe"));
            Assert.Equal(new[] { "Ofimatica.exe" }, Directory.GetFiles(destino).Select(Path.GetFileName));
            Assert.Equal(File.ReadAllBytes(publicado), File.ReadAllBytes(Path.Combine(destino, "Ofimatica.exe")));
        }

        [Fact]
        public void DescomprimirArchivosGarbetra_RechazaRutasFueraDeLaInstalacion()
        {
            // Extracted into instalacion/destino, the entry "../fuera.txt" would land at
            // instalacion/fuera.txt, which the final assertion checks is absent. Invocar rethrows
            // the unwrapped InvalidDataException.
            string zip = Path.Combine(instalacion, "malo.zip");
            using (ZipArchive archivo = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (var escritor = new StreamWriter(archivo.CreateEntry("../fuera.txt").Open()))
                {
                    escritor.Write("x");
                }
            }
            string destino = Path.Combine(instalacion, "destino");
            Assert.Throws<InvalidDataException>(() => Entorno.Invocar(instalador, "DescomprimirArchivosGarbetra", instalacion, "malo.zip", destino));
            Assert.False(File.Exists(Path.Combine(instalacion, "fuera.txt")));
        }

        [Fact]
        public void GenerarBackupArchivos_GuardaCadaArchivoEnSuCarpeta()
        {
            Crear("AtlasCS/Tecnico/Garbetra.Viejo.dll", "anterior");
            List<objetoFirmas> firmas = objetoFirmas.ObtenerFirmas(instalacion, "");

            instalador.GenerarBackupArchivos(firmas, instalacion);

            // Single fails unless exactly one BK_AtlasCS_ backup exists. The entry path is
            // normalized, backslashes to '/' and a leading '/' removed, so the check holds with
            // either separator in the zip.
            string backup = Directory.GetFiles(Path.Combine(instalacion, "Backup"), "BK_AtlasCS_*.zip").Single();
            using (ZipArchive archivo = ZipFile.OpenRead(backup))
            {
                ZipArchiveEntry entrada = archivo.Entries.Single(e => e.Name == "Garbetra.Viejo.dll");
                Assert.Equal("AtlasCS/Tecnico/Garbetra.Viejo.dll", entrada.FullName.Replace('\\', '/').TrimStart('/'));
                Assert.Equal("anterior", new StreamReader(entrada.Open()).ReadToEnd());
            }
        }

        [Fact]
        public void ConfigurarConfig_EscribeLaConexionEnLosConfigDeAnalisisYDelEjecutor()
        {
            // The executables are created empty next to their configs; only their presence matters
            // here.
            Crear("AtlasCS/Tecnico/AnalisisEstructuras/Garbetra.Estructuras.Administrador.Interfaz.exe", "");
            string configAdministrador = Crear("AtlasCS/Tecnico/AnalisisEstructuras/Garbetra.Estructuras.Administrador.Interfaz.exe.config", "<configuration />");
            Crear("AtlasCS/Tecnico/AnalisisEstructuras/Garbetra.Estructuras.Analisis.Interfaz.exe", "");
            Crear("AtlasCS/Tecnico/TareasProgramadas/Garbetra.ScheduledTasks.EjecutorAE.exe", "");
            // The executor config already holds a userSettings ConnectionString with the value
            // "vieja", which the step must replace.
            string configEjecutor = Crear("AtlasCS/Tecnico/TareasProgramadas/Garbetra.ScheduledTasks.EjecutorAE.exe.config",
                "<configuration><configSections><sectionGroup name=\"userSettings\" type=\"System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\">" +
                "<section name=\"Garbetra.ScheduledTasks.EjecutorAE.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" /></sectionGroup></configSections>" +
                "<userSettings><Garbetra.ScheduledTasks.EjecutorAE.Properties.Settings><setting name=\"ConnectionString\" serializeAs=\"String\"><value>vieja</value></setting>" +
                "</Garbetra.ScheduledTasks.EjecutorAE.Properties.Settings></userSettings></configuration>");

            // The first step takes the Tecnico folder, the second the installation root.
            Entorno.Invocar(instalador, "configurarConfigAnalisis", Path.Combine(instalacion, @"AtlasCS\Tecnico"));
            Entorno.Invocar(instalador, "ConfigurarEjecutor", instalacion);

            // The administrator config starts as a bare configuration element and must gain an
            // EstructuraEntities add element whose connection string names the catalog.
            Assert.Contains("Initial Catalog=CONTROL_GARBETRAEnterprise", XDocument.Load(configAdministrador).Descendants("add").Single(e => (string)e.Attribute("name") == "EstructuraEntities").Attribute("connectionString").Value);
            string conexion = XDocument.Load(configEjecutor).Descendants("value").Single().Value;
            // Comparing against the builder's ConnectionString lines up key casing and order with
            // what the installer writes.
            Assert.Equal(new SqlConnectionStringBuilder(Cadena()).ConnectionString, conexion);
        }

        [Fact]
        public void CrearXML_GuardaLaConfiguracionYElCertificadoSeLeeDeElla()
        {
            string xml = Path.Combine(Entorno.CarpetaAplicacion, "configuracionMiriZo.xml");
            Entorno.Campo<Control>(instalador, "txtRuta").Text = instalacion;
            Entorno.Invocar(instalador, "crearXML");
            Assert.Equal(instalacion, XDocument.Load(xml).Root.Element("Ruta").Value);
            // PassSA is not stored as typed, yet a new Instalador that loads the file shows the
            // original password again.
            Assert.NotEqual("Mirizo.123", XDocument.Load(xml).Root.Element("PassSA").Value);
            // Opened on its own message-loop thread, because the settings are checked only after
            // the form has been shown.
            Instalador cargada = Entorno.AbrirVentana(() => new Instalador(false));
            Assert.Equal("Mirizo.123", Entorno.Campo<Control>(cargada, "txtPassSA").Text);
            Entorno.EnVentana(cargada, () => cargada.Close());
            // Without UtilizaCertificado the string lacks TrustServerCertificate=True. Adding the
            // element afterwards changes the next Cadena call, so armarCadenaConexion reads the
            // file each time.
            Assert.DoesNotContain("TrustServerCertificate=True", Cadena());

            XDocument documento = XDocument.Load(xml);
            documento.Root.Add(new XElement("UtilizaCertificado", "True"));
            documento.Save(xml);
            Assert.Contains("TrustServerCertificate=True", Cadena());
            File.Delete(xml);
        }

        [Fact]
        public void ReadXMLScheduledTask_BorraYCreaCadaTareaConSchTasks()
        {
            string registro = Entorno.CarpetaTemporal();
            // The folder where the recorded calls (llamadas.txt) and the created tasks
            // (tareas.txt) are expected.
            Environment.SetEnvironmentVariable("MIRIZO_SCHTASKS", registro);
            Crear("AtlasCS/Tecnico/TareasProgramadas/Garbetra.Copias.exe", "");
            // The task is traced into the assertions below: Weekly, Repeat 2, TaskDay MON and
            // 22:30 become "/sc WEEKLY /mo 2 /d MON /st 22:30". ExePath is joined to the
            // installation folder, and the BasePath parameter puts that folder in the arguments.
            Crear("AtlasCS/Tecnico/TareasProgramadas/ScheduledTask.xml",
                "<ScheduledTask><Task><Name>Copias</Name><ExePath>AtlasCS\\Tecnico\\TareasProgramadas\\Garbetra.Copias.exe</ExePath>" +
                "<Frequency>Weekly</Frequency><Repeat>2</Repeat><TaskDay>MON</TaskDay><DayInMonth /><Hour>22</Hour><Minute>30</Minute><Date />" +
                "<Parameters><BasePath>1</BasePath></Parameters></Task></ScheduledTask>");

            new ScheduledTask().ReadXMLScheduledTask(instalacion, Entorno.CadenaSa);

            string[] llamadas = File.ReadAllLines(Path.Combine(registro, "llamadas.txt"));
            // Each task is deleted first, then created with /f, so running the step twice does not
            // fail.
            Assert.Equal("/delete /tn Copias /f", llamadas[0]);
            Assert.StartsWith("/Create /f /RU SYSTEM /RL HIGHEST /tn Copias /tr \"" + Path.Combine(instalacion, "AtlasCS\\Tecnico\\TareasProgramadas\\Garbetra.Copias.exe") + "\" ", llamadas[1]);
            Assert.EndsWith(instalacion + "  /sc WEEKLY /mo 2 /d MON /st 22:30", llamadas[1]);
            Assert.Equal(new[] { "Copias" }, File.ReadAllLines(Path.Combine(registro, "tareas.txt")));
        }

        [Fact]
        public void ActualizarRutas_CambianLaRutaFijaPorLaDeLaInstalacion()
        {
            // Built before the route field changes. The programs step ignores its second argument
            // and takes the route from rutaInstalacionOfimatica: D:\OFIMA\ becomes
            // D:\OFIMA\ATLASCS\COMUN\CFGATLAS.CFG.
            string cadena = Cadena();
            Entorno.Asignar(instalador, "rutaInstalacionOfimatica", @"D:\OFIMA\");

            Entorno.Invocar(instalador, "actualizarRutaProgramas", cadena, "no se usa");
            Entorno.Invocar(instalador, "actualizarRutaMediosElectronicos", cadena, @"D:\OFIMA\");
            Entorno.Invocar(instalador, "actualizarRutaVistas", cadena, @"D:\Vistas");

            Assert.Equal(@"D:\OFIMA\ATLASCS\COMUN\CFGATLAS.CFG", Consultar("select RUTAPRG from MTPROGRAMA where CODPROGRAM='COMUN'"));
            // With D:\OFIMA\, medio electrónico 2 gets D:\OFIMA\MEDIOSELECTRONICOS\NOMINA\, while
            // the views route is stored exactly as given.
            Assert.Equal(@"D:\OFIMA\MEDIOSELECTRONICOS\NOMINA\", Consultar("select directorioSalida from mtmedioelectronico where idmedelectronico=2"));
            Assert.Equal(@"D:\Vistas", Consultar("select RutaVistas from CONFIGURACIONGLOBAL"));
        }

        [Fact]
        public void Licencia_ElServicioNiegaLaVersionYLaClave()
        {
            using (new Servicio())
            using (var mensajes = new Mensajes())
            {
                var conexion = new SqlConnectionStringBuilder(Cadena());
                // With the default stub the version check fails and leaves a text in the license
                // label.
                Assert.False((bool)Entorno.Invocar(instalador, "validarVersionCliente", conexion, Path.Combine(instalacion, "Log"), "log.txt"));
                Assert.NotEmpty(Entorno.Campo<Control>(instalador, "LblMensajeLicencia").Text);

                // The form is never shown; its click handler is called directly, and the single
                // TextBox among its direct controls holds the key.
                var clave = new ClaveTopes(Instalador.instanciarServicioWeb());
                Entorno.Invocar(clave, "btnAceptar_Click", null, EventArgs.Empty);
                Assert.True(mensajes.Espera("Debe ingresar la clave"));
                clave.Controls.OfType<TextBox>().Single().Text = "CLAVE-123";
                Entorno.Invocar(clave, "btnAceptar_Click", null, EventArgs.Empty);
                Assert.True(mensajes.Espera("no es válida"));
                // The stub turns down "CLAVE-123", so the form must not mark the key as valid.
                Assert.False(clave.validaClave);
            }
        }

        /// <summary>
        /// Sets the server and sa password boxes, runs the button handler and waits up to 10
        /// seconds for a first message. Callers use Single, so every case must produce exactly one
        /// message.
        /// </summary>
        private string[] VerificarConexiones(string servidor, string claveSa)
        {
            Entorno.Campo<Control>(instalador, "cmbServ").Text = servidor;
            Entorno.Campo<Control>(instalador, "txtPassSA").Text = claveSa;
            using (var mensajes = new Mensajes())
            {
                Entorno.Invocar(instalador, "btnConex_Click", null, EventArgs.Empty);
                Entorno.Esperar(() => mensajes.Textos.Length > 0, 10);
                return mensajes.Textos;
            }
        }

        [Fact]
        public void VerificarConexiones_ServidorVacioClaveErradaYLoginDeLaAplicacion()
        {
            Assert.Contains("no puede estar vacío", VerificarConexiones("", "Mirizo.123").Single());
            Assert.Contains("Falló al tratar de conectarse", VerificarConexiones("127.0.0.1", "errada").Single());

            Entorno.Campo<Control>(instalador, "txtPassSA").Text = "Mirizo.123";
            // Creates the application login with a known password; the connection check then also
            // tests that login with the text in txtPassAplicacionOfimatica.
            Entorno.Invocar(instalador, "crearUsuarioAplicacionOfimatica", Cadena(), "Clave.App1");
            Entorno.Campo<Control>(instalador, "txtPassAplicacionOfimatica").Text = "otra";
            Assert.Contains("Falló al tratar de conectarse", VerificarConexiones("127.0.0.1", "Mirizo.123").Single());
            Entorno.Campo<Control>(instalador, "txtPassAplicacionOfimatica").Text = "Clave.App1";
            Assert.Contains("finalizado satisfactoriamente", VerificarConexiones("127.0.0.1", "Mirizo.123").Single());
        }

        [Fact]
        public void GenerarFirmas_GuardaUnaFilaPorArchivo_YLaSegundaVezLasReemplaza()
        {
            Crear("AtlasCS/a.dll", "a");
            string segundo = Crear("AtlasCS/Tecnico/b.dll", "bb");
            // Counts the rows stored for the plain installation path.
            string contar = "select count(*) from firmasActualizacion where rutaBase = '" + instalacion + "'";

            objetoFirmas.GenerarFirmas(instalacion, Entorno.CadenaSa);
            // Two files give two rows. After one file is deleted, a second run leaves one row, so
            // earlier rows are replaced rather than added to.
            Assert.Equal(2, Convert.ToInt32(Consultar(contar)));
            File.Delete(segundo);
            objetoFirmas.GenerarFirmas(instalacion, Entorno.CadenaSa);
            Assert.Equal(1, Convert.ToInt32(Consultar(contar)));
            // Even with a trailing backslash, the count for the plain path must stay at one.
            objetoFirmas.GenerarFirmas(instalacion + "\\", Entorno.CadenaSa);
            Assert.Equal(1, Convert.ToInt32(Consultar(contar)));
        }
    }
}
