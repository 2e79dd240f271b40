/*
 * Installer steps that download setup executables from an FTP folder, put SQL Server databases in
 * place and point the installed tools at them. Data folders are moved from the install path into
 * the data path by copiarArchivos and then attached through master. After each attach,
 * asignarUsuarioAplicacionOfimatica maps the Aplicacion_Ofimatica server login into the database,
 * so crearUsuarioAplicacionOfimatica has to run before any attach. Path columns in the control
 * database are rewritten with SQL REPLACE, and each tool's .config gets a connection string built
 * from armarCadenaConexion(nombreServidor). Dynamic object names go through CitarIdentificador and
 * embedded literals through EscaparTexto, while values in UPDATE statements are bound as
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xceed.Ftp;
using System.IO;
using System.Security.Cryptography;
using MiriZo.Firmas;
using Xceed.FileSystem;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.XPath;

namespace MiriZo.Instalador
{
    public partial class Instalador : Form
    {
        #region funciones y procedimientos
        /// <summary>
        /// Se limpia el arbol de instalacion.
        /// </summary>
        private void LimpiarArbolInstalacion()
        {
            // Removes the status images from each step node so a new run starts with no marks; the
            // nodes themselves stay in the tree.
            arbolInstalacion.Nodes["IngresarInfo"].LeftImages.Clear();
            arbolInstalacion.Nodes["Prerrequisitos"].LeftImages.Clear();
            arbolInstalacion.Nodes["InstalarSQL"].LeftImages.Clear();
            arbolInstalacion.Nodes["InstalarGarbetra"].LeftImages.Clear();
            arbolInstalacion.Nodes["InstalarEmpresas"].LeftImages.Clear();
            arbolInstalacion.Nodes["InstalarTeletransporte"].LeftImages.Clear();
            // Hidden on every reset; this is the only step node whose visibility changes here.
            arbolInstalacion.Nodes["InstalarTeletransporte"].Visible = false;
            arbolInstalacion.Nodes["ConfigInicial"].LeftImages.Clear();
        }


        /// <summary>
        /// Descarga los instaladores del FTP.
        /// </summary>
        private bool DescargarEjecutable(string directorio, string nombreEjecutable)
        {
            // Returns true only when the file is found in the FTP folder and copied. A missing
            // file returns false with no message. Any exception shows an error, with the inner
            // exception message when there is one, and also returns false.
            try
            {
                Xceed.Ftp.Licenser.LicenseKey = @"YOUR-XCEED-FTP-LICENSE-KEY";
                // Server address, user and password come from application settings. The using
                // block closes the connection on every path out, including the early return of
                // false.
                using (FtpConnection connection = new FtpConnection(Properties.Settings.Default.urlFTP, Properties.Settings.Default.usuarioFTP, Properties.Settings.Default.passwordFTP))
                {
                    AbstractFolder ftpFolder = new FtpFolder(connection);
                    // This folder path is relative to the FTP root, and the file lookup below
                    // searches only this one folder.
                    AbstractFolder garbetraFolder = ftpFolder.GetFolder(@"FTPGarbetraRobot\InstaladoresGarbetra");
                    AbstractFolder localFolder = new DiskFolder(directorio);
                    AbstractFile ejecutable = garbetraFolder.GetFile(nombreEjecutable);                    
                    if (ejecutable.Exists)
                    {
                        // The overwrite flag is true, so a file with the same name already in
                        // directorio is replaced.
                        ejecutable.CopyTo(localFolder, true);
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Stays empty when there is no inner exception, so the message then holds only the
                // outer text.
                string excepcion = "";
                if (ex.InnerException != null)
                {
                    excepcion = " Excepción interna: " + ex.InnerException.Message;
                }

                Utilidades.MostrarMensajeError("Ocurrio un error durante la ejecución del servicio." + ex.Message + excepcion, "Descargar Archivo " + nombreEjecutable);
                return false;
            }
        }


        /// <summary>
        /// Creates the server login Aplicacion_Ofimatica in master with the given password, but
        /// only when SUSER_SID finds no such login; an existing login keeps its password and roles.
        /// The bulkadmin and dbcreator server roles are added in the same batch, and only on
        /// creation. This must run before any asignarUsuarioAplicacionOfimatica call, because
        /// CREATE USER there maps to this login by name.
        /// </summary>
        private void crearUsuarioAplicacionOfimatica(string cadenaConexionControlGarbetra, string passAplicacionOfimatica)
        {

            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);
            // Switched to master because creating a login is a server-level action; the catalog
            // from the caller's string is not needed here.
            conexionControl.InitialCatalog = "master";
            using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
            {
                con.Open();
                string scriptCrearLogin = "If SUSER_SID('Aplicacion_Ofimatica') Is Null Begin " +
                    "	CREATE LOGIN Aplicacion_Ofimatica  " +
                "			WITH PASSWORD=N'ClaveApliOfi',   " +
                "			DEFAULT_DATABASE=[master],   " +
                "			DEFAULT_LANGUAGE=[Español],  " +
                "			CHECK_EXPIRATION=OFF,  " +
                "			CHECK_POLICY=OFF   " +
                "		EXEC master..sp_addsrvrolemember @loginame = N'Aplicacion_Ofimatica', @rolename = N'bulkadmin'  " +
                "		EXEC master..sp_addsrvrolemember @loginame = N'Aplicacion_Ofimatica', @rolename = N'dbcreator'  End";

                // The ClaveApliOfi token inside N'...' is swapped for the password with its single
                // quotes doubled, so ab'c becomes ab''c and the literal stays closed.
                scriptCrearLogin = scriptCrearLogin.Replace("ClaveApliOfi", EscaparTexto(passAplicacionOfimatica));
                using (SqlCommand cmd = new SqlCommand(scriptCrearLogin, con))
                {
                    // A value of 0 means the command never times out, so long-running server work
                    // is not cut off.
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }

             
                con.Close();
            }


        }


        /// <summary>
        /// Moves Datos-Reales from the install path into the data path, then attaches the control
        /// database named by the connection string's Initial Catalog. After that it maps the
        /// application user and clears machine assignments. Example: rutaBaseDatos D:\Datos and
        /// catalog CtrlG give D:\Datos\Datos-Reales\CtrlG\CtrlG.MDF and
        /// D:\Datos\Datos-Reales\CtrlG\CtrlG_log.ldf.
        /// </summary>
        private void AdjuntarControlGarbetra(string cadenaConexionControlGarbetra, string rutaInstalacion, string rutaBaseDatos)
        {

            string carpetaCopiar = "Datos-Reales";
            copiarArchivos(rutaInstalacion, rutaBaseDatos, carpetaCopiar);

            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);
            // Trimmed because the same value serves as the folder name, the file names and the
            // database name.
            string nombreControlGarbetra = conexionControl.InitialCatalog.Trim();
            // The catalog was read before this switch; from here the attach and ALTER DATABASE
            // statements run from master.
            conexionControl.InitialCatalog = "master";
            string rutaMDF = Path.Combine(rutaBaseDatos, "Datos-Reales\\" + nombreControlGarbetra + "\\" + nombreControlGarbetra + ".MDF");
            string rutaLDF = Path.Combine(rutaBaseDatos, "Datos-Reales\\" + nombreControlGarbetra + "\\" + nombreControlGarbetra + "_log.ldf");
            using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
            {
                con.Open();
                // The IF skips sp_attach_db when sysdatabases already lists a database with that
                // name, but the three ALTERs always run. SINGLE_USER WITH ROLLBACK IMMEDIATE ends
                // other sessions, READ_WRITE follows, and MULTI_USER reopens the database. A rerun
                // against an already attached database still goes through this reset.
                string scriptAdjuntarEmpresaModelo = "If Not Exists(SELECT Name " +
                                            "                           FROM   master..sysdatabases " +
                                            "                           Where name = 'NombreBase') " +
                                            "     Begin " +
                                            "         EXEC sp_attach_db	@dbname = 'NombreBase', " +
                                            "                             @filename1 = N'_RUTA_MDF_', " +
                                            "                             @filename2 = N'_RUTA_LDF_' " +
                                            "     End " +

                                            " ALTER DATABASE " + CitarIdentificador(nombreControlGarbetra) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE;  ALTER DATABASE " + CitarIdentificador(nombreControlGarbetra)
                                             + " SET READ_WRITE;  ALTER DATABASE " + CitarIdentificador(nombreControlGarbetra) + " SET MULTI_USER;";
                // The tokens are replaced after the script is built. The name lands inside quoted
                // literals, which is why EscaparTexto is used here, while the ALTER statements
                // already use CitarIdentificador.
                scriptAdjuntarEmpresaModelo = scriptAdjuntarEmpresaModelo.Replace("NombreBase", EscaparTexto(nombreControlGarbetra));
                scriptAdjuntarEmpresaModelo = scriptAdjuntarEmpresaModelo.Replace("_RUTA_MDF_", EscaparTexto(rutaMDF));
                scriptAdjuntarEmpresaModelo = scriptAdjuntarEmpresaModelo.Replace("_RUTA_LDF_", EscaparTexto(rutaLDF));
                using (SqlCommand cmd = new SqlCommand(scriptAdjuntarEmpresaModelo, con))
                {
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }

                // Shares the open connection; the helper's own USE statements select the database,
                // so the current context does not matter.
                asignarUsuarioAplicacionOfimatica(con, nombreControlGarbetra);

                //Se eliminan los registro de asignacion de maquina para evitar posibles errores en el acceso
                //a las empresas. 
                borrarMvMaquinaUsuario(con, nombreControlGarbetra);

                con.Close();
            }

        }

        /// <summary>
        /// borra todos los registros de la tabla mvMaquinaUsuario.
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="controlGarbetra"></param>
        private void borrarMvMaquinaUsuario(SqlConnection conexion, string controlGarbetra)
        {
            // There is no WHERE clause, so every row of mvMaquinaUsuario in the named database is
            // deleted. The USE makes the statement independent of the connection's current
            // database.
            string scriptMvMaquina = "USE  " + CitarIdentificador(controlGarbetra) + "   Delete mvMaquinaUsuario ";
            using (SqlCommand commandMaquina= new SqlCommand(scriptMvMaquina, conexion))
            {
                commandMaquina.CommandTimeout = 0;
                commandMaquina.ExecuteNonQuery();
            }
        }

        private void AdjuntarEmpresasModelo(string cadenaConexionControlGarbetra, string rutaInstalacion, string rutaBaseDatos)
        {
            string carpetaCopiar = "Datos-Ejemplos";
            copiarArchivos(rutaInstalacion, rutaBaseDatos, carpetaCopiar);

            //Colombia
            if (pais == "Todos" || pais == "Colombia")
            {
                AdjuntarEmpresa(cadenaConexionControlGarbetra, rutaBaseDatos, "TODOTERRENO2017", "TODOTERRENO2017_log");
            }

            //México
            if (pais == "Todos" || pais == "México")
            {

                bool migrarTodoTerrenoMex = false;

                string version = "";

                // This connection keeps the control database catalog from the caller's string; it
                // is used only to read the server version.
                SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);

                using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
                {
                    con.Open();
                    string consultarSQLVersion = "select (convert(varchar(100),SERVERPROPERTY('productversion'))) as SQLInstalado";

                    using (SqlCommand cmd = new SqlCommand(consultarSQLVersion, con))
                    {
                        cmd.CommandTimeout = 0;
                        // SERVERPROPERTY('productversion') returns text such as 12.0.2000.8. A
                        // NULL result comes back as DBNull, whose ToString is empty, and the check
                        // below catches that.
                        version = cmd.ExecuteScalar().ToString();
                    }

                    con.Close();
                }

                //Aquí se verifica la version del sql.
                //si la version es 2014 o superior se hara el proceso de adjuntar todoterreno mexico.
                //si la version es inferior a 2014 no se hara nada.

                if (string.IsNullOrWhiteSpace(version))
                {
                    Utilidades.MostrarMensajeAdv("Versión de SQL no disponible. La base de datos TODOTERRENOMX2016 solo se puede adjuntar en versiones SQL Server 2014 o superior. " +
                                                 "\r\n \r\n El proceso continuará sin adjuntar esta base de datos. ", "Adjuntar TODOTERRENOMX2016");

                    // Leaves the whole method. The Colombian database, if it was chosen, has
                    // already been attached above.
                    return;
                }

                string versionSQL = "";

                // The input needs at least two dot-separated parts, because the switch reads the
                // first two.
                string[] nrVersion = version.Split('.');

                // Maps major.minor to a year label, used only in the warning text. Example:
                // 12.0.2000.8 gives "12.0", which is 2014. 10.50 gives 2008R2. 15.0.2000.5 falls
                // to the default, which shows the full version text.
                switch (nrVersion[0] + "." + nrVersion[1])
                {
                    case "9.0":
                        versionSQL = "2005";
                        break;
                    case "10.0":
                        versionSQL = "2008";
                        break;
                    case "10.50":
                        versionSQL = "2008R2";
                        break;
                    case "11.0":
                        versionSQL = "2012";
                        break;
                    case "12.0":
                        versionSQL = "2014";
                        break;
                    case "13.0":
                        versionSQL = "2016";
                        break;
                    default:
                        versionSQL = version;
                        break;
                }

                // The decision uses only the major number. Version 11 (2012) or lower warns and
                // skips; 12 and higher attaches. For example, 13.0.x gives 13, which is not below
                // 12, so the attach runs.
                if (int.Parse(nrVersion[0]) < 12)
                {
                    Utilidades.MostrarMensajeAdv("Versión de SQL " + versionSQL + ". La base de datos TODOTERRENOMX2016 solo se puede adjuntar en versiones SQL Server 2014 o superior. " +
                                                 "\r\n \r\n El proceso continuará sin adjuntar esta base de datos. ", "Adjuntar TODOTERRENOMX2016");
                }
                else
                {
                    migrarTodoTerrenoMex = true;
                }

                if (migrarTodoTerrenoMex)
                {
                    AdjuntarEmpresa(cadenaConexionControlGarbetra, rutaBaseDatos, "TODOTERRENOMX2016", "TODOTERRENOMX2016");
                }
             
            }

        }

        /// <summary>
        /// Prepares rutaDestino and moves carpetaCopiar from rutaOrigen into it, recursing through
        /// subfolders. Files are moved, not copied, and a file already present at the target is
        /// left in the source. Example: origen C:\Inst, destino D:\Datos and carpeta Datos-Ejemplos
        /// move C:\Inst\Datos-Ejemplos\a.mdf to D:\Datos\Datos-Ejemplos\a.mdf.
        /// </summary>
        private void copiarArchivos(string rutaOrigen, string rutaDestino, string carpetaCopiar)
        {

            if (!Directory.Exists(rutaDestino))
            {
                Directory.CreateDirectory(rutaDestino);
            }

            // se le asigna control total
            DirectoryInfo dInfo = new DirectoryInfo(rutaDestino);
            System.Security.AccessControl.DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // Grants the Everyone well-known SID full control on the destination, inherited by
            // subfolders and files. NoPropagateInherit limits inheritance to immediate children,
            // and each recursive call sets the rule again on its own folder.
            dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null), System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.NoPropagateInherit, System.Security.AccessControl.AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);

            // descomprime los archivos
            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo("cmd.exe");
            startInfo.CreateNoWindow = false;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // compact /u /s removes NTFS compression from the destination tree, and the method
            // waits for it to finish. Because it runs before the move, it acts only on what the
            // destination already holds.
            startInfo.Arguments = "/c compact /u /s:\"" + rutaDestino + "\"";
            process.StartInfo = startInfo;
            process.Start();
            process.WaitForExit();
            process.Close();

            // Compares the trimmed paths without regard to case. When the install path and data
            // path are the same, nothing is moved and only the permission and compact steps run.
            if (rutaOrigen.Trim().ToUpper() != rutaDestino.Trim().ToUpper())
            {
                // Recursive calls pass "" here, and Path.Combine with an empty second part returns
                // the first, so nested calls work on dir and nuevo_dir directly.
                rutaOrigen = Path.Combine(rutaOrigen, carpetaCopiar);
                rutaDestino = Path.Combine(rutaDestino, carpetaCopiar);

                try
                {
                    // Handles top-level files only. Each target name comes from replacing the
                    // source prefix in the file path with the destination prefix.
                    foreach (string file in Directory.GetFiles(rutaOrigen))
                    {
                        if (!File.Exists(file.Replace(rutaOrigen, rutaDestino)))
                        {
                            // Moving leaves no copy in the install path, so a second run finds
                            // nothing left to move for files that were already moved.
                            File.Move(file, file.Replace(rutaOrigen, rutaDestino));
                        }
                    }

                    // Each subfolder recurses with "", so that call creates, grants permission on
                    // and decompresses the nested destination before moving its files.
                    foreach (string dir in Directory.GetDirectories(rutaOrigen))
                    {

                        // Para evitar loop infinito si rutaDestino esta dentro de rutaOrigen
                        if (dir == rutaDestino)
                            continue;

                        // Obteniendo la carpeta sin la ruta
                        string carpeta = Path.GetFileName(dir);

                        // Anexando el nuevo recurso
                        string nuevo_dir = Path.Combine(rutaDestino, carpeta);

                        // Copiando de manera Recursiva
                        copiarArchivos(dir, nuevo_dir, "");
                    }

                }
                catch (Exception ex)
                {
                    // Errors during the move show a message and the method then returns normally,
                    // so the caller goes on to attach. Errors from the permission and compact
                    // steps are not caught here.
                    Utilidades.MostrarMensajeError("Error al copiar archivos a ruta datos: " + ex.Message, "Copiar Ruta Datos");
                }
            }
        }

        private void AdjuntarEmpresa(string cadenaConexionControlGarbetra, string rutaInstalacion, string nombreEmpresa, string nombreLdf)
        {
            //Conexion..
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);
            // Read before the switch to master, because the final UPDATE needs the control
            // database name.
            string nombreControlGarbetra = conexionControl.InitialCatalog;
            conexionControl.InitialCatalog = "master";

            //Se arman las rutas para el adjuntar..
            string rutaMDF = Path.Combine(rutaInstalacion, "Datos-Ejemplos\\" + nombreEmpresa + "\\" + nombreEmpresa + ".MDF");
            string rutaLDF = Path.Combine(rutaInstalacion, "Datos-Ejemplos\\" + nombreEmpresa + "\\" + nombreLdf + ".ldf");
            // Ends with a backslash, and this exact text is what gets written to
            // mtEmpresa.RutaDatos.
            string rutaCarpetaPlanos = Path.Combine(rutaInstalacion, "Datos-Ejemplos\\" + nombreEmpresa + "\\");
            using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
            {
                con.Open();
                // Uses the same attach-then-reset script as the control database: it attaches only
                // when the database is absent and runs the ALTERs every time.
                string scriptAdjuntarEmpresaModelo = "If Not Exists(SELECT Name " +
                                            "                           FROM   master..sysdatabases " +
                                            "                           Where name = 'NombreBase') " +
                                            "     Begin " +
                                            "         EXEC sp_attach_db	@dbname = 'NombreBase', " +
                                            "                             @filename1 = N'_RUTA_MDF_', " +
                                            "                             @filename2 = N'_RUTA_LDF_' " +
                                            "     End " +

                                            " ALTER DATABASE " + CitarIdentificador(nombreEmpresa) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE;  ALTER DATABASE " + CitarIdentificador(nombreEmpresa)
                                             + " SET READ_WRITE;  ALTER DATABASE " + CitarIdentificador(nombreEmpresa) + " SET MULTI_USER;";
                scriptAdjuntarEmpresaModelo = scriptAdjuntarEmpresaModelo.Replace("NombreBase", EscaparTexto(nombreEmpresa));
                scriptAdjuntarEmpresaModelo = scriptAdjuntarEmpresaModelo.Replace("_RUTA_MDF_", EscaparTexto(rutaMDF));
                scriptAdjuntarEmpresaModelo = scriptAdjuntarEmpresaModelo.Replace("_RUTA_LDF_", EscaparTexto(rutaLDF));
                using (SqlCommand cmd = new SqlCommand(scriptAdjuntarEmpresaModelo, con))
                {
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }

                // Runs before the UPDATE. The order has no effect on the data, because each script
                // selects its own database with USE.
                asignarUsuarioAplicacionOfimatica(con, nombreEmpresa);

                //Se extualizar la ruta planos en la base de datos.. 
                string actualizarRutaPlanos = "USE  " + CitarIdentificador(nombreControlGarbetra) + "    Update mtEmpresa set RutaDatos=@rutaDatos where CodEmpresa = @codEmpresa   ";
                using (SqlCommand cmd = new SqlCommand(actualizarRutaPlanos, con))
                {
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.AddWithValue("@rutaDatos", rutaCarpetaPlanos ?? string.Empty);
                    cmd.Parameters.AddWithValue("@codEmpresa", nombreEmpresa ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }


                con.Close();
            }

        }

        /// <summary>
        /// Recreates the database user Aplicacion_Ofimatica in nombreBaseDatos with default schema
        /// dbo and the db_owner role. The order is required: the schema goes first, then the user,
        /// then CREATE USER. With no login clause, CREATE USER maps to the server login of the same
        /// name made by crearUsuarioAplicacionOfimatica.
        /// </summary>
        private void asignarUsuarioAplicacionOfimatica(SqlConnection conexion, string nombreBaseDatos)
        {
            //Se elimina el esquema Aplicacion_Ofimatica por si esta creado y no se puede eliminar el usuario.
             string scriptEliminarEsquema = "USE  " + CitarIdentificador(nombreBaseDatos) + "  if exists (SELECT * FROM INFORMATION_SCHEMA.SCHEMATA where SCHEMA_NAME='Aplicacion_Ofimatica') " +
                         "    	     Begin "+
                         "                Drop Schema Aplicacion_Ofimatica "+
                         "            End";

            using (SqlCommand cmd = new SqlCommand(scriptEliminarEsquema, conexion))
            {
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }


             // The lookup in sys.database_principals skips the DROP when the user is not there, so
             // a fresh database does not fail.
             string scriptEliminarUsuario = "USE  " + CitarIdentificador(nombreBaseDatos) + "  if exists (SELECT * FROM sys.database_principals where name='Aplicacion_Ofimatica') " +
                 "    	                   Begin " +
                 "                            Drop User Aplicacion_Ofimatica " +
                 "                         End";

            using (SqlCommand cmd = new SqlCommand(scriptEliminarUsuario, conexion))
            {
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }



            // Runs every time, so after this call the user exists exactly once, whatever state the
            // database was in before.
            string scriptAgregarUsuario = "USE  " + CitarIdentificador(nombreBaseDatos) + "  CREATE USER Aplicacion_Ofimatica WITH DEFAULT_SCHEMA = dbo " +
                "   EXEC sp_addrolemember 'db_owner', 'Aplicacion_Ofimatica' ";

            using (SqlCommand cmd = new SqlCommand(scriptAgregarUsuario, conexion))
            {
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }
        }

        private void actualizarRutaMediosElectronicos(string cadenaConexionControlGarbetra, string rutaInstalacionOfimatica)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);
            using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
            {
                con.Open();
                    // In the control database (the connection string's own catalog), this rewrites
                    // every mtmedioelectronico.directorioSalida by replacing the prefix
                    // C:\OFIMATICA\OFIMAENTERPRISE\ with @rutaInstalacion. UPPER runs before
                    // REPLACE, so the match ignores case, and the stored path comes back in upper
                    // case even where the prefix is not found. Example:
                    // c:\ofimatica\ofimaenterprise\salida\ with D:\Ofimatica\ becomes
                    // D:\Ofimatica\SALIDA\.
                    string scriptrutaRegularizacion = "Update mtmedioelectronico " +
                    "     set directorioSalida = medElectronico.rutaReplace " +
                    "     from( " +
                    "     select idmedelectronico,REPLACE(UPPER(directorioSalida),'C:\\OFIMATICA\\OFIMAENTERPRISE\\',@rutaInstalacion) as RutaReplace " +
                    "           from mtmedioelectronico)medElectronico  " +
                    "      where mtmedioelectronico.idmedelectronico=medElectronico.idmedelectronico";

                using (SqlCommand cmd = new SqlCommand(scriptrutaRegularizacion, con))
                {
                    cmd.CommandTimeout = 0;
                    // The prefix being replaced includes its trailing backslash, so a value
                    // without one joins directly onto the next folder name; null is sent as "",
                    // which strips the prefix off.
                    cmd.Parameters.AddWithValue("@rutaInstalacion", rutaInstalacionOfimatica ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }

                con.Close();
            }
        }

        /// <summary>
        /// Applies the same prefix rewrite to mtPrograma.rutaPrg, matching rows on codprogram, with
        /// the same upper-casing of every stored path.
        /// </summary>
        private void actualizarRutaProgramas(string cadenaConexionControlGarbetra, string rutaInstalacion)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);
            using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
            {
                con.Open();

                // actualiza las rutas de los programas de Ofimatica.
                string scriptRutaProgramas = "Update mtPrograma " +
                    " set rutaPrg = programas.rutaReplace " +
                    " from(" +
                    " select codprogram,REPLACE(UPPER(RUTAPRG),'C:\\OFIMATICA\\OFIMAENTERPRISE\\',@rutaInstalacion) as RutaReplace " +
                    "       from mtprograma)programas  " +
                    "  where mtPrograma.CODPROGRAM=programas.CODPROGRAM";

                // The parameter is bound before execution, so the replacement text never becomes
                // part of the SQL itself.
                using (SqlCommand cmd = new SqlCommand(scriptRutaProgramas, con))
                {
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.AddWithValue("@rutaInstalacion", rutaInstalacionOfimatica ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }


                con.Close();
            }
        }

        private void actualizarRutaVistas(string cadenaConexionControlGarbetra, string rutaVistas)
        {

            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(cadenaConexionControlGarbetra);
            using (SqlConnection con = new SqlConnection(conexionControl.ConnectionString))
            {
                con.Open();

                // There is no WHERE clause, so every row of configuracionglobal gets the same
                // RutaVistas value.
                string scriptrutaRegularizacion = "Update configuracionglobal " +
                        "  set RutaVistas = @rutaVistas";

                using (SqlCommand cmd = new SqlCommand(scriptrutaRegularizacion, con))
                {
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.AddWithValue("@rutaVistas", rutaVistas ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }

                con.Close();
            }
        }

        /// <summary>
        /// Appends one line to AtlasCS\COMPLEMENTOXLAOFIMA\RutaUsuarioXlaGarbetra.txt under the
        /// installation path. The file is created if missing, but the folder is not, and each run
        /// adds one more line.
        /// </summary>
        private void crearArchivoUsuarioXLA(string cadenaConexionControlGarbetra, string rutaInstalacionOfimatica)
        {
            string nombreArchivo = Path.Combine(rutaInstalacionOfimatica, "AtlasCS\\COMPLEMENTOXLAOFIMA\\RutaUsuarioXlaGarbetra.txt");

            using (StreamWriter outputFile = new StreamWriter(nombreArchivo, true))
            {
                // Builds semicolon-separated key=value pairs from the server name field and the
                // trimmed form text boxes; the password text is written into the file as typed.
                string cadenaDatosConexion = "Servidor=" + this.nombreServidor + ";Tipo_Empresa=2;Nom_Cnt_Garbetra=" + txtControlGarbetra.Text.Trim() + ";Tipo_Aut=2;Clave_Garbetra=" + this.txtPassAplicacionOfimatica.Text.Trim();

                outputFile.WriteLine(cadenaDatosConexion);

            }
        }

        /// <summary>
        /// Points the analysis tools at the database from armarCadenaConexion(nombreServidor). The
        /// administrator and analysis executables are updated without an existence check; the
        /// model-creator exe is updated only when it is present.
        /// </summary>
        private void configurarConfigAnalisis(string rutaTecnico)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));

            string rutaBaseSIstemaAdmin = Path.Combine(rutaTecnico, "AnalisisEstructuras\\Garbetra.Estructuras.Administrador.Interfaz.exe");
            string rutaAnalisisAdmin = Path.Combine(rutaTecnico, "AnalisisEstructuras\\Garbetra.Estructuras.Analisis.Interfaz.exe");
            string rutaCrearEmpresaModelo = Path.Combine(rutaTecnico, "AnalisisEstructuras\\Garbetra.CrearEmpresaModelo.exe");

            actualizarConfigAnalisis(rutaBaseSIstemaAdmin);
            actualizarConfigAnalisis(rutaAnalisisAdmin);
            if (File.Exists(rutaCrearEmpresaModelo))
            {
                actualizarConfigAnalisis(rutaCrearEmpresaModelo);
            }
        }

        /// <summary>
        /// Replaces the connection strings of the exe at rutaConfig with a single Entity Framework
        /// entry named EstructuraEntities.
        /// </summary>
        private void actualizarConfigAnalisis(string rutaConfig)
        {
            string nombreConexion = "EstructuraEntities";
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));

            // Builds the Entity Framework form: metadata resources, the inner provider, then the
            // SQL connection string inside double quotes. Example: Data Source=S;Initial Catalog=C
            // gives provider connection string="Data Source=S;Initial
            // Catalog=C;multipleactiveresultsets=True;App=EntityFramework".
            string connectionstring = "metadata=res://*/GarbetraEstructurasModel.csdl|res://*/GarbetraEstructurasModel.ssdl|res://*/GarbetraEstructurasModel.msl;provider=System.Data.SqlClient;provider connection string=\"";
            connectionstring += conexionControl.ConnectionString.Trim();
            connectionstring += ";multipleactiveresultsets=True;App=EntityFramework\"";
            // OpenExeConfiguration takes the exe path and works on the .config file that sits
            // beside it.
            var appconfigpath = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaConfig);
            var connections = new System.Configuration.ConnectionStringSettings();
            connections.Name = nombreConexion;
            connections.ConnectionString = connectionstring;
            connections.ProviderName = "System.Data.EntityClient";
            // Clearing first leaves the new entry as the only connection string in the file.
            appconfigpath.ConnectionStrings.ConnectionStrings.Clear();
            appconfigpath.ConnectionStrings.ConnectionStrings.Add(connections);
            // Modified mode writes back only the settings that changed.
            appconfigpath.Save(System.Configuration.ConfigurationSaveMode.Modified);

        }

        /// <summary>
        /// Same pattern for the security registration exe, with the entry MedioElectronicoEntities;
        /// the step is skipped when the exe is not there.
        /// </summary>
        private void configurarEstructurasSeguridad(string rutaTecnico)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));

            string rutaConfigSeguridad = Path.Combine(rutaTecnico, "AnalisisEstructuras\\GarbetraSeguridad.RegistroCliente.exe");

            string nombreConexionSegu = "MedioElectronicoEntities";

            if (File.Exists(rutaConfigSeguridad))
            {

                string connectionSegu = "metadata=res://*/GarbetraMedioElectronicoModel.csdl|res://*/GarbetraMedioElectronicoModel.ssdl|res://*/GarbetraMedioElectronicoModel.msl;provider=System.Data.SqlClient;provider connection string=\"";
                connectionSegu += conexionControl.ConnectionString.Trim();
                connectionSegu += ";multipleactiveresultsets=True;App=EntityFramework\"";
                var appconfigpathSegu = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaConfigSeguridad);
                var connectionsSegu = new System.Configuration.ConnectionStringSettings();
                connectionsSegu.Name = nombreConexionSegu;
                connectionsSegu.ConnectionString = connectionSegu;
                connectionsSegu.ProviderName = "System.Data.EntityClient";
                appconfigpathSegu.ConnectionStrings.ConnectionStrings.Clear();
                appconfigpathSegu.ConnectionStrings.ConnectionStrings.Add(connectionsSegu);
                appconfigpathSegu.Save(System.Configuration.ConfigurationSaveMode.Modified);
            }

        }

        /// <summary>
        /// Same pattern for the migrator, with the entry GarbetraMigradorEntities; the step is
        /// skipped when the exe is missing.
        /// </summary>
        private void configurarConfigMigrador(string rutaTecnico)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));

            string rutaMigrador = Path.Combine(rutaTecnico, "Migrador\\Garbetra.Migrador.exe");

            string nombreConexionMigrador = "GarbetraMigradorEntities";

            if (File.Exists(rutaMigrador))
            {

                string connectionMigrador = "metadata=res://*/GarbetraMigradorModel.csdl|res://*/GarbetraMigradorModel.ssdl|res://*/GarbetraMigradorModel.msl;provider=System.Data.SqlClient;provider connection string=\"";
                connectionMigrador += conexionControl.ConnectionString.Trim();
                connectionMigrador += ";multipleactiveresultsets=True;App=EntityFramework\"";
                var appconfigpathMigrador = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaMigrador);
                var connectionsMigrador = new System.Configuration.ConnectionStringSettings();
                connectionsMigrador.Name = nombreConexionMigrador;
                connectionsMigrador.ConnectionString = connectionMigrador;
                connectionsMigrador.ProviderName = "System.Data.EntityClient";
                appconfigpathMigrador.ConnectionStrings.ConnectionStrings.Clear();
                appconfigpathMigrador.ConnectionStrings.ConnectionStrings.Add(connectionsMigrador);
                appconfigpathMigrador.Save(System.Configuration.ConfigurationSaveMode.Modified);
            }

        }

        /// <summary>
        /// Updates the rules administrator config in order: the conectorEntities connection string,
        /// then the first client endpoint when URLServicio is not blank, then the user settings
        /// ControlGarbetra, ConectionString and URLServicioWeb. The file is saved twice, once after
        /// the connection strings and again at the end.
        /// </summary>
        private void configurarConfigAdministradorTeletransporte(string rutaTecnico)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));
            // The database name is taken from the built connection string and later written to the
            // ControlGarbetra setting.
            string nombreControlGarbetra = conexionControl.InitialCatalog;

            string rutaConfigAdministradorTeletransporte = Path.Combine(rutaTecnico, "Teletransporte\\Garbetra.Conector.AdministradorReglas.exe");

            string nombreConexionTeletransporte = "conectorEntities";
            string connectionTeletransporte = "metadata=res://*/GarbetraConectorModel.csdl|res://*/GarbetraConectorModel.ssdl|res://*/GarbetraConectorModel.msl;provider=System.Data.SqlClient;provider connection string=\"";
            connectionTeletransporte += conexionControl.ConnectionString.Trim();
            connectionTeletransporte += ";multipleactiveresultsets=True;App=EntityFramework\"";

            var appconfigpathTeletransporte = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaConfigAdministradorTeletransporte);
            var connectionsTeletransporte = new System.Configuration.ConnectionStringSettings();
            connectionsTeletransporte.Name = nombreConexionTeletransporte;
            connectionsTeletransporte.ConnectionString = connectionTeletransporte;
            connectionsTeletransporte.ProviderName = "System.Data.EntityClient";
            appconfigpathTeletransporte.ConnectionStrings.ConnectionStrings.Clear();
            appconfigpathTeletransporte.ConnectionStrings.ConnectionStrings.Add(connectionsTeletransporte);
            appconfigpathTeletransporte.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // A blank URLServicio leaves both the endpoint address and the URLServicioWeb setting
            // unchanged.
            if (!string.IsNullOrWhiteSpace(this.URLServicio))
            {
                System.ServiceModel.Configuration.ServiceModelSectionGroup serviceModelSectionGroup =
                appconfigpathTeletransporte.GetSectionGroup("system.serviceModel") as System.ServiceModel.Configuration.ServiceModelSectionGroup;

                int cantUrls = serviceModelSectionGroup != null ? serviceModelSectionGroup.Client.Endpoints.Count : 0;
                if (serviceModelSectionGroup != null)
                {
                    // Only the first client endpoint is changed, so the section needs at least
                    // one.
                    serviceModelSectionGroup.Client.Endpoints[0].Address = new Uri(this.URLServicio);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("El objeto es smsg es null.");
                }
            }

            //Leer el grupo userSettings de este exe.
            System.Configuration.UserSettingsGroup usg =
            appconfigpathTeletransporte.GetSectionGroup("userSettings") as System.Configuration.UserSettingsGroup;

            //Leer la sección para Garbetra.Conector.AdministradorReglas.Properties.Settings.
            System.Configuration.ClientSettingsSection section =
            usg.Sections["Garbetra.Conector.AdministradorReglas.Properties.Settings"] as System.Configuration.ClientSettingsSection;

            // The three settings are found by name. ControlGarbetra and ConectionString are
            // changed on every run; URLServicioWeb is changed only when URLServicio has text.
            System.Configuration.SettingElement selement = null;
            System.Configuration.SettingElement selement2 = null;
            System.Configuration.SettingElement selement3 = null;
            //Leer settings en la sección leída.
            foreach (System.Configuration.SettingElement e in section.Settings)
            {
                switch (e.Name)
                {
                    case "ControlGarbetra":
                        selement = e;
                        break;
                    case "ConectionString":
                        selement2 = e;
                        break;
                    case "URLServicioWeb":
                        selement3 = e;
                        break;
                }
            }

            //remover los settings, para poderlos modificar.
            section.Settings.Remove(selement);
            section.Settings.Remove(selement2);

            //Cambiar los valores leídos.
            selement.Value.ValueXml.InnerText = nombreControlGarbetra;
            // This is the plain SQL connection string, not the Entity Framework form used for
            // conectorEntities.
            selement2.Value.ValueXml.InnerText = conexionControl.ConnectionString.Trim();

            //Adicionar el setting.
            section.Settings.Add(selement);
            section.Settings.Add(selement2);

            if (!string.IsNullOrWhiteSpace(this.URLServicio))
            {
                section.Settings.Remove(selement3);
                selement3.Value.ValueXml.InnerText = this.URLServicio;
                section.Settings.Add(selement3);
            }
            //Guardar en el exe los cambios.
            appconfigpathTeletransporte.Save(System.Configuration.ConfigurationSaveMode.Modified);

        }

        /// <summary>
        /// Writes the plain SQL connection string into the ConectionString user setting of the
        /// security agent exe and saves. Other settings and the connectionStrings section are left
        /// untouched.
        /// </summary>
        private void configurarAgenteSeguridad(string rutaTecnico)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));
            string rutaConfigAgenteSeguridad = Path.Combine(rutaTecnico, "GarbetraSIS\\Garbetra.SIS.AgenteSeguridad.exe");

            //Abrir el archivo de configuracíon.
            var appconfigpath = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaConfigAgenteSeguridad);
            //Crear nuevo elemento de tipo de conexion.
            var connections = new System.Configuration.ConnectionStringSettings();

            //Leer el grupo userSettings de este exe.
            System.Configuration.UserSettingsGroup usg =

            appconfigpath.GetSectionGroup("userSettings") as System.Configuration.UserSettingsGroup;

            //Leer la sección para Garbetra.SIS.AgenteSeguridad.Properties.Settings.
            System.Configuration.ClientSettingsSection section =
            usg.Sections["Garbetra.SIS.AgenteSeguridad.Properties.Settings"] as System.Configuration.ClientSettingsSection;

            System.Configuration.SettingElement selement = null;
            //Leer settings en la sección leída.
            foreach (System.Configuration.SettingElement e in section.Settings)
            {
                switch (e.Name)
                {
                    case "ConectionString":
                        selement = e;
                        break;
                }
            }

            //remover el setting ConectionString, para poderlo modificar.
            section.Settings.Remove(selement);
            selement.Value.ValueXml.InnerText = conexionControl.ConnectionString.Trim();

            //Adicionar el setting.
            section.Settings.Add(selement);

            //Guardar en el exe los cambios.
            appconfigpath.Save(System.Configuration.ConfigurationSaveMode.Modified);

        }

        /// <summary>
        /// Updates the Teletransporte client config with a single save: the conectorEntities
        /// connection string, the first client endpoint and four user settings. Unlike the
        /// administrator, this always sets the endpoint, so URLServicio must hold an absolute URI,
        /// because new Uri rejects empty or relative text.
        /// </summary>
        private void configurarConfigClienteTeletransporte(string rutaTecnico)
        {
            SqlConnectionStringBuilder conexionControl = new SqlConnectionStringBuilder(this.armarCadenaConexion(this.nombreServidor));
            string nombreControlGarbetra = conexionControl.InitialCatalog;

            string rutaConfigClienteTeletransporte = Path.Combine(rutaTecnico, "Teletransporte\\Clienteplus\\Garbetra.TeletransporteCliente.exe");

            string nombreConexionTeletransporte = "conectorEntities";

            string connectionTeletransporte = "metadata=res://*/GarbetraConectorModel.csdl|res://*/GarbetraConectorModel.ssdl|res://*/GarbetraConectorModel.msl;provider=System.Data.SqlClient;provider connection string=\"";
            connectionTeletransporte += conexionControl.ConnectionString.Trim();
            // This string has no multipleactiveresultsets part, unlike the other Entity Framework
            // strings in this class.
            connectionTeletransporte += ";App=EntityFramework\"";

            // The client's rutaDatos is the Datos-Reales folder under the rutaDatos field; for
            // example, D:\Datos gives D:\Datos\Datos-Reales.
            string rutaDatosControlGarbetra = Path.Combine(this.rutaDatos, "Datos-Reales");

            var appconfigpathTeletransporte = System.Configuration.ConfigurationManager.OpenExeConfiguration(rutaConfigClienteTeletransporte);
            var connectionsTeletransporte = new System.Configuration.ConnectionStringSettings();
            connectionsTeletransporte.Name = nombreConexionTeletransporte;
            connectionsTeletransporte.ConnectionString = connectionTeletransporte;
            connectionsTeletransporte.ProviderName = "System.Data.EntityClient";
            appconfigpathTeletransporte.ConnectionStrings.ConnectionStrings.Clear();
            appconfigpathTeletransporte.ConnectionStrings.ConnectionStrings.Add(connectionsTeletransporte);

            System.ServiceModel.Configuration.ServiceModelSectionGroup serviceModelSectionGroup =
            appconfigpathTeletransporte.GetSectionGroup("system.serviceModel") as System.ServiceModel.Configuration.ServiceModelSectionGroup;

            // Requires the config to have a system.serviceModel group with at least one client
            // endpoint.
            int cantUrls = serviceModelSectionGroup.Client.Endpoints.Count;
            serviceModelSectionGroup.Client.Endpoints[0].Address = new Uri(this.URLServicio);

            //Leer el grupo userSettings de este exe.
            System.Configuration.UserSettingsGroup usg =
            appconfigpathTeletransporte.GetSectionGroup("userSettings") as System.Configuration.UserSettingsGroup;

            //Leer la sección para Garbetra.TeletransporteCliente.Properties.Settings.
            System.Configuration.ClientSettingsSection section =
            usg.Sections["Garbetra.TeletransporteCliente.Properties.Settings"] as System.Configuration.ClientSettingsSection;

            // All four names must be present in the section, since each one found is changed and
            // written back.
            System.Configuration.SettingElement selement = null;
            System.Configuration.SettingElement selement2 = null;
            System.Configuration.SettingElement selement3 = null;
            System.Configuration.SettingElement selement4 = null;

            //Leer settings en la sección leída.
            foreach (System.Configuration.SettingElement e in section.Settings)
            {
                switch (e.Name)
                {

                    case "ControlGarbetra":
                        selement = e;
                        break;
                    case "ConectionString":
                        selement2 = e;
                        break;
                    case "URLServicioWeb":
                        selement3 = e;
                        break;
                    case "rutaDatos":
                        selement4 = e;
                        break;
                }
            }

            //remover los settings, para poderlos modificar.
            section.Settings.Remove(selement);
            section.Settings.Remove(selement2);
            section.Settings.Remove(selement3);
            section.Settings.Remove(selement4);

            //Cambiar los valores leídos.
            selement.Value.ValueXml.InnerText = nombreControlGarbetra;
            selement2.Value.ValueXml.InnerText = conexionControl.ConnectionString.Trim();
            selement3.Value.ValueXml.InnerText = this.URLServicio;
            selement4.Value.ValueXml.InnerText = rutaDatosControlGarbetra;

            //Adicionar el setting.
            section.Settings.Add(selement);
            section.Settings.Add(selement2);
            section.Settings.Add(selement3);
            section.Settings.Add(selement4);

            //Guardar en el exe los cambios.
            appconfigpathTeletransporte.Save(System.Configuration.ConfigurationSaveMode.Modified);

        }

        /// <summary>
        /// Encierra un nombre de objeto SQL entre corchetes.
        /// </summary>
        private static string CitarIdentificador(string nombre)
        {
            // Closing brackets are doubled so the name cannot end the delimited identifier early.
            // For example, a]b gives [a]]b], and null gives [].
            return "[" + (nombre ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Duplica las comillas simples de un texto para usarlo dentro de un literal SQL.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            // Only single quotes are handled, for use inside '...' literals. For example, O'Brien
            // becomes O''Brien, and null gives "".
            return (texto ?? string.Empty).Replace("'", "''");
        }

        #endregion
    }
}
