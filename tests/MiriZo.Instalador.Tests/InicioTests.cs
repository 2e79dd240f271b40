/*
 * Tests the installer's startup checks: whether the web service can be reached, whether the FTP
 * server accepts a connection, and whether an installer version from the service that differs from
 * the local one is downloaded and started. Private static methods of the Program class are called
 * through Entorno.Invocar, using the Type as the target.
 */
using System;
using System.IO;
using Xunit;

namespace MiriZo.Instalador.Tests
{
    /// <summary>
    /// El inicio: servicio web, FTP y actualización del propio instalador (Program).
    /// </summary>
    public class InicioTests
    {
        /// <summary>
        /// Looked up by name in the installer assembly; passing this Type to Invocar calls its
        /// static methods.
        /// </summary>
        private static readonly Type programa = typeof(Instalador).Assembly.GetType("MiriZo.Instalador.Program");
        private static readonly string carpetaInstaladores = Path.Combine(Entorno.CarpetaAplicacion, "InstaladoresGarbetra");

        public InicioTests()
        {
            Entorno.Preparar();
        }

        [Fact]
        public void SinServicioWeb_NoHayConexion()
        {
            // Needs the port to be free: this depends on earlier Servicio.Dispose calls having
            // waited for it to close.
            Assert.False(Instalador.TieneInternet());
            using (new Servicio())
            {
                Assert.True(Instalador.TieneInternet());
            }
        }

        [Fact]
        public void ValidarFTP_ConElServidorYConUnPuertoSinServidor()
        {
            Assert.True(Instalador.validarFTP());
            // Settings.Default is reached through reflection. The indexer changes only the value
            // in memory, and Reload in the finally block brings back the saved port for later
            // tests. Port 2199 is expected to have no listener.
            var ajustes = (System.Configuration.ApplicationSettingsBase)typeof(Instalador).Assembly.GetType("MiriZo.Instalador.Properties.Settings").GetProperty("Default").GetValue(null);
            ajustes["puertoFTP"] = 2199;
            try
            {
                using (var mensajes = new Mensajes())
                {
                    Assert.False(Instalador.validarFTP());
                    Assert.True(mensajes.Espera("No fue posible conectarse al servidor FTP"));
                }
            }
            finally
            {
                ajustes.Reload();
            }
        }

        [Fact]
        public void OtraVersionEnElServicio_DescargaEInicia()
        {
            string registro = Path.Combine(Entorno.CarpetaTemporal(), "iniciados.txt");
            // The started program is expected to write its command line to this file, which is
            // read after the using block.
            Environment.SetEnvironmentVariable("MIRIZO_REGISTRO", registro);
            // Removing the folder first means the check at the end proves that this run downloaded
            // the file.
            if (Directory.Exists(carpetaInstaladores))
            {
                Directory.Delete(carpetaInstaladores, true);
            }
            using (new Servicio("--version-instalador", "9.9.9"))
            using (var mensajes = new Mensajes())
            {
                // The "TRUE" argument shows up in the recorded command as EJECUTAAUTOMATICO=TRUE.
                Assert.True((bool)Entorno.Invocar(programa, "actualizarVersionMirizo", "TRUE"));
                Assert.Contains(mensajes.Textos, t => t.Contains("Hay una nueva versión de MiriZo"));
            }
            Assert.True(File.Exists(Path.Combine(carpetaInstaladores, "Mirizo.exe")));
            // Polls because the started process writes the file on its own schedule.
            Assert.True(Entorno.Esperar(() => File.Exists(registro)));
            Assert.Equal("Mirizo.exe EJECUTAAUTOMATICO=TRUE", File.ReadAllText(registro).Trim());
        }

        [Fact]
        public void MismaVersion_NoDescargaNada()
        {
            if (Directory.Exists(carpetaInstaladores))
            {
                Directory.Delete(carpetaInstaladores, true);
            }
            using (new Servicio())
            {
                // With the default stub the versions match, so the call returns false and must not
                // create the folder.
                Assert.False((bool)Entorno.Invocar(programa, "actualizarVersionMirizo", "FALSE"));
            }
            Assert.False(Directory.Exists(carpetaInstaladores));
        }
    }
}
