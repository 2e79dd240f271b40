/*
 * Starts the installer. It checks connectivity and FTP access, then compares the local version
 * setting with the version the web service reports. On any mismatch it downloads the executable by
 * FTP into a subfolder beside the running program, starts it with the automatic-run flag, and
 * kills this process. When the versions match, it loads an embedded Infragistics style and runs
 * the Instalador form. Errors in the update path are shown and treated as "no update", so the form
 * still opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using MiriZo.Instalador.Properties;
using Xceed.FileSystem;
using Xceed.Ftp;
using Xceed.Zip;

namespace MiriZo.Instalador
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main(string[] parametros)
        {
            // Both values come from the optional argument: the string is passed on to the
            // downloaded executable and the bool goes to the form.
            bool ejecutarAutomatico = false;
            string parametroEjecucion = "FALSE";
            try
            {
                if (Instalador.TieneInternet())
                {
                    // When this check returns false, Main falls through and the program ends with
                    // no message.
                    if (Instalador.validarFTP())
                    {
                        // ejecutar automatico
                        if (parametros.Length == 1)
                        {
                            // Only exactly one argument counts, and it is trimmed and upper-cased.
                            // So " true " turns on automatic mode, while "yes" or two arguments
                            // leave it off.
                            if (parametros[0].Trim().ToUpper() == "TRUE")
                            {
                                parametroEjecucion = "TRUE";
                                ejecutarAutomatico = true;
                            }
                        }

                        /** Se verifica y actualiza el instalador MiriZo */
                        if (actualizarVersionMirizo(parametroEjecucion))
                        {
                            // Ends this process right after the new executable starts, so the form
                            // below is never shown.
                            Process.GetCurrentProcess().Kill();
                            Application.Exit();
                        }
                        else
                        {
                            // Cargando el estilo Nautilus
                            Stream stream = new MemoryStream(Resources.Nautilus);
                            // The style is loaded before any form exists, so the form picks it up
                            // when it is created.
                            StyleManager.Load(stream);
                            Application.EnableVisualStyles();
                            // This must run before the first window is created, because Windows
                            // Forms throws if it comes later.
                            Application.SetCompatibleTextRenderingDefault(false);
                            // Como .NET en Windows, una excepción no controlada de la interfaz muestra su diálogo (Mono sin manejador cierra la ventana).
                            Application.ThreadException += (s, e) => { if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit(); };
                            Application.Run(new Instalador(ejecutarAutomatico));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El proceso de MiriZo requiere conexión a internet. Favor verifique la conexión y vuelva a iniciar la aplicación.", "MiriZo",MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
            catch (Exception ex)
            {
                string innerException = "";
                if (ex.InnerException != null)
                {
                    // The full inner exception text, including its stack trace, goes on its own
                    // line after the outer message.
                    innerException = string.Format("\r\n Inner Exception: {0}", ex.InnerException.ToString().Trim());
                }
                MessageBox.Show($"Se han presentado inconsistencias al ejecutar MiriZo. {ex.Message}{innerException}", "MiriZo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static bool actualizarVersionMirizo(string parametroEjecucion)
        {
            try
            {
                // obtengo la version actual de MiriZo
                string versionMiriZo = Settings.Default.versionMiriZo;

                // ruta del instalador mirizo
                string directorioInstaladoresMiriZo =
                    Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\InstaladoresGarbetra\\";

                // Se instancia el servicio web
                miriZoService.ServiceMiriZoClient serviceMiriZo = Instalador.instanciarServicioWeb();

                string versionMiriZoServidor = serviceMiriZo.consultarVersionInstalador("MiriZo");

                // This is plain string inequality, so any difference triggers the update. That
                // includes "1.2" against "1.2.0", or a server version lower than the local one.
                if (versionMiriZo != versionMiriZoServidor)
                {
                    MessageBox.Show("Hay una nueva versión de MiriZo, debe instalarla para continuar con el proceso.", "Actualizar Versión MiriZo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    string nombreEjecutable = "Mirizo.exe";
                    string archivoMiriZo = Path.Combine(directorioInstaladoresMiriZo, nombreEjecutable);

                    // The old copy is removed first, so a stale file is never started in place of
                    // the new one.
                    if (File.Exists(archivoMiriZo))
                    {
                        File.Delete(archivoMiriZo);
                    }
                    
                    DescargarEjecutable(directorioInstaladoresMiriZo, nombreEjecutable);

                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo(archivoMiriZo);
                    // In automatic mode the argument is EJECUTAAUTOMATICO=TRUE; otherwise it is
                    // EJECUTAAUTOMATICO=FALSE.
                    startInfo.Arguments = "EJECUTAAUTOMATICO=" + parametroEjecucion;
                    process.StartInfo = startInfo;
                    process.Start();
                    // Returning true tells Main to kill this process instead of opening the form.
                    return true;
                }
            }
            catch (Exception ex)
            {
                string innerException = "";
                if (ex.InnerException != null)
                {
                    innerException = " Excepción interna: " + ex.InnerException.Message;
                }

                // After the error is shown, false is returned and Main opens the form with the
                // current version. A download that leaves no file ends up here when starting it
                // throws.
                Utilidades.MostrarMensajeError(ex.Message + innerException, "Actualizar MiriZo");
            }

            return false;
        }

        private static bool DescargarEjecutable(string directorio, string nombreEjecutable)
        {
            try
            {
                // Descargar archivo MiriZo
                Xceed.Ftp.Licenser.LicenseKey = "XCEED-FTP-LICENSE-KEY";

                // The server, user and password come from application settings. The using block
                // disposes the connection on every exit, including the early false return.
                using (FtpConnection cnxFtp = new FtpConnection(Settings.Default.urlFTP, Settings.Default.usuarioFTP, Settings.Default.passwordFTP))
                {
                    AbstractFolder carpetaFtpRaiz = new FtpFolder(cnxFtp);
                    AbstractFolder carpetaFtpInstaladoresGarbetra = carpetaFtpRaiz.GetFolder("FTPGarbetraRobot\\InstaladoresGarbetra");
                    AbstractFolder carpetaLocalInstaladoresGarbetra = new DiskFolder(directorio);
                    AbstractFile f = carpetaFtpInstaladoresGarbetra.GetFile(nombreEjecutable);
                    if (f.Exists)
                    {
                        // Overwrite is true, so a local file with the same name is replaced.
                        f.CopyTo(carpetaLocalInstaladoresGarbetra, true);
                    }
                    else
                    {
                        // A missing remote file returns false without showing any message.
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                string innerException = "";
                if (ex.InnerException != null)
                {
                    innerException = " Excepción interna: " + ex.InnerException.Message;
                }

                // Only the outer message and the first inner message are shown, without stack
                // traces.
                Utilidades.MostrarMensajeError("Ocurrio un error durante la ejecución del servicio." + ex.Message + innerException,
                    "Descargar Archivo " + nombreEjecutable);

                return false;
            }
        }
    }
}
