/*
 * Installs or updates the Ofimática suite, its SQL Server instance and related tools, driven from
 * a Windows Forms installer. procesoMiriZo runs on a worker thread. It first checks the SQL
 * connection and the hardware and software prerequisites, then branches. When existeGarbetra is
 * set, a server goes through the update path: license check, file signature comparison, batched
 * download, backups and database steps. Otherwise the install path runs: SQL Express, the
 * Ofimática installers and the initial configuration. Both paths share a common tail. The private
 * helpers below do the license, version, file-lock, backup, stored-procedure and download work.
 * State is shared through form fields such as rutaInstalacionOfimatica, nombreServidor and
 * rutaArchivosService, and validarVersionCliente must fill rutaArchivosService before the service
 * calls that take it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Management;
using System.Data.SqlClient;
using System.Diagnostics;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xceed.Zip;
using System.ServiceProcess;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using MiriZo.Instalador.Formularios;
using System.Runtime.InteropServices;
using System.Diagnostics.Eventing.Reader;
using Xceed.Ftp;
using MiriZo.Instalador.Clases;
using System.Drawing.Text;
using MiriZo.Firmas;
using System.Windows.Forms.VisualStyles;
using MiriZo.Instalador.Properties;
using System.ServiceModel;
using MiriZo.Instalador.miriZoService;
using System.Xml.Linq;
using static MiriZo.Firmas.objetoFirmas;

namespace MiriZo.Instalador
{
    public partial class Instalador : Form
    {
        /// <summary>
        /// Worker-thread entry point, shaped for ParameterizedThreadStart so it can relaunch itself
        /// for the second pass after a fresh install. Controls are disabled for the whole run and
        /// re-enabled in the finally block, including after an early return.
        /// </summary>
        private void procesoMiriZo(Object obj)
        {
            // One web service client serves the whole run. It is passed to the helpers that
            // download, compare signatures and report results, so they all talk to the same
            // endpoint.
            ServiceMiriZoClient punteroServicio = instanciarServicioWeb();
            // Suffix of the form _yyyyMMdd. Every log written on the same day appends to the same
            // file.
            string complementoArchivo = "_" + DateTime.Now.ToString("yyyyMMdd");
            string logNombreArchivo = "LogMiriZo" + complementoArchivo + ".txt";
            // Starting log location. It is replaced later by the tracking, update or install log,
            // and the catch block writes to whichever pair is current when an exception happens.
            string logRutaArchivo = Path.Combine(rutaInstalacionOfimatica, "LogMiriZo"); 
            string versionActual = "";
            string versionPublicada = "";
            bool errorProceso = false;
            // Package size in megabytes taken from settings. Out-of-range values are replaced by
            // 70 when the batch limit is computed in the update path.
            int tamañoPaquetes = Properties.Settings.Default.tamanoZip;
            
            try
            {
                // Paired with setEnabled(true) in finally, so the form stays locked only while
                // this method is running.
                setEnabled(false);
                bool conexionOK = true;
                // When a new SQL instance will be created there is nothing to connect to yet, so
                // the connection check is skipped and conexionOK stays true.
                if (!chkCrearSQL.Checked)
                {
                    setProgress("Validando Conexión SQL", false, false);
                    if (!validarConexion())
                    {
                        conexionOK = false;
                    }
                }

                // Runs whether or not the connection check passed. Either failure leaves
                // conexionOK false and sends the run to the "Inconsistencia" progress message at
                // the end.
                if (crearInstanciaSQL)
                {
                    string nombreInstanciaProcesar = nombreServidor;
                    // For a server name like EQUIPO\OFIMATICA only the part after the backslash is
                    // the instance name. Split takes index 1, so any further backslashes are
                    // ignored.
                    if (nombreInstanciaProcesar.Contains("\\"))
                    {
                        string[] v = nombreInstanciaProcesar.Split('\\');
                        nombreInstanciaProcesar = v[1];
                    }

                    //Valida que el nombre de la instancia no supere los 16 digitos
                    //id_instance, varchar (16), No. 
                    //Nombre de la instancia de SQL Server. Este nombre sirve como la parte del nombre de la instancia del servidor de <computer_name>\<instance_name>. 
                    if (nombreInstanciaProcesar.Length > 16)
                    {
                        Utilidades.MostrarMensajeAdv("El nombre de la instancia no puede ser mayor a 16 digitos.", "Validar Servidor");
                        conexionOK = false;
                    }
                }

                if (conexionOK)
                {
                    // Marks the form as busy. It is cleared on normal completion and again in
                    // finally, so an exception or early return cannot leave it set.
                    enEjecucion = true;
                    // procesoOk gates the common tail after both paths. mostrarMensajeInfo
                    // controls the closing dialog. ejecutaSegundoProceso requests a relaunch after
                    // a fresh install. ejecutaInstalacion lets a station skip its installers.
                    bool procesoOk = true;
                    bool mostrarMensajeInfo = true;
                    bool ejecutaSegundoProceso = false;
                    bool ejecutaInstalacion = true;

                    #region  Valida los prerrequisitos para instalación ó Actualización.
                    setProgress("Verificando Prerrequisitos", false, false);

                    //Reinicio el progreso
                    LimpiarArbolInstalacion();
                    // Clears the tick images of all three trees so a repeated run starts from a
                    // clean display before new ticks are added.
                    LimpiarArbolActualizacion();
                    LimpiarArbolRequisitos();

                    //Reinicio la informacion MiriZo
                    arbolInstalacion.Nodes["IngresarInfo"].LeftImages.Add(Properties.Resources.okGreen);
                    arbolActualiza.Nodes["IngresarInfo"].LeftImages.Add(Properties.Resources.okGreen);

                    //Prerequisitos
                    int ramNecesaria = 2;
                    double velocidadNecesaria = 1.8;
                    int numProcesadores = 2;
                    int discoNecesario = 320;
                    bool sistemaOperativoServer = false;

                    // The requirement table is keyed by the exact user-range text. Example: "4-6"
                    // asks validarMemoria for 6, validarProcesador for 2.2 with 4 processors,
                    // validarDisco for 750, and no server edition of Windows.
                    if (tipoInstalacion == "Servidor")
                    {
                        //Para servidor depende del numero de usuarios
                        switch (numeroUsuarios)
                        {
                            case "1-3":
                                ramNecesaria = 4;
                                velocidadNecesaria = 1.8;
                                numProcesadores = 4;
                                discoNecesario = 500;
                                sistemaOperativoServer = false;
                                break;
                            case "4-6":
                                ramNecesaria = 6;
                                velocidadNecesaria = 2.2;
                                numProcesadores = 4;
                                discoNecesario = 750;
                                sistemaOperativoServer = false;
                                break;
                            case "7-9":
                                ramNecesaria = 8;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 4;
                                discoNecesario = 1000;
                                sistemaOperativoServer = false;
                                break;
                            case "10-15":
                                ramNecesaria = 12;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 4;
                                discoNecesario = 1000;
                                // From the 10-15 range upward, validarSistemaOperativo is asked to
                                // require a server operating system.
                                sistemaOperativoServer = true;
                                break;
                            case "16-20":
                                ramNecesaria = 16;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 8;
                                discoNecesario = 1000;
                                sistemaOperativoServer = true;
                                break;
                            case "21-40":
                                ramNecesaria = 16;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 8;
                                discoNecesario = 1500;
                                sistemaOperativoServer = true;
                                break;
                            case "41-80":
                                ramNecesaria = 24;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 8;
                                discoNecesario = 1500;
                                sistemaOperativoServer = true;
                                break;
                            case "81-180":
                                ramNecesaria = 32;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 8;
                                discoNecesario = 1500;
                                sistemaOperativoServer = true;
                                break;
                            case "181-280":
                                ramNecesaria = 64;
                                velocidadNecesaria = 2.5;
                                numProcesadores = 16;
                                discoNecesario = 1500;
                                sistemaOperativoServer = true;
                                break;
                        }
                    }
                    else
                    {
                        //Para estacion
                        ramNecesaria = 2;
                        velocidadNecesaria = 1.8;
                        numProcesadores = 2;
                        discoNecesario = 320;
                        sistemaOperativoServer = false;
                    }

                    // Diagnostics from here on are written to the tracking log rather than the
                    // initial one.
                    logNombreArchivo = "LogSeguimientoMiriZo" + complementoArchivo + ".txt";
                    logRutaArchivo = Path.Combine(rutaInstalacionOfimatica, "LogSeguimientoMiriZo"); 
                    crearLogSucesos("Diagnostico Memoria RAM.", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Memoria RAM", false, false);
                    // Any result of the validation calls is discarded, so the run continues
                    // whatever they find unless one of them throws. Their outcome is only
                    // reflected in the requirements tree.
                    validarMemoria(ramNecesaria);

                    crearLogSucesos("Diagnostico Procesador.", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Procesador", false, false); 
                    validarProcesador(velocidadNecesaria, numProcesadores);

                    crearLogSucesos("Diagnostico Disco Duro.", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Disco Duro", false, false);  
                    validarDisco(discoNecesario);

                    crearLogSucesos("Diagnostico Sistema Operativo.", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Sistema Operativo", false, false); 
                    validarSistemaOperativo(sistemaOperativoServer);

                    crearLogSucesos("Diagnostico Framework.", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Framework", false, false);
                    validarFramework();

                    crearLogSucesos("Diagnostico Excel.", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Excel", false, false);
                    validarExcel();

                    // IIS gets a log line and a progress step, but no validation method is called
                    // for it.
                    crearLogSucesos("Diagnostico IIS", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico IIS", false, false);

                    crearLogSucesos("Diagnostico SQL Server", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico SQL Server", false, false); 
                    // Called again after a SQL Express install, once its tree icon has been
                    // cleared, so the tree shows the new state.
                    verificarSQLServer(tipoInstalacion);

                    crearLogSucesos("Diagnostico Ofimatica", logRutaArchivo, logNombreArchivo);
                    setProgress("Diagnostico Ofimatica", false, false);
                    validarOfimatica();
                    
                    //Todas las validaciones
                    validarTeletransporte();

                    setProgress("Diagnostico Antivirus", false, false);
                    validarAntivirus();

                    setProgress("Diagnostico Firewall", false, false);
                    validarFirewall();

                    //Informacion Adicional
                    crearLogSucesos("Verificar información Adicional", logRutaArchivo, logNombreArchivo);
                    // Internet, ports and proxy are marked green without any check.
                    arbolRequisitos.Nodes["InfoAdicional"].Nodes["Internet"].LeftImages.Add(Properties.Resources.okGreen);
                    arbolRequisitos.Nodes["InfoAdicional"].Nodes["Puertos"].LeftImages.Add(Properties.Resources.okGreen);
                    arbolRequisitos.Nodes["InfoAdicional"].Nodes["Proxy"].LeftImages.Add(Properties.Resources.okGreen);

                    crearLogSucesos("Redimensionar los label", logRutaArchivo, logNombreArchivo);
                    // Called with null sender and args, so arbolRequisitos_Resize must not rely on
                    // them. It relays out the tree labels after the icons change.
                    arbolRequisitos_Resize(null, null);
                    #endregion
                    
                    arbolInstalacion.Nodes["Prerrequisitos"].LeftImages.Add(Properties.Resources.okGreen);
                    arbolActualiza.Nodes["Prerrequisitos"].LeftImages.Add(Properties.Resources.okGreen);

                    //Descargar instaladores
                    crearLogSucesos("Path.GetDirectoryName", logRutaArchivo, logNombreArchivo);
                    // Installers are downloaded into a folder next to the running executable, so
                    // later runs can reuse files already downloaded there.
                    string rutaDescargaInstaladores = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\InstaladoresGarbetra\\";

                    crearLogSucesos("Valida sis existe Garbetra", logRutaArchivo, logNombreArchivo);
                    // existeGarbetra chooses between the update path (this branch) and the
                    // first-time install path (the else branch further down).
                    if (existeGarbetra)
                    {
                        // Updates run only from a server. A station reaching this branch only gets
                        // an information message.
                        if (tipoInstalacion == "Servidor")
                        {
                            //--Actualización por parte del MiriZo

                            crearLogSucesos("armarCadenaConexion", logRutaArchivo, logNombreArchivo);
                            //Actualizacion del servidor
                            string cadenaConexion = armarCadenaConexion(nombreServidor);
                            // The builder is kept so that the license check, the version update
                            // and the audit record all reuse the same connection string and its
                            // DataSource.
                            SqlConnectionStringBuilder sbConexion = new SqlConnectionStringBuilder(cadenaConexion);

                            crearLogSucesos("Validando version del cliente", logRutaArchivo, logNombreArchivo);
                            setProgress("Validando version del cliente", false, false); 
                            // On success this call also sets rutaArchivosService, which every
                            // later service call in this branch relies on to pick the file set.
                            if (validarVersionCliente(sbConexion, logRutaArchivo, logNombreArchivo))
                            {
                                // From here on the update log replaces the tracking log.
                                logNombreArchivo = "LogActualizacionMiriZo" + complementoArchivo + ".txt";
                                logRutaArchivo = Path.Combine(rutaInstalacionOfimatica, "LogActualizacionMiriZo");

                                versionActual = obtenerVersionActual();
                                // The service decides whether an update key is needed for this
                                // file set. If none is needed, the current value of the validaTope
                                // field decides whether the update goes ahead.
                                bool claveRequerida = punteroServicio.consultarTope(rutaArchivosService);
                                crearLogSucesos("Ruta Archivo Segun version (" + rutaArchivosService + ")", logRutaArchivo, logNombreArchivo);


                                
                                if (claveRequerida)
                                {
                                    setProgress("Ejecutando clave de actualización", false, false);
                                    // A modal dialog that checks the key through the same service
                                    // client. Its result drives both whether the update proceeds
                                    // and whether the closing message is shown.
                                    ClaveTopes clave = new ClaveTopes(punteroServicio);
                                    clave.ShowDialog();

                                    validaTope = clave.validaClave;
                                    mostrarMensajeInfo = clave.validaClave;
                                }
                                if (validaTope)
                                {
                                    // The published version is kept for the log, for the
                                    // CONFIGURACIONGLOBAL update and for the audit record. It is
                                    // also recorded on failure.
                                    versionPublicada = punteroServicio.consultarVersionActualizacion(rutaArchivosService);
                                    crearLogSucesos("Inicia proceso de actualización.", logRutaArchivo, logNombreArchivo);
                                    crearLogSucesos("Versión Actual: " + versionActual, logRutaArchivo, logNombreArchivo);
                                    crearLogSucesos("Versión Publicada: " + versionPublicada, logRutaArchivo, logNombreArchivo);

                                    string rutaArchivos = rutaInstalacionOfimatica;
                                    // Removes one trailing backslash before the path goes to
                                    // ObtenerFirmas. Example: C:\Ofimatica\ becomes C:\Ofimatica,
                                    // while C:\Ofimatica is left as it is.
                                    string caracter = rutaArchivos.Substring(rutaArchivos.Length -1, 1);
                                    if (caracter == "\\")
                                    {
                                        rutaArchivos = rutaArchivos.Substring(0, rutaArchivos.Length -1);
                                    }

                                    //Comparar firmas
                                    setProgress("Comparando Firmas", false, false);
                                    crearLogSucesos("Obteniendo firmas servidor.", logRutaArchivo, logNombreArchivo);
                                    // The service returns the expected signatures for the
                                    // published file set, and ObtenerFirmas computes the
                                    // signatures actually present on disk and in the database.
                                    List<objetoFirmas> firmasServidor = punteroServicio.consultarFirmas(rutaArchivosService);
                                    crearLogSucesos("Obteniendo firmas Cliente.", logRutaArchivo, logNombreArchivo);
                                    List<objetoFirmas> firmasCliente = objetoFirmas.ObtenerFirmas(rutaArchivos, cadenaConexion);

                                    // Two parallel lists: files to download from the service, and
                                    // the client's current copies to back up before they are
                                    // overwritten.
                                    List<objetoFirmas> firmasActualizar = new List<objetoFirmas>();
                                    List<objetoFirmas> firmasActualizarBackup = new List<objetoFirmas>();
                                    crearLogSucesos("Comparar firmas servidor vs cliente.", logRutaArchivo, logNombreArchivo);
                                    // Only files listed by the server are considered. Files that
                                    // exist only on the client are left untouched.
                                    foreach (objetoFirmas archivoServidor in firmasServidor)
                                    {
                                        // Matching ignores case and uses directory plus name. The
                                        // first client entry that matches wins.
                                        objetoFirmas archivoCliente = firmasCliente.Where(c => c.Directorio.ToUpper() == archivoServidor.Directorio.ToUpper() && c.nombre.ToUpper() == archivoServidor.nombre.ToUpper()).FirstOrDefault();
                                        if (archivoCliente != null)
                                        {
                                            // With Teletransporte installed, any file in a
                                            // TELETRANSPORTE directory or whose name contains
                                            // CONECTOR is neither updated nor backed up.
                                            if (existeTeletransporte && (archivoCliente.Directorio.ToUpper().Contains("TELETRANSPORTE") || archivoCliente.nombre.ToUpper().Contains("CONECTOR")))
                                            {

                                            }
                                            else if (archivoCliente.nombre.ToUpper().Split('.')[0] == "VISTATEC" || archivoCliente.nombre.ToUpper().Split('.')[0] == "INDICES")
                                            { 
                                            }
                                            else
                                            {
                                                // Only differing signatures trigger an update.
                                                // Identical files are left out of both lists.
                                                if (archivoServidor.firma != archivoCliente.firma)
                                                {
                                                    // The path is built by plain concatenation, so
                                                    // rutaBase and Directorio have to carry their own
                                                    // trailing separators.
                                                    string rutaArchivo = archivoCliente.rutaBase + archivoCliente.Directorio + archivoCliente.nombre;
                                                    // Waits for the user to release the file. Retry
                                                    // checks the lock again, and Cancel throws, which
                                                    // ends the run in the catch block where the failure
                                                    // is logged and reported.
                                                    while (archivoEnUso(rutaArchivo))
                                                    {
                                                        crearLogSucesos("El archivo " + archivoCliente.nombre + " esta en uso por otro proceso.", logRutaArchivo, logNombreArchivo);
                                                        string msj = "El archivo " + archivoCliente.nombre + " esta en uso por otro proceso. Verifique que no tenga ningún proceso de Ofimática en ejecución.";
                                                        if (archivoCliente.nombre.Trim().ToUpper() == "GARBETRA.XLA")
                                                        {
                                                            msj = "El archivo GARBETRA.XLA esta en uso por otro proceso. Cierre Excel para continuar con el proceso.";
                                                        }
                                                        DialogResult result = MessageBox.Show(msj, "Archivos en Uso", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                                                        if (result == DialogResult.Cancel)
                                                        {
                                                            throw new Exception("Proceso cancelado por el usuario.");
                                                        }
                                                    }

                                                    // Both lists grow together here, so each changed
                                                    // file has its server entry to download and its
                                                    // client entry to back up.
                                                    firmasActualizar.Add(archivoServidor);
                                                    firmasActualizarBackup.Add(archivoCliente);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A file missing on the client is downloaded but has
                                            // no backup entry, because there is no local copy to
                                            // save.
                                            firmasActualizar.Add(archivoServidor);
                                        }
                                    }
                                    arbolActualiza.Nodes["CompararFirmas"].LeftImages.Add(Properties.Resources.okGreen);

                                    // Nothing differs, so the rest of the update (uninstall,
                                    // backups, database steps, audit) is skipped, and the closing
                                    // success message is suppressed because this message replaces
                                    // it.
                                    if (firmasActualizar.Count == 0)
                                    {
                                        crearLogSucesos("Todos los archivos se encuentran actualizados.", logRutaArchivo, logNombreArchivo);
                                        crearLogSucesos("Proceso Finalizado.\r\n", logRutaArchivo, logNombreArchivo);
                                        Utilidades.MostrarMensajeInfo("Todos los archivos se encuentran actualizados. ", "MiriZo Actualización.");
                                        
                                        mostrarMensajeInfo = false; 
                                    }
                                    else
                                    {
                                        //Desinstalar report tools
                                        setProgress("Desinstalando ReportTools", false, false);
                                        crearLogSucesos("Comienza a Desinstalando el reportTools.", logRutaArchivo, logNombreArchivo);
                                        // ReportTools is removed before any file is replaced. With
                                        // errorProceso false the registry search runs.
                                        desinstalarReportTools(errorProceso);

                                        //Generar Backup de Archivos
                                        setProgress("Backup de Archivos", false, false);
                                        crearLogSucesos("Generando Backup de los archivos a actualizar.", logRutaArchivo, logNombreArchivo);
                                        // Backs up the current copies of the changed files only,
                                        // before the download overwrites them.
                                        GenerarBackupArchivos(firmasActualizarBackup, rutaInstalacionOfimatica);
                                        arbolActualiza.Nodes["BakupArchivos"].LeftImages.Add(Properties.Resources.okGreen);

                                        //Actualizar archivos
                                        setProgress("Descargando y Descomprimiendo Archivos Actualización Para : " + firmasActualizar.Count + " Archivos", false, false);
                                        crearLogSucesos("Descargando y Descomprimiendo Archivos Actualización Para : " + firmasActualizar.Count + " Archivos", logRutaArchivo, logNombreArchivo);

                                        List<objetoFirmas> auxiliarActualizaArchivos = new List<objetoFirmas>();
                                        int tamañoArchivo = 0;
                                        int actualizoArchivos = 0;
                                        // Example: a tamanoZip of 50 gives 52,428,800 bytes. A
                                        // setting of 0, a negative value, or 180 and above falls
                                        // back to 70 MB, which is 73,400,320 bytes.
                                        double limitePaquetes = MegaBytesToBytes(((tamañoPaquetes <= 0  || tamañoPaquetes >= 180)? 70 : tamañoPaquetes)); // Configurable.
                                        bool requiereActualizacion = false;

                                        string rutaArchivosActualizado = Path.Combine(rutaInstalacionOfimatica, "ArchivosActualizar");

                                        // Files are grouped into packages. Sizes accumulate until
                                        // the running total reaches the limit, and then the whole
                                        // group, including the file that crossed it, is sent in
                                        // one request.
                                        foreach (objetoFirmas archivoActualizar in firmasActualizar)
                                        {
                                            tamañoArchivo += archivoActualizar.tamano;
                                            auxiliarActualizaArchivos.Add(archivoActualizar);

                                            // Trace with a 70 MB limit and files of 30, 30 and 20
                                            // MB: the totals are 30 and 60, then 80 is reached on
                                            // the third file, so all three go in one package and
                                            // the counters reset.
                                            if (tamañoArchivo >= limitePaquetes)
                                                requiereActualizacion = true;

                                            if (requiereActualizacion)
                                            {
                                                actualizoArchivos += auxiliarActualizaArchivos.Count;
                                                setProgress("Realizando paginado de información para : " + actualizoArchivos + " Archivos De : " + firmasActualizar.Count, false, false); 
                                                crearLogSucesos("Realizando paginado de información para: " + actualizoArchivos + " Archivos De : " + firmasActualizar.Count, logRutaArchivo, logNombreArchivo);
                                                ActualizaArchivosCliente(punteroServicio, auxiliarActualizaArchivos, rutaArchivosActualizado);
                                                // Resets the running size and starts a new list
                                                // rather than clearing the one just handed to
                                                // ActualizaArchivosCliente.
                                                tamañoArchivo = 0;
                                                auxiliarActualizaArchivos = new List<objetoFirmas>();
                                                requiereActualizacion = false;                                                
                                            }                                            
                                        }

                                        // Sends the last partial group left when the loop ended
                                        // below the limit. A group with a running size of zero is
                                        // not sent.
                                        if (!requiereActualizacion && tamañoArchivo != 0 && auxiliarActualizaArchivos.Count > 0)
                                        {
                                            actualizoArchivos += auxiliarActualizaArchivos.Count;
                                            setProgress("Realizando paginado de información para : " + actualizoArchivos + " Archivos De : " + firmasActualizar.Count, false, false);
                                            crearLogSucesos("Realizando paginado de información para: " + actualizoArchivos + " Archivos De : " + firmasActualizar.Count, logRutaArchivo, logNombreArchivo);
                                            ActualizaArchivosCliente(punteroServicio, auxiliarActualizaArchivos, rutaArchivosActualizado);
                                        }
                                        arbolActualiza.Nodes["ActualizaArchivos"].LeftImages.Add(Properties.Resources.okGreen);

                                        //Configurar .config
                                        setProgress("Configurando archivos de configuración .config", false, false); 
                                        crearLogSucesos("Configurando archivos de configuración .config.", logRutaArchivo, logNombreArchivo);
                                        // The .config files are rewritten after the new files are
                                        // extracted, so the freshly downloaded versions get the
                                        // installation's settings.
                                        configurarConfig();
                                        
                                        //Backup Empresas
                                        setProgress("Generando Backup de Empresas", false, false);
                                        crearLogSucesos("Generando backup de empresas.", logRutaArchivo, logNombreArchivo);
                                        // Database backups go to BackupBD under the installation
                                        // folder, which is created on first use.
                                        string rutaBackup = Path.Combine(rutaInstalacionOfimatica, "BackupBD");
                                        if (!Directory.Exists(rutaBackup))
                                            Directory.CreateDirectory(rutaBackup);
                                        ProcesoBackUpEmpresas(cadenaConexion, rutaBackup);
                                        arbolActualiza.Nodes["BakupDB"].LeftImages.Add(Properties.Resources.okGreen);

                                        //Solo si se marco
                                        if (crearEmpresaModelo)
                                        {
                                            setProgress("Ejecutando Crear Empresas Modelo", false, false);
                                            crearLogSucesos("Comienza el proceso de crear empresas modelo.", logRutaArchivo, logNombreArchivo);
                                            ProcesoCrearEmpresaModelo(false, cadenaConexion);
                                        }

                                        string rutaAtlasTecnico = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico\");
                                        // Seed XML that holds the body of Sp_EstructurasSeguridad,
                                        // under AtlasCS\Tecnico\AnalisisEstructuras.
                                        string rutaArchivoSemilla = Path.Combine(rutaAtlasTecnico, @"AnalisisEstructuras\semillaEstructuras.xml");
                                        using (SqlConnection db = new SqlConnection(cadenaConexion))
                                        {
                                            db.Open();
                                            // Recreates the procedure from the seed file when that
                                            // file exists. The query below runs it only if the
                                            // procedure is now present in sys.objects, so a
                                            // missing seed file does not cause a failure here.
                                            crearSPSemilla("Sp_EstructurasSeguridad", rutaArchivoSemilla, db);

                                            string cadenaSQL = "If exists(select name from sys.objects where name = 'Sp_EstructurasSeguridad' and type = 'P') " +
                                                                   "Begin " +
                                                                    "   Exec Sp_EstructurasSeguridad " +
                                                                   "End";
                                            // A CommandTimeout of 0 removes the ADO.NET time
                                            // limit, so a long procedure is not cut off.
                                            using (SqlCommand sqlComando = new SqlCommand(cadenaSQL, db) { CommandTimeout=0 })
                                            {
                                                sqlComando.ExecuteNonQuery();
                                            }
                                            db.Close();
                                        }

                                        //Actualizacion de bd
                                        MiriZoVFP.ejecutar("3", cadenaConexion, rutaInstalacionOfimatica, txtPassAplicacionOfimatica.Value.ToString());

                                        //Ejecutar aplicativo GarbetraSIS
                                        setProgress("Ejecutando Agente de seguridad - GarbetraSIS", false, false); 
                                        crearLogSucesos("Comienza el proceso de ejecucion Agente de seguridad", logRutaArchivo, logNombreArchivo);
                                        string rutaPrograma = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\TECNICO\GarbetraSIS");
                                        string archivoEjecutar = "Garbetra.SIS.AgenteSeguridad.exe";
                                        string rutaEjecucion = Path.Combine(rutaPrograma, archivoEjecutar);
                                        // The security agent runs only if its executable is
                                        // present, with argument 2, and the update waits for it to
                                        // exit.
                                        if (System.IO.File.Exists(rutaEjecucion))
                                        {
                                            Process procesoInstalador = new Process();
                                            ProcessStartInfo inicioInstalador = new ProcessStartInfo(rutaEjecucion);
                                            inicioInstalador.Arguments = "2";
                                            procesoInstalador.StartInfo = inicioInstalador;
                                            procesoInstalador.Start();
                                            procesoInstalador.WaitForExit(); 
                                        }

                                        //Ejecutar analisis de estructuras pendientes
                                        setProgress("Ejecutando Análisis Estructuras", false, false);
                                        crearLogSucesos("Comienza el proceso de análisis de estructuras para las empresa.", logRutaArchivo, logNombreArchivo);

                                        string rutaArchivo = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico");
                                        string rutaEjecutable = Path.Combine(rutaArchivo, @"AnalisisEstructuras\Garbetra.Estructuras.Administrador.Interfaz.exe");
                                        string rutaLog = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Usuarios\SuperUsr");

                                        // The structure analysis is started without waiting for it
                                        // to finish, so it can still be running while the
                                        // remaining steps and the closing message proceed.
                                        Process procesoAE = new Process();
                                        ProcessStartInfo inicioAE = new ProcessStartInfo(rutaEjecutable);
                                        // Arguments: the quoted connection string, two C:\
                                        // arguments, the quoted user log folder, and TRUE.
                                        inicioAE.Arguments = "\"" + cadenaConexion + "\" C:\\ C:\\ \"" + rutaLog + "\" TRUE";
                                        procesoAE.StartInfo = inicioAE;
                                        procesoAE.Start();
                                        arbolActualiza.Nodes["Analisis"].LeftImages.Add(Properties.Resources.okGreen);

                                        //Actualizar número de ejecuciones
                                        //--Envio al servicio del número de ejecuciones
                                        crearLogSucesos("Actualizando número de ejecuciones en servidor.", logRutaArchivo, logNombreArchivo);
                                        // Tells the service that this file set has run one more
                                        // update.
                                        punteroServicio.actualizarNumeroEjecuciones(rutaArchivosService);
                                        
                                        using (SqlConnection db = new SqlConnection(sbConexion.ConnectionString))
                                        {
                                            db.Open();
                                            // The installed version and the check timestamp are
                                            // written only when the service returned a published
                                            // version. An empty string leaves CONFIGURACIONGLOBAL
                                            // as it was.
                                            if (!string.IsNullOrEmpty(versionPublicada))
                                            {
                                                string cadenaSQL = "Update CONFIGURACIONGLOBAL set ULTFHCONSULACTUALIZACION=getdate(),VERSIONOFIMAINSTALADA = @versionPublicada";
                                                using (SqlCommand sqlComando = new SqlCommand(cadenaSQL, db) { CommandTimeout = 0 })
                                                {
                                                    sqlComando.Parameters.AddWithValue("@versionPublicada", versionPublicada);
                                                    sqlComando.ExecuteNonQuery();
                                                }

                                                //Verificar Archivo para modificar la version Publicada en parametrizacion.
                                                string rutaArchivoExiste = Path.Combine(rutaAtlasTecnico, @"AnalisisEstructuras\MiriZo.ValidaAccesoErp.exe");
                                                // VERSIONPUBLICADA is written to the global
                                                // configuration only when MiriZo.ValidaAccesoErp.exe
                                                // is installed. The field is described as
                                                // numeric(12, 0), so the published version has to be
                                                // numeric text.
                                                if(System.IO.File.Exists(rutaArchivoExiste))
                                                    ConfiguracionAvanzada.actualizarCampoConfigGlobal(db, "VERSIONPUBLICADA", "numeric(12, 0)", versionPublicada);
                                            }

                                            db.Close();
                                        }

                                        //Crear tareas programadas
                                        crearLogSucesos("Creando tareas programadas", logRutaArchivo, logNombreArchivo);
                                        // Scheduled tasks are created from the XML definitions
                                        // under the installation folder, using the same connection
                                        // string.
                                        ScheduledTask tareas = new ScheduledTask();
                                        tareas.ReadXMLScheduledTask(rutaInstalacionOfimatica, cadenaConexion);

                                        //Auditoria de Actualización.
                                        crearLogSucesos("Registrar en Reporte Actualización.\r\n", logRutaArchivo, logNombreArchivo);
                                        // Audits a successful update with the detail "OK". A
                                        // failure is audited with the error text in the catch
                                        // block.
                                        actualizarRegistroActualizacion(sbConexion, punteroServicio, versionActual, versionPublicada, "OK");

                                        //Garbetra Integrador
                                        if (instalarIntegrador)
                                        {
                                            setProgress("Descomprimiendo GarbetraIntegrador", false, false);
                                            crearLogSucesos("Comienza el proceso de instalacion de GarbetraIntegrador.", logRutaArchivo, logNombreArchivo);
                                            string rutaInstalacionIntegrador = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\TECNICO\GarbetraIntegrador\GarbetraIntegratorInstaller");
                                            string integradorDescompirmirLink = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\TECNICO\GarbetraIntegrador\Integrador");
                                            string archivoBatIntegrador = "garbetra-integrator-start.bat";
                                            string rutaEjecucionInstalador = Path.Combine(rutaInstalacionIntegrador, archivoBatIntegrador);
                                            // Removing the last folder name yields its parent,
                                            // …\GarbetraIntegrador\. The zip is extracted there
                                            // and is expected to create the
                                            // GarbetraIntegratorInstaller folder that holds the
                                            // batch file.
                                            DescomprimirEjecutable(rutaInstalacionIntegrador.Replace("GarbetraIntegratorInstaller", ""), "GarbetraIntegratorInstaller.zip");

                                            if (System.IO.File.Exists(rutaEjecucionInstalador))
                                            {
                                                // The batch receives this folder as its first
                                                // argument, so it is created beforehand.
                                                if (!System.IO.Directory.Exists(integradorDescompirmirLink))
                                                {
                                                    System.IO.Directory.CreateDirectory(integradorDescompirmirLink);
                                                }

                                                setProgress("Ejecutando GarbetraIntegrador", false, false);
                                                Process procesoInstalador = new Process();
                                                ProcessStartInfo inicioInstalador = new ProcessStartInfo(rutaEjecucionInstalador);
                                                // Values are passed positionally, separated by
                                                // spaces: target folder, server, control database,
                                                // application user and password, sa user and
                                                // password, and installer folder.
                                                inicioInstalador.Arguments = integradorDescompirmirLink + " " + nombreServidor + " " + ctrlGarbetra + " " + usuarioAplicacionGarbetra + " " + passAplicacionGarbetra + " " + usarioSa + " " + passUsuarioSa + " " + rutaInstalacionIntegrador;
                                                procesoInstalador.StartInfo = inicioInstalador;
                                                procesoInstalador.Start();
                                                procesoInstalador.WaitForExit();

                                                // Once the batch finishes, the extracted installer
                                                // folder is emptied and removed. The files are
                                                // deleted first, then the subfolders recursively,
                                                // then the folder itself.
                                                if (Directory.Exists(rutaInstalacionIntegrador))
                                                {
                                                    DirectoryInfo directorioRutaInstalacionIntegrador = new DirectoryInfo(rutaInstalacionIntegrador);

                                                    foreach (System.IO.FileInfo archivoEliminar in directorioRutaInstalacionIntegrador.GetFiles()) archivoEliminar.Delete();
                                                    foreach (System.IO.DirectoryInfo subDireccion in directorioRutaInstalacionIntegrador.GetDirectories()) subDireccion.Delete(true);
                                                    Directory.Delete(rutaInstalacionIntegrador);
                                                }
                                            }
                                            else
                                            {
                                                // A missing batch file is only logged. The run goes
                                                // on and still reports success.
                                                crearLogSucesos("No se instaló GarbetraIntegrador porque el archivo " + archivoBatIntegrador + " no existe en la ruta " + rutaInstalacionIntegrador, logRutaArchivo, logNombreArchivo);
                                            }
                                        }

                                        crearLogSucesos("Proceso de Actualización Finalizado.\r\n", logRutaArchivo, logNombreArchivo);
                                    }
                                }
                            }
                            else
                            {
                                // The license check failed, so no update work is done. This
                                // warning replaces the closing success message.
                                MessageBox.Show("El proceso de MiriZo detecto que no tiene la licencia necesaria para ejecutar dicho proceso.\n Posible causa:\n -Licencia no es valida o el año de licencia posiblemente sea inferior a la versión 2016.\n-El Nit-RFC no se encuentra registrado en nuestro sistema.\n-El codigo de identificacion registrado no coincide en nuestro sistema.\nFavor actualizar su registro de cliente para continuar con el proceso, o comuniquese con Garbetra S.A.S para asignar una licencia valida ", "MiriZo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                mostrarMensajeInfo = false;
                            }
                        }
                        else
                        {
                            Utilidades.MostrarMensajeInfo("El proceso de actualización solo se ejecuta desde el servidor.", "MiriZo Actualización.");
                            mostrarMensajeInfo = false;
                        }
                    }
                    else //Instalacion
                    {
                        // The install path logs to its own daily file.
                        logNombreArchivo = "LogInstalacionMiriZo" + complementoArchivo + ".txt";
                        logRutaArchivo = Path.Combine(rutaInstalacionOfimatica, "LogInstalacionMiriZo"); 

                        crearLogSucesos("Inicia proceso de instalación inicial.", logRutaArchivo, logNombreArchivo);
                        // CreateDirectory does nothing if the folder already exists, so repeated
                        // runs reuse downloaded installers.
                        Directory.CreateDirectory(rutaDescargaInstaladores);
                        //---Descargar e instalar SQL Server
                        if (crearInstanciaSQL)
                        {
                            // The check looks for the extracted executable, while the download is
                            // a zip. The zip is extracted in place so that the executable appears
                            // at rutaArchivo.
                            string archivoEjecutable = "mirizo.sqlexpress.exe";
                            string rutaArchivo = Path.Combine(rutaDescargaInstaladores, archivoEjecutable);

                            //Si el archivo no existe ejecuto la descaraga
                            if (!System.IO.File.Exists(rutaArchivo))
                            {
                                string archivoComprimido = "SetupSQL2014Express.zip";
                                setProgress("Descargando SQL Express", false, false);
                                crearLogSucesos("Inicia descarga SQL.", logRutaArchivo, logNombreArchivo);
                                DescargarEjecutable(rutaDescargaInstaladores, archivoComprimido);
                                DescomprimirEjecutable(rutaDescargaInstaladores, archivoComprimido);
                            }

                            setProgress("Instalando SQL Express", false, false);
                            crearLogSucesos("Inicia Instalación SQL.", logRutaArchivo, logNombreArchivo);
                            
                            Process procesoInstalador = new Process();
                            ProcessStartInfo inicioInstalador = new ProcessStartInfo(rutaArchivo);

                            // Example: EQUIPO\OFIMATICA installs instance OFIMATICA and keeps the
                            // full name. A bare OFIMATICA installs OFIMATICA, and nombreServidor
                            // becomes .\OFIMATICA for every later connection string.
                            string newNombreServidor = nombreServidor;
                            if (newNombreServidor.Contains("\\"))
                            {
                                string[] v = newNombreServidor.Split('\\');
                                newNombreServidor = v[1];
                            }
                            else
                            {
                                nombreServidor = ".\\" + nombreServidor;
                            }
                            // The sa password is read from the text box at this point and handed
                            // to the installer as the SQLPASSWORD argument.
                            inicioInstalador.Arguments = @"INSTALARSQL=TRUE SQLINSTANCENAME=" + newNombreServidor + " SQLPASSWORD=" + txtPassSA.Text.Trim();

                            procesoInstalador.StartInfo = inicioInstalador;
                            procesoInstalador.Start();
                            // Waits for the SQL installer to exit before verifying the result.
                            procesoInstalador.WaitForExit();

                            arbolInstalacion.Nodes["InstalarSQL"].LeftImages.Add(Properties.Resources.okGreen);                   
                        }

                        // Clears the old SQL icon so that the second verificarSQLServer call shows
                        // the state after the install.
                        arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Clear();
                        verificarSQLServer(tipoInstalacion); //Verificar instalacion nueva.

                        // Stops only when SQL is not detected and a new instance was requested
                        // whose service is not running. The user is asked to reboot and run again,
                        // and procesoOk false skips the common tail.
                        if (!existeSQL && (crearInstanciaSQL && !servicioSQLEnEjecucion))
                        {
                            MessageBox.Show("No se identifica correctamente la instalación del SQL Server. Favor reinicie el equipo y vuelva a ejecutar MiriZo para continuar con el proceso.", "MiriZo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            crearLogSucesos("No se identifica correctamente la instalación del SQL Server. Favor reinicie el equipo y vuelva a ejecutar MiriZo para continuar con el proceso.", logRutaArchivo, logNombreArchivo);
                            procesoOk = false; 
                        }
                        else
                        {
                            if (!existeGarbetra)
                            {
                                // This connection string includes any .\ prefix added above.
                                string cadenaConexion = armarCadenaConexion(nombreServidor);
                                // After a fresh install the tail relaunches the whole process to
                                // apply pending updates, if the published version differs.
                                ejecutaSegundoProceso = true;

                                //---Descarga Ofimatica
                                string archivoInstalador = "OfimaticaEstacion.exe";
                                // A server gets Ofimatica.exe. A station gets
                                // OfimaticaEstacion.exe, or OfimaticaEstacionAnterior.exe when the
                                // first four characters of the installed version, read as a
                                // number, are below the current year.
                                if (tipoInstalacion == "Servidor")
                                {
                                    archivoInstalador = "Ofimatica.exe";
                                }
                                else
                                {
                                    //Si es una estacion valido si la version instalada es de un año anterior
                                    string versionActualGarbetra = obtenerVersionActual();
                                    if (!string.IsNullOrEmpty(versionActualGarbetra))
                                    {
                                        // Substring(0, 4) assumes the version text starts with a
                                        // four-digit year. A shorter or non-numeric prefix throws,
                                        // and the run ends in the catch block.
                                        if (Convert.ToInt16(versionActualGarbetra.Substring(0, 4)) < DateTime.Now.Year)
                                            archivoInstalador = "OfimaticaEstacionAnterior.exe";
                                    }
                                    else
                                    {
                                        // With no readable installed version, a station skips
                                        // every installer and configuration step, but procesoOk
                                        // stays true, so the tail still runs.
                                        ejecutaInstalacion = false;
                                    }
                                }

                                if (ejecutaInstalacion)
                                {
                                    string rutaArchivo = Path.Combine(rutaDescargaInstaladores , archivoInstalador);

                                    //Si el archivo no existe ejecuto la descaraga
                                    if (!System.IO.File.Exists(rutaArchivo))
                                    {
                                        setProgress("Descargando Instalador Ofimatica " + tipoInstalacion, false, false);
                                        crearLogSucesos("Inicia Descarga Instalador Garbetra.", logRutaArchivo, logNombreArchivo);
                                        DescargarEjecutable(rutaDescargaInstaladores, archivoInstalador);
                                    }
                                    else
                                    {
                                        ActualizarEjecutable("Ofimatica", archivoInstalador, rutaDescargaInstaladores);
                                    }

                                    setProgress("Instalando Ofimatica " + tipoInstalacion, false, false);
                                    crearLogSucesos("Inicia Instalación Ofimatica " + tipoInstalacion, logRutaArchivo, logNombreArchivo);

                                    Process procesoInstalador = new Process();
                                    ProcessStartInfo inicioInstalador = new ProcessStartInfo(rutaArchivo);
                                    // TARGETDIR points the installer at the chosen installation
                                    // folder. The path is quoted so that spaces survive.
                                    inicioInstalador.Arguments = "TARGETDIR=\"" + rutaInstalacionOfimatica + "\"";
                                    procesoInstalador.StartInfo = inicioInstalador;
                                    procesoInstalador.Start();
                                    procesoInstalador.WaitForExit();
                                    arbolInstalacion.Nodes["InstalarGarbetra"].LeftImages.Add(Properties.Resources.okGreen);

                                    //---Descarga e instalacion reporttools
                                    if (tipoInstalacion == "Estación")
                                    {
                                        if (archivoInstalador == "OfimaticaEstacion.exe")
                                        {
                                            string archivoInstalador2 = "InformesReportTools.exe";
                                            string rutaArchivo2 = Path.Combine(rutaDescargaInstaladores, archivoInstalador2);

                                            //Si el archivo no existe ejecuto la descaraga
                                            if (!System.IO.File.Exists(rutaArchivo2))
                                            {
                                                setProgress("Descargando Instalador ReportTools " + tipoInstalacion, false, false);
                                                crearLogSucesos("Inicia Descarga Instalador ReportTools.", logRutaArchivo, logNombreArchivo);
                                                DescargarEjecutable(rutaDescargaInstaladores, archivoInstalador2);
                                            }
                                            else
                                            {
                                                ActualizarEjecutable("ReportTools", archivoInstalador2, rutaDescargaInstaladores);
                                            }

                                            // GetTypeFromProgID returns null when Excel is not
                                            // registered, so ReportTools is silently not installed
                                            // in that case.
                                            var officeType = System.Type.GetTypeFromProgID("Excel.Application");

                                            //Valida que Excel este instalado antes de continuar
                                            if (officeType != null)
                                            {
                                                string rutaPrograma2 = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\TECNICO\ReportTOOLS");
                                                System.IO.Directory.CreateDirectory(rutaPrograma2);

                                                // The ReportTools XML configuration is written into
                                                // the target folder before its installer runs.
                                                configurarXMLReportTools(rutaPrograma2);

                                                setProgress("Instalando ReportTools " + tipoInstalacion, false, false);
                                                crearLogSucesos("Inicia Instalación ReportTools " + tipoInstalacion, logRutaArchivo, logNombreArchivo);

                                                Process procesoInstalador2 = new Process();
                                                ProcessStartInfo inicioInstalador2 = new ProcessStartInfo(rutaArchivo2);
                                                inicioInstalador2.Arguments = "TARGETDIR=\"" + rutaPrograma2 + "\"";
                                                procesoInstalador2.StartInfo = inicioInstalador2;
                                                procesoInstalador2.Start();
                                                procesoInstalador2.WaitForExit();
                                            }
                                        }
                                    }

                                    //---Empresas modelo para servidor
                                    if (tipoInstalacion == "Servidor")
                                    {
                                        string archivoEmpresaModelo = "EmpresasModelo.exe";
                                        string rutaArchivo3 = Path.Combine(rutaDescargaInstaladores, archivoEmpresaModelo);

                                        //Si el archivo no existe ejecuto la descaraga
                                        if (!System.IO.File.Exists(rutaArchivo3))
                                        {
                                            setProgress("Descargando Instalador Empresas Modelo", false, false);
                                            crearLogSucesos("Inicia Descarga Instalador Empresas Modelo.", logRutaArchivo, logNombreArchivo);
                                            DescargarEjecutable(rutaDescargaInstaladores, archivoEmpresaModelo);
                                        }
                                        else
                                        {
                                            ActualizarEjecutable("EmpresaModelo", archivoEmpresaModelo, rutaDescargaInstaladores);
                                        }

                                        setProgress("Instalando Empresas Modelo", false, false);
                                        crearLogSucesos("Inicia Instalación Empresas Modelo.", logRutaArchivo, logNombreArchivo);

                                        Process procesoInstalador3 = new Process();
                                        ProcessStartInfo inicioInstalador3 = new ProcessStartInfo(rutaArchivo3);
                                        inicioInstalador3.Arguments = "TARGETDIR=\"" + rutaInstalacionOfimatica + "\"";
                                        procesoInstalador3.StartInfo = inicioInstalador3;
                                        procesoInstalador3.Start();
                                        procesoInstalador3.WaitForExit();
                                        arbolInstalacion.Nodes["InstalarEmpresas"].LeftImages.Add(Properties.Resources.okGreen);

                                        //Configurar .config
                                        setProgress("Configurando archivos de configuración .config", false, false); 
                                        crearLogSucesos("Inicia Configurando archivos de configuración .config", logRutaArchivo, logNombreArchivo);
                                        configurarConfig();
                                    }

                                    //---Configuraciones iniciales
                                    setProgress("Realizando Configuración Inicial", false, false);
                                    crearLogSucesos("Inicia Configuración Inicial.", logRutaArchivo, logNombreArchivo);
                                    // On a server the control database is prepared, the
                                    // application user is created, the control database is
                                    // attached, the view, program and electronic media paths are
                                    // stored, and the model companies are attached, in that order
                                    // and with the same connection string.
                                    if (tipoInstalacion == "Servidor")
                                    {
                                        MiriZoVFP.ejecutar("1", cadenaConexion, rutaInstalacionOfimatica, txtPassAplicacionOfimatica.Value.ToString());

                                        //Crear usuario para las aplicaciones administrativas
                                        crearUsuarioAplicacionOfimatica(cadenaConexion, txtPassAplicacionOfimatica.Value.ToString());

                                        //AdjuntarControlGarbetra
                                        AdjuntarControlGarbetra(cadenaConexion, rutaInstalacionOfimatica, rutaDatos);

                                        //actualizar ruta Vistas
                                        actualizarRutaVistas(cadenaConexion, rutaVistas);
                                        //actualizar ruta de programas
                                        actualizarRutaProgramas(cadenaConexion, rutaInstalacionOfimatica);
                                        //actualizar ruta de medios electronicos
                                        actualizarRutaMediosElectronicos(cadenaConexion, rutaInstalacionOfimatica);

                                        //AdjuntarEmpresasModelo
                                        AdjuntarEmpresasModelo(cadenaConexion, rutaInstalacionOfimatica, rutaDatos);
                                    }
                                    else
                                    {
                                        MiriZoVFP.ejecutar("2", cadenaConexion, rutaInstalacionOfimatica, txtPassAplicacionOfimatica.Value.ToString());
                                    }
                                    //Crea el archivo de usuario de Excel
                                    crearArchivoUsuarioXLA(cadenaConexion, rutaInstalacionOfimatica);

                                    arbolInstalacion.Nodes["ConfigInicial"].LeftImages.Add(Properties.Resources.okGreen);
                                }
                                else
                                {
                                    // Reached when the server has no valid control database for a
                                    // station install. The run is marked failed, so the tail and
                                    // its success message are skipped.
                                    MessageBox.Show("El servidor de SQL no contiene un ControlGarbetraEnterprise Valido. Verificar la instalación realizada en el servidor. ", "No se puede realizar la instalación de la Estacion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    crearLogSucesos("El servidor de SQL no contiene un ControlGarbetraEnterprise Valido. Verificar la instalación realizada en el servidor.", logRutaArchivo, logNombreArchivo);
                                    procesoOk = false;
                                    setProgress("Inconsistencia al verificar conexión.", true, false);
                                }
                            }
                        }
                    }

                    // Common tail for both paths, reached only when neither path reported a
                    // failure.
                    if (procesoOk)
                    {
                        //Actualizar EventManager
                        if (tipoInstalacion == "Servidor")
                        {
                            string rutaAplicacionTareas = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico\TareasProgramadas\Garbetra.ScheduledTasks.EjecutorAE.exe");
                            string rutaAplicacionProgramador = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico\TareasProgramadas\Garbetra.ScheduledTasks.GarbetraProgramador.exe"); 
                            // Each scheduled-task executable is configured only if it is
                            // installed.
                            if (File.Exists(rutaAplicacionTareas))
                            {
                                ConfigurarEjecutor(rutaInstalacionOfimatica);
                            }
                            if (File.Exists(rutaAplicacionProgramador))
                            {
                                ConfigurarProgramador(rutaInstalacionOfimatica);
                            }

                            setProgress("Instalando Teletransporte", false, false); 
                            // Teletransporte is handled only for a server, when the box is checked
                            // and it is not already installed.
                            if (chkInstalaTeletransporte.Checked == true)
                            {
                                if (!existeTeletransporte)
                                {
                                    string archivoInstalador = "clienteteletransporte.exe";
                                    string rutaPrograma = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico\TELETRANSPORTE\Cliente");
                                    // A client only gets its config written. The download and
                                    // install below run only for the server variant, into
                                    // TELETRANSPORTE\Servidor.
                                    if (!clienteTeletransporte)
                                    {
                                        archivoInstalador = "ServidorTeletransporte.exe";
                                        rutaPrograma = Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico\TELETRANSPORTE\Servidor");
                                    }
                                    string rutaArchivo = Path.Combine(rutaDescargaInstaladores, archivoInstalador);
                                    if (!clienteTeletransporte)
                                    {
                                        //Si el archivo no existe ejecuto la descaraga
                                        if (!System.IO.File.Exists(rutaArchivo))
                                        {
                                            setProgress("Descargando Teletransporte", false, false);
                                            crearLogSucesos("Inicia Descarga Teletransporte.", logRutaArchivo, logNombreArchivo);
                                            DescargarEjecutable(rutaDescargaInstaladores, archivoInstalador);
                                        }
                                        else
                                        {
                                            ActualizarEjecutable("Teletransporte", archivoInstalador, rutaDescargaInstaladores);
                                        }

                                        setProgress("Instalando Teletransporte", false, false);
                                        crearLogSucesos("Inicia Instalación Teletransporte.", logRutaArchivo, logNombreArchivo);

                                        Process procesoInstalador4 = new Process();
                                        ProcessStartInfo inicioInstalador4 = new ProcessStartInfo(rutaArchivo);
                                        inicioInstalador4.Arguments = "TARGETDIR=\"" + rutaPrograma + "\"";
                                        procesoInstalador4.StartInfo = inicioInstalador4;
                                        procesoInstalador4.Start();
                                        procesoInstalador4.WaitForExit();

                                        //Configurar archivo config
                                        configurarConfigServidorTeletransporte(Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico"));
                                    }
                                    else
                                    {
                                        configurarConfigClienteTeletransporte(Path.Combine(rutaInstalacionOfimatica, @"AtlasCS\Tecnico"));
                                    }
                                    arbolInstalacion.Nodes["InstalarTeletransporte"].LeftImages.Add(Properties.Resources.okGreen);
                                    // Forces the closing message back on, even if an earlier step
                                    // had turned it off.
                                    mostrarMensajeInfo = true;
                                }
                            }
                        }

                        //Actualizar .XML
                        setProgress("Actualizar Archivo XML de Configuración", false, false); 
                        crearLogSucesos("Inicia Actualización archivo XML.", logRutaArchivo, logNombreArchivo);
                        // The XML configuration file is written after both paths, so it reflects
                        // the final server name and options.
                        crearXML();

                        //Ejecucion proceso adicional
                        if (ejecutaSegundoProceso)
                        {
                            string cadenaConexion = armarCadenaConexion(nombreServidor);
                            versionActual = obtenerVersionActual();
                            versionPublicada = punteroServicio.consultarVersionActualizacion(rutaArchivosService);

                            // A difference relaunches procesoMiriZo on a new thread and blocks
                            // until it ends. The relaunch checks existeGarbetra again to choose
                            // its path, the server text is refreshed first, and the return skips
                            // this run's closing message while finally still runs.
                            if (versionActual != versionPublicada)
                            {
                                setTextServidor(nombreServidor);

                                Thread hilo = new Thread(new ParameterizedThreadStart(procesoMiriZo));
                                hilo.Start();
                                hilo.Join();

                                mostrarMensajeInfo = false;
                                return;
                            }
                            else
                            {
                                //No hay nada que Actualizar. Cliente y Servidor quedan en la misma version.
                                if (crearEmpresaModelo)
                                {
                                    //Solo si se marco
                                    setProgress("Ejecutando Crear Empresas Modelo", false, false);
                                    crearLogSucesos("Comienza el proceso de crear empresas modelo.", logRutaArchivo, logNombreArchivo);
                                    ProcesoCrearEmpresaModelo(true, cadenaConexion);
                                }
                            }
                        }
                        // Cleared before the final message, so the form no longer counts as
                        // running while the dialog is open.
                        enEjecucion = false;
                        setProgress("Proceso finalizado correctamente", false, true); 
                        crearLogSucesos("Proceso finalizado.", logRutaArchivo, logNombreArchivo);

                        //Mostrar mensaje informacion
                        if (mostrarMensajeInfo)
                        {
                            Utilidades.MostrarMensajeInfo("El proceso de " + tituloInstalaActualiza + " ha finalizado correctamente", "MiriZo " + tituloInstalaActualiza);
                        }
                    }
                }
                else
                {
                    // Either the connection check failed or the instance name was too long.
                    // Nothing was installed or changed.
                    setProgress("Inconsistencia al verificar conexión.", true, false); 
                }
            }
            catch (Exception error)
            {
                // Any exception ends the run here. The error goes to the progress bar, to the
                // current log file and to a dialog.
                setProgress("Inconsistencia: " + error.Message, true, false); 
                string mensje = "Inconsistencia en el proceso de MiriZo. Posible Causa\r\n" + error.Message;
                crearLogSucesos(mensje + "\r\n", logRutaArchivo, logNombreArchivo);
                MessageBox.Show(mensje, "Ejecutar MiriZo", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //Falla el proceso se registra en auditoria de falla
                if (existeGarbetra)
                {
                    string cadenaConexion = armarCadenaConexion(nombreServidor);
                    SqlConnectionStringBuilder sbConexion = new SqlConnectionStringBuilder(cadenaConexion);
                    actualizarRegistroActualizacion(sbConexion, punteroServicio, versionActual, versionPublicada, mensje);
                }
            }
            finally
            {
                // Runs after a normal end, an early return or an exception, so the form is always
                // usable again.
                setEnabled(true);
                enEjecucion = false;
            }
        }

        /// <summary>
        /// Consulta en el servicio web la licencia del cliente registrado en la base de control.
        /// </summary>
        private bool validarVersionCliente(SqlConnectionStringBuilder sbConexion, string logRutaArchivo, string logNombreArchivo)
        {
            // Values start as empty strings, so when CONFIGURACIONGLOBAL has no row the service
            // receives empty credentials.
            string nit = "", clavePrimaria = "", claveSecundaria = "", codigoIdentificacion = "", idLicencia = "";
            using (SqlConnection db = new SqlConnection(sbConexion.ConnectionString))
            {
                db.Open();
                string cadenaSQL = "select NIT, CLAVEPRIMARIA, CLAVESECUNDARIA, CODIGOIDENTIFICACION, IDLICENCIA from CONFIGURACIONGLOBAL";
                using (SqlCommand sqlComando = new SqlCommand(cadenaSQL, db) { CommandTimeout = 0 })
                using (SqlDataReader lector = sqlComando.ExecuteReader())
                {
                    // Only the first row is read.
                    if (lector.Read())
                    {
                        nit = lector["NIT"].ToString().Trim();
                        clavePrimaria = lector["CLAVEPRIMARIA"].ToString().Trim();
                        claveSecundaria = lector["CLAVESECUNDARIA"].ToString().Trim();
                        codigoIdentificacion = lector["CODIGOIDENTIFICACION"].ToString().Trim();
                        idLicencia = lector["IDLICENCIA"].ToString().Trim();
                    }
                }
                db.Close();
            }

            crearLogSucesos("Consultando licencia del cliente " + nit, logRutaArchivo, logNombreArchivo);
            using (ServiceMiriZoClient servicio = instanciarServicioWeb())
            {
                // The license is checked against the NIT, both keys, the identification code and
                // the license id, with an empty string as the fifth argument.
                VersionCliente version = servicio.ConsultarVersionClientePLUS(nit, clavePrimaria, claveSecundaria, codigoIdentificacion, string.Empty, idLicencia);
                setTextMensajeLicencia(version.Mensaje);
                crearLogSucesos("Licencia del cliente: " + version.Mensaje, logRutaArchivo, logNombreArchivo);
                if (version.Licenciado)
                {
                    // Only a licensed client gets rutaArchivosService set. The label then shows
                    // the version that will be installed.
                    rutaArchivosService = version.RutaArchivos;
                    setTextVersionMostrar("Versión a actualizar: " + servicio.consultarVersionActualizacion(rutaArchivosService));
                }
                return version.Licenciado;
            }
        }

        /// <summary>
        /// Versión de Ofimática instalada según la base de control; vacía si no se puede consultar.
        /// </summary>
        private string obtenerVersionActual()
        {
            try
            {
                // Uses the current nombreServidor, so after a fresh install this reads the
                // instance just set up.
                using (SqlConnection db = new SqlConnection(armarCadenaConexion(nombreServidor)))
                {
                    db.Open();
                    using (SqlCommand sqlComando = new SqlCommand("select VERSIONOFIMAINSTALADA from CONFIGURACIONGLOBAL", db) { CommandTimeout = 0 })
                    {
                        // A NULL column or missing row becomes an empty string through
                        // Convert.ToString, the same result as a failed connection.
                        return Convert.ToString(sqlComando.ExecuteScalar()).Trim();
                    }
                }
            }
            catch (Exception)
            {
                // Every error, including a connection failure, is reported as an empty version.
                // Callers treat an empty value as "no installation known".
                return string.Empty;
            }
        }

        /// <summary>
        /// Indica si otro proceso tiene abierto el archivo.
        /// </summary>
        private bool archivoEnUso(string rutaArchivo)
        {
            // A missing file cannot be locked, so it counts as free and can be downloaded.
            if (!File.Exists(rutaArchivo))
            {
                return false;
            }
            try
            {
                // Opening with FileShare.None fails with IOException whenever another handle is
                // open. The stream is closed at once, so the check itself leaves no lock behind.
                using (FileStream archivo = File.Open(rutaArchivo, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                // Only IOException counts as in use. Other errors, such as access denied,
                // propagate to the caller.
                return true;
            }
        }

        private double MegaBytesToBytes(int megaBytes)
        {
            // Floating-point arithmetic keeps the product exact for any int. Example: 70 gives
            // 73,400,320.
            return megaBytes * 1024.0 * 1024.0;
        }

        /// <summary>
        /// Desinstala ReportTools para que la actualización pueda reemplazar sus archivos.
        /// </summary>
        private void desinstalarReportTools(bool errorProceso)
        {
            // A true flag skips the uninstall completely.
            if (errorProceso)
            {
                return;
            }
            // Both the 32-bit and 64-bit Uninstall registry views are searched. A view that does
            // not exist is skipped.
            foreach (string uninstall in new[] { @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" })
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstall))
                {
                    if (rk == null)
                    {
                        continue;
                    }
                    foreach (string skName in rk.GetSubKeyNames())
                    {
                        using (RegistryKey sk = rk.OpenSubKey(skName))
                        {
                            var name = sk.GetValue("DisplayName");
                            // The first entry whose DisplayName contains ReportTools is removed
                            // silently with msiexec, using the subkey name as the product code.
                            // The method waits for it to finish and stops after that single
                            // uninstall.
                            if (name != null && name.ToString().Contains("ReportTools"))
                            {
                                Process procesoDesinstalar = new Process();
                                procesoDesinstalar.StartInfo = new ProcessStartInfo("msiexec.exe", "/x " + skName + " /qn");
                                procesoDesinstalar.Start();
                                procesoDesinstalar.WaitForExit();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Descarga del FTP el paquete de archivos que arma el servicio y lo descomprime en la instalación.
        /// </summary>
        private void ActualizaArchivosCliente(ServiceMiriZoClient punteroServicio, List<objetoFirmas> archivosActualizar, string rutaDescarga)
        {
            // The service builds a zip of the requested files, and the helper returns its name
            // after downloading it into rutaDescarga.
            string archivoZip = ObtenerArchivoActualizarPlus(archivosActualizar, rutaDescarga, punteroServicio);
            // The zip on the server is deleted right after the download, before extraction.
            punteroServicio.EliminarArchivoZip(archivoZip);
            // Extraction targets the installation folder itself, so the files overwrite the
            // installed copies. The local zip is deleted afterwards.
            DescomprimirArchivosGarbetra(rutaDescarga, archivoZip, rutaInstalacionOfimatica);
            File.Delete(Path.Combine(rutaDescarga, archivoZip));
        }

        /// <summary>
        /// Genera el backup de las empresas marcadas para guardar backup al actualizar.
        /// </summary>
        private void ProcesoBackUpEmpresas(string cadenaConexion, string rutaBackup)
        {
            using (SqlConnection db = new SqlConnection(cadenaConexion))
            {
                db.Open();
                // Only companies whose generaBackup flag is set are backed up, one at a time over
                // a single connection.
                foreach (Empresas empresa in Empresas.Consultar(cadenaConexion).Where(e => e.generaBackup))
                {
                    // Example name: EMPRESA_yyyyMMdd_HHmm.bak with the current stamp. Two runs in
                    // the same minute reuse the file, and WITH INIT overwrites the earlier backup
                    // in it.
                    string archivoBackup = Path.Combine(rutaBackup, empresa.empresa + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bak");
                    // The database name goes into the statement through CitarIdentificador, while
                    // the file path is passed as a parameter.
                    using (SqlCommand sqlComando = new SqlCommand("BACKUP DATABASE " + CitarIdentificador(empresa.empresa) + " TO DISK = @archivoBackup WITH INIT", db) { CommandTimeout = 0 })
                    {
                        sqlComando.Parameters.AddWithValue("@archivoBackup", archivoBackup);
                        sqlComando.ExecuteNonQuery();
                    }
                }
                db.Close();
            }
        }

        /// <summary>
        /// Adjunta las empresas modelo; con actualizarBaseDatos también se actualiza su estructura.
        /// </summary>
        private void ProcesoCrearEmpresaModelo(bool actualizarBaseDatos, string cadenaConexion)
        {
            // Attaching the model companies is always done. The database update step runs only
            // when the caller asks for it.
            AdjuntarEmpresasModelo(cadenaConexion, rutaInstalacionOfimatica, rutaDatos);
            if (actualizarBaseDatos)
            {
                MiriZoVFP.ejecutar("3", cadenaConexion, rutaInstalacionOfimatica, txtPassAplicacionOfimatica.Value.ToString());
            }
        }

        /// <summary>
        /// Crea el procedimiento almacenado con el script del archivo semilla.
        /// </summary>
        private void crearSPSemilla(string nombreSP, string rutaArchivoSemilla, SqlConnection db)
        {
            // Without the seed file any existing procedure is kept unchanged.
            if (!File.Exists(rutaArchivoSemilla))
            {
                return;
            }
            // Root.Value joins all text inside the root element, which becomes the procedure body
            // after "As".
            string cuerpoSP = XDocument.Load(rutaArchivoSemilla).Root.Value;
            // Drops an existing procedure first, because CREATE PROCEDURE fails if the name is
            // already taken. If the create then fails, the procedure is gone and the caller's
            // existence check skips running it.
            string cadenaSQL = "If exists(select name from sys.objects where name = @nombreSP and type = 'P') Drop Procedure " + CitarIdentificador(nombreSP);
            using (SqlCommand sqlComando = new SqlCommand(cadenaSQL, db) { CommandTimeout = 0 })
            {
                sqlComando.Parameters.AddWithValue("@nombreSP", nombreSP);
                sqlComando.ExecuteNonQuery();
            }
            using (SqlCommand sqlComando = new SqlCommand("Create Procedure " + CitarIdentificador(nombreSP) + " As " + cuerpoSP, db) { CommandTimeout = 0 })
            {
                sqlComando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Registra en el servicio web el resultado de la actualización del cliente.
        /// </summary>
        private void actualizarRegistroActualizacion(SqlConnectionStringBuilder sbConexion, ServiceMiriZoClient punteroServicio, string versionActual, string versionPublicada, string detalle)
        {
            string nit = "", nombre = "", ciudad = "", versionSQL = "";
            using (SqlConnection db = new SqlConnection(sbConexion.ConnectionString))
            {
                db.Open();
                // Reads the client data and the SQL Server product version from the first
                // CONFIGURACIONGLOBAL row. Without a row, empty strings are sent.
                string cadenaSQL = "select NIT, NOMBRE, CIUDAD, SERVERPROPERTY('productversion') as VERSIONSQL from CONFIGURACIONGLOBAL";
                using (SqlCommand sqlComando = new SqlCommand(cadenaSQL, db) { CommandTimeout = 0 })
                using (SqlDataReader lector = sqlComando.ExecuteReader())
                {
                    if (lector.Read())
                    {
                        nit = lector["NIT"].ToString().Trim();
                        nombre = lector["NOMBRE"].ToString().Trim();
                        ciudad = lector["CIUDAD"].ToString().Trim();
                        versionSQL = lector["VERSIONSQL"].ToString().Trim();
                    }
                }
                db.Close();
            }
            // The audit carries the server from the connection string, the local machine name, the
            // operating system version, the Teletransporte flag as True or False, both versions,
            // the detail text and the file set.
            punteroServicio.actualizarRegistroActualizacion(nit, nombre, ciudad, sbConexion.DataSource, Environment.MachineName, versionSQL,
                Environment.OSVersion.ToString(), existeTeletransporte.ToString(), versionActual, versionPublicada, detalle, rutaArchivosService);
        }

        /// <summary>
        /// Descomprime en su carpeta un instalador descargado comprimido.
        /// </summary>
        private void DescomprimirEjecutable(string directorio, string archivoZip)
        {
            // The zip is extracted into the same folder it was downloaded to.
            DescomprimirArchivosGarbetra(directorio, archivoZip, directorio);
        }

        /// <summary>
        /// Descarga de nuevo el instalador si su versión no es la publicada en el servicio.
        /// </summary>
        private void ActualizarEjecutable(string programa, string archivo, string rutaDescarga)
        {
            string rutaArchivo = Path.Combine(rutaDescarga, archivo);
            using (ServiceMiriZoClient servicio = instanciarServicioWeb())
            {
                // Compares the file version of the local installer with the version the service
                // publishes for that program. Any difference, including a file without version
                // information, causes a fresh download.
                if (FileVersionInfo.GetVersionInfo(rutaArchivo).FileVersion != servicio.consultarVersionInstalador(programa))
                {
                    File.Delete(rutaArchivo);
                    DescargarEjecutable(rutaDescarga, archivo);
                }
            }
        }
    }
}
