// Sustituto de Xceed.Ftp.FtpFolder (componentes Xceed): carpeta de un servidor FTP sobre System.Net.FtpWebRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xceed.FileSystem;

namespace Xceed.Ftp
{
    /// <summary>
    /// Maps a folder on an FTP server onto the AbstractFolder operations, keeping it as a relative
    /// path with no leading slash and sending requests through FtpConnection. Listar parses each
    /// Unix-style line of a detailed listing and skips "." and "..". It marks 'd' entries as
    /// folders and returns an empty list when FtpConnection.NoDisponible accepts the WebException;
    /// Exists, the child enumerations and FtpFile.Exists all rely on it. Delete removes the files,
    /// then the subfolders recursively, then the folder itself, but never the root. Escribir
    /// creates each missing folder of its path from the root before uploading, and FtpFile reads a
    /// whole download into a rewound MemoryStream.
    /// </summary>
    public class FtpFolder : AbstractFolder
    {
        // Línea de un listado LIST al estilo Unix: "drwxr-xr-x 1 usuario grupo 0 Jan 01 12:00 nombre".
        private static readonly Regex LineaListado = new Regex(@"^([\-dl])\S*\s+\d+\s+\S+\s+\S+\s+\d+\s+\S+\s+\S+\s+\S+\s(.+)$");

        private readonly FtpConnection conexion;
        private readonly string ruta;

        public FtpFolder(FtpConnection connection)
            : this(connection, string.Empty)
        {
        }

        internal FtpFolder(FtpConnection connection, string ruta)
        {
            conexion = connection;
            this.ruta = Rutas.Unir(ruta, null);
        }

        public override string FullName
        {
            get { return "/" + ruta; }
        }

        public override bool Exists
        {
            get { return ruta.Length == 0 || Listar(Rutas.Padre(ruta)).Any(e => e.Item2 && e.Item1 == Nombre); }
        }

        public override void Delete()
        {
            foreach (AbstractFile archivo in ObtenerArchivos())
            {
                archivo.Delete();
            }

            foreach (AbstractFolder carpeta in ObtenerSubcarpetas())
            {
                carpeta.Delete();
            }

            if (ruta.Length > 0 && Exists)
            {
                conexion.Pedir(ruta, WebRequestMethods.Ftp.RemoveDirectory).GetResponse().Close();
            }
        }

        public override AbstractFolder GetFolder(string folderName)
        {
            return new FtpFolder(conexion, Rutas.Unir(ruta, folderName));
        }

        public override AbstractFile GetFile(string fileName)
        {
            return new FtpFile(conexion, Rutas.Unir(ruta, fileName));
        }

        public override AbstractFolder CreateFolder(string folderName)
        {
            string actual = ruta;
            foreach (string segmento in Rutas.Segmentos(folderName))
            {
                FtpFolder carpeta = new FtpFolder(conexion, Rutas.Unir(actual, segmento));
                if (!carpeta.Exists)
                {
                    conexion.Pedir(carpeta.ruta, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close();
                }

                actual = carpeta.ruta;
            }

            return new FtpFolder(conexion, actual);
        }

        internal override string Nombre
        {
            get { return Rutas.Ultimo(ruta); }
        }

        internal override IEnumerable<AbstractFile> ObtenerArchivos()
        {
            return Listar(ruta).Where(e => !e.Item2).Select(e => (AbstractFile)new FtpFile(conexion, Rutas.Unir(ruta, e.Item1))).ToList();
        }

        internal override IEnumerable<AbstractFolder> ObtenerSubcarpetas()
        {
            return Listar(ruta).Where(e => e.Item2).Select(e => (AbstractFolder)new FtpFolder(conexion, Rutas.Unir(ruta, e.Item1))).ToList();
        }

        internal override void Escribir(string nombre, Stream datos, DateTime fecha, bool reemplazar)
        {
            FtpFolder carpeta = ruta.Length == 0 ? this : (FtpFolder)new FtpFolder(conexion, string.Empty).CreateFolder(ruta);
            string destino = Rutas.Unir(ruta, nombre);
            if (!reemplazar && carpeta.GetFile(nombre).Exists)
            {
                throw YaExiste(destino);
            }

            FtpWebRequest peticion = conexion.Pedir(destino, WebRequestMethods.Ftp.UploadFile);
            using (Stream salida = peticion.GetRequestStream())
            {
                datos.CopyTo(salida);
            }

            peticion.GetResponse().Close();
        }

        /// <summary>Nombres de la carpeta (Item2 = es carpeta); vacío si la carpeta no existe (550).</summary>
        internal List<Tuple<string, bool>> Listar(string carpeta)
        {
            List<Tuple<string, bool>> entradas = new List<Tuple<string, bool>>();
            string texto;
            try
            {
                texto = conexion.Texto(carpeta, WebRequestMethods.Ftp.ListDirectoryDetails);
            }
            catch (WebException ex) when (FtpConnection.NoDisponible(ex))
            {
                return entradas;
            }

            foreach (string linea in texto.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match partes = LineaListado.Match(linea);
                if (partes.Success && partes.Groups[2].Value != "." && partes.Groups[2].Value != "..")
                {
                    entradas.Add(Tuple.Create(partes.Groups[2].Value, partes.Groups[1].Value == "d"));
                }
            }

            return entradas;
        }
    }

    /// <summary>Archivo de un servidor FTP.</summary>
    internal class FtpFile : AbstractFile
    {
        private readonly FtpConnection conexion;
        private readonly string ruta;

        internal FtpFile(FtpConnection conexion, string ruta)
        {
            this.conexion = conexion;
            this.ruta = ruta;
        }

        public override string FullName
        {
            get { return "/" + ruta; }
        }

        public override bool Exists
        {
            get { return ((FtpFolder)Carpeta).Listar(Rutas.Padre(ruta)).Any(e => !e.Item2 && e.Item1 == Nombre); }
        }

        public override void Delete()
        {
            if (Exists)
            {
                conexion.Pedir(ruta, WebRequestMethods.Ftp.DeleteFile).GetResponse().Close();
            }
        }

        internal override string Nombre
        {
            get { return Rutas.Ultimo(ruta); }
        }

        internal override AbstractFolder Carpeta
        {
            get { return new FtpFolder(conexion, Rutas.Padre(ruta)); }
        }

        /// <summary>Descarga el archivo completo a memoria y cierra la conexión de datos.</summary>
        internal override Stream AbrirLectura()
        {
            MemoryStream contenido = new MemoryStream();
            using (WebResponse respuesta = conexion.Pedir(ruta, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream entrada = respuesta.GetResponseStream())
            {
                entrada.CopyTo(contenido);
            }

            contenido.Position = 0;
            return contenido;
        }
    }
}
