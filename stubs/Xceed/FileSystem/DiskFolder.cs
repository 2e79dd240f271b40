// Sustituto de Xceed.FileSystem.DiskFolder (componentes Xceed): carpeta de disco sobre System.IO.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xceed.FileSystem
{
    public class DiskFolder : AbstractFolder
    {
        private readonly string ruta;

        public DiskFolder(string fullName)
        {
            ruta = Rutas.Local(fullName);
        }

        public override string FullName
        {
            get { return ruta; }
        }

        public override bool Exists
        {
            get { return Directory.Exists(ruta); }
        }

        public override void Delete()
        {
            if (Directory.Exists(ruta))
            {
                Directory.Delete(ruta, true);
            }
        }

        public override AbstractFolder GetFolder(string folderName)
        {
            return new DiskFolder(Path.Combine(ruta, Rutas.LocalRelativa(folderName)));
        }

        public override AbstractFile GetFile(string fileName)
        {
            return new DiskFile(Path.Combine(ruta, Rutas.LocalRelativa(fileName)));
        }

        public override AbstractFolder CreateFolder(string folderName)
        {
            AbstractFolder carpeta = GetFolder(folderName);
            Directory.CreateDirectory(carpeta.FullName);
            return carpeta;
        }

        internal override string Nombre
        {
            get { return Path.GetFileName(ruta.TrimEnd(Path.DirectorySeparatorChar)); }
        }

        internal override IEnumerable<AbstractFile> ObtenerArchivos()
        {
            return Exists ? Directory.GetFiles(ruta).Select(a => (AbstractFile)new DiskFile(a)) : Enumerable.Empty<AbstractFile>();
        }

        internal override IEnumerable<AbstractFolder> ObtenerSubcarpetas()
        {
            return Exists ? Directory.GetDirectories(ruta).Select(c => (AbstractFolder)new DiskFolder(c)) : Enumerable.Empty<AbstractFolder>();
        }

        internal override void Escribir(string nombre, Stream datos, DateTime fecha, bool reemplazar)
        {
            // The folder is created first, so copying into a DiskFolder that does not exist yet
            // still works.
            Directory.CreateDirectory(ruta);
            string destino = Path.Combine(ruta, nombre);
            if (File.Exists(destino) && !reemplazar)
            {
                throw YaExiste(destino);
            }

            using (FileStream archivo = new FileStream(destino, FileMode.Create, FileAccess.Write))
            {
                datos.CopyTo(archivo);
            }

            // The copy takes the source's modification time, which for memory or ZIP sources comes
            // from the store.
            File.SetLastWriteTime(destino, fecha);
        }
    }
}
