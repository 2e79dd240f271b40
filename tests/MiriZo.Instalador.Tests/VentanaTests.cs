/*
 * Drives the main installer window on its own message-loop thread. Each test deletes the saved
 * configuration and opens a new window through Entorno.AbrirVentana; Dispose clears the running
 * flag and closes it. Control changes and handler calls go through Entorno.EnVentana so they run
 * on the window's thread, while Mensajes closes and records the message boxes and dialogs the
 * handlers open. EjecucionAutomaticaTests instead writes a configuration file and opens a window
 * with automatic run turned on, checking that the run stops at the diagnostic step.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace MiriZo.Instalador.Tests
{
    /// <summary>
    /// La ventana principal: carga, botones, enlaces y cierre.
    /// </summary>
    public class VentanaTests : IDisposable
    {
        private static readonly string configuracion = Path.Combine(Entorno.CarpetaAplicacion, "configuracionMiriZo.xml");
        private readonly Instalador ventana;

        public VentanaTests()
        {
            Entorno.Preparar();
            File.Delete(configuracion);
            ventana = Entorno.AbrirVentana(() => new Instalador(false));
        }

        public void Dispose()
        {
            // Cleared first because closing is refused while the flag is true, as the first test
            // shows, which would leave the window open.
            Entorno.Asignar(ventana, "enEjecucion", false);
            Entorno.EnVentana(ventana, () => ventana.Close());
        }

        private void Elegir(string tipo)
        {
            // The string must equal one of the combo's items.
            Entorno.EnVentana(ventana, () => Entorno.Campo<ComboBox>(ventana, "cboInstalacion").SelectedItem = tipo);
        }

        [Fact]
        public void Cerrar_MientrasCorreElProceso_NoCierra()
        {
            using (var mensajes = new Mensajes())
            {
                Entorno.Asignar(ventana, "enEjecucion", true);
                Entorno.EnVentana(ventana, () => ventana.Close());
                Assert.True(mensajes.Espera("está en ejecución"));
                // The window must still be visible after the refused close; Visible is read on the
                // window's thread.
                Assert.True((bool)ventana.Invoke((Func<bool>)(() => ventana.Visible)));
            }
        }

        [Fact]
        public void Ejecutar_SinTipoRutaOServidor_Advierte()
        {
            using (var mensajes = new Mensajes())
            {
                // Invoke returns only when the handler ends, so a modal message box it shows keeps
                // this call waiting until Mensajes closes it.
                Action ejecutar = () => Entorno.EnVentana(ventana, () => Entorno.Invocar(ventana, "btnAceptar_Click", null, EventArgs.Empty));
                ejecutar();
                // The checks come in this order: installation type, then route, then server.
                Assert.True(mensajes.Espera("tipo de instalación"));
                Elegir("Servidor");
                Entorno.EnVentana(ventana, () => Entorno.Campo<Control>(ventana, "txtRuta").Text = "");
                ejecutar();
                Assert.True(mensajes.Espera("ruta de instalación"));
                Entorno.EnVentana(ventana, () => Entorno.Campo<Control>(ventana, "txtRuta").Text = "/tmp/ofimatica");
                ejecutar();
                Assert.True(mensajes.Espera("servidor no puede estar vacío"));
            }
        }

        [Fact]
        public void Diagnostico_AbreDXDelTipoElegido()
        {
            // Turns an exception thrown by the handler into a visible dialog that Mensajes closes
            // and records by type name.
            Application.ThreadException += (s, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            // The DX form has no message text, so its recorded entry is its type name, "DX".
            using (var mensajes = new Mensajes(f => f.GetType().Name == "DX" || f is ThreadExceptionDialog))
            {
                Entorno.EnVentana(ventana, () => Entorno.Invocar(ventana, "btnDiagnostico_Click", null, EventArgs.Empty));
                Assert.True(mensajes.Espera("Debe seleccionar un tipo de instalación"));
                Elegir("Estación");
                Entorno.EnVentana(ventana, () => Entorno.Invocar(ventana, "btnDiagnostico_Click", null, EventArgs.Empty));
                Assert.True(Entorno.Esperar(() => mensajes.Textos.Contains("DX")));
            }
        }

        [Fact]
        public void BotonRuta_LlenaLaCarpetaElegida()
        {
            var dialogo = Entorno.Campo<FolderBrowserDialog>(ventana, "folderDialog");
            // Any visible form titled something other than "MiriZo" is taken for the folder
            // dialog. Its path is set on the watcher thread just before the dialog is closed.
            using (new Mensajes(f => { if (f.Text != "MiriZo") dialogo.SelectedPath = "/tmp/elegida"; return f.Text != "MiriZo"; }))
            {
                Entorno.EnVentana(ventana, () => Entorno.Invocar(ventana, "btnRutaDatos_Click", null, EventArgs.Empty));
            }
            Assert.Equal("/tmp/elegida", Entorno.Campo<Control>(ventana, "txtRutaDatos").Text);
        }

        [Fact]
        public void Estacion_OcultaLasPestanasDelServidor()
        {
            // Elegir runs on the window's thread and waits, so the visibility read right after it
            // sees the change.
            Elegir("Estación");
            Assert.False((bool)ventana.Invoke((Func<bool>)(() => Entorno.Campo<Control>(ventana, "tabTeletransporte").Visible)));
            Elegir("Servidor");
            Assert.True((bool)ventana.Invoke((Func<bool>)(() => Entorno.Campo<Control>(ventana, "tabTeletransporte").Visible)));
        }
    }

    public class EjecucionAutomaticaTests
    {
        [Fact]
        public void CargaAutomatica_TomaLaConfiguracionYEjecutaHastaLaSondaDeExcel()
        {
            Entorno.Preparar();
            string ruta = Entorno.CarpetaTemporal();
            // The saved configuration that Instalador(true) loads and then uses to run the process
            // without clicks.
            new XElement("MiriZo",
                new XElement("TipoInstalacion", "Servidor"), new XElement("Usuarios", "4-6"), new XElement("Ruta", ruta),
                new XElement("ServidorSQL", "MIRIZO"), new XElement("TipoAutenticacion", "True"),
                new XElement("ControlGarbetra", "CONTROL_GARBETRAEnterprise"), new XElement("UsuarioSA", "sa"),
                new XElement("PassSA", "Mirizo.123"), new XElement("Pais", "Colombia"))
                .Save(Path.Combine(Entorno.CarpetaAplicacion, "configuracionMiriZo.xml"));

            using (var mensajes = new Mensajes())
            {
                Instalador ventana = Entorno.AbrirVentana(() => new Instalador(true));
                Assert.Equal(ruta, Entorno.Campo<Control>(ventana, "txtRuta").Text);
                // Allows up to 120 seconds. The log folder under the configured route must hold
                // exactly one file that records both the diagnostic step and the error.
                Assert.True(mensajes.Espera("Inconsistencia en el proceso de MiriZo", 120));
                string log = Directory.GetFiles(Path.Combine(ruta, "LogSeguimientoMiriZo")).Single();
                Assert.Contains("Diagnostico Excel.", File.ReadAllText(log));
                Assert.Contains("Inconsistencia en el proceso de MiriZo", File.ReadAllText(log));
                // Waits for the running flag to drop, since the window refuses to close while it
                // is set.
                Assert.True(Entorno.Esperar(() => !Entorno.Campo<bool>(ventana, "enEjecucion")));
                Entorno.EnVentana(ventana, () => ventana.Close());
            }
        }
    }
}
