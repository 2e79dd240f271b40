// Sustituto de Xceed.FileSystem.MemoryFolder (componentes Xceed): carpeta que guarda sus archivos en memoria.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xceed.FileSystem
{
    public class MemoryFolder : CarpetaAlmacen
    {
        public MemoryFolder() : base(new AlmacenMemoria(), string.Empty) { }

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
