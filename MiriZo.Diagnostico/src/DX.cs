/*
 * Runs an installation readiness check on the local PC, shows each finding as a node in a fixed
 * requirements tree, and can draw that tree into a one-page PDF. btnAceptar_Click turns the chosen
 * installation type and user range into minimums for memory, clock speed, logical processors and
 * disk size, plus a flag for whether a server edition of Windows is required. It then clears the
 * tree and calls one validator per node in a fixed order. Each validator reads WMI, the Uninstall
 * registry keys, a COM ProgID or the SQL Server enumerator, and writes its result straight into
 * its node's Text with a status image (okGreen, warning or stop) in LeftImages. btnInforme_Click
 * reads only those texts and first images, so the tree is the only state shared between the check
 * and the report. When both constructor arguments are given, DX_Load runs the check as the form
 * loads and locks the combos.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics;
using System.Data.Sql;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using System.Resources;
using System.Reflection;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Infragistics.Win.UltraWinTree;

namespace MiriZo.Diagnostico
{
    public partial class DX : System.Windows.Forms.Form {
        /// <summary>
        /// Holds the installation type last picked. btnAceptar_Click and
        /// cboInstalacion_SelectedValueChanged both overwrite it with the combo item text, and
        /// every Servidor test compares against that exact designer string.
        /// </summary>
        String tipoInstalacion = "";
        /// <summary>
        /// User range as shown in cboUsuarios, such as "21-40". Only the Servidor branch of
        /// btnAceptar_Click assigns it, so after a workstation run it still holds whatever an
        /// earlier server run stored.
        /// </summary>
        String numeroUsuarios = "";
        /// <summary>
        /// Only the constructor sets this, and only when both arguments are non-blank. DX_Load
        /// reads it to start the check without a click.
        /// </summary>
        bool diagnosticoAutomatico = false;

        /// <summary>
        /// Both arguments must be non-blank to turn on automatic mode. The parameters shadow the
        /// fields of the same name, so the fields stay empty here; they are filled later from the
        /// combos.
        /// </summary>
        public DX(String tipoInstalacion = "", String numeroUsuarios = "") {
            InitializeComponent();

            // The tree is expanded once here. The BeforeCollapse handler attached next cancels
            // every collapse, so all result rows stay visible for the life of the form.
            this.arbolRequisitos.ExpandAll();
            this.arbolRequisitos.BeforeCollapse += new BeforeNodeChangedEventHandler(this.arbolRequisitos_BeforeCollapse);

            //= Si hay parámetros lanzar el diagnóstico inmediatamente.
            if (!String.IsNullOrWhiteSpace(tipoInstalacion) && !String.IsNullOrWhiteSpace(numeroUsuarios)) {
                this.diagnosticoAutomatico = true;
                this.btnAceptar.Text = "Ok";
                // The type is set before the users combo. Setting Text on a DropDownList combo
                // selects the matching item and raises SelectedValueChanged, whose Estación branch
                // forces cboUsuarios back to index 0. Writing the users combo second keeps the
                // requested range. Both strings must equal a designer item, such as "Servidor" and
                // "4-6", for SelectedItem to be set when the check runs.
                cboInstalacion.Text = tipoInstalacion;
                cboUsuarios.Text = numeroUsuarios;
            }
        }

        /// <summary>
        /// Every collapse is cancelled without looking at the node, so the user can never fold any
        /// branch of the results.
        /// </summary>
        private void arbolRequisitos_BeforeCollapse(object sender, CancelableNodeEventArgs e) {
            e.Cancel = true;
        }

        #region "METODOS"
        private void btnCerrar_Click(object sender, EventArgs e) {
            this.Close();
        }

        //= Este es el metodo principal de diagnostico
        private void btnAceptar_Click(object sender, EventArgs e) {
            //= Se limpia arbol
            LimpiarArbolRequisitos();

            //= Se valida que se haya seleccionado un tipo de instalación
            if (this.cboInstalacion.SelectedItem == null) {
                // The tree has already been reset when this message shows. A run without a type
                // therefore leaves the default node texts with no icons, and the last report
                // button state unchanged.
                MessageBox.Show("Debe seleccionar un tipo de instalación para continuar el proceso de diagnóstico.", "DX Garbetra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            } else {
                // The clearing step must come before any validator runs. Every validator appends
                // to LeftImages, and the PDF draws only LeftImages[0], so without it a second run
                // would keep showing the first run's icon.
                this.tipoInstalacion = this.cboInstalacion.SelectedItem.ToString();
                // The report button appears after the first run with a chosen type; nothing in
                // this form hides it again.
                this.btnInforme.Visible = true;
                // These starting values are the workstation minimums: 2 GB, 1.8 GHz, 2 logical
                // processors, 320 GB and any Windows edition. They also stay in force if the user
                // range matches none of the cases below.
                int MemoryMinima = 2;
                double ProcesadorMinimo = 1.8;
                int NucleosProcesador = 2;
                int DiscoMinimo = 320;
                bool SistemaOperativoServer = false;
                if (this.tipoInstalacion == "Servidor") {
                    // The requirements grow with the range, and a server edition is demanded from
                    // "10-15" upward. For example, "21-40" gives 16 GB, 2.5 GHz, 8 logical
                    // processors, a 1500 GB disk and a server OS.
                    this.numeroUsuarios = this.cboUsuarios.SelectedItem.ToString();
                    switch (this.numeroUsuarios) {
                        case "1-3":
                            MemoryMinima = 4;
                            ProcesadorMinimo = 1.8;
                            NucleosProcesador = 4;
                            DiscoMinimo = 500;
                            SistemaOperativoServer = false;
                            break;
                        case "4-6":
                            MemoryMinima = 6;
                            ProcesadorMinimo = 2.2;
                            NucleosProcesador = 4;
                            DiscoMinimo = 750;
                            SistemaOperativoServer = false;
                            break;
                        case "7-9":
                            MemoryMinima = 8;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 4;
                            DiscoMinimo = 1000;
                            SistemaOperativoServer = false;
                            break;
                        case "10-15":
                            MemoryMinima = 12;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 4;
                            DiscoMinimo = 1000;
                            SistemaOperativoServer = true;
                            break;
                        case "16-20":
                            MemoryMinima = 16;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 8;
                            DiscoMinimo = 1000;
                            SistemaOperativoServer = true;
                            break;
                        case "21-40":
                            MemoryMinima = 16;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 8;
                            DiscoMinimo = 1500;
                            SistemaOperativoServer = true;
                            break;
                        case "41-80":
                            MemoryMinima = 24;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 8;
                            DiscoMinimo = 1500;
                            SistemaOperativoServer = true;
                            break;
                        case "81-180":
                            MemoryMinima = 32;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 8;
                            DiscoMinimo = 1500;
                            SistemaOperativoServer = true;
                            break;
                        case "181-280":
                            MemoryMinima = 64;
                            ProcesadorMinimo = 2.5;
                            NucleosProcesador = 16;
                            DiscoMinimo = 1500;
                            SistemaOperativoServer = true;
                            break;
                    }
                } else {
                    // These are the same values as the initial assignments, so a workstation run
                    // uses them whatever the hidden users combo holds.
                    MemoryMinima = 2;
                    ProcesadorMinimo = 1.8;
                    NucleosProcesador = 2;
                    DiscoMinimo = 320;
                    SistemaOperativoServer = false;
                }

                //======================
                //= Valida información de Hardware
                //======================
                //= Valida Memoria
                validarMemoria(MemoryMinima);

                //= Valida procesador
                validarProcesador(ProcesadorMinimo, NucleosProcesador);

                //= Valida Disco Duro
                validarDisco(DiscoMinimo);


                //======================
                //= Valida información de Software
                //======================

                //= Valida Sistema Operativo
                validarSistemaOperativo(SistemaOperativoServer);

                //= Valida Framework
                validarFramework();

                //= Valida Excel
                validarExcel();

                //= Valida IIS
                this.arbolRequisitos.Nodes["Software"].Nodes["IIS"].Text = "IIS Requerido Para Instalar Teletransporte Servidor";
                // The IIS node gets a fixed text and a warning icon, and is then hidden. The
                // report loop tests Visible only on top-level nodes, so this child's text and
                // warning still reach the PDF.
                this.arbolRequisitos.Nodes["Software"].Nodes["IIS"].LeftImages.Add(Properties.Resources.warning);
                this.arbolRequisitos.Nodes["Software"].Nodes["IIS"].Visible = false;//= Deshabilitar el nodo de IIS ya que no se logra detectar su instalación

                //= Verificar SQL Server
                verificarSQLServer(this.tipoInstalacion);

                //======================
                //= Valida información de Software instalado
                //======================
                //= Validar que Garbetra esté instalada
                validarOfimatica();

                //= Verificar si tiene Teletransporte instalado
                validarTeletransporte();

                //= Validar Antivirus
                validarAntivirus();

                //= Validar Firewall
                validarFirewall();

                //======================
                //= Valida informacion adicional
                //======================
                this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Internet"].LeftImages.Add(Properties.Resources.okGreen);
                this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Puertos"].LeftImages.Add(Properties.Resources.okGreen);
                this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Proxy"].LeftImages.Add(Properties.Resources.okGreen);

                // Reapplies the label width so the freshly written texts wrap to the current tree
                // width.
                this.arbolRequisitos_Resize(sender, e);
            }
        }

        /// <summary>
        /// Valida que el .net framework esté instalado
        /// </summary>
        private void validarFramework() {
            // Holds the last matching entry. Each match overwrites it, so when several framework
            // entries exist, the one enumerated last decides the text.
            String dotNetVer = "";
            // The 32-bit Uninstall view is scanned first. The native view below is read only when
            // nothing matched here; results are never merged across the two views.
            String NETFrameRegistryKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey NETKey = Registry.LocalMachine.OpenSubKey(NETFrameRegistryKey)) {
                if (NETKey != null) {
                    String[] subKeyNames = NETKey.GetSubKeyNames();

                    foreach (String subKeyName in subKeyNames) {
                        using (RegistryKey subKey = NETKey.OpenSubKey(subKeyName)) {
                            // A failure on one entry, such as a null subkey or a name with fewer
                            // than four words, is swallowed so the scan continues with the next
                            // entry.
                            try {
                                Object oValue = subKey.GetValue("DisplayName");
                                if (oValue != null && oValue.ToString().StartsWith("Microsoft .NET Framework")) {
                                    // Keeps the fourth space-separated word. For example,
                                    // "Microsoft .NET Framework 4.5.2" splits into four tokens and
                                    // yields "Microsoft .NET Framework 4.5.2"; a trailing
                                    // qualifier after the version is dropped.
                                    String[] Splitresult = oValue.ToString().Split(' ');
                                    dotNetVer = "Microsoft .NET Framework " + Splitresult[3];
                                }
                            } catch (Exception) {
                            }
                        }
                    }
                }
            }
            // Fallback to the native Uninstall view. It runs only when the 32-bit view gave no
            // match.
            if (string.IsNullOrWhiteSpace(dotNetVer)) {
                NETFrameRegistryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (RegistryKey NETKey = Registry.LocalMachine.OpenSubKey(NETFrameRegistryKey)) {
                    if (NETKey != null) {
                        String[] subKeyNames = NETKey.GetSubKeyNames();

                        foreach (String subKeyName in subKeyNames) {
                            using (RegistryKey subKey = NETKey.OpenSubKey(subKeyName)) {
                                try {
                                    Object oValue = subKey.GetValue("DisplayName");
                                    if (oValue != null && oValue.ToString().StartsWith("Microsoft .NET Framework")) {
                                        String[] Splitresult = oValue.ToString().Split(' ');
                                        dotNetVer = "Microsoft .NET Framework " + Splitresult[3];
                                    }
                                } catch (Exception) {
                                }
                            }
                        }
                    }
                }

            }

            //============================
            // Presentación de informacion
            //============================
            if (!string.IsNullOrWhiteSpace(dotNetVer)) {
                // A framework is counted as found whenever any entry matched; the version text is
                // shown but not compared against a minimum.
                this.arbolRequisitos.Nodes["Software"].Nodes["Framework"].Text = dotNetVer;
                this.arbolRequisitos.Nodes["Software"].Nodes["Framework"].LeftImages.Add(Properties.Resources.okGreen);
            } else {
                this.arbolRequisitos.Nodes["Software"].Nodes["Framework"].Text = "Framework No Disponible";
                this.arbolRequisitos.Nodes["Software"].Nodes["Framework"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida que el teletransporte esté instalado
        /// </summary>
        private void validarTeletransporte() {
            // Collects every exact display name found. Duplicates are kept when several uninstall
            // entries carry the same name.
            List<String> teletransportes = new List<string>();

            String registryKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                if (RKey != null) {
                    String[] subKeyNames = RKey.GetSubKeyNames();

                    foreach (String subKeyName in subKeyNames) {
                        using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                            try {
                                Object oValue = subKey.GetValue("DisplayName");
                                // The match is exact and case-sensitive on the two display names,
                                // unlike the substring test in validarOfimatica.
                                if (oValue != null && (oValue.ToString() == "Servidor Teletransporte" || oValue.ToString() == "Cliente Teletransporte")) {
                                    teletransportes.Add(oValue.ToString());
                                }
                            } catch (Exception) {
                            }
                        }
                    }
                }
            }
            // The native view is consulted only when the 32-bit view found nothing.
            if (!(teletransportes.Count > 0)) {
                registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                    if (RKey != null) {
                        String[] subKeyNames = RKey.GetSubKeyNames();

                        foreach (String subKeyName in subKeyNames) {
                            using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                                try {
                                    Object oValue = subKey.GetValue("DisplayName");
                                    if (oValue != null && (oValue.ToString() == "Servidor Teletransporte" || oValue.ToString() == "Cliente Teletransporte")) {
                                        teletransportes.Add(oValue.ToString());
                                    }
                                } catch (Exception) {
                                }
                            }
                        }
                    }
                }

            }

            //============================
            // Presentación de informacion
            //============================
            if (teletransportes != null && teletransportes.Count > 0) {
                // All found names are joined with commas into one node text, for example both
                // client and server entries on one line.
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].Text = String.Join(", ", teletransportes);
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].LeftImages.Add(Properties.Resources.okGreen);
            } else {
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].Text = "Teletransporte No instalado";
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida que Garbetra esté instalada
        /// </summary>
        private void validarOfimatica() {
            // Collects every uninstall display name that contains the product word, in either its
            // accented or its unaccented spelling.
            List<String> ofimas = new List<string>();
            String registryKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                if (RKey != null) {
                    String[] subKeyNames = RKey.GetSubKeyNames();

                    foreach (String subKeyName in subKeyNames) {
                        using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                            try {
                                Object oValue = subKey.GetValue("DisplayName");
                                // This is a substring test, so any product whose display name
                                // merely contains either spelling is listed.
                                if (oValue != null && (oValue.ToString().Contains("Ofimática") || oValue.ToString().Contains("Ofimatica"))) {
                                    ofimas.Add(oValue.ToString());
                                }
                            } catch (Exception) {
                            }
                        }
                    }
                }
            }
            // The native view is read only when the 32-bit view found no entry.
            if (!(ofimas.Count > 0)) {
                registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                    if (RKey != null) {
                        String[] subKeyNames = RKey.GetSubKeyNames();

                        foreach (String subKeyName in subKeyNames) {
                            using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                                try {
                                    Object oValue = subKey.GetValue("DisplayName");
                                    if (oValue != null && (oValue.ToString().Contains("Ofimática") || oValue.ToString().Contains("Ofimatica"))) {
                                        ofimas.Add(oValue.ToString());
                                    }
                                } catch (Exception) {
                                }
                            }
                        }
                    }
                }

            }

            //============================
            // Presentación de informacion
            //============================
            if (ofimas != null && ofimas.Count > 0) {
                // Sorted with the default culture-aware string comparison so the listed names
                // appear in a stable order in the tree and the PDF.
                ofimas.Sort();
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].Text = String.Join(", ", ofimas);
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].LeftImages.Add(Properties.Resources.okGreen);
            } else {
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].Text = "Ofimatica No Instalado";
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida que Excel esté instalado
        /// </summary>
        private void validarExcel() {
            //= Verifica que Excel esté instalado
            var XL = Type.GetTypeFromProgID("Excel.Application");
            // GetTypeFromProgID returns null when the ProgID is not registered; that is the only
            // not-installed signal used here.
            if (XL == null) {
                this.arbolRequisitos.Nodes["Software"].Nodes["Excel"].Text = "Excel No Disponible";
                this.arbolRequisitos.Nodes["Software"].Nodes["Excel"].LeftImages.Add(Properties.Resources.stop);
            } else {
                // The returned type lives in the runtime's own assembly, so its file version says
                // nothing of Excel: ver stays empty when the CurVer key is missing or its last
                // segment is not a number.
                var asm = XL.Assembly;
                var vi = FileVersionInfo.GetVersionInfo(asm.Location);
                string ver = "";

                // CurVer's default value names the versioned ProgID. For example,
                // "Excel.Application.15" splits on dots, the last piece "15" parses, and ver
                // becomes "15".
                var key = Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer");
                if (key != null) {
                    int res;
                    string[] split = ((string)key.GetValue("")).Split('.');
                    if (int.TryParse(split[split.Length - 1], out res))
                        ver = res.ToString();
                    key.Close();
                }

                var edicion = "";
                // Only the first dotted segment is looked up in the table below.
                var split1 = ver.Split('.');

                // For example, "15" maps to "2013". A segment not in the table, such as "16",
                // falls to default and the whole ver string is shown instead.
                switch (split1[0]) {
                    case "7":
                        edicion = "1995";
                        break;
                    case "8":
                        edicion = "1997";
                        break;
                    case "9":
                        edicion = "2000";
                        break;
                    case "10":
                        edicion = "XP";
                        break;
                    case "11":
                        edicion = "2003";
                        break;
                    case "12":
                        edicion = "2007";
                        break;
                    case "14":
                        edicion = "2010";
                        break;
                    case "15":
                        edicion = "2013";
                        break;
                    default:
                        edicion = ver;
                        break;
                }

                this.arbolRequisitos.Nodes["Software"].Nodes["Excel"].Text = "Microsft Excel " + edicion;
                this.arbolRequisitos.Nodes["Software"].Nodes["Excel"].LeftImages.Add(Properties.Resources.okGreen);
            }
        }

        /// <summary>
        /// Valida si el firewall de windows está activo
        /// </summary>
        private void validarFirewall() {
            // Collects product names. The WMI path joins them with trailing spaces, the registry
            // path with commas; an empty value means nothing was found.
            String firewalls = "";

            try {
                // The scope points at the local machine's root\SecurityCenter2 WMI namespace,
                // which lists the security products registered with Windows.
                ManagementScope msc = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\SecurityCenter2");
                ObjectQuery oq = new ObjectQuery("select * from FirewallProduct");
                ManagementObjectSearcher q = new ManagementObjectSearcher(msc, oq);
                try { q.Scope.Connect(); } catch (ManagementException) { }
                // The registry search in the else branch runs whenever the scope reports it is not
                // connected. Both branches feed the same presentation block below.
                if (q.Scope.IsConnected) {
                    ManagementObjectCollection moc = q.Get();
                    // With no products, the text is set here, and the presentation block below
                    // then also finds firewalls empty.
                    if (!(moc.Count > 0)) {
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall No disponible";
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Properties.Resources.warning);
                    } else {
                        foreach (ManagementObject result in q.Get()) {
                            if (!(result.Properties.Count > 0)) {
                                this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall No disponible";
                            } else {
                                Object nombreProducto = result.Properties["displayName"].Value;

                                if (nombreProducto != null) {
                                    // Each product name is appended followed by a space, giving "A
                                    // B " for two products.
                                    firewalls = firewalls + nombreProducto.ToString() + " ";
                                }
                            }
                        }
                    }
                } else {
                    //= Restar el SecurityCenter2, entonces hay que ir a buscar la info en el software instalado
                    List<String> fw = new List<String>();
                    // Fallback: uninstall entries whose display name contains FIREWALL, checked in
                    // the 32-bit view first.
                    String registryKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                        if (RKey != null) {
                            String[] subKeyNames = RKey.GetSubKeyNames();

                            foreach (String subKeyName in subKeyNames) {
                                using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                                    try {
                                        Object oValue = subKey.GetValue("DisplayName");
                                        // ToUpper makes the test case-insensitive, so any display
                                        // name containing "firewall" in any casing counts.
                                        if (oValue != null && oValue.ToString().ToUpper().Contains("FIREWALL")) {
                                            fw.Add(oValue.ToString());
                                        }
                                    } catch (Exception) {
                                    }
                                }
                            }
                            firewalls = String.Join(", ", fw);
                        }
                    }
                    // The native view is read only if the 32-bit view matched nothing. The same fw
                    // list keeps growing, so the second join includes every match.
                    if (string.IsNullOrWhiteSpace(firewalls)) {
                        registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                        using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                            if (RKey != null) {
                                String[] subKeyNames = RKey.GetSubKeyNames();

                                foreach (String subKeyName in subKeyNames) {
                                    using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                                        try {
                                            Object oValue = subKey.GetValue("DisplayName");
                                            if (oValue != null && oValue.ToString().ToUpper().Contains("FIREWALL")) {
                                                fw.Add(oValue.ToString());
                                            }
                                        } catch (Exception) {
                                        }
                                    }
                                }
                                firewalls = String.Join(", ", fw);
                            }
                        }

                    }
                }
                //============================
                // Presentación de informacion
                //============================
                if (!string.IsNullOrWhiteSpace(firewalls)) {
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall disponible: " + firewalls;
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Properties.Resources.okGreen);
                } else {
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall No disponible";
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Properties.Resources.warning);
                }
            } catch (Exception e) {
                // Any exception, such as a WMI access or namespace error, is shown in the text
                // with a stop icon.
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall No disponible: " + e.Message;
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida que el sistema operativo sea el correcto de acuerdo con el tipo de instalacion seleccionado
        /// </summary>
        private void validarSistemaOperativo(bool sistemaOperativoServer) {
            // Win32_OperatingSystem normally returns one instance, so the loop body usually runs
            // once.
            var searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");
            try {
                foreach (var managementObject in searcher.Get()) {
                    if (!(managementObject.Properties.Count > 0)) {
                        this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo No disponible";
                    } else {
                        var nombreOS = managementObject.Properties["Caption"].Value;

                        if (nombreOS != null) {
                            // If Version or OSArchitecture is null, ToString throws and the catch
                            // below reports the message with a stop icon.
                            String versionOS = managementObject.Properties["Version"].Value.ToString();
                            String arquitecturaOS = managementObject.Properties["OSArchitecture"].Value.ToString();

                            var versionBaseOS = versionOS.Split('.');
                            // Only major.minor is kept, parsed with the invariant culture so the
                            // dot works whatever the user's decimal separator. For example,
                            // "6.1.7601" becomes 6.1 and "10.0.19045" becomes 10.0.
                            var versionOSFinal = Convert.ToDouble(versionBaseOS[0] + "." + versionBaseOS[1], CultureInfo.InvariantCulture);

                            //= Validamos que el sistema operativo cumpla las especificaciones
                            if ((versionOSFinal >= 6.0) && ((sistemaOperativoServer && (nombreOS.ToString().ToLower().Contains("server"))) || (!sistemaOperativoServer))) {
                                this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo : " + nombreOS.ToString() + " " + arquitecturaOS;
                                this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Properties.Resources.okGreen);
                            } else {
                                // The failure text always notes that the system is unsupported. It
                                // adds the Windows Server requirement only when that requirement
                                // applied.
                                String especificacionesSO = ". Sistema No Soportado";
                                if (sistemaOperativoServer) { especificacionesSO += ". El sistema operativo debe ser Windows Server."; }
                                this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo : " + nombreOS.ToString() + " " + arquitecturaOS + especificacionesSO;
                                this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Properties.Resources.stop);
                            }

                        } else {
                            this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo No disponible";
                            this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Properties.Resources.stop);
                        }
                    }
                }
            } catch (Exception e) {
                // Any WMI or parsing failure reports the exception message with a stop icon.
                this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo No disponible: " + e.Message;
                this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida si tiene Antivirus instalado
        /// </summary>
        private void validarAntivirus() {
            // Follows validarFirewall step for step, querying AntiVirusProduct and searching
            // display names for ANTIVIRUS.
            String antivirus = "";

            try {
                ManagementScope msc = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\SecurityCenter2");
                ObjectQuery oq = new ObjectQuery("select * from AntiVirusProduct");
                ManagementObjectSearcher q = new ManagementObjectSearcher(msc, oq);
                try { q.Scope.Connect(); } catch (ManagementException) { }
                if (q.Scope.IsConnected) {
                    ManagementObjectCollection moc = q.Get();
                    if (!(moc.Count > 0)) {
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus No disponible";
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Properties.Resources.warning);
                    } else {
                        // Each displayName found is appended with a trailing space, as in the
                        // firewall check.
                        foreach (ManagementObject result in q.Get()) {
                            if (!(result.Properties.Count > 0)) {
                                this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus No disponible";
                            } else {

                                Object nombreProducto = result.Properties["displayName"].Value;

                                if (nombreProducto != null) {
                                    antivirus = antivirus + nombreProducto.ToString() + " ";
                                }
                            }
                        }
                    }
                } else {
                    //= Restar el SecurityCenter2, entonces hay que ir a buscar la info en el software instalado
                    List<String> av = new List<String>();
                    // Registry fallback: the 32-bit view first, then the native view only if
                    // nothing matched.
                    String registryKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                        if (RKey != null) {
                            String[] subKeyNames = RKey.GetSubKeyNames();

                            foreach (String subKeyName in subKeyNames) {
                                using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                                    try {
                                        Object oValue = subKey.GetValue("DisplayName");
                                        // A case-insensitive substring test, so any product with
                                        // "antivirus" in its display name counts.
                                        if (oValue != null && oValue.ToString().ToUpper().Contains("ANTIVIRUS")) {
                                            av.Add(oValue.ToString());
                                        }
                                    } catch (Exception) {
                                    }
                                }
                            }
                            antivirus = String.Join(", ", av);
                        }
                    }
                    if (string.IsNullOrWhiteSpace(antivirus)) {
                        registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                        using (RegistryKey RKey = Registry.LocalMachine.OpenSubKey(registryKey)) {
                            if (RKey != null) {
                                String[] subKeyNames = RKey.GetSubKeyNames();

                                foreach (String subKeyName in subKeyNames) {
                                    using (RegistryKey subKey = RKey.OpenSubKey(subKeyName)) {
                                        try {
                                            Object oValue = subKey.GetValue("DisplayName");
                                            if (oValue != null && oValue.ToString().ToUpper().Contains("ANTIVIRUS")) {
                                                av.Add(oValue.ToString());
                                            }
                                        } catch (Exception) {
                                        }
                                    }
                                }
                                antivirus = String.Join(", ", av);
                            }
                        }
                    }
                }
                //============================
                // Presentación de informacion
                //============================
                if (!string.IsNullOrWhiteSpace(antivirus)) {
                    // Found products give a green icon. Nothing found gives a warning, not a stop;
                    // stop is used only for exceptions.
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus disponible: " + antivirus;
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Properties.Resources.okGreen);
                } else {
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus No disponible";
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Properties.Resources.warning);
                }
            } catch (Exception e) {
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus No disponible: " + e.Message;
                this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida si el SQL Server esta instalado y la versión
        /// </summary>
        /// <param name="tipoInstalacion"></param>
        private void verificarSQLServer(String tipoInstalacion) {
            // Accumulates entries like " 1. Servidor:PC\INST,Versión: 2012". Its emptiness is also
            // the found/not-found flag used below.
            String nombreRedReal = "";//= Se recibe el resultado desde SqlDataSourceEnumerator
            // The counter is shared by the enumerator loop and the registry fallback, so numbering
            // runs through both.
            int contadorServers = 0;

            //= Validamos si tiene instalado SQL Server
            SqlDataSourceEnumerator sqlEnum1 = SqlDataSourceEnumerator.Instance;

            // GetDataSources queries the network for SQL Server instances and blocks the UI thread
            // until it returns. Each row has ServerName, InstanceName and Version columns.
            DataTable dt1 = sqlEnum1.GetDataSources();

            //= PARCHE para SQL server 20014 no aparece en el listado de instancias de SQL Server, se crea el acceso directo al registro de windows para buscar la version de sql en donde se mantiene un acceso directo a las instancias existentes con sql
            foreach (DataRow row in dt1.Rows) {
                var version = row["Version"].ToString();
                var servername = row["ServerName"].ToString();

                // Only rows whose ServerName equals this machine's name under an exact,
                // case-sensitive string comparison are counted; other hosts are ignored.
                if (servername == Environment.MachineName) {
                    if (!String.IsNullOrWhiteSpace(row["InstanceName"].ToString())) {
                        // A blank InstanceName denotes the default instance, which is shown as the
                        // machine name alone.
                        servername = servername + "\\" + row["InstanceName"].ToString();
                    }
                    contadorServers++;
                    nombreRedReal += " " + contadorServers.ToString() + ". Servidor:" + servername;

                    String versionFinal = "";
                    if (string.IsNullOrWhiteSpace(version)) {
                        versionFinal = "No Disponible";
                    } else {
                        var versionBase = version.Split('.');

                        // Only major.minor selects the label. For example, "10.50.1600.1" gives
                        // "10.50", which maps to 2008R2, and "11.0.2100.60" gives 2012.
                        var numeroVersion = versionBase[0] + "." + versionBase[1];

                        switch (numeroVersion) {
                            case "9.0":
                                versionFinal = "2005";
                                break;
                            case "10.0":
                                versionFinal = "2008";
                                break;
                            case "10.50":
                                versionFinal = "2008R2";
                                break;
                            case "11.0":
                                versionFinal = "2012";
                                break;
                            case "12.0":
                                versionFinal = "2014";
                                break;
                            case "13.0":
                                versionFinal = "2016";
                                break;
                            default:
                                // An unlisted major.minor shows the full version string unchanged.
                                versionFinal = version;
                                break;
                        }
                    }
                    nombreRedReal += ",Versión: " + versionFinal;

                }
            }

            // Empty means the enumerator returned no row for this machine, so the
            // installed-instances key in the registry is checked instead.
            if (string.IsNullOrWhiteSpace(nombreRedReal)) {
                #region bloque registro
                // On a 64-bit OS the 64-bit view is opened, so a 32-bit process still reads the
                // native key rather than its Wow6432Node copy.
                var hive = System.Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, hive)) {
                    // Its value names are instance names, such as MSSQLSERVER. Only the names are
                    // used; the values are not read.
                    var instalado = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false);
                    if (instalado != null) {
                        var servidores = instalado.GetValueNames();
                        foreach (var servidor in servidores) {
                            contadorServers++;
                            nombreRedReal += " " + contadorServers.ToString() + ". Servidor:" + servidor;
                        }
                        instalado.Close();
                    }
                }
                #endregion
                // No instance from either source is a stop for a Servidor install and only a
                // warning for a workstation.
                if (string.IsNullOrWhiteSpace(nombreRedReal)) {
                    if (tipoInstalacion == "Servidor") {
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].Text = "SQL Server No disponible";
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Properties.Resources.stop);
                    } else {
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].Text = "SQL Server No disponible, Instalación tipo Estación no lo requiere";
                        this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Properties.Resources.warning);
                    }
                } else {
                    // Instances known only from the registry get a warning, because no version
                    // could be read for them.
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].Text = "SQL Server Instalado " + nombreRedReal + " . No es posible identificar versión, verifique que el servicio SQLBrowser este activo";
                    this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Properties.Resources.warning);
                }
            } else {
                // Only instances reported by the enumerator, and therefore with a version, get the
                // green icon.
                this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].Text = "SQL Server Instalado " + nombreRedReal;
                this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Add(Properties.Resources.okGreen);
            }
        }

        /// <summary>
        /// Valida que la memoria física instalada cumpla la cantidad mínima exigida
        /// </summary>
        private void validarMemoria(int memoriaMinima) {
            //= Verificar memoria Física
            var searcher = new ManagementObjectSearcher("select * from Win32_PhysicalMemory");
            try {
                // Total in GB. Each module is rounded to 0.1 GB by BytesToGigabytes before it is
                // added to the sum.
                double memoria = 0;
                foreach (var entry in searcher.Get()) {
                    if (!(entry.Properties.Count > 0)) {
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria No disponible";
                    } else {
                        var capacity = entry.Properties["Capacity"].Value;
                        if (capacity != null) {
                            // Capacity is in bytes. For example, two modules of 4294967296 bytes
                            // each give 4.0 + 4.0 = 8.0 GB, which passes the 6 GB minimum for
                            // "4-6".
                            memoria += BytesToGigabytes(long.Parse(capacity.ToString()));
                        }
                    }
                }
                // A total of zero, from no modules or no readable capacities, is a stop even if a
                // module without properties already set its text.
                if (memoria > 0) {
                    if (memoria >= memoriaMinima) {
                        // The double is concatenated with current-culture formatting, so 8.0 shows
                        // as "8Gb" and 7.9 may show with a comma on some locales.
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria RAM disponible: " + memoria + "Gb";
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Properties.Resources.okGreen);
                    } else {
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria RAM disponible: " + memoria + "Gb, Memoria mínima requerida: " + memoriaMinima + "Gb";
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Properties.Resources.stop);
                    }
                } else {
                    this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria No disponible";
                    this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Properties.Resources.stop);
                }
            } catch (Exception e) {
                this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria No disponible: " + e.Message;
                this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Valida que el procesador instalado cumpla las especificaciones mínimas
        /// </summary>
        private void validarProcesador(double procesadorMinimo, int nucleosProcesador) {
            //= Verificar procesador
            var searcher = new ManagementObjectSearcher("select * from Win32_Processor");

            try {
                // Each Win32_Processor instance is judged on its own and rewrites the node, so on
                // multi-socket machines the last instance's result is what the text shows.
                foreach (var managementObject in searcher.Get()) {
                    if (!(managementObject.Properties.Count > 0)) {
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador No disponible";
                    } else {
                        var nameProce = managementObject.Properties["Name"].Value;
                        var speedProce = managementObject.Properties["MaxClockSpeed"].Value;
                        var coresProce = managementObject.Properties["NumberOfLogicalProcessors"].Value;

                        if (nameProce != null && speedProce != null) {
                            double velocidadProce = 0;
                            int nucleosProce = 0;

                            // MaxClockSpeed is in MHz. For example, 2394 becomes 2.394 GHz, which
                            // fails the 2.5 GHz minimum of the "7-9" range.
                            velocidadProce = double.Parse(speedProce.ToString()) / 1000;
                            // NumberOfLogicalProcessors counts hardware threads, not physical
                            // cores. If it is null, ToString throws and the catch below reports a
                            // stop.
                            nucleosProce = int.Parse(coresProce.ToString());

                            // Both the speed and the thread count must reach the minimums; failing
                            // either one gives the stop icon with both requirements in the text.
                            if ((velocidadProce >= procesadorMinimo) && (nucleosProce >= nucleosProcesador)) {
                                this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador disponible: " + nameProce.ToString() + " (" + nucleosProce + " nucleos)";
                                this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Properties.Resources.okGreen);
                            } else {
                                this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador disponible: " + nameProce.ToString() + " (" + nucleosProce + " nucleos), Procesador mínimo requerido: " + procesadorMinimo + "Ghz (" + nucleosProcesador + " nucleos)";
                                this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Properties.Resources.stop);
                            }
                        } else {
                            this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador No disponible";
                            this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Properties.Resources.stop);
                        }
                    }
                }
            } catch (Exception e) {
                this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador No disponible: " + e.Message;
                this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        //= Valida que el disco duro tenga la cantidad mínima de bytes disponibles.
        //= En esta validación no solo se mira el disco C
        private void validarDisco(int DiscoMinimo) {
            //= Verificar Disco Duro	  
            var searcher = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
            try {
                // disksOk counts qualifying disks; criticalDisk records that at least one local
                // disk fell short.
                int disksOk = 0;
                String discos = "";
                bool criticalDisk = false;

                foreach (var entry in searcher.Get()) {
                    if (entry.Properties.Count > 0) {
                        var drive = entry.Properties["DriveType"].Value;
                        if (drive != null) {
                            // DriveType 3 is a local fixed disk, so removable, network and optical
                            // drives are left out.
                            if (Convert.ToInt32(drive) == 3) {

                                var diskName = entry.Properties["Caption"].Value;
                                // Size is the total capacity of the volume; free space is not
                                // read, so a full but large disk passes.
                                var diskSpace = entry.Properties["Size"].Value;

                                if (diskName != null && diskSpace != null) {
                                    int diskSize = 0;
                                    // For example, 500107862016 bytes becomes 465.8 GB, and
                                    // Convert.ToInt32 rounds that to 466, which fails the 500 GB
                                    // minimum of "1-3".
                                    diskSize = Convert.ToInt32(BytesToGigabytes(long.Parse(diskSpace.ToString())));
                                    if (diskSize >= DiscoMinimo) {
                                        disksOk++;
                                    } else {
                                        criticalDisk = true;
                                    }

                                    // Builds a list like " C:466Gb D:931Gb" covering every local
                                    // disk, whether it passed or not.
                                    discos = discos + " " + diskName.ToString() + diskSize + "Gb";
                                }
                            }
                        }
                    }
                }
                // With no local disk that reported both Caption and Size, only the text is set.
                if (string.IsNullOrWhiteSpace(discos)) {
                    this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro No disponible";
                } else {
                    // All disks passing gives okGreen, some passing gives a warning, and none
                    // passing gives a stop. Each outcome lists every disk.
                    if (disksOk > 0) {
                        if (criticalDisk) {
                            this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro disponible: " + discos + ", Disco Duro mínimo requerido: " + DiscoMinimo + "Gb";
                            this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Properties.Resources.warning);
                        } else {
                            this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro disponible: " + discos;
                            this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Properties.Resources.okGreen);
                        }

                    } else {
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro disponible: " + discos + ", Disco Duro mínimo requerido: " + DiscoMinimo + "Gb";
                        this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Properties.Resources.stop);
                    }
                }
            } catch (Exception e) {
                this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro No disponible: " + e.Message;
                this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Add(Properties.Resources.stop);
            }
        }

        /// <summary>
        /// Converts bytes to binary gigabytes (1024³) rounded to one decimal with banker's
        /// rounding. For example, 8589934592 gives 8.0.
        /// </summary>
        public static double BytesToGigabytes(long bytes) {
            // Zero short-circuits to 0 without dividing.
            if (bytes == 0) return 0;

            // After this line the value is non-negative, so the Math.Sign factor below is 1 and
            // the result is never negative. Math.Abs throws OverflowException for long.MinValue.
            bytes = Math.Abs(bytes);
            return Math.Sign(bytes) * Math.Round(bytes / Math.Pow(1024, 3), 1);
        }

        /// <summary>
        /// Remueve las imagenes del árbol de requisitos
        /// </summary>
        private void LimpiarArbolRequisitos() {
            // Every node a validator writes must be cleared here. A node left out would carry its
            // previous run's icon at LeftImages[0] into the tree and the PDF.
            this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].LeftImages.Clear();

            this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Software"].Nodes["Framework"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Software"].Nodes["Excel"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Software"].Nodes["IIS"].LeftImages.Clear();

            this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].LeftImages.Clear();

            this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Internet"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Puertos"].LeftImages.Clear();
            this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Proxy"].LeftImages.Clear();


            // Resets each text to the designer default, so a validator that only sets an image or
            // exits early does not leave an old result visible.
            this.arbolRequisitos.Nodes["Hardware"].Nodes["Memoria"].Text = "Memoria RAM";
            this.arbolRequisitos.Nodes["Hardware"].Nodes["Procesador"].Text = "Procesador";
            this.arbolRequisitos.Nodes["Hardware"].Nodes["Disco"].Text = "Disco Duro";

            this.arbolRequisitos.Nodes["Software"].Nodes["Sistema"].Text = "Sistema Operativo";
            this.arbolRequisitos.Nodes["Software"].Nodes["Framework"].Text = "Framework";
            this.arbolRequisitos.Nodes["Software"].Nodes["Excel"].Text = "Excel";
            this.arbolRequisitos.Nodes["Software"].Nodes["IIS"].Text = "IIS";

            this.arbolRequisitos.Nodes["Instalados"].Nodes["SQL"].Text = "SQL Server";
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Garbetra"].Text = "Ofimática";
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Teletransporte"].Text = "Teletransporte";
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Antivirus"].Text = "Antivirus";
            this.arbolRequisitos.Nodes["Instalados"].Nodes["Firewall"].Text = "Firewall";

            this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Internet"].Text = "Conexión Internet";
            this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Puertos"].Text = "Puertos";
            this.arbolRequisitos.Nodes["InfoAdicional"].Nodes["Proxy"].Text = "Proxy";

        }

        /// <summary>
        /// Habilita o deshabilita el campo número usuarios de acuerdo con el tipo de instalación
        /// </summary>
        private void cboInstalacion_SelectedValueChanged(object sender, EventArgs e) {
            // Runs on every selection change, including the one caused by setting Text in the
            // constructor.
            this.tipoInstalacion = this.cboInstalacion.SelectedItem.ToString();

            switch (this.tipoInstalacion) {
                case "Servidor":
                    this.lblUsuarios.Visible = true;
                    this.cboUsuarios.Visible = true;
                    // Servidor shows the range picker and defaults it to the first item, "1-3",
                    // only if nothing is selected, so an earlier choice is kept.
                    if (this.cboUsuarios.SelectedItem == null) { this.cboUsuarios.SelectedIndex = 0; }
                    break;
                case "Estación":
                    this.lblUsuarios.Visible = false;
                    this.cboUsuarios.Visible = false;
                    // Estación hides the picker and forces index 0. The PDF prints the user count
                    // only when the combo is visible, so this value never reaches the report.
                    this.cboUsuarios.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Verificar si se lanza el diagnóstico automáticamente
        /// </summary>
        private void DX_Load(object sender, EventArgs e) {
            // Runs only when the constructor received both values. The combos are disabled first
            // so the results cannot be rerun with a different selection.
            if (this.diagnosticoAutomatico) {
                this.cboInstalacion.Enabled = false;
                this.cboUsuarios.Enabled = false;
                // Calls the same handler as the button, with the load event's arguments.
                this.btnAceptar_Click(sender, e);
            }
        }

        /// <summary>
        /// Genera un Informe PDF con los resultados del diagnóstico. 
        /// El informe queda guardado en el escritorio del usuario PC y se abre.
        /// </summary>
        private void btnInforme_Click(object sender, EventArgs e) {
            // Draws a single page with PdfSharp: a header banner, a block for the selected
            // options, then one bar per visible top-level node with its children, and a footer
            // strip.
            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
            document.Info.Title = "Informe de Diagnóstico Garbetra DX";
            document.Info.Author = "Ofimática";
            PdfSharp.Pdf.PdfPage pdfPage = document.AddPage();
            // A Letter page is 612 by 792 points, and every position below is in points from the
            // top-left corner.
            pdfPage.Size = PdfSharp.PageSize.Letter;
            PdfSharp.Drawing.XGraphics graph = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage);
            //= Encabezado
            PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Verdana", 30, PdfSharp.Drawing.XFontStyle.BoldItalic);
            // The title box is the right third of the page, 10 points from the edge. On Letter
            // that gives x = 612 - 10 - 204 = 398 and a width of 204.
            PdfSharp.Drawing.XRect rect = new PdfSharp.Drawing.XRect(pdfPage.Width - 10 - (pdfPage.Width / 3), 5, pdfPage.Width / 3, pdfPage.Height);
            // The white rectangle is drawn first; the banner drawn next covers its top 80 points,
            // so only its lower part can remain white.
            graph.DrawRectangle(PdfSharp.Drawing.XBrushes.White, rect);
            PdfSharp.Drawing.Layout.XTextFormatter tf = new PdfSharp.Drawing.Layout.XTextFormatter(graph);
            tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Center;
            //= Encabezado mas banner
            PdfSharp.Drawing.XImage bannerImage = PdfSharp.Drawing.XImage.FromStream(ImagenPng(MiriZo.Diagnostico.Properties.Resources.banner));
            // The banner spans the full width and is 80 points tall, so the body starts at 85,
            // just below it.
            graph.DrawImage(bannerImage, 0, 0, pdfPage.Width, 80);

            PdfSharp.Drawing.XImage imageGarbetra = PdfSharp.Drawing.XImage.FromStream(ImagenPng(MiriZo.Diagnostico.Properties.Resources.logotipo));
            // The logo is drawn at its own size at (10, 5) on top of the banner.
            graph.DrawImage(imageGarbetra, 10, 5);

            // The 30-point title wraps within the 204-point-wide box and is drawn in white over
            // the banner.
            tf.DrawString("Diagnóstico Garbetra DX", font, PdfSharp.Drawing.XBrushes.White, rect, PdfSharp.Drawing.XStringFormats.TopLeft);
            //==============================================

            //= Cuerpo informe
            PdfSharp.Drawing.XFont fontTitulo = new PdfSharp.Drawing.XFont("Verdana", 14, PdfSharp.Drawing.XFontStyle.Italic);
            // Vertical cursor for the body; each block below advances it.
            double Yposition = 85;

            if (cboInstalacion.SelectedItem != null) {
                PdfSharp.Drawing.XRect contenedorInstalacion = new PdfSharp.Drawing.XRect(10, Yposition, pdfPage.Width - 20, 16);
                graph.DrawRectangle(PdfSharp.Drawing.XBrushes.LightBlue, contenedorInstalacion);
                PdfSharp.Drawing.Layout.XTextFormatter tfInstalacion = new PdfSharp.Drawing.Layout.XTextFormatter(graph);
                tfInstalacion.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                tfInstalacion.DrawString("Tipo Instalación: " + cboInstalacion.SelectedItem.ToString(), fontTitulo, PdfSharp.Drawing.XBrushes.Black, contenedorInstalacion, PdfSharp.Drawing.XStringFormats.TopLeft);
                // Positions are fixed: with a type the next row starts at 105, and with users
                // shown at 120. If only the users row is present, it sits at 85.
                Yposition = 105;
            }

            // The user range is printed only while its combo is visible, which means only for a
            // Servidor install.
            if (cboUsuarios.SelectedItem != null && cboUsuarios.Visible) {
                PdfSharp.Drawing.XRect contenedorUsuarios = new PdfSharp.Drawing.XRect(10, Yposition, pdfPage.Width - 20, 16);
                graph.DrawRectangle(PdfSharp.Drawing.XBrushes.LightBlue, contenedorUsuarios);
                PdfSharp.Drawing.Layout.XTextFormatter tfUsuarios = new PdfSharp.Drawing.Layout.XTextFormatter(graph);
                tfUsuarios.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                tfUsuarios.DrawString("Número Usuarios: " + cboUsuarios.SelectedItem.ToString(), fontTitulo, PdfSharp.Drawing.XBrushes.Black, contenedorUsuarios, PdfSharp.Drawing.XStringFormats.TopLeft);
                Yposition = 120;
            }

            //= Recorrido arbol informe
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in this.arbolRequisitos.Nodes) {
                // Hidden top-level nodes such as InfoAdicional are skipped, but their children's
                // own Visible flags are never checked.
                if (node.Visible) {
                    double Xpos = 10;

                    #region Contenedor Principal
                        PdfSharp.Drawing.XFont fontPrincipal = new PdfSharp.Drawing.XFont("Verdana", 14, PdfSharp.Drawing.XFontStyle.BoldItalic);
                        // Each top-level node gets a light-gray 16-point bar starting 3 points
                        // below the cursor, and the cursor then moves down 20.
                        PdfSharp.Drawing.XRect contenedorPrincipal = new PdfSharp.Drawing.XRect(Xpos, Yposition + 3, pdfPage.Width - Xpos - 10, 16);
                        graph.DrawRectangle(PdfSharp.Drawing.XBrushes.LightGray, contenedorPrincipal);
                        PdfSharp.Drawing.Layout.XTextFormatter tfPrincipal = new PdfSharp.Drawing.Layout.XTextFormatter(graph);
                        tfPrincipal.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                        tfPrincipal.DrawString(node.Text, fontPrincipal, PdfSharp.Drawing.XBrushes.Black, contenedorPrincipal, PdfSharp.Drawing.XStringFormats.TopLeft);
                        Yposition = Yposition + 20;
                    #endregion
                    #region Contenedor Secundario
                        foreach (Infragistics.Win.UltraWinTree.UltraTreeNode nodeSec in node.Nodes) {
                            
                            // Only the first status image is drawn, at 20 by 20 points. A node
                            // without images gets text only.
                            if (nodeSec.LeftImages.Count > 0) {
                            //= Imagen de estado
                            Xpos = 15;
                            // The cast holds because validators add only Properties.Resources
                            // bitmaps to LeftImages.
                            PdfSharp.Drawing.XImage imageEstado = PdfSharp.Drawing.XImage.FromStream(ImagenPng((System.Drawing.Image)nodeSec.LeftImages[0]));
                            graph.DrawImage(imageEstado, Xpos, Yposition, 20, 20);
                        }


                        //= Contenedor 
                        Xpos = 50;
                            PdfSharp.Drawing.XFont fontSecundario = new PdfSharp.Drawing.XFont("Verdana", 12, PdfSharp.Drawing.XFontStyle.Regular);
                            // Each child gets a fixed 50-point-tall text box starting at x = 50.
                            // Longer texts are clipped to that height rather than pushing later
                            // rows down.
                            PdfSharp.Drawing.XRect contenedorSecundario = new PdfSharp.Drawing.XRect(Xpos, Yposition + 3, pdfPage.Width - Xpos - 10, 50);
                            graph.DrawRectangle(PdfSharp.Drawing.XBrushes.White, contenedorSecundario);
                            PdfSharp.Drawing.Layout.XTextFormatter tfSecundario = new PdfSharp.Drawing.Layout.XTextFormatter(graph);
                            tfSecundario.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                            tfSecundario.DrawString(nodeSec.Text, fontSecundario, PdfSharp.Drawing.XBrushes.Black, contenedorSecundario, PdfSharp.Drawing.XStringFormats.TopLeft);

                            // There is no page break. With the current tree the last row starts at
                            // 730 on a 792-point page, so any extra node or child runs into the
                            // footer strip at Height - 15.
                            Yposition = Yposition + 50;
                        }
                    #endregion

                }
            }

            //= Footer Informe

            PdfSharp.Drawing.XFont fontLink = new PdfSharp.Drawing.XFont("Verdana", 10, PdfSharp.Drawing.XFontStyle.Regular);
            // The footer reuses the header banner, stretched into a 15-point strip along the
            // bottom edge.
            graph.DrawImage(bannerImage, 0, pdfPage.Height - 15, pdfPage.Width, 15);
            // The footer text is centered in white over that strip.
            graph.DrawString("www.garbetra.example", fontLink, PdfSharp.Drawing.XBrushes.White, new PdfSharp.Drawing.XRect(0, pdfPage.Height - 15, pdfPage.Width, 15), PdfSharp.Drawing.XStringFormats.TopCenter);

            //= Guardar informe
            String pathInforme = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\DiagnosticoGarbetra.pdf";
            // The report is written to the user's desktop under a fixed name, so each export
            // replaces the previous one.
            document.Save(pathInforme);

            // Process.Start on a file path opens it with the application Windows associates with
            // PDF files.
            Process.Start(pathInforme);
        }

        private void arbolRequisitos_Resize(object sender, EventArgs e) {
            // Keeps labels 70 pixels narrower than the tree to leave room for the indent and the
            // 20-pixel status icon; the Multiline overrides then wrap longer texts. For example, a
            // width of 924 gives 854.
            this.arbolRequisitos.Override.MaxLabelWidth = this.arbolRequisitos.Width - 70;
        }

        #endregion
    }
}
