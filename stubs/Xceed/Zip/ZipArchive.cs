// Sustituto de Xceed.Zip.ZipArchive (componentes Xceed): un archivo ZIP visto como carpeta, sobre
// System.IO.Compression. Cada cambio se guarda de inmediato en el archivo que lo contiene.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xceed.FileSystem;
using ZipComprimido = System.IO.Compression.ZipArchive;

namespace Xceed.Zip
{
    /// <summary>
    /// Presents a ZIP file as a folder through AlmacenZip, whose entry paths use '/', end in '/'
    /// for folders and are matched ignoring case. Reads open the file's contents as a ZIP and
    /// return a given default when the file does not exist. Each change loads the whole ZIP into
    /// memory, or starts an empty one, applies the edit in update mode and writes the result back
    /// through the containing folder with replacement allowed. Saving an entry first drops any
    /// entry with the same path, and dates before 1980 become the current time.
    /// </summary>
    public class ZipArchive : CarpetaAlmacen
    {
        public ZipArchive(AbstractFile zipFile) : base(new AlmacenZip(zipFile), string.Empty) { }

        /// <summary>Se guarda y no cambia nada: las entradas llevan siempre la fecha del archivo.</summary>
        public static ExtraHeaders DefaultExtraHeaders { get; set; } = ExtraHeaders.FileTimes;

        /// <summary>Se guarda y no se usa: los cambios se preparan en memoria.</summary>
        public static AbstractFolder DefaultTempFolder { get; set; }

        /// <summary>Las entradas del ZIP como almacén de rutas con '/'.</summary>
        private class AlmacenZip : IAlmacen
        {
            private readonly AbstractFile archivo;

            internal AlmacenZip(AbstractFile archivo)
            {
                this.archivo = archivo;
            }

            public bool Existe => archivo.Exists;

            public IList<string> Rutas()
            {
                return Leer(zip => zip.Entries.Select(Ruta).Where(r => r.Length > 0).ToList(), new List<string>());
            }

            public Stream Leer(string ruta)
            {
                return Leer(zip =>
                {
                    MemoryStream contenido = new MemoryStream();
                    using (Stream entrada = Buscar(zip, ruta).Open())
                    {
                        entrada.CopyTo(contenido);
                    }

                    contenido.Position = 0;
                    return contenido;
                }, null);
            }

            public DateTime Fecha(string ruta)
            {
                return Leer(zip => Buscar(zip, ruta).LastWriteTime.LocalDateTime, DateTime.Now);
            }

            public void Guardar(string ruta, Stream datos, DateTime fecha)
            {
                Modificar(zip =>
                {
                    Quitar(zip, ruta, false);
                    ZipArchiveEntry entrada = zip.CreateEntry(ruta, CompressionLevel.Optimal);
                    entrada.LastWriteTime = fecha.Year < 1980 ? DateTime.Now : fecha;
                    using (Stream salida = entrada.Open())
                    {
                        datos.CopyTo(salida);
                    }
                });
            }

            public void CrearCarpeta(string ruta)
            {
                Modificar(zip => zip.CreateEntry(ruta + "/"));
            }

            public void Borrar(string ruta)
            {
                if (ruta.Length == 0)
                {
                    archivo.Delete();
                }
                else
                {
                    Modificar(zip => Quitar(zip, ruta, true));
                }
            }

            /// <summary>Ruta normalizada de una entrada: '\' pasa a '/', sin '/' iniciales; las carpetas terminan en '/'.</summary>
            private static string Ruta(ZipArchiveEntry entrada)
            {
                string ruta = FileSystem.Rutas.Unir(entrada.FullName, null);
                bool esCarpeta = entrada.FullName.EndsWith("/") || entrada.FullName.EndsWith("\\");
                return ruta.Length > 0 && esCarpeta ? ruta + "/" : ruta;
            }

            private static ZipArchiveEntry Buscar(ZipComprimido zip, string ruta)
            {
                ZipArchiveEntry entrada = zip.Entries.FirstOrDefault(e => string.Equals(Ruta(e), ruta, StringComparison.OrdinalIgnoreCase));
                if (entrada == null)
                {
                    throw new FileNotFoundException("No existe la entrada en el archivo comprimido: " + ruta, ruta);
                }

                return entrada;
            }

            private static void Quitar(ZipComprimido zip, string ruta, bool conContenido)
            {
                foreach (ZipArchiveEntry entrada in zip.Entries.ToList())
                {
                    string r = Ruta(entrada);
                    if (string.Equals(r, ruta, StringComparison.OrdinalIgnoreCase)
                        || (conContenido && r.StartsWith(ruta + "/", StringComparison.OrdinalIgnoreCase)))
                    {
                        entrada.Delete();
                    }
                }
            }

            private T Leer<T>(Func<ZipComprimido, T> accion, T siNoExiste)
            {
                if (!archivo.Exists)
                {
                    return siNoExiste;
                }

                using (Stream datos = archivo.AbrirLectura())
                using (ZipComprimido zip = new ZipComprimido(datos, ZipArchiveMode.Read))
                {
                    return accion(zip);
                }
            }

            /// <summary>Carga el ZIP en memoria (o uno vacío), aplica el cambio y lo guarda donde estaba.</summary>
            private void Modificar(Action<ZipComprimido> accion)
            {
                MemoryStream contenido = new MemoryStream();
                if (archivo.Exists)
                {
                    using (Stream datos = archivo.AbrirLectura())
                    {
                        datos.CopyTo(contenido);
                    }
                }

                using (ZipComprimido zip = new ZipComprimido(contenido, ZipArchiveMode.Update, true))
                {
                    accion(zip);
                }

                contenido.Position = 0;
                archivo.Carpeta.Escribir(archivo.Nombre, contenido, DateTime.Now, true);
            }
        }
    }
}
