// Sustituto de Xceed.FileSystem.AbstractFolder (componentes Xceed): solo los miembros que usa MiriZo.
using System;
using System.Collections.Generic;
using System.IO;

namespace Xceed.FileSystem
{
    /// <summary>
    /// Carpeta de cualquier origen (disco, memoria, FTP o archivo ZIP).
    /// </summary>
    public abstract class AbstractFolder
    {
        internal AbstractFolder() { }

        public abstract string FullName { get; }

        public abstract bool Exists { get; }

        public abstract void Delete();

        /// <summary>Carpeta en la ruta relativa indicada (acepta '\' y '/'); puede no existir todavía.</summary>
        public abstract AbstractFolder GetFolder(string folderName);

        /// <summary>Archivo en la ruta relativa indicada (acepta '\' y '/'); puede no existir todavía.</summary>
        public abstract AbstractFile GetFile(string fileName);

        /// <summary>Crea la carpeta (y las intermedias) si no existe y la devuelve.</summary>
        public abstract AbstractFolder CreateFolder(string folderName);

        public virtual AbstractFile[] GetFiles(bool recursive)
        {
            List<AbstractFile> archivos = new List<AbstractFile>(ObtenerArchivos());
            if (recursive)
            {
                foreach (AbstractFolder carpeta in ObtenerSubcarpetas())
                {
                    archivos.AddRange(carpeta.GetFiles(true));
                }
            }

            return archivos.ToArray();
        }

        /// <summary>Copia los archivos de esta carpeta (y de sus subcarpetas) conservando la estructura.</summary>
        public void CopyFilesTo(AbstractFolder destinationFolder, bool recursive, bool replaceExistingFiles)
        {
            foreach (AbstractFile archivo in ObtenerArchivos())
            {
                archivo.CopyTo(destinationFolder, replaceExistingFiles);
            }

            if (recursive)
            {
                foreach (AbstractFolder carpeta in ObtenerSubcarpetas())
                {
                    carpeta.CopyFilesTo(destinationFolder.CreateFolder(carpeta.Nombre), true, replaceExistingFiles);
                }
            }
        }

        internal abstract string Nombre { get; }

        internal abstract IEnumerable<AbstractFile> ObtenerArchivos();

        internal abstract IEnumerable<AbstractFolder> ObtenerSubcarpetas();

        /// <summary>Guarda un archivo en esta carpeta, creándola si hace falta.</summary>
        internal abstract void Escribir(string nombre, Stream datos, DateTime fecha, bool reemplazar);

        internal static IOException YaExiste(string ruta)
        {
            return new IOException("El archivo de destino ya existe: " + ruta);
        }
    }
}
