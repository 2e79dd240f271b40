// Sustituto ("stand-in") de los instaladores del fabricante que MiriZo descarga del FTP y ejecuta:
// anota una línea con su nombre y sus argumentos y termina.
using System;
using System.IO;

namespace MiriZo.Sustituto
{
    internal static class Program
    {
        /// <summary>
        /// Escribe "Nombre.exe argumentos" en el archivo de la variable MIRIZO_REGISTRO o, si no está definida,
        /// en "&lt;nombre&gt;_iniciado.txt" junto al ejecutable (Mirizo.exe escribe mirizo_iniciado.txt).
        /// </summary>
        private static int Main(string[] args)
        {
            // En Mono, si se arrancó con una ruta escrita con '\', BaseDirectory queda en una carpeta superior:
            // la carpeta se toma de la ruta del ensamblado con los separadores del sistema.
            string ubicacion = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
            string ejecutable = Path.GetFileName(ubicacion);
            string registro = Environment.GetEnvironmentVariable("MIRIZO_REGISTRO");
            if (string.IsNullOrEmpty(registro))
            {
                registro = Path.Combine(Path.GetDirectoryName(ubicacion),
                    Path.GetFileNameWithoutExtension(ejecutable).ToLowerInvariant() + "_iniciado.txt");
            }

            File.AppendAllText(registro, ejecutable + " " + string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
