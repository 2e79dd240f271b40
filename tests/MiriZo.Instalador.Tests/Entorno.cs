/*
 * Sets up the test process so the installer under test finds the folder layout it expects, and
 * gives the tests shared helpers. These cover reflection access to private members, a thread with
 * its own message loop for forms, polling waits, a watcher that records and closes message boxes,
 * and a child process that runs the substitute web service. The static constructor of Entorno runs
 * once, before any of its members is first used, so test classes call the empty Preparar only to
 * trigger it. Mensajes and Servicio are disposable and belong in using blocks, so that their
 * thread or process ends with the test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Sin contexto de sincronización en el hilo de la prueba (ni el de xunit ni el que Mono instala al crear un
// formulario): Mono continúa en él la lectura de la respuesta del servicio web, y con el hilo esperándola la
// llamada a veces quedaba colgada hasta su tiempo límite.
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = -1)]

namespace MiriZo.Instalador.Tests
{
    /// <summary>
    /// Prepara el proceso de pruebas como lo vería MiriZo.Instalador.exe: una carpeta de aplicación con el
    /// ejecutable y su .config, y un ensamblado de entrada en ella (el programa toma su carpeta de
    /// Assembly.GetEntryAssembly()). La carpeta va en mayúsculas porque el programa la pasa a mayúsculas.
    /// </summary>
    internal static class Entorno
    {
        /// <summary>
        /// Absolute root path that the static constructor creates and fills with the executable,
        /// its config and the entry assembly.
        /// </summary>
        internal const string CarpetaAplicacion = "/MIRIZO_PRUEBAS";
        /// <summary>
        /// Connection string the tests use to query the database directly, apart from the string
        /// the installer builds itself.
        /// </summary>
        internal const string CadenaSa = "Data Source=127.0.0.1;Initial Catalog=CONTROL_GARBETRAEnterprise;User ID=sa;Password=Mirizo.123";
        /// <summary>
        /// Static field initializers run before the static constructor body, so Raiz is already set
        /// when the constructor copies app.config from the repository.
        /// </summary>
        internal static readonly string Raiz = BuscarRaiz();

        static Entorno()
        {
            // Stops forms created on test threads from installing a
            // WindowsFormsSynchronizationContext, as the note on the assembly attribute requires.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // When the process already has an entry assembly, nothing is set up, and the program
            // takes its folder from that assembly instead.
            if (Assembly.GetEntryAssembly() != null)
            {
                return;
            }
            Directory.CreateDirectory(CarpetaAplicacion);
            string origen = AppDomain.CurrentDomain.BaseDirectory;
            // Both copies overwrite, so repeated runs replace the files from a previous run;
            // app.config is saved as the exe's .config so configuration reads find it next to the
            // executable.
            File.Copy(Path.Combine(origen, "MiriZo.Instalador.exe"), Path.Combine(CarpetaAplicacion, "MiriZo.Instalador.exe"), true);
            File.Copy(Path.Combine(Raiz, "MiriZo.Instalador", "app.config"), Path.Combine(CarpetaAplicacion, "MiriZo.Instalador.exe.config"), true);

            // Builds a minimal saved assembly whose Main only returns. Running it in the current
            // domain is the step that gives GetEntryAssembly a value inside CarpetaAplicacion.
            AssemblyBuilder entrada = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Entrada"), AssemblyBuilderAccess.Save, CarpetaAplicacion);
            TypeBuilder tipo = entrada.DefineDynamicModule("Entrada", "Entrada.exe").DefineType("Entrada");
            MethodBuilder main = tipo.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            tipo.CreateType();
            entrada.SetEntryPoint(main);
            entrada.Save("Entrada.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(CarpetaAplicacion, "Entrada.exe"));
        }

        /// <summary>
        /// Empty on purpose: calling it forces the static constructor to run before the test body.
        /// </summary>
        internal static void Preparar()
        {
        }

        /// <summary>
        /// Each call returns a new folder named from a GUID in "N" format (32 hex digits, no
        /// hyphens). Nothing here deletes it afterwards.
        /// </summary>
        internal static string CarpetaTemporal()
        {
            string ruta = Path.Combine(Path.GetTempPath(), "mirizo_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ruta);
            return ruta;
        }

        /// <summary>
        /// Walks up from the test output folder until a folder holds MiriZo.slnx. Trimming '/'
        /// makes GetDirectoryName drop a whole segment: "/r/tests/bin/Debug/" becomes
        /// "/r/tests/bin".
        /// </summary>
        private static string BuscarRaiz()
        {
            string ruta = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(ruta, "MiriZo.slnx")))
            {
                ruta = Path.GetDirectoryName(ruta.TrimEnd('/'));
            }
            return ruta;
        }

        /// <summary>
        /// A Type argument selects that type's static methods and a null target; any other object
        /// uses its runtime type. The method is matched only by name and parameter count, so the
        /// first of several overloads with the same count wins, and First throws when none matches.
        /// The inner exception is rethrown so that callers such as Assert.Throws see the original
        /// exception type.
        /// </summary>
        internal static object Invocar(object objeto, string metodo, params object[] argumentos)
        {
            Type tipo = objeto as Type ?? objeto.GetType();
            MethodInfo info = tipo.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .First(m => m.Name == metodo && m.GetParameters().Length == argumentos.Length);
            try
            {
                return info.Invoke(objeto is Type ? null : objeto, argumentos);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Looks only at private instance fields of the object's runtime type. An unknown name
        /// makes GetField return null, and the call then fails with NullReferenceException.
        /// </summary>
        internal static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// Uses the same field lookup as Campo, but writes the value instead of reading it.
        /// </summary>
        internal static void Asignar(object objeto, string nombre, object valor)
        {
            objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objeto, valor);
        }

        /// <summary>
        /// Crea un formulario en un hilo propio con su ciclo de mensajes, como lo hace Application.Run.
        /// </summary>
        internal static T AbrirVentana<T>(Func<T> crear) where T : Form
        {
            // The form is created on the new thread, and the event is set from Shown, after the
            // assignment, so the returned reference is always filled. STA is the apartment
            // WinForms expects. A background thread keeps a leftover loop from holding the process
            // open, and Application.Run returns, ending the thread, once the form closes.
            T ventana = null;
            var lista = new ManualResetEvent(false);
            var hilo = new Thread(() =>
            {
                ventana = crear();
                ventana.Shown += (s, e) => lista.Set();
                Application.Run(ventana);
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            Assert.True(lista.WaitOne(60000), "La ventana no se mostró.");
            return ventana;
        }

        internal static void EnVentana(Form ventana, Action accion)
        {
            // Invoke runs the action on the form's own thread and blocks until it returns, so
            // exceptions thrown there reach the calling test.
            ventana.Invoke(accion);
        }

        /// <summary>
        /// Polls every 200 ms using the local clock. The condition is checked before the deadline,
        /// so it runs at least once even with zero seconds, and a true result returns at once.
        /// </summary>
        internal static bool Esperar(Func<bool> condicion, int segundos = 60)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                if (DateTime.Now > limite)
                {
                    return false;
                }
                Thread.Sleep(200);
            }
            return true;
        }
    }

    /// <summary>
    /// Cierra los cuadros de mensaje (y los diálogos indicados) que abre el programa y guarda sus textos.
    /// </summary>
    internal sealed class Mensajes : IDisposable
    {
        /// <summary>
        /// Written by the watcher thread and read by the test thread, so every access takes a lock
        /// on the list.
        /// </summary>
        private readonly List<string> textos = new List<string>();
        private readonly Func<Form, bool> cerrarTambien;
        /// <summary>
        /// Volatile so that the Vigilar loop sees the false value written by Dispose on the test
        /// thread.
        /// </summary>
        private volatile bool activo = true;
        private readonly Thread hilo;

        internal Mensajes(Func<Form, bool> cerrarTambien = null)
        {
            // The default predicate rejects every form, so only message boxes get closed.
            this.cerrarTambien = cerrarTambien ?? (f => false);
            hilo = new Thread(Vigilar) { IsBackground = true };
            hilo.Start();
        }

        internal string[] Textos
        {
            // Returns a copy, so callers can enumerate it while the watcher keeps adding.
            get { lock (textos) { return textos.ToArray(); } }
        }

        /// <summary>
        /// Matches a substring against any text recorded so far.
        /// </summary>
        internal bool Espera(string parte, int segundos = 60)
        {
            return Entorno.Esperar(() => Textos.Any(t => t.Contains(parte)), segundos);
        }

        /// <summary>
        /// Every 150 ms takes a snapshot of Application.OpenForms; if the collection changes during
        /// the copy, the round is skipped. A visible form counts as a message box when it has a
        /// private msgbox_text field; other forms are handled only if the predicate accepts them,
        /// and their type name is recorded. The predicate runs on this watcher thread.
        /// </summary>
        private void Vigilar()
        {
            var vistos = new HashSet<Form>();
            while (activo)
            {
                Thread.Sleep(150);
                Form[] abiertos;
                try
                {
                    abiertos = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form ventana in abiertos.Where(f => f.Visible))
                {
                    FieldInfo texto = ventana.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (texto == null && !cerrarTambien(ventana))
                    {
                        continue;
                    }
                    // A text is recorded once per form, but the close request is posted again on
                    // every round while the form stays visible.
                    if (vistos.Add(ventana))
                    {
                        lock (textos)
                        {
                            textos.Add(texto != null ? (string)texto.GetValue(ventana) : ventana.GetType().Name);
                        }
                    }
                    // BeginInvoke posts Close to the form's own thread without waiting, so a modal
                    // loop there cannot block the watcher.
                    ventana.BeginInvoke((Action)(() => ventana.Close()));
                }
            }
        }

        /// <summary>
        /// Join returns after the current round ends. Message boxes that open after this point are
        /// neither closed nor recorded.
        /// </summary>
        public void Dispose()
        {
            activo = false;
            hilo.Join();
        }
    }

    /// <summary>
    /// Arranca el sustituto del servicio web en el puerto de las pruebas (el de su app.config).
    /// </summary>
    internal sealed class Servicio : IDisposable
    {
        /// <summary>
        /// Must match the service address in the installer's app.config; Escucha and Dispose also
        /// wait on this port.
        /// </summary>
        internal const int Puerto = 8734;
        /// <summary>
        /// Each instance gets a log file in its own new temporary folder, which is passed to the
        /// stub with --registro.
        /// </summary>
        internal readonly string Registro = Path.Combine(Entorno.CarpetaTemporal(), "registro.txt");
        private readonly Process proceso;

        internal Servicio(params string[] argumentos)
        {
            // Fixed path to the stub's Debug net48 build under the repository root, started
            // through mono, so that build must already exist.
            string exe = Path.Combine(Entorno.Raiz, "stubs", "ServicioMiriZo", "bin", "Debug", "net48", "ServicioMiriZo.exe");
            // The paths are quoted, but extra arguments are joined with spaces and no quoting. For
            // example, ("--version-instalador", "9.9.9") ends the command line with
            // "--version-instalador 9.9.9".
            var inicio = new ProcessStartInfo("mono", "\"" + exe + "\" --puerto " + Puerto + " --registro \"" + Registro + "\" " + string.Join(" ", argumentos))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
            };
            proceso = Process.Start(inicio);
            Assert.True(Entorno.Esperar(() => Escucha(Puerto), 30), "El servicio web sustituto no arrancó.");
        }

        /// <summary>
        /// A refused connection raises SocketException and gives false; a successful client is
        /// closed at once by the using block.
        /// </summary>
        internal static bool Escucha(int puerto)
        {
            try
            {
                using (var cliente = new TcpClient())
                {
                    cliente.Connect("127.0.0.1", puerto);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// After the process exits, waits up to 10 seconds for the port to stop accepting, so the
        /// next test sees either no service or a new one of its own. The result of the wait is
        /// ignored.
        /// </summary>
        public void Dispose()
        {
            proceso.Kill();
            proceso.WaitForExit();
            Entorno.Esperar(() => !Escucha(Puerto), 10);
        }
    }
}
