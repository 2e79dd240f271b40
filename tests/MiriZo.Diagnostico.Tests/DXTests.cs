/*
 * Checks the DX diagnostics dialog under Mono. Each test instance builds a temporary folder
 * holding a do-nothing xdg-open script, placed first in PATH, and a desktop subfolder named by
 * XDG_DESKTOP_DIR, so the PDF report lands inside it and no viewer opens; Dispose restores PATH
 * and removes the folder. Private controls are read by reflection through Campo, and Mostrar shows
 * the dialog while catching the exception raised during load. The report test runs the private
 * click handler, extracts the PDF text with pdftotext and matches it against the text of the tree
 * nodes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MiriZo.Diagnostico;
using Xunit;

namespace MiriZo.Diagnostico.Tests
{
    // Bajo Mono la sonda de Excel (Type.GetTypeFromProgID) lanza siempre: el diagnóstico llega
    // hasta ella; lo anterior (memoria, procesador, disco, sistema, framework) queda en el árbol.
    public class DXTests : IDisposable
    {
        /// <summary>
        /// A new GUID in "N" format (32 hex digits, no hyphens) per test instance keeps runs from
        /// sharing or deleting each other's files.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "dx_" + Guid.NewGuid().ToString("N"));
        readonly string escritorio;
        /// <summary>
        /// Captured when the field is initialised, before the constructor prepends the temp folder,
        /// so Dispose can put the old value back.
        /// </summary>
        readonly string pathOriginal = Environment.GetEnvironmentVariable("PATH");

        public DXTests()
        {
            // El informe va al escritorio (XDG_DESKTOP_DIR bajo Mono); un xdg-open que no hace nada evita abrir un visor.
            escritorio = Path.Combine(carpeta, "Escritorio");
            Directory.CreateDirectory(escritorio);
            File.WriteAllText(Path.Combine(carpeta, "xdg-open"), "#!/bin/sh\nexit 0\n");
            // The script needs the execute bit to be found through PATH; WaitForExit makes sure
            // chmod has finished before the test runs.
            Process.Start("chmod", "+x " + Path.Combine(carpeta, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", escritorio);
            // ':' is the Unix PATH separator; putting the folder first makes its xdg-open win over
            // any installed one.
            Environment.SetEnvironmentVariable("PATH", carpeta + ":" + pathOriginal);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", pathOriginal);
            // The recursive delete also removes the desktop subfolder and the generated PDF.
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Reads a private instance field of DX by name; a misspelt name makes GetField return null
        /// and GetValue throw, and a wrong T gives an InvalidCastException.
        /// </summary>
        static T Campo<T>(DX dx, string nombre)
        {
            return (T)typeof(DX).GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dx);
        }

        // Muestra el diálogo; una excepción de un evento (la sonda de Excel en DX_Load) llega a Application.ThreadException.
        static Exception Mostrar(DX dx)
        {
            Exception error = null;
            // Each raised exception overwrites error, so the last one is returned; null means no
            // event handler threw.
            ThreadExceptionEventHandler captura = (s, e) => error = e.Exception;
            Application.ThreadException += captura;
            // The handler is removed in finally so it cannot catch exceptions from later tests.
            try { dx.Show(); } finally { Application.ThreadException -= captura; }
            return error;
        }

        [Fact]
        public void Automatico_BloqueaCombosYDiagnosticaAlCargar()
        {
            // Passing the installation type and the user range is the case expected to lock both
            // combos and run the diagnosis on load.
            using (DX dx = new DX("Servidor", "4-6"))
            {
                Exception sondaExcel = Mostrar(dx);

                Assert.False(Campo<ComboBox>(dx, "cboInstalacion").Enabled);
                Assert.False(Campo<ComboBox>(dx, "cboUsuarios").Enabled);
                Assert.Equal("Servidor", Campo<ComboBox>(dx, "cboInstalacion").SelectedItem);
                Assert.Equal("4-6", Campo<ComboBox>(dx, "cboUsuarios").SelectedItem);
                UltraTreeNode memoria = Campo<UltraTree>(dx, "arbolRequisitos").Nodes["Hardware"].Nodes["Memoria"];
                Assert.StartsWith("Memoria No disponible", memoria.Text);
                Assert.Equal(1, memoria.LeftImages.Count);
                // IsType requires exactly NotImplementedException, not a subclass; null here would
                // mean the Excel probe never raised anything.
                Assert.IsType<NotImplementedException>(sondaExcel);
                // The Excel node keeps its bare text because the diagnosis stopped at that probe.
                Assert.Equal("Excel", Campo<UltraTree>(dx, "arbolRequisitos").Nodes["Software"].Nodes["Excel"].Text);
            }
        }

        [Fact]
        public void Estacion_OcultaUsuariosYLosReinicia()
        {
            using (DX dx = new DX())
            {
                dx.Show();
                ComboBox instalacion = Campo<ComboBox>(dx, "cboInstalacion");
                ComboBox usuarios = Campo<ComboBox>(dx, "cboUsuarios");
                instalacion.Text = "Servidor";
                // Index 4 is picked so that the reset to 0 asserted below can be observed.
                usuarios.SelectedIndex = 4;
                Assert.True(usuarios.Visible);

                // Changing the installation text to Estación is what must hide the user combo and
                // reset its selection.
                instalacion.Text = "Estación";

                Assert.False(usuarios.Visible);
                Assert.Equal(0, usuarios.SelectedIndex);
            }
        }

        [Fact]
        public void Informe_PdfConTipoUsuariosYTextoDeCadaNodo()
        {
            using (DX dx = new DX("Servidor", "4-6"))
            {
                Mostrar(dx);
                MethodInfo informe = typeof(DX).GetMethod("btnInforme_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // Tras guardar, Process.Start del PDF lanza Win32Exception bajo Mono 6.8 (no abre xdg-open).
                Record.Exception(() => informe.Invoke(dx, new object[] { dx, EventArgs.Empty }));

                string pdf = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\DiagnosticoGarbetra.pdf";
                Assert.True(File.Exists(pdf));
                // Copia con nombre sencillo: la ruta lleva una barra invertida que solo Mono (con o sin MONO_IOMAP) resuelve igual que el código.
                string copia = Path.Combine(carpeta, "informe.pdf");
                File.Copy(pdf, copia);
                string texto = Normalizar(TextoPdf(copia));
                Assert.Contains("Tipo Instalación: Servidor", texto);
                Assert.Contains("Número Usuarios: 4-6", texto);
                foreach (UltraTreeNode nodo in Campo<UltraTree>(dx, "arbolRequisitos").Nodes)
                {
                    // Only visible top-level nodes are compared, but each of their children is
                    // checked whatever its own visibility.
                    if (!nodo.Visible) continue;
                    // Both sides go through Normalizar because pdftotext breaks and spaces lines
                    // differently from the node text.
                    Assert.Contains(Normalizar(nodo.Text), texto);
                    foreach (UltraTreeNode hijo in nodo.Nodes)
                        Assert.Contains(Normalizar(hijo.Text), texto);
                }
            }
        }

        static string TextoPdf(string pdf)
        {
            ProcessStartInfo inicio = new ProcessStartInfo("pdftotext") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            // The quotes keep a path with spaces as one argument, and "-" makes pdftotext write
            // the text to standard output.
            inicio.Arguments = "\"" + pdf + "\" -";
            using (Process p = Process.Start(inicio))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe buffer
                // cannot leave the child process blocked.
                string salida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return salida;
            }
        }

        static string Normalizar(string texto)
        {
            // Collapses every run of whitespace, line breaks included, into one space and trims
            // the ends: "Memoria\n  No disponible " becomes "Memoria No disponible".
            return Regex.Replace(texto, @"\s+", " ").Trim();
        }
    }
}
