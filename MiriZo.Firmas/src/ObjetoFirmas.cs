/*
 * Walks a folder tree and builds one record per file. Each record holds the file's path relative
 * to a base folder, its size, its last write time converted to a fixed time zone, and a signature
 * made of the size plus that time down to the minute. ObtenerFirmas only returns the list.
 * GenerarFirmas also replaces the rows for the same base path in the firmasActualizacion table,
 * deleting them and then bulk-inserting the new list through ToDataTable. A missing folder or a
 * caught error is shown in a message box rather than thrown. crearLogSucesos appends timestamped
 * lines to a text file.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace MiriZo.Firmas
{
    public class objetoFirmas
    {
        public objetoFirmas() { }

        [
        Category("General"),
        Description("Ruta base de los archivos, desde donde se esta tomando toda la versión."),
        DisplayName("rutaBase")
        ]
        public string rutaBase { get; set; }


        [
        Category("General"),
        Description("Directorio base del archivo, solo se guarda a partir de AtlasCS que es la ruta fija."),
        DisplayName("Directorio")
        ]
        public string Directorio { get; set; }

        [
        Category("General"),
        Description("Nombre del archivo, incluye extensión."),
        DisplayName("Nombre")
        ]
        public string nombre { get; set; }

        [
        Category("General"),
        Description("Tamaño en bytes del archivo."),
        DisplayName("tamano")
        ]
        public int tamano { get; set; }

        [
        Category("General"),
        Description("Ultima fecha de generación del archivo."),
        DisplayName("fechaHora")
        ]
        public DateTime fechaHora { get; set; }

        [
        Category("General"),
        Description("Cadena que concatena el tamaño y la fecha para identificar un archivo"),
        DisplayName("firma")
        ]
        public string firma { get; set; }


        /// <summary>
        /// A null or whitespace path returns an empty list without any message or database work;
        /// otherwise the file walk runs first, then the delete, then the bulk insert, each on its
        /// own connection.
        /// </summary>
        public static List<objetoFirmas> GenerarFirmas(string rutaProgramas, string cadenaConexion)
        {

            var listaFirmas = new List<objetoFirmas>();
            try
            {
                if (!string.IsNullOrWhiteSpace(rutaProgramas))
                {
                    if (Directory.Exists(rutaProgramas))
                    {
                        listaFirmas = analizarCarpeta(rutaProgramas, rutaProgramas, cadenaConexion);
                        var sqlCnx = new SqlConnectionStringBuilder(cadenaConexion);

                        #region Borra la tabla que guarda la ruta en firmasActualizacion
                        using (SqlConnection cn = new SqlConnection(sqlCnx.ConnectionString))
                        {
                            cn.Open();
                            var query = "Delete firmasActualizacion where rutaBase = @rutaBase ";
                            using (var cmd = new SqlCommand(query, cn) { CommandTimeout = 0 })
                            {
                                // One trailing backslash is dropped, the same form analizarCarpeta
                                // stores in rutaBase, so the delete matches rows written by
                                // earlier runs whichever way the path was typed.
                                cmd.Parameters.AddWithValue("@rutaBase", rutaProgramas.EndsWith(@"\") ? rutaProgramas.Substring(0, rutaProgramas.Length - 1) : rutaProgramas);
                                cmd.ExecuteNonQuery();
                            }
                            cn.Close();
                        }
                        #endregion

                        DataTable tablaPaquetes = ToDataTable(listaFirmas);
                        // The bulk copy is given no column mappings, so the order of columns built
                        // in ToDataTable has to line up with the destination table;
                        // CheckConstraints makes the server enforce the table's constraints during
                        // the insert.
                        using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cadenaConexion, SqlBulkCopyOptions.CheckConstraints))
                        {
                            sqlBulk.DestinationTableName = "firmasActualizacion";
                            sqlBulk.WriteToServer(tablaPaquetes);
                        }

                    }
                    else
                    {
                        // The database is not touched and the empty list is returned.
                        MessageBox.Show("la carpeta " + rutaProgramas + " no existe. Verifique la Ruta.", "Consultar Archivos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the return value depends on where it happened: empty if the walk
                // failed, the full list if only a database step failed.
                MessageBox.Show(ex.Message, "Consultar Archivos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return listaFirmas;
        }

        public static DataTable ToDataTable(List<objetoFirmas> data)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("rutaBase", typeof(string));
            dt.Columns.Add("Directorio", typeof(string));
            dt.Columns.Add("nombre", typeof(string));
            dt.Columns.Add("tamano", typeof(int));
            dt.Columns.Add("fechaHora", typeof(DateTime));
            dt.Columns.Add("firma", typeof(string));
            // One array is refilled for every item, and each Rows.Add call builds a new row from
            // its current values.
            object[] o = new object[6];
            foreach (var item in data)
            {
                o[0] = item.rutaBase;
                o[1] = item.Directorio;
                o[2] = item.nombre;
                o[3] = item.tamano;
                o[4] = item.fechaHora;
                o[5] = item.firma;
                dt.Rows.Add(o);
            }

            return dt;
        }

        /// <summary>
        /// rutaProgramas is the folder being read on this call, while rutaBase stays the root
        /// across the recursion so every Directorio is relative to the same root.
        /// </summary>
        private static List<objetoFirmas> analizarCarpeta(string rutaProgramas, string rutaBase, string cadenaConexion)
        {
            var listaFirmas = new List<objetoFirmas>();
            string ultimoCaracteres = rutaBase.Substring((rutaBase.Length - 1), 1);
            if (ultimoCaracteres == @"\")
            {
                rutaBase = rutaBase.Substring(0, rutaBase.Length - 1);
            }

            DirectoryInfo directorio = new DirectoryInfo(rutaProgramas);

            foreach (var item in directorio.GetFileSystemInfos())
            {
                objetoFirmas oFirmas = new objetoFirmas();

                // Folders are found by looking for "DIRECTORY" in the attribute flags' text and
                // are walked recursively, with their files appended in the order they are listed.
                if (item.Attributes.ToString().ToUpper().Contains("DIRECTORY"))
                {
                    var lista = analizarCarpeta(item.FullName, rutaBase, cadenaConexion);
                    if (lista.Count > 0)
                    {
                        listaFirmas.AddRange(lista);
                    }
                }
                else
                {

                    // Extensions and the thumbnail cache name are compared case-insensitively, so
                    // .Zip and THUMBS.DB are skipped too.
                    if (item.Extension.ToUpper() != ".ZIP" && item.Extension.ToUpper() != ".IDX" && item.Extension.ToUpper() != ".BAK" && item.Extension.ToUpper() != ".OLD" && item.Extension.ToUpper() != ".TMP" && item.Name.Trim().ToLower() != "thumbs.db")
                    {
                        var info = new FileInfo(item.FullName);
                        // The time comes from a fixed Windows zone id rather than the machine's
                        // zone, so signatures do not change with the computer's zone setting.
                        TimeZoneInfo tzone = TimeZoneInfo.FindSystemTimeZoneById("SA Pacific Standard Time");
                        DateTime horaLocal = TimeZoneInfo.ConvertTime(info.LastWriteTime, TimeZoneInfo.Local, tzone);

                        oFirmas.rutaBase = rutaBase;
                        // For root C:\Apps and file C:\Apps\Bin\x.dll, removing the name leaves
                        // C:\Apps\Bin\ and removing the root gives \Bin\; a file directly in the
                        // root gets "\".
                        oFirmas.Directorio = item.FullName.Remove(item.FullName.Length - item.Name.Length).Replace(rutaBase, "");
                        oFirmas.nombre = item.Name;
                        // tamano stores the length cast to int, while firma below is built from
                        // the full long length.
                        oFirmas.tamano = (int)info.Length;
                        oFirmas.fechaHora = horaLocal;
                        // Seconds are left out. A file of 1024 bytes written in month 3, day 5 at
                        // 09:07 gives "1024", then the four-digit year, then "03" "05" "09" "07",
                        // so two writes in the same minute with the same size produce the same
                        // signature.
                        oFirmas.firma = info.Length.ToString().Trim() + horaLocal.Year + horaLocal.Month.ToString("00") + horaLocal.Day.ToString("00") + horaLocal.Hour.ToString("00") + horaLocal.Minute.ToString("00");
                        listaFirmas.Add(oFirmas);

                    }

                }

            }
            return listaFirmas;
        }
        /// <summary>
        /// Runs the same walk as GenerarFirmas without the database steps, and with no try/catch,
        /// so errors from the walk reach the caller.
        /// </summary>
        public static List<objetoFirmas> ObtenerFirmas(string rutaProgramas, string cadenaConexion)
        {
            var listaFirmas = new List<objetoFirmas>();
            if (!string.IsNullOrWhiteSpace(rutaProgramas))
            {
                if (Directory.Exists(rutaProgramas))
                {
                    listaFirmas = analizarCarpeta(rutaProgramas, rutaProgramas, cadenaConexion);
                }
                else
                {
                    MessageBox.Show("la carpeta " + rutaProgramas + " no existe. Verifique la Ruta.", "Consultar Archivos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return listaFirmas;
        }

        /// <summary>
        /// Creates the folder if needed and appends one line per call, prefixed with the machine's
        /// local time to the second.
        /// </summary>
        public static void crearLogSucesos(string texto, string path, string nombreArchivo = "seguimientoMiriZo.txt")
        {

            Directory.CreateDirectory(path);
            var filePath = Path.Combine(path, nombreArchivo);
            using (StreamWriter sw = new StreamWriter(filePath, true))
            {
                sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + texto);
            }
        }
    }
}
