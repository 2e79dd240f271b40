// Sustituto de los componentes Xceed: carpetas y archivos sobre un almacén de rutas "a/b/c"
// (la memoria de MemoryFolder o las entradas de un ZipArchive).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xceed.FileSystem
{
    /// <summary>
    /// Almacén plano de archivos identificados por su ruta con '/'. Las carpetas son las rutas que terminan en '/'.
    /// </summary>
    internal interface IAlmacen
    {
        bool Existe { get; }

        IList<string> Rutas();

        Stream Leer(string ruta);

        DateTime Fecha(string ruta);

        void Guardar(string ruta, Stream datos, DateTime fecha);

        void CrearCarpeta(string ruta);

        /// <summary>Borra el archivo o la carpeta con todo su contenido; la ruta vacía borra el almacén.</summary>
        void Borrar(string ruta);
    }

    public class CarpetaAlmacen : AbstractFolder
    {
        private static readonly StringComparison Comparacion = StringComparison.OrdinalIgnoreCase;
        private readonly IAlmacen almacen;
        private readonly string ruta;

        internal CarpetaAlmacen(IAlmacen almacen, string ruta)
        {
            this.almacen = almacen;
            this.ruta = Rutas.Unir(ruta, null);
        }

        private string Prefijo
        {
            get { return ruta.Length == 0 ? string.Empty : ruta + "/"; }
        }

        public override string FullName
        {
            get { return Rutas.NombreCompleto(ruta); }
        }

        public override bool Exists
        {
            // A subfolder counts as existing only while some stored path starts with its prefix; a
            // folder with nothing stored under it reports false.
            get { return ruta.Length == 0 ? almacen.Existe : almacen.Rutas().Any(r => r.StartsWith(Prefijo, Comparacion)); }
        }

        public override void Delete()
        {
            almacen.Borrar(ruta);
        }

        public override AbstractFolder GetFolder(string folderName)
        {
            return new CarpetaAlmacen(almacen, Rutas.Unir(ruta, folderName));
        }

        public override AbstractFile GetFile(string fileName)
        {
            return new ArchivoAlmacen(almacen, Rutas.Unir(ruta, fileName));
        }

        public override AbstractFolder CreateFolder(string folderName)
        {
            string destino = Rutas.Unir(ruta, folderName);
            AbstractFolder carpeta = new CarpetaAlmacen(almacen, destino);
            // The empty path is the root, so it is never created; existing folders are skipped to
            // avoid adding a second entry.
            if (destino.Length > 0 && !carpeta.Exists)
            {
                almacen.CrearCarpeta(destino);
            }

            return carpeta;
        }

        /// <summary>Los archivos bajo esta carpeta, con su ruta tal como está en el almacén (sin validarla).</summary>
        public override AbstractFile[] GetFiles(bool recursive)
        {
            return almacen.Rutas()
                .Where(r => !r.EndsWith("/") && r.StartsWith(Prefijo, Comparacion) && (recursive || r.IndexOf('/', Prefijo.Length) < 0))
                .Select(r => (AbstractFile)new ArchivoAlmacen(almacen, r))
                .ToArray();
        }

        internal override string Nombre
        {
            get { return Rutas.Ultimo(ruta); }
        }

        internal override IEnumerable<AbstractFile> ObtenerArchivos()
        {
            AbstractFile[] archivos = GetFiles(false);
            foreach (AbstractFile archivo in archivos)
            {
                Validar(archivo.Nombre, archivo.FullName);
            }

            return archivos;
        }

        internal override IEnumerable<AbstractFolder> ObtenerSubcarpetas()
        {
            List<AbstractFolder> carpetas = new List<AbstractFolder>();
            HashSet<string> vistas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string r in almacen.Rutas().Where(r => r.StartsWith(Prefijo, Comparacion)))
            {
                int fin = r.IndexOf('/', Prefijo.Length);
                // Each immediate subfolder name is taken once, ignoring case, however many paths
                // lie beneath it.
                if (fin > 0 && vistas.Add(r.Substring(Prefijo.Length, fin - Prefijo.Length)))
                {
                    Validar(r.Substring(Prefijo.Length, fin - Prefijo.Length), Rutas.NombreCompleto(r));
                    carpetas.Add(new CarpetaAlmacen(almacen, r.Substring(0, fin)));
                }
            }

            return carpetas;
        }

        internal override void Escribir(string nombre, Stream datos, DateTime fecha, bool reemplazar)
        {
            string destino = Rutas.Unir(ruta, nombre);
            if (!reemplazar && almacen.Rutas().Contains(destino, StringComparer.OrdinalIgnoreCase))
            {
                throw YaExiste(Rutas.NombreCompleto(destino));
            }

            almacen.Guardar(destino, datos, fecha);
        }

        /// <summary>Al copiar no se admiten nombres que salgan de la carpeta de destino ("..", ".", "C:").</summary>
        private static void Validar(string nombre, string rutaCompleta)
        {
            if (nombre == "." || nombre == ".." || nombre.IndexOf(':') >= 0)
            {
                throw new InvalidDataException("Ruta no válida para copiar: " + rutaCompleta);
            }
        }
    }

    internal class ArchivoAlmacen : AbstractFile
    {
        private readonly IAlmacen almacen;
        private readonly string ruta;

        internal ArchivoAlmacen(IAlmacen almacen, string ruta)
        {
            this.almacen = almacen;
            this.ruta = ruta;
        }

        public override string FullName
        {
            get { return Rutas.NombreCompleto(ruta); }
        }

        public override bool Exists
        {
            get { return almacen.Rutas().Contains(ruta, StringComparer.OrdinalIgnoreCase); }
        }

        public override void Delete()
        {
            if (Exists)
            {
                almacen.Borrar(ruta);
            }
        }

        internal override string Nombre
        {
            get { return Rutas.Ultimo(ruta); }
        }

        internal override AbstractFolder Carpeta
        {
            get { return new CarpetaAlmacen(almacen, Rutas.Padre(ruta)); }
        }

        internal override Stream AbrirLectura()
        {
            return almacen.Leer(ruta);
        }

        internal override DateTime FechaModificacion
        {
            get { return almacen.Fecha(ruta); }
        }
    }
}
