/*
 * Checks whether the target machine meets the installation prerequisites and writes each result
 * into the arbolRequisitos tree. Each check adds an okGreen, warning or stop image to a node's
 * LeftImages and passes a status text to setTextArbol. The evidence comes from the registry
 * Uninstall keys (the Wow6432Node view first, then the native one), WMI queries, a COM ProgID
 * lookup, the SQL Server data source enumerator and the local service list. Several checks also
 * set form-level flags (existeTeletransporte, existeGarbetra, existeSQL, servicioSQLEnEjecucion)
 * and read tipoInstalacion, crearInstanciaSQL and nombreServidor. Every check appends images, so
 * LimpiarArbolRequisitos resets images and texts before a repeated run to keep icons from piling
 * up.
 */
using MiriZo.EntidadesRegistro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using Microsoft.Win32;
using System.Data.Sql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using System.Reflection;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using Xceed.Ftp;
using Xceed.Zip;
using Xceed.FileSystem;
using MiriZo.Instalador.Properties;

namespace MiriZo.Instalador
{
    /// <summary>
    /// Clase para la configuración e instalación del MiriZo.
    /// </summary>
    /// 
  public partial class Instalador : System.Windows.Forms.Form
    {
        #region Propiedades de la clase

        /// <summary>
        /// Permite identificar si la Ofimática ó Teletransporte están instalados en el equipo destino
        /// </summary>
        private void validarTeletransporte()
        {
            // Looks for uninstall entries whose DisplayName is exactly "Servidor Teletransporte"
            // or "Cliente Teletransporte". Any match turns the node green, but
            // existeTeletransporte becomes true only when the match is the product for the current
            // tipoInstalacion. For example, a machine with only the client entry and
            // tipoInstalacion "Servidor" shows green and leaves the flag untouched. This method
            // only ever sets the flag to true, so a value from an earlier run is kept.
            string informacionAdicional = "";

            // Collects every matching display name. Its count decides whether the native registry
            // view is searched and which image the node gets.
            List<string> listaAplicaciones = new List<string>();

            #region Obtener información de instalación
            // On 64-bit Windows this key holds the uninstall entries of 32-bit programs. The
            // native key below is searched only when this one yields nothing.
            const string uninstall = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            // OpenSubKey returns null when the key does not exist, for example on 32-bit Windows,
            // and the null check then skips this whole pass.
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstall))
            {
                if (rk != null)
                {
                    foreach (string skName in rk.GetSubKeyNames())
                    {
                        // If a subkey can't be opened, sk is null and GetValue throws inside the
                        // try. The empty catch then skips just that entry, and the scan goes on
                        // with the next subkey.
                        using (RegistryKey sk = rk.OpenSubKey(skName))
                        {
                            try
                            {
                                var name = sk.GetValue("DisplayName");
                                if (name != null && (name.ToString() == "Servidor Teletransporte" || name.ToString() == "Cliente Teletransporte"))
                                {
                                    listaAplicaciones.Add(name.ToString());
                                    // The ternary picks the product name that matches
                                    // tipoInstalacion. Other Teletransporte names are still listed
                                    // for display but don't set the flag.
                                    if (name.ToString() == (tipoInstalacion == "Servidor" ? "Servidor Teletransporte" : "Cliente Teletransporte"))
                                        existeTeletransporte = true;

                                }
                            }
                            catch (Exception) { }

                        }
                    }
                }
            }

            // The native Uninstall key is read only when the 32-bit view found no product at all,
            // so entries split across both views are never merged.
            if (!(listaAplicaciones.Count > 0))
            {
                const string uninstall2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (RegistryKey rk2 = Registry.LocalMachine.OpenSubKey(uninstall2))
                {
                    if (rk2 != null)
                    {

                        foreach (string skName in rk2.GetSubKeyNames())
                        {
                            using (RegistryKey sk2 = rk2.OpenSubKey(skName))
                            {
                                try
                                {
                                    var name = sk2.GetValue("DisplayName");
                                    if (name != null && (name.ToString() == "Servidor Teletransporte" || name.ToString() == "Cliente Teletransporte"))
                                    {
                                        listaAplicaciones.Add(name.ToString());
                                        // Same selection as the first pass, written as nested ifs.
                                        // A "Servidor" install needs the server entry, and any
                                        // other tipoInstalacion needs the client entry.
                                        if (tipoInstalacion == "Servidor")
                                        {
                                            if (name.ToString() == "Servidor Teletransporte")
                                            {
                                                existeTeletransporte = true;
                                            }

                                        }
                                        else
                                        {
                                            if (name.ToString() == "Cliente Teletransporte")
                                            {
                                                existeTeletransporte = true;
                                            }
                                        }

                                    }
                                }
                                catch (Exception) { }

                            }
                        }
                    }
                }
            }
            #endregion

            // The list is never null here, so the count alone picks the outcome. Names are joined
            // in registry enumeration order, e.g. "Cliente Teletransporte, Servidor
            // Teletransporte", and either product type gives green.
            if (listaAplicaciones != null && listaAplicaciones.Count > 0)
            {
                // combine the list of string objects into one string 
                informacionAdicional = string.Join(", ", listaAplicaciones);

                // Images are appended, not replaced. Without LimpiarArbolRequisitos between runs,
                // the node would carry one icon per run.
                arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].LeftImages.Add(Resources.okGreen);

            }
            else
            {
                informacionAdicional = "Teletransporte No instalado";
                arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].LeftImages.Add(Resources.stop);

            }

            // Reached on both branches, so the node text is always written after its image, with
            // either the joined names or the not-installed message.
            setTextArbol("Instalados", "Teletransporte", informacionAdicional);
        }

        /// <summary>
        /// Permite identificar si la Ofimática ó Teletransporte están instalados en el equipo destino
        /// </summary>
        private void validarOfimatica()
        {
            // Uses the same two-pass registry search as validarTeletransporte, but matches by
            // substring. Any DisplayName containing "Ofimática" or "Ofimatica" counts, so any
            // related entry turns the node green. existeGarbetra is set only when an exact product
            // name for the current tipoInstalacion is found.
            string informacionAdicional = "";

            List<string> listaAplicaciones = new List<string>();

            #region Obtener información de instalación
            const string uninstall = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstall))
            {
                if (rk != null)
                {
                    foreach (string skName in rk.GetSubKeyNames())
                    {
                        using (RegistryKey sk = rk.OpenSubKey(skName))
                        {
                            try
                            {
                                var name = sk.GetValue("DisplayName");
                                // Contains is case-sensitive. Both the accented and unaccented
                                // spellings are tested, but an all-capitals name would not match.
                                if (name != null && (name.ToString().Contains("Ofimática") || name.ToString().Contains("Ofimatica")))
                                {
                                    listaAplicaciones.Add(name.ToString());
                                    // For a server install, both passes require the exact name
                                    // "Ofimatica Enterprise Servidor". The station name tested
                                    // differs by pass: "Ofimatica Enterprise Estacion" in the
                                    // 32-bit view and "Ofimatica Estacion" in the native view.
                                    if (tipoInstalacion == "Servidor")
                                    {
                                        if (name.ToString() == "Ofimatica Enterprise Servidor")
                                        {
                                            existeGarbetra = true;
                                        }
                                    }

                                    else
                                    {
                                        if (name.ToString() == "Ofimatica Enterprise Estacion")
                                        {
                                            existeGarbetra = true;
                                        }
                                    }

                                }
                            }
                            catch (Exception) { }

                        }
                    }
                }
            }

            // The native view is consulted only when the 32-bit view found no matching name, so
            // the flag and the list come from a single view.
            if (!(listaAplicaciones.Count > 0))
            {
                const string uninstall2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (RegistryKey rk2 = Registry.LocalMachine.OpenSubKey(uninstall2))
                {
                    if (rk2 != null)
                    {

                        foreach (string skName in rk2.GetSubKeyNames())
                        {
                            using (RegistryKey sk2 = rk2.OpenSubKey(skName))
                            {
                                try
                                {
                                    var name = sk2.GetValue("DisplayName");
                                    if (name != null && (name.ToString().Contains("Ofimática") || name.ToString().Contains("Ofimatica")))
                                    {
                                        listaAplicaciones.Add(name.ToString());
                                        if (tipoInstalacion == "Servidor")
                                        {
                                            if (name.ToString() == "Ofimatica Enterprise Servidor")
                                            {
                                                existeGarbetra = true;
                                            }
                                        }

                                        else
                                        {
                                            if (name.ToString() == "Ofimatica Estacion")
                                            {
                                                existeGarbetra = true;
                                            }
                                        }
                                        
                                    }
                                }
                                catch (Exception) { }

                            }
                        }
                    }
                }
            }
            #endregion

            // Sorting makes the displayed text independent of registry enumeration order. Names
            // found as "B…" then "A…" are shown as "A…, B…".
            if (listaAplicaciones != null && listaAplicaciones.Count > 0)
            {
                listaAplicaciones.Sort();
                // combine the list of string objects into one string 
                informacionAdicional = string.Join(", ", listaAplicaciones);

                // The node key is "Garbetra" while its label, reset in LimpiarArbolRequisitos,
                // reads "Ofimática". The keys used here must match the ones used there.
                arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].LeftImages.Add(Resources.okGreen);

            }
            else
            {
                informacionAdicional = "Ofimatica No Instalado";
                arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].LeftImages.Add(Resources.stop);

            }

            // Written on both branches, after the image, so the node always shows either the
            // sorted names or the not-installed text.
            setTextArbol("Instalados", "Garbetra", informacionAdicional);
        }
        /// <summary>
        /// Permite identificar si Excel está instalado en el equipo destino.
        /// </summary>
        private void validarExcel()
        {

            // Detects Excel through its COM registration. Type.GetTypeFromProgID returns null when
            // the ProgID "Excel.Application" is not registered, which gives a stop image.
            // Otherwise the version is read from the CurVer default value under HKEY_CLASSES_ROOT.
            string informacionAdicional = "";
            
            Type officeType = Type.GetTypeFromProgID("Excel.Application");

            if (officeType == null)
            {
                informacionAdicional = "Excel No Disponible";
                arbolRequisitos.Nodes["Software"].Nodes["Excel"].LeftImages.Add(Resources.stop);

            }
            else
            {
                
                Assembly assembly = officeType.Assembly;
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
                string version = "";


                // The CurVer default value is a versioned ProgID such as "Excel.Application.15",
                // whose last dot-separated part is parsed as the major version. If the key is
                // missing or that part is not an integer, version stays empty.
                RegistryKey reg = Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer");
                if (reg != null)
                {
                    string retval = (string)reg.GetValue("");
                    int verNo;
                    string[] split = retval.Split('.');
                    if (int.TryParse(split[split.Length - 1], out verNo))
                    {
                        version = verNo.ToString();
                    }
                    reg.Close();
                }

                string excelVersion = "";
                // version holds at most one integer, so the split yields that integer, or a single
                // empty string when nothing was parsed. An empty string falls to the default case
                // and the text then carries no version after the product name.
                string[] versiones = version.Split('.');

                // Maps the major version to a release name, e.g. CurVer "Excel.Application.15"
                // gives "15" and then "2013". Numbers not listed, such as 13 or 16, are shown as
                // the raw number.
                switch (versiones[0].ToString())
                {
                    case "7": excelVersion = "1995"; break; //Excel 95
                    case "8": excelVersion = "1997"; break; //Excel 97
                    case "9": excelVersion = "2000"; break; //Excel 2000
                    case "10": excelVersion = "XP"; break; //Excel XP
                    case "11": excelVersion = "2003"; break; //Excel 2003
                    case "12": excelVersion = "2007"; break; //Excel 2007
                    case "14": excelVersion = "2010"; break; //Excel 2010
                    case "15": excelVersion = "2013"; break; //Excel 2013
                    default: excelVersion = version; break;
                }

                informacionAdicional = "Microsft Excel " + excelVersion;
                arbolRequisitos.Nodes["Software"].Nodes["Excel"].LeftImages.Add(Resources.okGreen);
                               
            }

            // Called after either branch, so the Excel node always receives a text.
            setTextArbol("Software", "Excel", informacionAdicional);

        }

        /// <summary>
        /// Permite identificar si el firewall está habilitado en el equipo destino.
        /// </summary>
        /// 
        private void validarFirewall()
        {

            // Asks Windows Security Center through WMI for FirewallProduct instances. If that
            // namespace can't be reached, it falls back to scanning Uninstall entries whose
            // DisplayName contains "FIREWALL" in any letter case. A firewall that is merely absent
            // gives a warning; only an unexpected exception gives a stop. The finally block writes
            // the node text in every path.
            string informacionAdicional = "";
            string firewallStatus = "";
            try
            {
                var wmiQuery = @"\\" + Environment.MachineName + "\\root\\SecurityCenter2";
                var searcher = new ManagementObjectSearcher(wmiQuery, "select * from FirewallProduct");
                // A failed connection is swallowed and leaves IsConnected false. That routes
                // control to the registry fallback instead of the outer catch.
                try { searcher.Scope.Connect(); } catch (ManagementException) { }
                if (searcher.Scope.IsConnected)
                {
                    var products = searcher.Get();
                    if (!(products.Count > 0))
                    {
                        informacionAdicional = "Firewall No disponible";
                        // firewallStatus stays empty in this case, so the final decision below
                        // reaches the same "No disponible" outcome.
                        arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Resources.warning);
                    }

                    else
                    {
                        // Each product overwrites firewallStatus, so with several products only
                        // the display name of the last one enumerated is reported.
                        foreach (ManagementObject mo in searcher.Get())
                        {
                            if (!(mo.Properties.Count > 0))
                            {
                                // This text is replaced by the final decision below, which depends
                                // only on firewallStatus.
                                informacionAdicional = "Firewall No disponible";
                            }

                            else
                            {
                                var displayName = mo.Properties["displayName"].Value;
                                if (displayName != null)
                                {
                                    firewallStatus = displayName.ToString();
                                }

                            }

                        }
                    }
                }
                else
                {
                    //Verificar por medio de consultar la información registrada en el sistema
                    List<string> firewallProductos = new List<string>();
                    #region Obtener información de instalación
                    // The fallback mirrors the product checks: 32-bit view first, native view only
                    // when nothing was found. ToUpper makes the match case-insensitive, so
                    // "Windows Firewall" and "firewall" both count.
                    const string uninstall = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstall))
                    {
                        if (rk != null)
                        {
                            foreach (string skName in rk.GetSubKeyNames())
                            {
                                using (RegistryKey sk = rk.OpenSubKey(skName))
                                {
                                    try
                                    {
                                        var name = sk.GetValue("DisplayName");
                                        if (name != null && (name.ToString().ToUpper().Contains("FIREWALL")))
                                        {
                                            firewallProductos.Add(name.ToString());

                                        }
                                    }
                                    catch (Exception) { }

                                }
                            }
                            // The join happens only when the key opened. Otherwise firewallStatus
                            // stays empty and the native view is tried.
                            firewallStatus = string.Join(", ", firewallProductos);
                        }
                    }

                    // firewallProductos is shared by both passes. It is always empty when this
                    // pass starts, so the joined result only holds native-view names.
                    if (string.IsNullOrWhiteSpace(firewallStatus))
                    {
                        const string uninstall2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                        using (RegistryKey rk2 = Registry.LocalMachine.OpenSubKey(uninstall2))
                        {
                            if (rk2 != null)
                            {

                                foreach (string skName in rk2.GetSubKeyNames())
                                {
                                    using (RegistryKey sk2 = rk2.OpenSubKey(skName))
                                    {
                                        try
                                        {
                                            var name = sk2.GetValue("DisplayName");
                                            if (name != null && (name.ToString().ToUpper().Contains("FIREWALL")))
                                            {
                                                firewallProductos.Add(name.ToString());

                                            }
                                        }
                                        catch (Exception) { }

                                    }
                                }
                                firewallStatus = string.Join(", ", firewallProductos);
                            }
                        }
                    }
                    #endregion
                }

                // Single decision point for both the WMI and registry paths. Any non-blank status
                // gives green, with the product names appended after "Firewall disponible: ".
                if (!string.IsNullOrWhiteSpace(firewallStatus))
                {
                    informacionAdicional = "Firewall disponible: " + firewallStatus;
                    arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Resources.okGreen);
                }
                else
                {
                    informacionAdicional = "Firewall No disponible";
                    arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Resources.warning);
                }

            }
            catch (Exception ex)
            {
                // Reaching this catch means an unexpected failure, such as a WMI error while
                // running the query. It therefore uses a stop image, not the warning used for a
                // firewall that is simply absent.
                informacionAdicional = "Firewall No disponible: " + ex.Message;
                arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Resources.stop);
            }
            finally
            {
                setTextArbol("Instalados", "Firewall", informacionAdicional);
            }

        }

        /// <summary>
        /// Permite identificar el sistema operativo en el equipo destino.
        /// </summary>
        /// 
        private void validarSistemaOperativo(bool sistemaOperativoServer)
        {
            // Reads Win32_OperatingSystem and accepts any Windows whose major.minor version is at
            // least 6.0. When sistemaOperativoServer is true, the Caption must also contain
            // "server" in any letter case.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");
            string informacionAdicional = "";
            try
            {

                foreach (ManagementObject mo in searcher.Get())
                {
                    // An instance without properties only sets the text; no image is added for it.
                    if (!(mo.Properties.Count > 0))
                    {
                        informacionAdicional = "Sistema Operativo No disponible";
                    }

                    else
                    {
                        var caption = mo.Properties["Caption"].Value;
                        if (caption != null)
                        {
                            // These two properties are read without null checks. A null value
                            // throws, and the catch reports it with a stop image.
                            string versionOS = mo.Properties["Version"].Value.ToString();
                            string osArchitecture = mo.Properties["OSArchitecture"].Value.ToString();
                            string[] osVersion = versionOS.Split('.');

                            // Builds a number from the first two version parts, using the
                            // invariant culture so the dot parses in any locale. For example,
                            // "10.0.19045" gives 10.0 and "6.1.7601" gives 6.1, both accepted,
                            // while "5.1.2600" gives 5.1 and fails.
                            double osActual = System.Convert.ToDouble(osVersion[0] + "." + osVersion[1], System.Globalization.CultureInfo.InvariantCulture);

                            // && binds tighter than ||, so the test reads: (server required and
                            // caption contains "server") or server not required. A desktop caption
                            // with sistemaOperativoServer true therefore fails even on a recent
                            // version.
                            if (osActual >= 6.0 && ((sistemaOperativoServer && caption.ToString().ToLower().Contains("server") || !sistemaOperativoServer)))
                            {
                                informacionAdicional = "Sistema Operativo : " + caption.ToString() + " " + osArchitecture;
                                arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Resources.okGreen);
                            }
                            else
                            {
                                string osServer = "";
                                // For server installs the rejection text explains the Windows
                                // Server requirement, whether the failure came from the version or
                                // the edition.
                                if (sistemaOperativoServer)
                                {
                                    osServer = ". El sistema operativo debe ser Windows Server.";
                                }
                                informacionAdicional = "Sistema Operativo : " + caption.ToString() + " " + osArchitecture + ". Sistema No Soportado" + osServer;
                                arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Resources.stop);
                            }
                        }
                        else
                        {
                            // A null Caption is treated like a missing operating system and gets a
                            // stop image.
                            informacionAdicional = "Sistema Operativo No disponible";
                            arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Resources.stop);
                        }


                    }

                }



            }
            catch (Exception ex)
            {
                informacionAdicional = "Sistema Operativo No disponible: " + ex.Message;
                arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Resources.stop);
            }
            finally
            {
                // Runs even after an exception, so the Sistema node always receives its text.
                setTextArbol("Software", "Sistema", informacionAdicional);
            }
        }


        /// <summary>
        /// Permite identificar si el equipo destino cuenta con un antivirus instalado
        /// </summary>
        /// 
        private void validarAntivirus()
        {
            // Same structure as validarFirewall, but queries AntiVirusProduct and falls back to
            // Uninstall entries whose name contains "ANTIVIRUS" in any letter case. An absent
            // antivirus yields a warning, and an exception yields a stop.
            string informacionAdicional = "";
            string antivirusStatus = "";
            try
            {
                var wmiQuery = @"\\" + Environment.MachineName + "\\root\\SecurityCenter2";
                var searcher = new ManagementObjectSearcher(wmiQuery, "select * from AntiVirusProduct");
                // The swallowed connection error leaves IsConnected false, which sends control to
                // the registry scan below.
                try { searcher.Scope.Connect(); } catch (ManagementException) { }
                if (searcher.Scope.IsConnected)
                {
                    var products = searcher.Get();
                    if (!(products.Count > 0))
                    {
                        informacionAdicional = "Antivirus No disponible";
                        arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Resources.warning);
                    }

                    else
                    {
                        // Only the last product's displayName survives, because each iteration
                        // overwrites antivirusStatus.
                        foreach (ManagementObject mo in searcher.Get())
                        {
                            if (!(mo.Properties.Count > 0))
                            {
                                // This text is superseded by the final decision below, which only
                                // looks at antivirusStatus.
                                informacionAdicional = "Antivirus No disponible";
                            }

                            else
                            {
                                var displayName = mo.Properties["displayName"].Value;
                                if (displayName != null)
                                {
                                    antivirusStatus = displayName.ToString();
                                }

                            }

                        }
                    }
                }
                else
                {
                    //Verificar por medio de consultar la información registrada en el sistema
                    List<string> antivirusProductos = new List<string>();
                    #region Obtener información de instalación
                    // Case-insensitive substring match, so a security product whose DisplayName
                    // lacks the word antivirus is not found by this fallback.
                    const string uninstall = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstall))
                    {
                        if (rk != null)
                        {
                            foreach (string skName in rk.GetSubKeyNames())
                            {
                                using (RegistryKey sk = rk.OpenSubKey(skName))
                                {
                                    try
                                    {
                                        var name = sk.GetValue("DisplayName");
                                        if (name != null && (name.ToString().ToUpper().Contains("ANTIVIRUS")))
                                        {
                                            antivirusProductos.Add(name.ToString());

                                        }
                                    }
                                    catch (Exception) { }

                                }
                            }
                            antivirusStatus = string.Join(", ", antivirusProductos);
                        }
                    }

                    // The native view is consulted only when the 32-bit view found nothing, and
                    // antivirusProductos is still empty at that point.
                    if (string.IsNullOrWhiteSpace(antivirusStatus))
                    {
                        const string uninstall2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                        using (RegistryKey rk2 = Registry.LocalMachine.OpenSubKey(uninstall2))
                        {
                            if (rk2 != null)
                            {

                                foreach (string skName in rk2.GetSubKeyNames())
                                {
                                    using (RegistryKey sk2 = rk2.OpenSubKey(skName))
                                    {
                                        try
                                        {
                                            var name = sk2.GetValue("DisplayName");
                                            if (name != null && (name.ToString().ToUpper().Contains("ANTIVIRUS")))
                                            {
                                                antivirusProductos.Add(name.ToString());

                                            }
                                        }
                                        catch (Exception) { }

                                    }
                                }
                                antivirusStatus = string.Join(", ", antivirusProductos);
                            }
                        }
                    }
                    #endregion
                }

                // A non-blank status from either WMI or the registry gives green. An empty one
                // gives a warning rather than a stop.
                if (!string.IsNullOrWhiteSpace(antivirusStatus))
                {
                    informacionAdicional = "Antivirus disponible: " + antivirusStatus;
                    arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Resources.okGreen);
                }
                else
                {
                    informacionAdicional = "Antivirus No disponible";
                    arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Resources.warning);
                }

            }
            catch (Exception ex)
            {
                // Only unexpected failures reach here, and they are shown with a stop image and
                // the exception message.
                informacionAdicional = "Antivirus No disponible: " + ex.Message;
                arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Resources.stop);
            }
            finally
            {
                setTextArbol("Instalados", "Antivirus", informacionAdicional);
            }

        }

        /// <summary>
        /// Valida si el servidor SQL está instalado en el equipo.
        /// </summary>
        private void verificarSQLServer(string tipoInstalacion)
        {
            // Looks for local SQL Server instances in three successively weaker ways: the data
            // source enumerator (the only one that gives versions), the registry list of instance
            // names, then services whose display name starts with "SQL Server (". Each later way
            // runs only when the earlier ones found nothing. Finding any instance sets existeSQL.
            // When none is found, a station install still sets it with a warning, while "Servidor"
            // gets a stop and leaves the flag untouched. If crearInstanciaSQL is set, it also
            // records whether the service for nombreServidor's instance is running.
            String informacionAdicional = "";
            // Numbers each instance found by whichever way succeeds, giving texts such as " 1.
            // Servidor:PC\SQLEXPRESS,Versión: 2012 2. Servidor:PC".
            int consecutivo = 0;
            string dispSql = "";
            // Ref: http://msdn.microsoft.com/en-us/library/ms159274.aspx
            SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
            // GetDataSources discovers instances through the SQL Server Browser service, so local
            // instances can be missing from the table. The rows are then filtered down to this
            // machine.
            System.Data.DataTable table = instance.GetDataSources();

            // Loop through the enumerator rows looking for data sources (returned as DataRows)
            foreach (System.Data.DataRow row in table.Rows)
            {

                String version = row["Version"].ToString();
                String machine = row["ServerName"].ToString();

                // Exact, case-sensitive comparison with Environment.MachineName. A row reported
                // with different casing is skipped.
                if (machine == Environment.MachineName)
                {

                    // The default instance has an empty InstanceName and is shown by machine name
                    // only. A named instance becomes "MACHINE\NAME".
                    if (!String.IsNullOrWhiteSpace(row["InstanceName"].ToString()))
                    {
                        machine += "\\" + row["InstanceName"];
                    }

                    consecutivo++;
                    informacionAdicional += " " + consecutivo + ". Servidor:" + machine;

                    string sqlServerVersion = "";
                    if (String.IsNullOrWhiteSpace(version))
                    {
                        sqlServerVersion = "No Disponible";
                    }
                    else
                    {
                        string[] ver = version.Split('.');
                        // Major.minor picks the release. For example, "10.50.1600.1" gives "10.50"
                        // and "2008R2", while "11.0.2100.60" gives "11.0" and "2012". Any version
                        // not listed is shown in full.
                        switch (ver[0] + "." + ver[1])
                        {
                            case "9.0": sqlServerVersion = "2005"; break; //SQL Server 2005
                            case "10.0": sqlServerVersion = "2008"; break; //SQL Server 2008
                            case "10.50": sqlServerVersion = "2008R2"; break; //SQL Server 2008R2
                            case "11.0": sqlServerVersion = "2012"; break; //SQL Server 2012
                            case "12.0": sqlServerVersion = "2014"; break; //SQL Server 2014
                            case "13.0": sqlServerVersion = "2016"; break; //SQL Server 2016
                            default: sqlServerVersion = version; break;
                        }
                    }

                    informacionAdicional += ",Versión: " + sqlServerVersion;
                }

            }

            // Empty text means the enumerator saw no instance on this machine, so the registry and
            // then the services are tried.
            if (String.IsNullOrWhiteSpace(informacionAdicional))
            {
                // Choosing the view from the OS bitness lets a 32-bit process read the 64-bit
                // hive, where a 64-bit SQL Server registers its instances.
                RegistryView registryView = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
                {
                    RegistryKey instanceKey = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false);
                    if (instanceKey != null)
                    {
                        // Each value name under Instance Names\SQL is an instance name such as
                        // MSSQLSERVER. No version is available from this source.
                        foreach (var instanceName in instanceKey.GetValueNames())
                        {
                            consecutivo++;
                            informacionAdicional += " " + consecutivo + ". Servidor:" + instanceName;
                        }
                        instanceKey.Close();
                    }
                }



                if (String.IsNullOrWhiteSpace(informacionAdicional))
                {
                    // GetServices(".") lists local services. Display names like "SQL Server
                    // (MSSQLSERVER)" or "SQL Server (SQLEXPRESS)" match, while services whose
                    // display names don't begin with that prefix are excluded.
                    List<ServiceController> SqlServices = ServiceController.GetServices(".").Where(
                           sc => sc.DisplayName.StartsWith("SQL Server (")).ToList();

                    foreach (ServiceController sqlService in SqlServices)
                    {
                        consecutivo++;
                        // A named instance has a service name like "MSSQL$SQLEXPRESS", which is
                        // shortened to "SQLEXPRESS". The default instance's service name
                        // MSSQLSERVER has no prefix and is kept as is.
                        informacionAdicional += " " + consecutivo + ". Servidor:" + sqlService.ServiceName.Replace("MSSQL$", "");
                    }

                    if (String.IsNullOrWhiteSpace(informacionAdicional))
                    {
                        // Only a "Servidor" install treats a missing SQL Server as blocking. Any
                        // other tipoInstalacion gets a warning and still sets existeSQL to true.
                        if (tipoInstalacion == "Servidor")
                        {
                            dispSql = "SQL Server No disponible";
                            arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Resources.stop);
                        }
                        else
                        {
                            dispSql = "SQL Server No disponible, Instalación tipo Estación no lo requiere";
                            arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Resources.warning);
                            existeSQL = true;
                        }

                    }
                    else
                    {
                        // Instances found only as services: SQL Server exists, but neither the
                        // enumerator nor the registry could supply a version.
                        dispSql = "SQL Server Instalado " + informacionAdicional + " . No es posible identificar versión.";
                        arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Resources.warning);
                        existeSQL = true;
                    }
                }
                else
                {

                    // Instances found in the registry but not by the enumerator. Hence the hint to
                    // check that the SQLBrowser service is active.
                    dispSql = "SQL Server Instalado " + informacionAdicional + " . No es posible identificar versión, verifique que el servicio SQLBrowser este activo";
                    arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Resources.warning);
                    existeSQL = true;
                }
            }
            else
            {
                dispSql = "SQL Server Instalado " + informacionAdicional;
                arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Resources.okGreen);
                existeSQL = true;
            }

            setTextArbol("Instalados", "SQL", dispSql);
            // Only when crearInstanciaSQL is set, the instance name is taken from nombreServidor.
            // "PC\SQLEXPRESS" gives "SQLEXPRESS", and a name without a backslash keeps the default
            // "MSSQLSERVER". The service "SQL Server (<instance>)" is then checked.
            if (crearInstanciaSQL)
            {
                //Verificar si el servicio está en ejecución.
                string instanciaSQl = "MSSQLSERVER";
                if (nombreServidor.Contains("\\"))
                {
                    string[] nombreSQL = nombreServidor.Split('\\');
                    instanciaSQl = nombreSQL[1];
                }
                // Reset before the check, so a missing service leaves the flag false: reading
                // Status on it throws into the empty catch.
                servicioSQLEnEjecucion = false;
                try
                {
                    var sqlService = new ServiceController("SQL Server (" + instanciaSQl + ")");
                    if (sqlService.Status == ServiceControllerStatus.Running)
                    {
                        servicioSQLEnEjecucion = true;
                    }

                }
                catch (Exception) { }

            }



        }

        /// <summary>
        /// Permite validar la cantidad de memoria del equipo destino
        /// </summary>
        private void validarMemoria(int memoriaMinima)
        {
            // Sums Capacity over all Win32_PhysicalMemory modules, each converted to gigabytes
            // rounded to one decimal, and compares the total with memoriaMinima. Two
            // 8589934592-byte modules give 8 + 8 = 16, which passes a minimum of 8. A total of
            // zero, including when no module reports a capacity, gives a stop.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_PhysicalMemory");
            string informacionAdicional = "";
            try
            {
                double memoriaTotal = 0;
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (!(mo.Properties.Count > 0))
                    {
                        // A module without properties sets the node Text directly and adds nothing
                        // to the total.
                        arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria No disponible";
                    }

                    else
                    {
                        var capacity = mo.Properties["Capacity"].Value;
                        if (capacity != null)
                        {
                            // Capacity is a byte count, e.g. 8589934592 becomes 8.0. Rounding
                            // happens per module, so the total can differ slightly from rounding
                            // the sum once.
                            memoriaTotal += BytesToGigabytes(long.Parse(capacity.ToString()));
                        }
                    }
                }

                if (memoriaTotal > 0)
                {
                    // The comparison is in gigabytes against an int, so a total of 7.9 fails a
                    // minimum of 8.
                    if (memoriaTotal >= memoriaMinima)
                    {
                        informacionAdicional = "Memoria RAM disponible: " + memoriaTotal + "Gb";
                        arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Resources.okGreen);
                    }
                    else
                    {
                        informacionAdicional = "Memoria RAM disponible: " + memoriaTotal + "Gb, Memoria mínima requerida: " + memoriaMinima + "Gb";
                        arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Resources.stop);
                    }
                }

                else
                {
                    informacionAdicional = "Memoria No disponible";
                    arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Resources.stop);
                }




            }
            catch (Exception ex)
            {
                informacionAdicional = "Memoria No disponible: " + ex.Message;
                arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Resources.stop);
            }
            finally
            {
                // Runs in every path, including after a parse failure in the catch, so the Memoria
                // node always gets its text.
                setTextArbol("Hardware", "Memoria", informacionAdicional);
            }

        }

        /// <summary>
        /// Permite validar la información del procesador en el equipo destino.
        /// </summary>
        private void validarProcesador(double procesadorMinimo, int nucleosProcesador)
        {
            // Checks each Win32_Processor entry. MaxClockSpeed in MHz is divided by 1000 (2400
            // gives 2.4 GHz), and NumberOfLogicalProcessors must be at least nucleosProcesador.
            // With several processor entries, each adds its own image and overwrites the text, so
            // the text describes the last one.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            string informacionAdicional = "";
            try
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (!(mo.Properties.Count > 0))
                    {
                        arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador No disponible";
                    }

                    else
                    {
                        var name = mo.Properties["Name"].Value;
                        var mhz = mo.Properties["MaxClockSpeed"].Value;
                        var nroCores = mo.Properties["NumberOfLogicalProcessors"].Value;
                        if (name != null && mhz != null)
                        {
                            double ghz = 0;
                            int nucleos = 0;

                            ghz = double.Parse(mhz.ToString()) / 1000;
                            // NumberOfLogicalProcessors is not null-checked. A null value throws,
                            // and the catch reports "Procesador No disponible" with the exception
                            // message.
                            nucleos = int.Parse(nroCores.ToString());

                            // Both limits must hold. Logical processors are counted, so a 2-core,
                            // 4-thread chip at 3.0 GHz passes a requirement of 2.0 GHz and 4
                            // cores, while 3.0 GHz with 2 logical processors fails it.
                            if (ghz >= procesadorMinimo && !(nucleos < nucleosProcesador))
                            {
                                informacionAdicional = "Procesador disponible: " + name.ToString() + " (" + nucleos + " nucleos)";
                                arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Resources.okGreen);
                            }
                            else
                            {
                                informacionAdicional = "Procesador disponible: " + name.ToString() + " (" + nucleos + " nucleos), Procesador mínimo requerido: " + procesadorMinimo + "Ghz (" + nucleosProcesador + " nucleos)";
                                arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Resources.stop);
                            }
                        }
                        else
                        {
                            informacionAdicional = "Procesador No disponible";
                            arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Resources.stop);
                        }



                    }

                }



            }
            catch (Exception ex)
            {
                informacionAdicional = "Procesador No disponible: " + ex.Message;
                arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Resources.stop);
            }
            finally
            {
                // Always executed, so the Procesador node receives a text even when the WMI query
                // throws.
                setTextArbol("Hardware", "Procesador", informacionAdicional);
            }

        }

        /// <summary>
        /// Permite validar la información de disco en el equipo destino
        /// </summary>
        private void validarDisco(int DiscoMinimo)
        {
            // Considers only local disks (DriveType 3) from Win32_LogicalDisk, rounding each total
            // size to whole gigabytes. All disks at or above DiscoMinimo give green; some above
            // and some below give a warning; none above give a stop. The minimum applies to each
            // disk separately, not to their sum, and uses total size rather than free space.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
            string informacionAdicional = "";
            try
            {
                // discoConsecutivo counts disks that meet the minimum, and discoValidacion records
                // whether any disk fell short. Together they select one of the three outcomes
                // below.
                int discoConsecutivo = 0;
                string discoAdicional = "";
                bool discoValidacion = false;
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo.Properties.Count > 0)
                    {
                        var driveType = mo.Properties["DriveType"].Value;
                        if (driveType != null)
                        {
                            if (Convert.ToInt32(driveType) == 3) //Tipo: 3, correponde a discos duros presentes en el sistema.
                            {

                                var deviceId = mo.Properties["Caption"].Value;
                                var size = mo.Properties["Size"].Value;
                                if (deviceId != null && size != null)
                                {
                                    Int32 tamanoGb = 0;

                                    // Convert.ToInt32 rounds the one-decimal gigabytes to the
                                    // nearest integer, with midpoints going to even. For example,
                                    // 465.8 becomes 466 and 59.5 becomes 60.
                                    tamanoGb = Convert.ToInt32(BytesToGigabytes(long.Parse(size.ToString())));
                                    if (!(tamanoGb < DiscoMinimo))
                                    {
                                        discoConsecutivo++;
                                    }
                                    else
                                    {
                                        discoValidacion = true;
                                    }
                                    // Caption (e.g. "C:") and the size are concatenated without a
                                    // separator, building text like " C:466Gb D:931Gb".
                                    discoAdicional += " " + deviceId.ToString() + tamanoGb + "Gb";
                                }
                            }
                        }
                    }
                }
                // No qualifying disk: only the node Text is set here, no image is added, and
                // informacionAdicional stays empty for the finally call.
                if (String.IsNullOrWhiteSpace(discoAdicional))
                {
                    arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro No disponible";
                }
                else
                {
                    // With DiscoMinimo 100, disks C:466Gb and D:50Gb give one passing and one
                    // short disk, which produces a warning. With only D:50Gb the result would be a
                    // stop.
                    if (discoConsecutivo > 0)
                    {
                        if (discoValidacion)
                        {
                            informacionAdicional = "Disco Duro disponible: " + discoAdicional + ", Disco Duro mínimo requerido: " + DiscoMinimo + "Gb";
                            arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Resources.warning);

                        }
                        else
                        {
                            informacionAdicional = "Disco Duro disponible: " + discoAdicional;
                            arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Resources.okGreen);
                            
                            
                        }
                    }
                    else
                    {
                        informacionAdicional = "Disco Duro disponible: " + discoAdicional + ", Disco Duro mínimo requerido: " + DiscoMinimo + "Gb";
                        arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Resources.stop);
                    }
                }




            }
            catch (Exception ex)
            {
                informacionAdicional = "Disco Duro No disponible: " + ex.Message;
                arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Resources.stop);
            }
            finally
            {
                setTextArbol("Hardware", "Disco", informacionAdicional);
            }
        }


        /// <summary>
        /// Permite identificar el .NET Framework instalado en el equipo destino.
        /// </summary>
        private void validarFramework()
        {
            // Searches both Uninstall views for a DisplayName starting with "Microsoft .NET
            // Framework 4". The native view is skipped once the 32-bit view has produced a name.
            // Within one view every match overwrites the text, so the last matching subkey in
            // enumeration order is shown.
            string informacionAdicional = "";
            foreach (string uninstall in new[] { @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" })
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstall))
                {
                    // The emptiness check sits at key level, so the second view is scanned only
                    // when the first found nothing.
                    if (rk != null && string.IsNullOrWhiteSpace(informacionAdicional))
                    {
                        foreach (string skName in rk.GetSubKeyNames())
                        {
                            using (RegistryKey sk = rk.OpenSubKey(skName))
                            {
                                var name = sk.GetValue("DisplayName");
                                // StartsWith is case-sensitive and accepts any 4.x entry, such as
                                // "Microsoft .NET Framework 4.8". A machine listing only earlier
                                // framework versions gets a stop.
                                if (name != null && name.ToString().StartsWith("Microsoft .NET Framework 4"))
                                {
                                    informacionAdicional = name.ToString();
                                }
                            }
                        }
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(informacionAdicional))
            {
                informacionAdicional = "Framework No Disponible";
                arbolRequisitos.Nodes["Software"].Nodes["Framework"].LeftImages.Add(Resources.stop);
            }
            else
            {
                arbolRequisitos.Nodes["Software"].Nodes["Framework"].LeftImages.Add(Resources.okGreen);
            }

            // Written after the image in both branches, with either the found display name or
            // "Framework No Disponible".
            setTextArbol("Software", "Framework", informacionAdicional);
        }

        /// <summary>
        /// Permite convertir bytes a gigabytes
        /// </summary>
        public static double BytesToGigabytes(long bytes)
        {
            // Zero returns at once. Otherwise the value is divided by 1024^3 and rounded to one
            // decimal with Math.Round's default midpoint-to-even rule. For example, 500107862016
            // bytes is about 465.76 and returns 465.8.
            if (bytes == 0)
                return 0;

            // After Math.Abs the sign factor is 1 for any nonzero input, so a negative byte count
            // comes back positive. long.MinValue makes Math.Abs throw OverflowException.
            bytes = Math.Abs(bytes);
            return Math.Sign(bytes) * Math.Round(bytes / Math.Pow(1024, 3), 1);
        }

        /// <summary>
        /// Restores the tree to its unchecked state by clearing every listed node's images and
        /// resetting its text to the plain label. The validators add images rather than replace
        /// them, so calling this before rerunning the checks keeps each node to the images of a
        /// single run. It also resets the IIS, Internet, Puertos and Proxy nodes, which none of the
        /// checks above write.
        /// </summary>
        private void LimpiarArbolRequisitos()
        {
         
            arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Clear();
            arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Clear();
            arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Clear();
            arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Clear();
            arbolRequisitos.Nodes["Software"].Nodes["Framework"].LeftImages.Clear();
            arbolRequisitos.Nodes["Software"].Nodes["Excel"].LeftImages.Clear();
            arbolRequisitos.Nodes["Software"].Nodes["IIS"].LeftImages.Clear();
            arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Clear();
            arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].LeftImages.Clear();
            arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].LeftImages.Clear();
            arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Clear();
            arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Clear();
            arbolRequisitos.Nodes["InfoAdicional"].Nodes["Internet"].LeftImages.Clear();
            arbolRequisitos.Nodes["InfoAdicional"].Nodes["Puertos"].LeftImages.Clear();
            arbolRequisitos.Nodes["InfoAdicional"].Nodes["Proxy"].LeftImages.Clear();


            // These are the labels each node shows before a check writes its result. Node keys can
            // differ from labels, e.g. key "Garbetra" with label "Ofimática", and "Sistema" with
            // "Sistema Operativo".
            arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria RAM";
            arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador";
            arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro";
            arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo";
            arbolRequisitos.Nodes["Software"].Nodes["Framework"].Text = "Framework";
            arbolRequisitos.Nodes["Software"].Nodes["Excel"].Text = "Excel";
            arbolRequisitos.Nodes["Software"].Nodes["IIS"].Text = "IIS";
            arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].Text = "SQL Server";
            arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].Text = "Ofimática";
            arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].Text = "Teletransporte";
            arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus";
            arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall";
            arbolRequisitos.Nodes["InfoAdicional"].Nodes["Internet"].Text = "Conexión Internet";
            arbolRequisitos.Nodes["InfoAdicional"].Nodes["Puertos"].Text = "Puertos";
            arbolRequisitos.Nodes["InfoAdicional"].Nodes["Proxy"].Text = "Proxy";

        }
        #endregion


    }
}
