/*
 * Launches mirizovfp.exe from the entry assembly's folder with positional command-line arguments
 * built from a SQL Server connection string, an install path and an application password. When the
 * process code is "2", it first looks up the configuration path in the database. It then waits for
 * the external process to exit.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace MiriZo.Instalador
{
    public class MiriZoVFP
    {
        public static void ejecutar(string proceso, string conectionStringControlGarbetra, string rutaInstalacion, string passAplicacionOfimatica)
        {
            string nombreLibreria = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\mirizovfp.exe";

            SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder(conectionStringControlGarbetra);

            // Each argument carries its own trailing space, so the plain concatenation below
            // yields space-separated tokens.
            string nombreBD = csBuilder.InitialCatalog + " ";
            string servidor = csBuilder.DataSource + " ";
            // Mode is "2" with the given SQL login, or "1" under integrated security, which keeps
            // the placeholder user and password tokens.
            string modoAutenticacion = "2 ";
            string usuarioControlGarbetra = "Aplicacion_Ofimatica ";
            string claveControlGarbetra = "noRequiere ";

            if (csBuilder.IntegratedSecurity)
            {
                modoAutenticacion = "1 ";
            }
            else
            {
                usuarioControlGarbetra = csBuilder.UserID + " ";
                claveControlGarbetra = "\"" + csBuilder.Password + "\" ";
            }

            proceso = proceso + " ";
            passAplicacionOfimatica = "\"" + passAplicacionOfimatica + "\" ";

            string rutasWithGuid = "\"" + Path.Combine(rutaInstalacion, @"AtlasCS\Usuarios\SuperUsr") + "\" ";
            string rutaConfiguracion = Path.Combine(rutaInstalacion, @"AtlasCS\Comun\CfgAtlas.Cfg");

            // Reads RUTAPRG for program COMUN; with no row the default CfgAtlas.Cfg path is kept.
            if(proceso.Trim() == "2")
            {
                using (SqlConnection cnn = new SqlConnection(csBuilder.ConnectionString))
                {
                    cnn.Open();
                    string consulta = "select RUTAPRG from MTPROGRAMA where CODPROGRAM='COMUN'";
                    // A timeout of zero makes the query wait without limit.
                    SqlCommand comando = new SqlCommand(consulta, cnn)
                    {
                        CommandTimeout = 0
                    };

                    using (comando)
                    {
                        object obj = comando.ExecuteScalar();
                        if(obj != null)
                        {
                            rutaConfiguracion = obj.ToString().Trim();
                        }
                    }
                    cnn.Close();
                }
            }

            Process proc = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo(nombreLibreria);
            // Example: process 1, server srv, login u/p, database db, password x and path C:\R
            // give 1 srv 2 u "p" db "x" "C:\R\AtlasCS\Usuarios\SuperUsr"
            // "C:\R\AtlasCS\Comun\CfgAtlas.Cfg".
            startInfo.Arguments = proceso + servidor +
                                  modoAutenticacion + usuarioControlGarbetra + claveControlGarbetra + nombreBD +
                                  passAplicacionOfimatica +
                                  rutasWithGuid + "\"" + rutaConfiguracion + "\"";
            proc.StartInfo = startInfo;
            proc.Start();
            // Blocks the calling thread until the external program exits.
            proc.WaitForExit();
        }
    }
}
