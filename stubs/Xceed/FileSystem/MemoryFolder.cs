// Sustituto de Xceed.FileSystem.MemoryFolder (componentes Xceed): carpeta que guarda sus archivos en memoria.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xceed.FileSystem
{
    public class MemoryFolder : AbstractFolder
    {
        private readonly CarpetaAlmacen raiz = new CarpetaAlmacen(new AlmacenMemoria(), string.Empty);

        public MemoryFolder() { }

        public override string FullName => raiz.FullName;
        public override bool Exists => raiz.Exists;
        public override void Delete() => raiz.Delete();
        public override AbstractFolder GetFolder(string folderName) => raiz.GetFolder(folderName);
        public override AbstractFile GetFile(string fileName) => raiz.GetFile(fileName);
        public override AbstractFolder CreateFolder(string folderName) => raiz.CreateFolder(folderName);
        public override AbstractFile[] GetFiles(bool recursive) => raiz.GetFiles(recursive);
        internal override string Nombre => raiz.Nombre;
        internal override IEnumerable<AbstractFile> ObtenerArchivos() => raiz.ObtenerArchivos();
        internal override IEnumerable<AbstractFolder> ObtenerSubcarpetas() => raiz.ObtenerSubcarpetas();
        internal override void Escribir(string nombre, Stream datos, DateTime fecha, bool reemplazar) => raiz.Escribir(nombre, datos, fecha, reemplazar);

        private class AlmacenMemoria : IAlmacen
        {
            private readonly Dictionary<string, Tuple<byte[], DateTime>> archivos =
                new Dictionary<string, Tuple<byte[], DateTime>>(StringComparer.OrdinalIgnoreCase);

            public bool Existe => true;

            public IList<string> Rutas() => archivos.Keys.ToList();

            public Stream Leer(string ruta) => new MemoryStream(archivos[ruta].Item1, false);

            public DateTime Fecha(string ruta) => archivos[ruta].Item2;

            public void Guardar(string ruta, Stream datos, DateTime fecha)
            {
                MemoryStream copia = new MemoryStream();
                datos.CopyTo(copia);
                archivos[ruta] = Tuple.Create(copia.ToArray(), fecha);
            }

            public void CrearCarpeta(string ruta)
            {
                archivos[ruta + "/"] = null;
            }

            public void Borrar(string ruta)
            {
                foreach (string r in archivos.Keys.ToList())
                {
                    if (ruta.Length == 0 || r.Equals(ruta, StringComparison.OrdinalIgnoreCase) || r.StartsWith(ruta + "/", StringComparison.OrdinalIgnoreCase))
                    {
                        archivos.Remove(r);
                    }
                }
            }
        }
    }
}
