/*
 * Holds SQL Server connection settings and offers message-box helpers for the installer.
 * obtenerServidores lists SQL instances found on the network. GenerarConectionString turns the
 * Servidor, BaseDatos, TipoAutenticacion, Usuario and Contraseña properties into a
 * SqlConnectionStringBuilder stored on the same object. VerificarConexion builds that string and
 * tries to open a connection. ProtegerClave and LeerClave round-trip a password through Windows
 * data protection as Base64 text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace MiriZo.Instalador
{
    #region Unificado
    public class Utilidades
    {

        public Utilidades()
        { }




        public String Servidor { get; set; }
        public String BaseDatos { get; set; }
        public String TipoAutenticacion { get; set; }
        public String Usuario { get; set; }
        public String Contraseña { get; set; }
        /// <summary>
        /// Stays null until GenerarConectionString fills it from the other properties.
        /// </summary>
        public SqlConnectionStringBuilder ConectionString { get; set; }

        public static void MostrarMensajeError(string Mensaje, string tituloMensaje)
        {
            MessageBox.Show(Mensaje, tituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }



        public static void MostrarMensajeAdv(string Mensaje, string tituloMensaje)
        {
            MessageBox.Show(Mensaje, tituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        public static void MostrarMensajeInfo(string Mensaje, string tituloMensaje)
        {
            MessageBox.Show(Mensaje, tituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Cifra una clave con la protección de datos del equipo para guardarla en los archivos de configuración
        public static string ProtegerClave(string clave)
        {
            // Machine scope with no extra entropy means the Base64 result can be unprotected by
            // any account on this computer, but not on another one.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(clave), null, DataProtectionScope.LocalMachine));
        }

        //Descifra una clave guardada con ProtegerClave; la que se guardó sin cifrar se devuelve tal cual
        public static string LeerClave(string valor)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(valor), null, DataProtectionScope.LocalMachine));
            }
            catch (Exception)
            {
                // Any failure, such as text that is not Base64 or was protected on another
                // machine, is swallowed and the input comes back unchanged.
                return valor;
            }
        }



        public static List<String> obtenerServidores()
        {
            List<String> listaSevidores = new List<string>();

            SqlDataSourceEnumerator ServidoresSql = SqlDataSourceEnumerator.Instance;
            foreach (DataRow dr in ServidoresSql.GetDataSources().Rows)
            {
                //logica para determinar las instancias del SQL
                if (String.IsNullOrEmpty(dr["InstanceName"].ToString()))
                {
                    listaSevidores.Add(dr["ServerName"].ToString());
                }
                else
                {
                    listaSevidores.Add(dr["ServerName"] + "\\" + dr["InstanceName"]);
                }
            }

            return listaSevidores;
        }




        public static bool VerificarConexion(Utilidades datosConexion)
        {

            try
            {
                // The same object is filled in and returned, so the caller's instance also gets
                // its ConectionString set.
                datosConexion = GenerarConectionString(datosConexion);

                using (SqlConnection sqlCon = new SqlConnection(datosConexion.ConectionString.ConnectionString))
                {
                    // Opening and immediately disposing the connection only tests that the server
                    // is reachable and accepts the credentials.
                    sqlCon.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every exception is shown to the user here and reduced to false, so callers get
                // no exception details.
                MessageBox.Show("Falló al tratar de conectarse al servidor de base de datos."
                                + "\n\n" + "Posible causa:"
                                + "\n" + ex.Message, "Verificar Conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }


        public static Utilidades GenerarConectionString(Utilidades datoUtilidades)
        {
            SqlConnectionStringBuilder constring = new SqlConnectionStringBuilder();

            constring.DataSource = datoUtilidades.Servidor;
            constring.InitialCatalog = datoUtilidades.BaseDatos;
            // The timeout is in seconds, so a connection attempt can wait up to an hour before
            // failing.
            constring.ConnectTimeout = 3600;
            constring.TrustServerCertificate = true;

            // Only the exact string True selects SQL login; null, lowercase true or any other
            // value falls back to Windows integrated security.
            if (datoUtilidades.TipoAutenticacion == "True")
            {
                constring.UserID = datoUtilidades.Usuario;
                constring.Password = datoUtilidades.Contraseña;
            }
            else
            {
                constring.IntegratedSecurity = true;
            }

            datoUtilidades.ConectionString = constring;

            return datoUtilidades;
        }
    }
    #endregion
}
