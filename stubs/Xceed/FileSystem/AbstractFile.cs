// Sustituto de Xceed.FileSystem.AbstractFile (componentes Xceed): solo los miembros que usa MiriZo.
using System;
using System.IO;

namespace Xceed.FileSystem
{
    /// <summary>
    /// Archivo de cualquier origen (disco, memoria, FTP o entrada de un archivo ZIP).
    /// </summary>
    public abstract class AbstractFile
    {
        internal AbstractFile() { }

        public abstract string FullName { get; }

        public abstract bool Exists { get; }

        public abstract void Delete();

        /// <summary>Copia el archivo, con el mismo nombre, a la carpeta de destino (que se crea si no existe).</summary>
        public AbstractFile CopyTo(AbstractFolder destinationFolder, bool replaceExistingFiles)
        {
            if (!Exists)
            {
                throw new FileNotFoundException("No existe el archivo de origen: " + FullName, FullName);
            }

            using (Stream datos = AbrirLectura())
            {
                destinationFolder.Escribir(Nombre, datos, FechaModificacion, replaceExistingFiles);
            }

            return destinationFolder.GetFile(Nombre);
        }

        internal abstract string Nombre { get; }

        /// <summary>Carpeta que contiene el archivo.</summary>
        internal abstract AbstractFolder Carpeta { get; }

        internal abstract Stream AbrirLectura();

        internal virtual DateTime FechaModificacion
        {
            get { return DateTime.Now; }
        }
    }
}
