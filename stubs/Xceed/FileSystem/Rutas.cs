// Sustituto de los componentes Xceed: utilidades de rutas compartidas por las carpetas sustitutas.
using System;
using System.IO;
using System.Linq;

namespace Xceed.FileSystem
{
    internal static class Rutas
    {
        /// <summary>Segmentos de una ruta escrita con '\' o '/', sin los vacíos.</summary>
        internal static string[] Segmentos(string ruta)
        {
            return (ruta ?? string.Empty).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Une una ruta base y una relativa con '/' (rutas dentro de FTP, memoria o ZIP).</summary>
        internal static string Unir(string rutaBase, string rutaRelativa)
        {
            return string.Join("/", Segmentos(rutaBase).Concat(Segmentos(rutaRelativa)));
        }

        /// <summary>Ruta de disco con el separador del sistema (en Mono sobre Linux, '\' pasa a '/').</summary>
        internal static string Local(string ruta)
        {
            return (ruta ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>Ruta relativa de disco: sin separadores iniciales, para no salir de la carpeta base.</summary>
        internal static string LocalRelativa(string ruta)
        {
            return Local(ruta).TrimStart(Path.DirectorySeparatorChar);
        }

        /// <summary>Nombre completo al estilo de una ruta dentro de un FTP, una memoria o un ZIP: "\AtlasCS\Tecnico\a.dll".</summary>
        internal static string NombreCompleto(string ruta)
        {
            return Path.DirectorySeparatorChar + ruta.Replace('/', Path.DirectorySeparatorChar);
        }

        internal static string Ultimo(string ruta)
        {
            string[] segmentos = Segmentos(ruta);
            return segmentos.Length == 0 ? string.Empty : segmentos[segmentos.Length - 1];
        }

        internal static string Padre(string ruta)
        {
            string[] segmentos = Segmentos(ruta);
            return string.Join("/", segmentos.Take(Math.Max(0, segmentos.Length - 1)));
        }
    }
}
