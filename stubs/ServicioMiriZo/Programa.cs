// Sustituto del servicio web del fabricante: programa de consola que hospeda el contrato
// IServiceMiriZo del propio instalador sobre BasicHttpBinding en 127.0.0.1 y queda escuchando
// hasta que se le termina (kill, Ctrl+C). No lee la entrada estándar, así que puede correr en
// segundo plano (`mono ServicioMiriZo.exe &`).
//
// Valores: App.config (appSettings) y, encima, argumentos:
//   --direccion URL               (http://127.0.0.1:8733/ServiceMiriZo)
//   --puerto N                    (cambia solo el puerto de la dirección)
//   --version-instalador V        (2.1.0, lo que responde consultarVersionInstalador("MiriZo"))
//   --version-actualizacion V     (202612010)
//   --carpeta-publicada RUTA      (stubs/ServicioMiriZo/publicado)
//   --carpeta-ftp RUTA            (stubs/ftp; el ZIP queda en RUTA/FTPGarbetraRobot/)
//   --registro ARCHIVO            (stubs/ServicioMiriZo/registro.txt)
// Las rutas relativas se resuelven desde la raíz del repositorio (la carpeta con MiriZo.slnx).
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using MiriZo.Instalador.miriZoService;

namespace MiriZo.Sustitutos.ServicioMiriZo
{
    public static class Programa
    {
        public static int Main(string[] args)
        {
            ConfiguracionServicio config;
            try
            {
                config = LeerConfiguracion(args);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("Uso: ServicioMiriZo.exe [--direccion URL] [--puerto N] [--version-instalador V] " +
                    "[--version-actualizacion V] [--carpeta-publicada RUTA] [--carpeta-ftp RUTA] [--registro ARCHIVO]");
                return 2;
            }

            var binding = new BasicHttpBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.Exact, // escucha solo en la dirección dada (127.0.0.1)
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

            // WCF accepts a ready-made service object only because ServicioMiriZo is marked
            // InstanceContextMode.Single, so this one instance and its configuration serve every
            // call.
            var host = new ServiceHost(new ServicioMiriZo(config));
            host.AddServiceEndpoint(typeof(IServiceMiriZo), binding, config.Direccion);
            host.Open();

            Console.WriteLine("ServicioMiriZo escuchando en " + config.Direccion);
            Console.WriteLine("  versión instalador " + config.VersionInstalador + ", versión actualización " + config.VersionActualizacion);
            Console.WriteLine("  publicado " + config.CarpetaPublicada + ", FTP " + config.CarpetaFtp + ", registro " + config.ArchivoRegistro);

            var fin = new ManualResetEvent(false);
            // Setting e.Cancel stops Ctrl+C from ending the process at once, so the wait below
            // ends and the host is closed; a kill signal skips this path.
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; fin.Set(); };
            fin.WaitOne();
            try { host.Close(); } catch { host.Abort(); }
            return 0;
        }

        static ConfiguracionServicio LeerConfiguracion(string[] args)
        {
            var ajustes = ConfigurationManager.AppSettings;
            var c = new ConfiguracionServicio
            {
                Direccion = ajustes["direccion"] ?? "http://127.0.0.1:8733/ServiceMiriZo",
                VersionInstalador = ajustes["versionInstalador"] ?? "2.1.0",
                VersionActualizacion = ajustes["versionActualizacion"] ?? "202612010",
                CarpetaPublicada = ajustes["carpetaPublicada"] ?? "stubs/ServicioMiriZo/publicado",
                CarpetaFtp = ajustes["carpetaFtp"] ?? "stubs/ftp",
                ArchivoRegistro = ajustes["archivoRegistro"] ?? "stubs/ServicioMiriZo/registro.txt",
            };
            string puerto = null;
            for (int i = 0; i < args.Length; i++)
            {
                string nombre = args[i].ToLowerInvariant();
                // A name is accepted only when the whole lowercased option sits between bars in
                // the list, so "--dir" or "--registros" are rejected instead of matching by
                // prefix.
                if (!nombre.StartsWith("--") || "|--direccion|--puerto|--version-instalador|--version-actualizacion|--carpeta-publicada|--carpeta-ftp|--registro|".IndexOf("|" + nombre + "|") < 0)
                    throw new ArgumentException("Argumento desconocido: " + args[i]);
                if (i + 1 >= args.Length)
                    throw new ArgumentException("Falta el valor de " + nombre);
                string valor = args[++i];
                switch (nombre)
                {
                    case "--direccion": c.Direccion = valor; break;
                    case "--puerto": puerto = valor; break;
                    case "--version-instalador": c.VersionInstalador = valor; break;
                    case "--version-actualizacion": c.VersionActualizacion = valor; break;
                    case "--carpeta-publicada": c.CarpetaPublicada = valor; break;
                    case "--carpeta-ftp": c.CarpetaFtp = valor; break;
                    case "--registro": c.ArchivoRegistro = valor; break;
                    default: throw new ArgumentException("Argumento desconocido: " + nombre);
                }
            }
            if (puerto != null)
            {
                int numero;
                if (!int.TryParse(puerto, out numero))
                    throw new ArgumentException("Puerto no válido: " + puerto);
                c.Direccion = new UriBuilder(c.Direccion) { Port = numero }.Uri.ToString();
            }
            string raiz = RaizRepositorio();
            c.CarpetaPublicada = Resolver(raiz, c.CarpetaPublicada);
            c.CarpetaFtp = Resolver(raiz, c.CarpetaFtp);
            c.ArchivoRegistro = Resolver(raiz, c.ArchivoRegistro);
            return c;
        }

        static string Resolver(string raiz, string ruta)
        {
            return Path.GetFullPath(Path.IsPathRooted(ruta) ? ruta : Path.Combine(raiz, ruta));
        }

        /// <summary>La carpeta con MiriZo.slnx por encima del programa (o del directorio actual).</summary>
        static string RaizRepositorio()
        {
            foreach (string inicio in new[] { AppDomain.CurrentDomain.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (var d = new DirectoryInfo(inicio); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "MiriZo.slnx")))
                        return d.FullName;
            }
            // If no MiriZo.slnx is found, relative paths resolve from the current directory.
            return Directory.GetCurrentDirectory();
        }
    }
}
