// Sustituto de Xceed.Ftp.FtpConnection (componentes Xceed): datos de conexión para System.Net.FtpWebRequest.
using System;
using System.IO;
using System.Linq;
using System.Net;
using Xceed.FileSystem;

namespace Xceed.Ftp
{
    public class FtpConnection : IDisposable
    {
        private readonly string servidor;
        private readonly int puerto;
        private readonly NetworkCredential credenciales;

        public FtpConnection(string hostName, string userName, string password)
            : this(hostName, 21, userName, password)
        {
        }

        /// <summary>
        /// Como el componente original, se conecta al crearse: si el servidor no responde
        /// o rechaza el usuario, la excepción sale aquí.
        /// </summary>
        public FtpConnection(string hostName, int port, string userName, string password)
        {
            servidor = hostName;
            puerto = port;
            credenciales = new NetworkCredential(userName, password);
            using (Pedir(string.Empty, WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse())
            {
            }
        }

        /// <summary>Cada petición usa su propia conexión (KeepAlive = false): no queda nada abierto.</summary>
        public void Dispose()
        {
        }

        internal FtpWebRequest Pedir(string ruta, string metodo)
        {
            string camino = string.Join("/", Rutas.Segmentos(ruta).Select(Uri.EscapeDataString));
            FtpWebRequest peticion = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + servidor + ":" + puerto + "/" + camino));
            peticion.Method = metodo;
            peticion.Credentials = credenciales;
            peticion.UseBinary = true;
            peticion.UsePassive = true;
            peticion.KeepAlive = false;
            peticion.Proxy = null;
            return peticion;
        }

        /// <summary>Ejecuta una orden y devuelve el texto de la respuesta (listados).</summary>
        internal string Texto(string ruta, string metodo)
        {
            using (FtpWebResponse respuesta = (FtpWebResponse)Pedir(ruta, metodo).GetResponse())
            using (StreamReader lector = new StreamReader(respuesta.GetResponseStream()))
            {
                return lector.ReadToEnd();
            }
        }

        /// <summary>Verdadero si el servidor contestó 550 (archivo o carpeta no disponible).</summary>
        internal static bool NoDisponible(WebException ex)
        {
            FtpWebResponse respuesta = ex.Response as FtpWebResponse;
            return respuesta != null && respuesta.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable;
        }
    }
}
