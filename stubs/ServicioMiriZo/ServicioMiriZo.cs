// Sustituto del servicio web del fabricante (WCF, contrato IServiceMiriZo) para ejecutar y probar
// MiriZo en esta máquina. Hace el trabajo real del servidor de actualizaciones (versiones, firmas
// de la carpeta publicada, ZIP de los archivos pedidos en la carpeta FTP, registro de ejecuciones)
// y, como servidor de licencias, siempre rechaza: no entrega claves ni licencias.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using MiriZo.EntidadesRegistro.Clases;
using MiriZo.Firmas;
using MiriZo.Instalador.miriZoService;

namespace MiriZo.Sustitutos.ServicioMiriZo
{
    /// <summary>Valores con los que responde el sustituto (App.config o argumentos).</summary>
    public class ConfiguracionServicio
    {
        public string Direccion;
        public string VersionInstalador;
        public string VersionActualizacion;
        public string CarpetaPublicada;
        public string CarpetaFtp;
        public string ArchivoRegistro;
    }

    /// <summary>Implementación sustituta del contrato IServiceMiriZo del propio instalador.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple,
        IncludeExceptionDetailInFaults = true)]
    public class ServicioMiriZo : IServiceMiriZo
    {
        const string CarpetaZip = "FTPGarbetraRobot";
        const string MensajeSinLicencia = "El cliente no tiene una licencia vigente para actualizar. " +
            "Este servicio es un sustituto del servicio del fabricante y no entrega licencias ni claves.";

        readonly ConfiguracionServicio config;
        readonly object bloqueoRegistro = new object();

        public ServicioMiriZo(ConfiguracionServicio config)
        {
            this.config = config;
        }

        public string consultarVersionInstalador(string programa)
        {
            // Only "MiriZo", ignoring case and surrounding spaces, gets the configured version;
            // any other name, or null, gets an empty string.
            return string.Equals((programa ?? "").Trim(), "MiriZo", StringComparison.OrdinalIgnoreCase)
                ? config.VersionInstalador : string.Empty;
        }

        public string consultarVersionActualizacion(string RutaArchivos)
        {
            // RutaArchivos is ignored, so every folder reports the same configured version.
            return config.VersionActualizacion;
        }

        public List<objetoFirmas> consultarFirmas(string RutaArchivos)
        {
            return objetoFirmas.ObtenerFirmas(CarpetaVersion(RutaArchivos), "");
        }

        public void GenerarArchivoZIP(List<objetoFirmas> tablaFirmas, string nombreArchivo, string RutaArchivos)
        {
            string carpetaVersion = CarpetaVersion(RutaArchivos);
            string destino = RutaZip(nombreArchivo);
            Directory.CreateDirectory(Path.GetDirectoryName(destino));
            // Primero se comprueba que todos los archivos pedidos estén publicados.
            var archivos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (objetoFirmas firma in tablaFirmas ?? new List<objetoFirmas>())
            {
                // Directorio and nombre are joined as given, so Directorio must end with a
                // separator; e.g. "bin\" + "a.dll" becomes the entry "bin/a.dll".
                string entrada = ((firma.Directorio ?? "") + firma.nombre).Replace('\\', '/').TrimStart('/');
                string origen = Path.GetFullPath(Path.Combine(carpetaVersion, entrada));
                // GetFullPath resolves any "..", and Dentro then rejects entries that would land
                // outside the version folder.
                if (!Dentro(carpetaVersion, origen) || !File.Exists(origen))
                    throw new FaultException("El archivo " + entrada + " no está publicado en la versión solicitada.");
                // The dictionary ignores case, so repeated signatures for the same path yield a
                // single ZIP entry.
                archivos[entrada] = origen;
            }
            // Se escribe aparte y luego se mueve, para que el FTP nunca entregue un ZIP a medias.
            string temporal = destino + ".tmp";
            File.Delete(temporal);
            using (ZipArchive zip = ZipFile.Open(temporal, ZipArchiveMode.Create))
            {
                foreach (var archivo in archivos)
                    zip.CreateEntryFromFile(archivo.Value, archivo.Key, CompressionLevel.Optimal);
            }
            File.Delete(destino);
            File.Move(temporal, destino);
        }

        public void EliminarArchivoZip(string NombreArchivoZip)
        {
            string ruta = RutaZip(NombreArchivoZip);
            if (File.Exists(ruta))
                File.Delete(ruta);
        }

        public void actualizarNumeroEjecuciones(string RutaArchivos)
        {
            Registrar("actualizarNumeroEjecuciones", RutaArchivos);
        }

        public void actualizarRegistroActualizacion(string Nit, string Nombre, string Ciudad, string ubicacionServidor,
            string NombreEquipo, string SQLInstalado, string SistemaOperativo, string Teletransporte,
            string VersionAnterior, string VersionActualizada, string Detalle, string RutaArchivos)
        {
            Registrar("actualizarRegistroActualizacion", Nit, Nombre, Ciudad, ubicacionServidor, NombreEquipo,
                SQLInstalado, SistemaOperativo, Teletransporte, VersionAnterior, VersionActualizada, Detalle, RutaArchivos);
        }

        // Licencias: este sustituto siempre rechaza.
        public VersionCliente ConsultarVersionCliente(string nit, string clavePrimaria, string claveSecundaria)
        {
            return new VersionCliente { Licenciado = false, RutaArchivos = string.Empty, Mensaje = MensajeSinLicencia };
        }

        public VersionCliente ConsultarVersionClientePLUS(string nit, string clavePrimaria, string claveSecundaria,
            string CodigoIdentificacion, string IPPublica, string idLicenciaEnviada)
        {
            return ConsultarVersionCliente(nit, clavePrimaria, claveSecundaria);
        }

        /// <summary>
        /// Fixed value: the limit check passes for any folder.
        /// </summary>
        public bool consultarTope(string RutaArchivos) { return true; }

        /// <summary>
        /// Fixed value: every limit key is rejected.
        /// </summary>
        public bool ValidarClaveTope(string claveTope) { return false; }

        // Operaciones que el instalador no llama.
        public bool consultarEstado(ref string MensajeEstado) { throw NoSoportada("consultarEstado"); }
        public List<Ciudad> consultarCiudades() { throw NoSoportada("consultarCiudades"); }
        public void actualizarContactos(List<Contactos> listadoContactos, string Nit) { throw NoSoportada("actualizarContactos"); }
        public void actualizarCliente(string Nit, string nombre, string direccion, string ciudad, string tel) { throw NoSoportada("actualizarCliente"); }
        public void InsertarNotificadorHosting(string idEmpresa, DateTime fecha) { throw NoSoportada("InsertarNotificadorHosting"); }
        public void ActualizarUbicacionLicencia(Guid idLicencia, string Ubicacion) { throw NoSoportada("ActualizarUbicacionLicencia"); }

        static NotSupportedException NoSoportada(string operacion)
        {
            return new NotSupportedException("El sustituto del servicio de MiriZo no implementa " + operacion + ".");
        }

        /// <summary>Carpeta publicada, más RutaArchivos como subcarpeta cuando no está vacía.</summary>
        string CarpetaVersion(string RutaArchivos)
        {
            string raiz = Path.GetFullPath(config.CarpetaPublicada).TrimEnd('/', '\\');
            string sub = (RutaArchivos ?? "").Replace('\\', '/').Trim().Trim('/');
            string carpeta = sub.Length == 0 ? raiz : Path.GetFullPath(Path.Combine(raiz, sub)).TrimEnd('/', '\\');
            if (!Dentro(raiz, carpeta))
                throw new FaultException("La ruta " + RutaArchivos + " está fuera de la carpeta publicada.");
            // ObtenerFirmas mostraría un MessageBox si la carpeta no existe; aquí se responde con un error.
            if (!Directory.Exists(carpeta))
                throw new FaultException("La carpeta publicada " + carpeta + " no existe.");
            return carpeta;
        }

        string RutaZip(string nombreArchivo)
        {
            string nombre = (nombreArchivo ?? "").Trim();
            if (nombre.Length == 0 || nombre != Path.GetFileName(nombre.Replace('\\', '/')))
                throw new FaultException("Nombre de archivo ZIP no válido: " + nombreArchivo);
            return Path.Combine(Path.GetFullPath(config.CarpetaFtp), CarpetaZip, nombre);
        }

        static bool Dentro(string carpeta, string ruta)
        {
            // The separator is appended so that "/x/pub" does not count as inside "/x/publicado2".
            return ruta == carpeta || ruta.StartsWith(carpeta + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }

        void Registrar(string operacion, params string[] valores)
        {
            string linea = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + operacion;
            foreach (string v in valores)
                linea += "\t" + (v ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            lock (bloqueoRegistro)
            {
                string carpeta = Path.GetDirectoryName(Path.GetFullPath(config.ArchivoRegistro));
                Directory.CreateDirectory(carpeta);
                File.AppendAllText(config.ArchivoRegistro, linea + Environment.NewLine);
            }
        }
    }
}
