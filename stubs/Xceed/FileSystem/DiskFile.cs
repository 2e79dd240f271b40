// Sustituto de Xceed.FileSystem.DiskFile (componentes Xceed): archivo de disco sobre System.IO.
using System;
using System.IO;

namespace Xceed.FileSystem
{
    public class DiskFile : AbstractFile
    {
        private readonly string ruta;

        public DiskFile(string fullName)
        {
            ruta = Rutas.Local(fullName);
        }

        public override string FullName
        {
            get { return ruta; }
        }

        public override bool Exists
        {
            get { return File.Exists(ruta); }
        }

        public override void Delete()
        {
            if (File.Exists(ruta))
            {
                File.Delete(ruta);
            }
        }

        internal override string Nombre
        {
            get { return Path.GetFileName(ruta); }
        }

        internal override AbstractFolder Carpeta
        {
            get { return new DiskFolder(Path.GetDirectoryName(Path.GetFullPath(ruta))); }
        }

        internal override Stream AbrirLectura()
        {
            // FileShare.Read lets other readers open the file during a copy but blocks writers.
            return new FileStream(ruta, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        internal override DateTime FechaModificacion
        {
            get { return File.GetLastWriteTime(ruta); }
        }
    }
}
