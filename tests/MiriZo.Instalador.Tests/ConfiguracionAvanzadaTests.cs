/*
 * Drives the ConfiguracionAvanzada dialog through the shared Entorno helpers and checks what
 * Aceptar stores. The constructor prepares the environment, points MIRIZO_SCHTASKS at a fresh
 * folder where, as the assertions read it, each scheduling call is appended to llamadas.txt and
 * task names go to tareas.txt, and deletes the saved XML so each dialog opens with defaults.
 * Asignar sets a control according to its type, Aceptar runs the private click handler and returns
 * the first message shown, and Consultar reads single values from the database. Dialogs are
 * reopened to check that saved values come back.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace MiriZo.Instalador.Tests
{
    /// <summary>
    /// El diálogo de Configuración: lo que muestra y lo que guarda Aceptar.
    /// </summary>
    public class ConfiguracionAvanzadaTests
    {
        /// <summary>
        /// A separate folder per test instance, so llamadas.txt starts absent and line counts are
        /// not shared between tests.
        /// </summary>
        private readonly string registro = Entorno.CarpetaTemporal();

        public ConfiguracionAvanzadaTests()
        {
            Entorno.Preparar();
            Environment.SetEnvironmentVariable("MIRIZO_SCHTASKS", registro);
            // File.Delete does not throw when the file is missing, so this also works when no
            // configuration has been saved yet.
            File.Delete(Path.Combine(Entorno.CarpetaAplicacion, "configuracionAvanzada.xml"));
        }

        private static ConfiguracionAvanzada Abrir()
        {
            return Entorno.AbrirVentana(() => new ConfiguracionAvanzada("/tmp/ofimatica", Entorno.CadenaSa));
        }

        private static void Asignar(ConfiguracionAvanzada dialogo, string control, object valor)
        {
            Entorno.EnVentana(dialogo, () =>
            {
                object campo = Entorno.Campo<object>(dialogo, control);
                // The type checks run in this order: checkboxes take a bool, combos select an
                // item, the time editor takes the raw value (a DateTime or a string), and anything
                // else gets Text, where a non-string value would fail the cast.
                if (campo is UltraCheckEditor casilla) casilla.Checked = (bool)valor;
                else if (campo is ComboBox lista) lista.SelectedItem = valor;
                else if (campo is UltraDateTimeEditor hora) hora.Value = valor;
                else ((Control)campo).Text = (string)valor;
            });
        }

        private static string Aceptar(ConfiguracionAvanzada dialogo)
        {
            using (var mensajes = new Mensajes())
            {
                // The handler is invoked by reflection instead of a click; Esperar waits until
                // Mensajes has recorded at least one message, and the assert fails if none comes.
                Entorno.EnVentana(dialogo, () => Entorno.Invocar(dialogo, "btnAceptar_Click", null, EventArgs.Empty));
                Assert.True(Entorno.Esperar(() => mensajes.Textos.Length > 0));
                return mensajes.Textos[0];
            }
        }

        private static object Consultar(string sql)
        {
            using (var conexion = new SqlConnection(Entorno.CadenaSa))
            using (var comando = new SqlCommand(sql, conexion))
            {
                conexion.Open();
                // ExecuteScalar returns the first column of the first row, so a bit column arrives
                // boxed as bool, which Assert.Equal(false, ...) below compares against.
                return comando.ExecuteScalar();
            }
        }

        private string UltimaLlamada()
        {
            // The last line is the most recent scheduling call.
            return File.ReadAllLines(Path.Combine(registro, "llamadas.txt")).Last();
        }

        [Fact]
        public void Aceptar_GuardaProxyEmpresasYTareaSemanal_YAlReabrirLoMuestra()
        {
            ConfiguracionAvanzada dialogo = Abrir();
            // With no saved XML the URL field shows this default.
            Assert.Equal("http://127.0.0.1:8733/ServiceMiriZo", Entorno.Campo<Control>(dialogo, "txtUrl").Text);
            Asignar(dialogo, "chkProxy", true);
            Asignar(dialogo, "txtDireccionProxy", "proxy.empresa.local");
            Asignar(dialogo, "txtPuertoProxy", "3128");
            Asignar(dialogo, "txtUsuarioProxy", "usuarioProxy");
            Asignar(dialogo, "txtClaveProxy", "claveProxy");
            // The backup flag is changed on the bound list item directly, not through a control.
            Entorno.Campo<BindingList<Empresas>>(dialogo, "empresas").Single(e => e.empresa == "EMPRESA1").generaBackup = false;
            Asignar(dialogo, "chkProgramar", true);
            Asignar(dialogo, "cmbFrecuencia", "Semanal");
            Asignar(dialogo, "txtRepetir", "2");
            Asignar(dialogo, "chkLunes", true);
            Asignar(dialogo, "chkMiercoles", true);
            Asignar(dialogo, "timeHoraInicio", new DateTime(2026, 12, 18, 22, 30, 0));

            Assert.Equal("Configuración finalizada.", Aceptar(dialogo));

            XElement xml = XElement.Load(Path.Combine(Entorno.CarpetaAplicacion, "configuracionAvanzada.xml"));
            Assert.Equal("True", xml.Element("usaProxy").Value);
            // The password is not stored as typed, yet reopening shows claveProxy again, so it is
            // kept in a form the dialog can turn back.
            Assert.NotEqual("claveProxy", xml.Element("claveProxy").Value);
            Assert.Equal("proxy.empresa.local", xml.Element("direccionProxy").Value);
            Assert.Equal("Semanal", xml.Element("frecuenciaTarea").Value);
            Assert.Equal("proxy.empresa.local", Consultar("select direccionProxy from CONFIGURACIONGLOBAL"));
            Assert.Equal("3128", Consultar("select puertoProxy from CONFIGURACIONGLOBAL"));
            Assert.Equal(false, Consultar("select GENERABACKUP from mtempresa where CODEMPRESA='EMPRESA1'"));
            // Semanal maps to WEEKLY, txtRepetir 2 to /mo 2, Lunes and Miércoles to MON,WED, and
            // the 22:30 of the time editor to /st 22:30.
            Assert.EndsWith("/sc WEEKLY /mo 2 /d MON,WED /st 22:30", UltimaLlamada());
            Assert.Contains("MiriZo.Instalador.exe\" TRUE ", UltimaLlamada());
            // Exactly one task name is recorded.
            Assert.Equal(new[] { "MiriZoActualizacion" }, File.ReadAllLines(Path.Combine(registro, "tareas.txt")));

            dialogo = Abrir();
            Assert.True(Entorno.Campo<UltraCheckEditor>(dialogo, "chkProxy").Checked);
            Assert.Equal("proxy.empresa.local", Entorno.Campo<Control>(dialogo, "txtDireccionProxy").Text);
            Assert.Equal("claveProxy", Entorno.Campo<Control>(dialogo, "txtClaveProxy").Text);
            Assert.Equal("Semanal", Entorno.Campo<ComboBox>(dialogo, "cmbFrecuencia").Text);
            Assert.True(Entorno.Campo<UltraCheckEditor>(dialogo, "chkMiercoles").Checked);
            Assert.False(Entorno.Campo<BindingList<Empresas>>(dialogo, "empresas").Single(e => e.empresa == "EMPRESA1").generaBackup);
            Entorno.EnVentana(dialogo, () => dialogo.Close());
        }

        [Fact]
        public void Aceptar_ArgumentosDeCadaFrecuenciaYUsuarioSinClave()
        {
            ConfiguracionAvanzada dialogo = Abrir();
            Asignar(dialogo, "chkProgramar", true);
            // Scheduling with no frequency is rejected before any call is logged, so the log file
            // is not even created.
            Assert.Contains("Debe seleccionar la frecuencia", Aceptar(dialogo));
            Assert.False(File.Exists(Path.Combine(registro, "llamadas.txt")));
            Asignar(dialogo, "cmbFrecuencia", "Diaria");
            Asignar(dialogo, "txtRepetir", "1");
            Asignar(dialogo, "timeHoraInicio", "2026-12-18 06:05");
            Aceptar(dialogo);
            // Daily runs carry no /d part.
            Assert.EndsWith("/sc DAILY /mo 1 /st 06:05", UltimaLlamada());

            dialogo = Abrir();
            Asignar(dialogo, "cmbFrecuencia", "Mensual");
            Asignar(dialogo, "txtDiasMes", "15");
            Aceptar(dialogo);
            // Only frequency and day are set here; /mo 1 and /st 06:05 come from the settings
            // saved by the previous Aceptar, which the reopened dialog loaded.
            Assert.EndsWith("/sc MONTHLY /mo 1 /d 15 /st 06:05", UltimaLlamada());

            dialogo = Abrir();
            Asignar(dialogo, "txtCredencialUsuario", "administrador");
            Asignar(dialogo, "txtCredencialPass", "");
            int llamadas = File.ReadAllLines(Path.Combine(registro, "llamadas.txt")).Length;
            Assert.Contains("Debe ingresar la contraseña", Aceptar(dialogo));
            // A user name with an empty password is rejected without adding a line to the call
            // log.
            Assert.Equal(llamadas, File.ReadAllLines(Path.Combine(registro, "llamadas.txt")).Length);
            Entorno.EnVentana(dialogo, () => dialogo.Close());
        }
    }
}
