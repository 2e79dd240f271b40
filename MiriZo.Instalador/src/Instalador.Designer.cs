namespace MiriZo.Instalador
{
    partial class Instalador
    {
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet4 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override7 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode8 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode9 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode10 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode11 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode12 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode13 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode14 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override8 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode15 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode16 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override9 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode17 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override10 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode18 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override11 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode19 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode20 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override12 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode21 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override13 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode22 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override14 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode23 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override15 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode24 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode25 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override16 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode26 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override17 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode27 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override18 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode28 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override19 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode33 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override24 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override _override20 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode29 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode30 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override21 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode31 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override22 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode32 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override23 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override _override25 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Instalador));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.arbolActualiza = new Infragistics.Win.UltraWinTree.UltraTree();
            this.arbolInstalacion = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblDocumentacionTeletransporte = new System.Windows.Forms.LinkLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optTipoTeletransporte = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtUrlTeletransporte = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.chkInstalaTeletransporte = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.LblMensajeLicencia = new Infragistics.Win.Misc.UltraLabel();
            this.btnRutaDefiniciones = new Infragistics.Win.Misc.UltraButton();
            this.txtRutaDefiniciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkEmpresasModelo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCrearSQL = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtUsuario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblUsuarioMod = new Infragistics.Win.Misc.UltraLabel();
            this.lblSQLExiste = new Infragistics.Win.Misc.UltraLabel();
            this.txtPassAplicacionOfimatica = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAplicacionGarbetra = new Infragistics.Win.Misc.UltraLabel();
            this.cmbServ = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtControlGarbetra = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblControlGarbetra = new Infragistics.Win.Misc.UltraLabel();
            this.optAutenticacion = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtPassSA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPassMod = new Infragistics.Win.Misc.UltraLabel();
            this.btnConex = new Infragistics.Win.Misc.UltraButton();
            this.lblServModelo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblVersionaActualizar = new Infragistics.Win.Misc.UltraLabel();
            this.TxtNitRFC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btnRutaDatos = new Infragistics.Win.Misc.UltraButton();
            this.txtRutaDatos = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRutaDatos = new Infragistics.Win.Misc.UltraLabel();
            this.lblPais = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPais = new System.Windows.Forms.ComboBox();
            this.lblDocumentacion = new System.Windows.Forms.LinkLabel();
            this.btnRutaVistas = new Infragistics.Win.Misc.UltraButton();
            this.txtRutaVistas = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRutaVistas = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsuarios = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnRuta = new Infragistics.Win.Misc.UltraButton();
            this.txtRuta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cboUsuarios = new System.Windows.Forms.ComboBox();
            this.cboInstalacion = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.arbolRequisitos = new Infragistics.Win.UltraWinTree.UltraTree();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlEncabezado = new Infragistics.Win.Misc.UltraPanel();
            this.lblVersionActualiza = new Infragistics.Win.Misc.UltraLabel();
            this.lblVersion = new Infragistics.Win.Misc.UltraLabel();
            this.btnProgramar = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblTitulo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblProgress = new Infragistics.Win.Misc.UltraLabel();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.btnAceptar = new Infragistics.Win.Misc.UltraButton();
            this.btnDiagnostico = new Infragistics.Win.Misc.UltraButton();
            this.pnlDatos = new Infragistics.Win.Misc.UltraPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabAvanceProceso = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage7 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabConfiguracionAdicional = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabInformacionSQL = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabConfiguracion = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabPrerrequisitos = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage6 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabTeletransporte = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arbolActualiza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolInstalacion)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTipoTeletransporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlTeletransporte)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaDefiniciones)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassAplicacionOfimatica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlGarbetra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optAutenticacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassSA)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtNitRFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaVistas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRequisitos)).BeginInit();
            this.pnlEncabezado.ClientArea.SuspendLayout();
            this.pnlEncabezado.SuspendLayout();
            this.pnlDatos.ClientArea.SuspendLayout();
            this.pnlDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabAvanceProceso)).BeginInit();
            this.tabAvanceProceso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabConfiguracionAdicional)).BeginInit();
            this.tabConfiguracionAdicional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabInformacionSQL)).BeginInit();
            this.tabInformacionSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabConfiguracion)).BeginInit();
            this.tabConfiguracion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrerrequisitos)).BeginInit();
            this.tabPrerrequisitos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabTeletransporte)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.arbolActualiza);
            this.ultraTabPageControl1.Controls.Add(this.arbolInstalacion);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(164, 541);
            // 
            // arbolActualiza
            // 
            appearance10.FontData.BoldAsString = "False";
            appearance10.FontData.ItalicAsString = "False";
            appearance10.FontData.Name = "Verdana";
            appearance10.FontData.SizeInPoints = 10F;
            appearance10.FontData.UnderlineAsString = "False";
            appearance10.ForeColor = System.Drawing.Color.DimGray;
            this.arbolActualiza.Appearance = appearance10;
            this.arbolActualiza.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet4.CellWrapText = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeColumnSet4.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Disabled;
            this.arbolActualiza.ColumnSettings.RootColumnSet = ultraTreeColumnSet4;
            this.arbolActualiza.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.arbolActualiza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolActualiza.HideSelection = false;
            this.arbolActualiza.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.arbolActualiza.LeftImagesSize = new System.Drawing.Size(20, 20);
            this.arbolActualiza.Location = new System.Drawing.Point(0, 0);
            this.arbolActualiza.Name = "arbolActualiza";
            this.arbolActualiza.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.arbolActualiza.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            ultraTreeNode1.Key = "IngresarInfo";
            ultraTreeNode1.Text = "01. Ingresar Información";
            ultraTreeNode2.Key = "Prerrequisitos";
            ultraTreeNode2.Text = "02. Validar Prerrequisitos";
            ultraTreeNode3.Key = "CompararFirmas";
            ultraTreeNode3.Text = "03. Comparar Firmas";
            ultraTreeNode4.Key = "BakupArchivos";
            ultraTreeNode4.Text = "04. Backup Archivos";
            ultraTreeNode5.Key = "ActualizaArchivos";
            ultraTreeNode5.Text = "05. Actualizar Archivos";
            ultraTreeNode6.Key = "BakupDB";
            ultraTreeNode6.Text = "06. Backup Bases de Datos";
            ultraTreeNode7.Key = "Analisis";
            ultraTreeNode7.Text = "07. Análisis de Estructuras";
            this.arbolActualiza.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2,
            ultraTreeNode3,
            ultraTreeNode4,
            ultraTreeNode5,
            ultraTreeNode6,
            ultraTreeNode7});
            _override7.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.arbolActualiza.Override = _override7;
            this.arbolActualiza.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Never;
            this.arbolActualiza.Size = new System.Drawing.Size(164, 541);
            this.arbolActualiza.TabIndex = 4;
            this.arbolActualiza.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            this.arbolActualiza.Visible = false;
            // 
            // arbolInstalacion
            // 
            appearance18.FontData.BoldAsString = "False";
            appearance18.FontData.ItalicAsString = "False";
            appearance18.FontData.Name = "Verdana";
            appearance18.FontData.SizeInPoints = 10F;
            appearance18.FontData.UnderlineAsString = "False";
            appearance18.ForeColor = System.Drawing.Color.DimGray;
            this.arbolInstalacion.Appearance = appearance18;
            this.arbolInstalacion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet1.CellWrapText = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeColumnSet1.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Disabled;
            this.arbolInstalacion.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.arbolInstalacion.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.arbolInstalacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolInstalacion.HideSelection = false;
            this.arbolInstalacion.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.arbolInstalacion.LeftImagesSize = new System.Drawing.Size(20, 20);
            this.arbolInstalacion.Location = new System.Drawing.Point(0, 0);
            this.arbolInstalacion.Name = "arbolInstalacion";
            this.arbolInstalacion.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.arbolInstalacion.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            ultraTreeNode8.Key = "IngresarInfo";
            ultraTreeNode8.Text = "01. Ingresar Información";
            ultraTreeNode9.Key = "Prerrequisitos";
            ultraTreeNode9.Text = "02. Validar Prerrequisitos";
            ultraTreeNode10.Key = "InstalarSQL";
            ultraTreeNode10.Text = "03. Instalar SQL Server Express";
            ultraTreeNode11.Key = "InstalarGarbetra";
            ultraTreeNode11.Text = "04. Instalar Ofimatica";
            ultraTreeNode12.Key = "InstalarEmpresas";
            ultraTreeNode12.Text = "05. Instalar Empresas Modelo";
            ultraTreeNode13.Key = "InstalarTeletransporte";
            ultraTreeNode13.Text = "06. Instalar Teletransporte";
            ultraTreeNode14.Key = "ConfigInicial";
            ultraTreeNode14.Text = "07. Configuración Inicial";
            this.arbolInstalacion.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode8,
            ultraTreeNode9,
            ultraTreeNode10,
            ultraTreeNode11,
            ultraTreeNode12,
            ultraTreeNode13,
            ultraTreeNode14});
            _override8.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.arbolInstalacion.Override = _override8;
            this.arbolInstalacion.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Never;
            this.arbolInstalacion.Size = new System.Drawing.Size(164, 541);
            this.arbolInstalacion.TabIndex = 3;
            this.arbolInstalacion.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.lblDocumentacionTeletransporte);
            this.ultraTabPageControl6.Controls.Add(this.ultraTextEditor1);
            this.ultraTabPageControl6.Controls.Add(this.optTipoTeletransporte);
            this.ultraTabPageControl6.Controls.Add(this.txtUrlTeletransporte);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl6.Controls.Add(this.chkInstalaTeletransporte);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(607, 107);
            // 
            // lblDocumentacionTeletransporte
            // 
            this.lblDocumentacionTeletransporte.ActiveLinkColor = System.Drawing.Color.Red;
            this.lblDocumentacionTeletransporte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentacionTeletransporte.AutoSize = true;
            this.lblDocumentacionTeletransporte.BackColor = System.Drawing.Color.Transparent;
            this.lblDocumentacionTeletransporte.Location = new System.Drawing.Point(449, 7);
            this.lblDocumentacionTeletransporte.Name = "lblDocumentacionTeletransporte";
            this.lblDocumentacionTeletransporte.Size = new System.Drawing.Size(153, 13);
            this.lblDocumentacionTeletransporte.TabIndex = 117;
            this.lblDocumentacionTeletransporte.TabStop = true;
            this.lblDocumentacionTeletransporte.Text = "Documentación Teletransporte";
            this.lblDocumentacionTeletransporte.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDocumentacionTeletransporte_LinkClicked);
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance19.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance19.FontData.BoldAsString = "True";
            appearance19.FontData.Name = "Microsoft Sans Serif";
            appearance19.FontData.SizeInPoints = 8.25F;
            appearance19.ForeColor = System.Drawing.Color.DarkRed;
            this.ultraTextEditor1.Appearance = appearance19;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.Transparent;
            this.ultraTextEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTextEditor1.Location = new System.Drawing.Point(116, 58);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(484, 17);
            this.ultraTextEditor1.TabIndex = 113;
            this.ultraTextEditor1.Text = "Ejm: http://Servidor/Garbetra.Conector.Servidor/serviceConector.svc";
            // 
            // optTipoTeletransporte
            // 
            this.optTipoTeletransporte.BackColor = System.Drawing.Color.Transparent;
            this.optTipoTeletransporte.BackColorInternal = System.Drawing.Color.Transparent;
            this.optTipoTeletransporte.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optTipoTeletransporte.CheckedIndex = 0;
            this.optTipoTeletransporte.Enabled = false;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Cliente";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Servidor";
            this.optTipoTeletransporte.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optTipoTeletransporte.ItemSpacingHorizontal = 20;
            this.optTipoTeletransporte.ItemSpacingVertical = 5;
            this.optTipoTeletransporte.Location = new System.Drawing.Point(260, 5);
            this.optTipoTeletransporte.Name = "optTipoTeletransporte";
            this.optTipoTeletransporte.Size = new System.Drawing.Size(150, 21);
            this.optTipoTeletransporte.TabIndex = 12;
            this.optTipoTeletransporte.Text = "Cliente";
            this.optTipoTeletransporte.Visible = false;
            // 
            // txtUrlTeletransporte
            // 
            this.txtUrlTeletransporte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrlTeletransporte.Location = new System.Drawing.Point(116, 33);
            this.txtUrlTeletransporte.Name = "txtUrlTeletransporte";
            this.txtUrlTeletransporte.Size = new System.Drawing.Size(484, 21);
            this.txtUrlTeletransporte.TabIndex = 15;
            this.txtUrlTeletransporte.Text = "http://teletransporte.servicio.example/serviceConector.svc";
            // 
            // ultraLabel6
            // 
            appearance20.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance20;
            this.ultraLabel6.Location = new System.Drawing.Point(8, 31);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel6.Size = new System.Drawing.Size(102, 23);
            this.ultraLabel6.TabIndex = 110;
            this.ultraLabel6.Text = "URL Servicio Web";
            // 
            // chkInstalaTeletransporte
            // 
            this.chkInstalaTeletransporte.BackColor = System.Drawing.Color.Transparent;
            this.chkInstalaTeletransporte.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkInstalaTeletransporte.Checked = true;
            this.chkInstalaTeletransporte.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInstalaTeletransporte.Enabled = false;
            this.chkInstalaTeletransporte.Location = new System.Drawing.Point(116, 4);
            this.chkInstalaTeletransporte.Name = "chkInstalaTeletransporte";
            this.chkInstalaTeletransporte.Size = new System.Drawing.Size(138, 20);
            this.chkInstalaTeletransporte.TabIndex = 11;
            this.chkInstalaTeletransporte.Text = "Instalar Teletransporte";
            this.chkInstalaTeletransporte.Visible = false;
            this.chkInstalaTeletransporte.CheckStateChanged += new System.EventHandler(this.chkInstalaTeletransporte_CheckStateChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.LblMensajeLicencia);
            this.ultraTabPageControl5.Controls.Add(this.btnRutaDefiniciones);
            this.ultraTabPageControl5.Controls.Add(this.txtRutaDefiniciones);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(607, 87);
            // 
            // LblMensajeLicencia
            // 
            this.LblMensajeLicencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance21.FontData.BoldAsString = "False";
            appearance21.FontData.ItalicAsString = "True";
            appearance21.FontData.Name = "Verdana";
            appearance21.FontData.SizeInPoints = 8F;
            appearance21.ForeColor = System.Drawing.Color.Navy;
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextVAlignAsString = "Middle";
            this.LblMensajeLicencia.Appearance = appearance21;
            this.LblMensajeLicencia.Location = new System.Drawing.Point(0, 33);
            this.LblMensajeLicencia.Name = "LblMensajeLicencia";
            this.LblMensajeLicencia.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblMensajeLicencia.Size = new System.Drawing.Size(605, 49);
            this.LblMensajeLicencia.TabIndex = 125;
            // 
            // btnRutaDefiniciones
            // 
            this.btnRutaDefiniciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRutaDefiniciones.Font = new System.Drawing.Font("Arial", 12F);
            this.btnRutaDefiniciones.Location = new System.Drawing.Point(564, 3);
            this.btnRutaDefiniciones.Name = "btnRutaDefiniciones";
            this.btnRutaDefiniciones.Size = new System.Drawing.Size(36, 28);
            this.btnRutaDefiniciones.TabIndex = 105;
            this.btnRutaDefiniciones.Text = "...";
            this.btnRutaDefiniciones.Click += new System.EventHandler(this.btnRutaDefiniciones_Click);
            // 
            // txtRutaDefiniciones
            // 
            this.txtRutaDefiniciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRutaDefiniciones.Location = new System.Drawing.Point(106, 7);
            this.txtRutaDefiniciones.Name = "txtRutaDefiniciones";
            this.txtRutaDefiniciones.Size = new System.Drawing.Size(457, 21);
            this.txtRutaDefiniciones.TabIndex = 10;
            this.txtRutaDefiniciones.Text = "C:\\Ofimatica\\GarbetraEnterprise\\AtlasCS\\Tecnico\\AnalisisEstructuras\\Definiciones\\";
            // 
            // ultraLabel3
            // 
            appearance22.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance22.TextHAlignAsString = "Right";
            appearance22.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance22;
            this.ultraLabel3.Location = new System.Drawing.Point(7, 6);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel3.Size = new System.Drawing.Size(96, 23);
            this.ultraLabel3.TabIndex = 103;
            this.ultraLabel3.Text = "Ruta Definiciones";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.chkEmpresasModelo);
            this.ultraTabPageControl4.Controls.Add(this.chkCrearSQL);
            this.ultraTabPageControl4.Controls.Add(this.txtUsuario);
            this.ultraTabPageControl4.Controls.Add(this.lblUsuarioMod);
            this.ultraTabPageControl4.Controls.Add(this.lblSQLExiste);
            this.ultraTabPageControl4.Controls.Add(this.txtPassAplicacionOfimatica);
            this.ultraTabPageControl4.Controls.Add(this.lblAplicacionGarbetra);
            this.ultraTabPageControl4.Controls.Add(this.cmbServ);
            this.ultraTabPageControl4.Controls.Add(this.txtControlGarbetra);
            this.ultraTabPageControl4.Controls.Add(this.lblControlGarbetra);
            this.ultraTabPageControl4.Controls.Add(this.optAutenticacion);
            this.ultraTabPageControl4.Controls.Add(this.txtPassSA);
            this.ultraTabPageControl4.Controls.Add(this.lblPassMod);
            this.ultraTabPageControl4.Controls.Add(this.btnConex);
            this.ultraTabPageControl4.Controls.Add(this.lblServModelo);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(607, 204);
            // 
            // chkEmpresasModelo
            // 
            this.chkEmpresasModelo.BackColor = System.Drawing.Color.Transparent;
            this.chkEmpresasModelo.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkEmpresasModelo.Checked = true;
            this.chkEmpresasModelo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmpresasModelo.Location = new System.Drawing.Point(272, 33);
            this.chkEmpresasModelo.Name = "chkEmpresasModelo";
            this.chkEmpresasModelo.Size = new System.Drawing.Size(177, 20);
            this.chkEmpresasModelo.TabIndex = 112;
            this.chkEmpresasModelo.Text = "Crear Empresas Modelo";
            // 
            // chkCrearSQL
            // 
            this.chkCrearSQL.BackColor = System.Drawing.Color.Transparent;
            this.chkCrearSQL.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCrearSQL.Location = new System.Drawing.Point(116, 33);
            this.chkCrearSQL.Name = "chkCrearSQL";
            this.chkCrearSQL.Size = new System.Drawing.Size(138, 20);
            this.chkCrearSQL.TabIndex = 5;
            this.chkCrearSQL.Text = "Crear Instancia SQL";
            this.chkCrearSQL.CheckedChanged += new System.EventHandler(this.chkCrearSQL_CheckedChanged);
            // 
            // txtUsuario
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.txtUsuario.Appearance = appearance11;
            this.txtUsuario.BackColor = System.Drawing.Color.White;
            this.txtUsuario.Location = new System.Drawing.Point(116, 143);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(130, 21);
            this.txtUsuario.TabIndex = 7;
            this.txtUsuario.Text = "sa";
            // 
            // lblUsuarioMod
            // 
            appearance12.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.lblUsuarioMod.Appearance = appearance12;
            this.lblUsuarioMod.Location = new System.Drawing.Point(25, 141);
            this.lblUsuarioMod.Name = "lblUsuarioMod";
            this.lblUsuarioMod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUsuarioMod.Size = new System.Drawing.Size(88, 23);
            this.lblUsuarioMod.TabIndex = 111;
            this.lblUsuarioMod.Text = "Usuario sa";
            // 
            // lblSQLExiste
            // 
            appearance13.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance13.ForeColor = System.Drawing.Color.DarkRed;
            appearance13.TextVAlignAsString = "Middle";
            this.lblSQLExiste.Appearance = appearance13;
            this.lblSQLExiste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLExiste.Location = new System.Drawing.Point(116, 3);
            this.lblSQLExiste.Name = "lblSQLExiste";
            this.lblSQLExiste.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSQLExiste.Size = new System.Drawing.Size(460, 31);
            this.lblSQLExiste.TabIndex = 109;
            this.lblSQLExiste.Text = "SQL NO Instalado, se creará una instancia de SQL Express con la información ingres" +
                "ada";
            // 
            // txtPassAplicacionOfimatica
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.txtPassAplicacionOfimatica.Appearance = appearance14;
            this.txtPassAplicacionOfimatica.BackColor = System.Drawing.Color.White;
            this.txtPassAplicacionOfimatica.Location = new System.Drawing.Point(116, 171);
            this.txtPassAplicacionOfimatica.Name = "txtPassAplicacionOfimatica";
            this.txtPassAplicacionOfimatica.PasswordChar = '*';
            this.txtPassAplicacionOfimatica.Size = new System.Drawing.Size(130, 21);
            this.txtPassAplicacionOfimatica.TabIndex = 9;
            // 
            // lblAplicacionGarbetra
            // 
            appearance15.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.lblAplicacionGarbetra.Appearance = appearance15;
            this.lblAplicacionGarbetra.Location = new System.Drawing.Point(3, 169);
            this.lblAplicacionGarbetra.Name = "lblAplicacionGarbetra";
            this.lblAplicacionGarbetra.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAplicacionGarbetra.Size = new System.Drawing.Size(110, 23);
            this.lblAplicacionGarbetra.TabIndex = 108;
            this.lblAplicacionGarbetra.Text = "Contraseña Aplicacion_Ofimatica";
            // 
            // cmbServ
            // 
            this.cmbServ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.White;
            this.cmbServ.Appearance = appearance16;
            this.cmbServ.CheckedListSettings.CheckStateMember = "";
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbServ.DisplayLayout.Appearance = appearance17;
            this.cmbServ.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.cmbServ.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbServ.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbServ.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbServ.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.cmbServ.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbServ.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.cmbServ.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbServ.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbServ.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbServ.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.cmbServ.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbServ.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.cmbServ.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbServ.DisplayLayout.Override.CellAppearance = appearance74;
            this.cmbServ.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbServ.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbServ.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.cmbServ.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.cmbServ.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbServ.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.cmbServ.DisplayLayout.Override.RowAppearance = appearance77;
            this.cmbServ.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbServ.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.cmbServ.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbServ.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbServ.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbServ.Location = new System.Drawing.Point(116, 58);
            this.cmbServ.Name = "cmbServ";
            this.cmbServ.Size = new System.Drawing.Size(484, 22);
            this.cmbServ.TabIndex = 6;
            // 
            // txtControlGarbetra
            // 
            this.txtControlGarbetra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtControlGarbetra.Location = new System.Drawing.Point(116, 87);
            this.txtControlGarbetra.Name = "txtControlGarbetra";
            this.txtControlGarbetra.ReadOnly = true;
            this.txtControlGarbetra.Size = new System.Drawing.Size(484, 21);
            this.txtControlGarbetra.TabIndex = 41;
            this.txtControlGarbetra.Text = "CONTROL_GARBETRAEnterprise";
            // 
            // lblControlGarbetra
            // 
            appearance9.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.lblControlGarbetra.Appearance = appearance9;
            this.lblControlGarbetra.Location = new System.Drawing.Point(25, 85);
            this.lblControlGarbetra.Name = "lblControlGarbetra";
            this.lblControlGarbetra.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblControlGarbetra.Size = new System.Drawing.Size(85, 23);
            this.lblControlGarbetra.TabIndex = 42;
            this.lblControlGarbetra.Text = "Control Garbetra";
            // 
            // optAutenticacion
            // 
            this.optAutenticacion.BackColor = System.Drawing.Color.Transparent;
            this.optAutenticacion.BackColorInternal = System.Drawing.Color.Transparent;
            this.optAutenticacion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optAutenticacion.CheckedIndex = 1;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = false;
            valueListItem3.DisplayText = "Autenticación Windows";
            valueListItem4.DataValue = true;
            valueListItem4.DisplayText = "Autenticación SQL Server";
            this.optAutenticacion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.optAutenticacion.ItemSpacingHorizontal = 10;
            this.optAutenticacion.ItemSpacingVertical = 5;
            this.optAutenticacion.Location = new System.Drawing.Point(116, 116);
            this.optAutenticacion.Name = "optAutenticacion";
            this.optAutenticacion.Size = new System.Drawing.Size(346, 23);
            this.optAutenticacion.TabIndex = 34;
            this.optAutenticacion.Text = "Autenticación SQL Server";
            this.optAutenticacion.ValueChanged += new System.EventHandler(this.optAutenticacion_ValueChanged);
            // 
            // txtPassSA
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.txtPassSA.Appearance = appearance34;
            this.txtPassSA.BackColor = System.Drawing.Color.White;
            this.txtPassSA.Location = new System.Drawing.Point(342, 143);
            this.txtPassSA.Name = "txtPassSA";
            this.txtPassSA.PasswordChar = '*';
            this.txtPassSA.Size = new System.Drawing.Size(130, 21);
            this.txtPassSA.TabIndex = 8;
            // 
            // lblPassMod
            // 
            appearance35.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance35.TextHAlignAsString = "Right";
            appearance35.TextVAlignAsString = "Middle";
            this.lblPassMod.Appearance = appearance35;
            this.lblPassMod.Location = new System.Drawing.Point(253, 141);
            this.lblPassMod.Name = "lblPassMod";
            this.lblPassMod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPassMod.Size = new System.Drawing.Size(85, 23);
            this.lblPassMod.TabIndex = 40;
            this.lblPassMod.Text = "Contraseña sa";
            // 
            // btnConex
            // 
            this.btnConex.Location = new System.Drawing.Point(342, 169);
            this.btnConex.Name = "btnConex";
            this.btnConex.Size = new System.Drawing.Size(130, 23);
            this.btnConex.TabIndex = 37;
            this.btnConex.Text = "Verificar Conexiones";
            this.btnConex.Click += new System.EventHandler(this.btnConex_Click);
            // 
            // lblServModelo
            // 
            appearance36.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance36.TextHAlignAsString = "Right";
            appearance36.TextVAlignAsString = "Middle";
            this.lblServModelo.Appearance = appearance36;
            this.lblServModelo.Location = new System.Drawing.Point(25, 58);
            this.lblServModelo.Name = "lblServModelo";
            this.lblServModelo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblServModelo.Size = new System.Drawing.Size(85, 23);
            this.lblServModelo.TabIndex = 38;
            this.lblServModelo.Text = "Servidor SQL";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.lblVersionaActualizar);
            this.ultraTabPageControl3.Controls.Add(this.TxtNitRFC);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl3.Controls.Add(this.btnRutaDatos);
            this.ultraTabPageControl3.Controls.Add(this.txtRutaDatos);
            this.ultraTabPageControl3.Controls.Add(this.lblRutaDatos);
            this.ultraTabPageControl3.Controls.Add(this.lblPais);
            this.ultraTabPageControl3.Controls.Add(this.cmbPais);
            this.ultraTabPageControl3.Controls.Add(this.lblDocumentacion);
            this.ultraTabPageControl3.Controls.Add(this.btnRutaVistas);
            this.ultraTabPageControl3.Controls.Add(this.txtRutaVistas);
            this.ultraTabPageControl3.Controls.Add(this.lblRutaVistas);
            this.ultraTabPageControl3.Controls.Add(this.lblUsuarios);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl3.Controls.Add(this.btnRuta);
            this.ultraTabPageControl3.Controls.Add(this.txtRuta);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl3.Controls.Add(this.cboUsuarios);
            this.ultraTabPageControl3.Controls.Add(this.cboInstalacion);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(607, 138);
            // 
            // lblVersionaActualizar
            // 
            this.lblVersionaActualizar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance23.FontData.BoldAsString = "True";
            appearance23.FontData.ItalicAsString = "True";
            appearance23.FontData.Name = "Verdana";
            appearance23.FontData.SizeInPoints = 11F;
            appearance23.ForeColor = System.Drawing.Color.Blue;
            appearance23.TextHAlignAsString = "Right";
            appearance23.TextVAlignAsString = "Middle";
            this.lblVersionaActualizar.Appearance = appearance23;
            this.lblVersionaActualizar.Location = new System.Drawing.Point(3, 120);
            this.lblVersionaActualizar.Name = "lblVersionaActualizar";
            this.lblVersionaActualizar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVersionaActualizar.Size = new System.Drawing.Size(605, 19);
            this.lblVersionaActualizar.TabIndex = 124;
            // 
            // TxtNitRFC
            // 
            appearance24.BackColor = System.Drawing.Color.LightBlue;
            this.TxtNitRFC.Appearance = appearance24;
            this.TxtNitRFC.BackColor = System.Drawing.Color.LightBlue;
            this.TxtNitRFC.Location = new System.Drawing.Point(95, 39);
            this.TxtNitRFC.Name = "TxtNitRFC";
            this.TxtNitRFC.Size = new System.Drawing.Size(127, 21);
            this.TxtNitRFC.TabIndex = 123;
            this.TxtNitRFC.UseAppStyling = false;
            // 
            // ultraLabel4
            // 
            appearance25.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance25.FontData.BoldAsString = "True";
            appearance25.ForeColor = System.Drawing.Color.Navy;
            appearance25.TextHAlignAsString = "Right";
            appearance25.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance25;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 37);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel4.Size = new System.Drawing.Size(88, 23);
            this.ultraLabel4.TabIndex = 122;
            this.ultraLabel4.Text = "Nit / RFC";
            // 
            // btnRutaDatos
            // 
            this.btnRutaDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRutaDatos.Font = new System.Drawing.Font("Arial", 12F);
            this.btnRutaDatos.Location = new System.Drawing.Point(565, 93);
            this.btnRutaDatos.Name = "btnRutaDatos";
            this.btnRutaDatos.Size = new System.Drawing.Size(36, 28);
            this.btnRutaDatos.TabIndex = 121;
            this.btnRutaDatos.Text = "...";
            this.btnRutaDatos.Click += new System.EventHandler(this.btnRutaDatos_Click);
            // 
            // txtRutaDatos
            // 
            this.txtRutaDatos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRutaDatos.Location = new System.Drawing.Point(95, 97);
            this.txtRutaDatos.Name = "txtRutaDatos";
            this.txtRutaDatos.Size = new System.Drawing.Size(468, 21);
            this.txtRutaDatos.TabIndex = 119;
            this.txtRutaDatos.Text = "C:\\Ofimatica\\GarbetraEnterprise\\";
            // 
            // lblRutaDatos
            // 
            appearance26.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance26.TextHAlignAsString = "Right";
            appearance26.TextVAlignAsString = "Middle";
            this.lblRutaDatos.Appearance = appearance26;
            this.lblRutaDatos.Location = new System.Drawing.Point(3, 96);
            this.lblRutaDatos.Name = "lblRutaDatos";
            this.lblRutaDatos.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRutaDatos.Size = new System.Drawing.Size(88, 23);
            this.lblRutaDatos.TabIndex = 120;
            this.lblRutaDatos.Text = "Ruta Datos";
            // 
            // lblPais
            // 
            appearance27.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance27.TextHAlignAsString = "Right";
            appearance27.TextVAlignAsString = "Middle";
            this.lblPais.Appearance = appearance27;
            this.lblPais.Location = new System.Drawing.Point(347, 9);
            this.lblPais.Name = "lblPais";
            this.lblPais.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPais.Size = new System.Drawing.Size(28, 23);
            this.lblPais.TabIndex = 118;
            this.lblPais.Text = "País";
            // 
            // cmbPais
            // 
            this.cmbPais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPais.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPais.FormattingEnabled = true;
            this.cmbPais.Items.AddRange(new object[] {
            "Todos",
            "Colombia",
            "México"});
            this.cmbPais.Location = new System.Drawing.Point(378, 6);
            this.cmbPais.Name = "cmbPais";
            this.cmbPais.Size = new System.Drawing.Size(99, 26);
            this.cmbPais.TabIndex = 4;
            // 
            // lblDocumentacion
            // 
            this.lblDocumentacion.ActiveLinkColor = System.Drawing.Color.Red;
            this.lblDocumentacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentacion.AutoSize = true;
            this.lblDocumentacion.BackColor = System.Drawing.Color.Transparent;
            this.lblDocumentacion.Location = new System.Drawing.Point(478, 12);
            this.lblDocumentacion.Name = "lblDocumentacion";
            this.lblDocumentacion.Size = new System.Drawing.Size(128, 13);
            this.lblDocumentacion.TabIndex = 116;
            this.lblDocumentacion.TabStop = true;
            this.lblDocumentacion.Text = "Documentación MiriZo";
            this.lblDocumentacion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDocumentacion_LinkClicked);
            // 
            // btnRutaVistas
            // 
            this.btnRutaVistas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRutaVistas.Font = new System.Drawing.Font("Arial", 12F);
            this.btnRutaVistas.Location = new System.Drawing.Point(565, 64);
            this.btnRutaVistas.Name = "btnRutaVistas";
            this.btnRutaVistas.Size = new System.Drawing.Size(36, 28);
            this.btnRutaVistas.TabIndex = 115;
            this.btnRutaVistas.Text = "...";
            this.btnRutaVistas.Click += new System.EventHandler(this.btnRutaVistas_Click);
            // 
            // txtRutaVistas
            // 
            this.txtRutaVistas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRutaVistas.Location = new System.Drawing.Point(95, 68);
            this.txtRutaVistas.Name = "txtRutaVistas";
            this.txtRutaVistas.Size = new System.Drawing.Size(468, 21);
            this.txtRutaVistas.TabIndex = 3;
            this.txtRutaVistas.Text = "C:\\Ofimatica\\GarbetraEnterprise\\Vistas\\";
            // 
            // lblRutaVistas
            // 
            appearance28.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance28.TextHAlignAsString = "Right";
            appearance28.TextVAlignAsString = "Middle";
            this.lblRutaVistas.Appearance = appearance28;
            this.lblRutaVistas.Location = new System.Drawing.Point(3, 67);
            this.lblRutaVistas.Name = "lblRutaVistas";
            this.lblRutaVistas.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRutaVistas.Size = new System.Drawing.Size(88, 23);
            this.lblRutaVistas.TabIndex = 113;
            this.lblRutaVistas.Text = "Ruta Vistas";
            // 
            // lblUsuarios
            // 
            appearance29.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance29.TextHAlignAsString = "Right";
            appearance29.TextVAlignAsString = "Middle";
            this.lblUsuarios.Appearance = appearance29;
            this.lblUsuarios.Location = new System.Drawing.Point(196, 8);
            this.lblUsuarios.Name = "lblUsuarios";
            this.lblUsuarios.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUsuarios.Size = new System.Drawing.Size(49, 23);
            this.lblUsuarios.TabIndex = 104;
            this.lblUsuarios.Text = "Usuarios";
            // 
            // ultraLabel1
            // 
            appearance30.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance30.TextHAlignAsString = "Right";
            appearance30.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance30;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel1.Size = new System.Drawing.Size(88, 23);
            this.ultraLabel1.TabIndex = 103;
            this.ultraLabel1.Text = "Tipo Instalación";
            // 
            // btnRuta
            // 
            this.btnRuta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRuta.Font = new System.Drawing.Font("Arial", 12F);
            this.btnRuta.Location = new System.Drawing.Point(565, 35);
            this.btnRuta.Name = "btnRuta";
            this.btnRuta.Size = new System.Drawing.Size(36, 28);
            this.btnRuta.TabIndex = 102;
            this.btnRuta.Text = "...";
            this.btnRuta.Click += new System.EventHandler(this.btnRuta_Click);
            // 
            // txtRuta
            // 
            this.txtRuta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRuta.Location = new System.Drawing.Point(311, 39);
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.Size = new System.Drawing.Size(252, 21);
            this.txtRuta.TabIndex = 2;
            this.txtRuta.Text = "C:\\Ofimatica\\GarbetraEnterprise\\";
            // 
            // ultraLabel2
            // 
            appearance31.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance31.TextHAlignAsString = "Right";
            appearance31.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance31;
            this.ultraLabel2.Location = new System.Drawing.Point(221, 38);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel2.Size = new System.Drawing.Size(88, 23);
            this.ultraLabel2.TabIndex = 100;
            this.ultraLabel2.Text = "Ruta Instalación";
            // 
            // cboUsuarios
            // 
            this.cboUsuarios.DisplayMember = "CFDInova";
            this.cboUsuarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsuarios.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUsuarios.FormattingEnabled = true;
            this.cboUsuarios.Items.AddRange(new object[] {
            "1-3",
            "4-6",
            "7-9",
            "10-15",
            "16-20",
            "21-40",
            "41-80",
            "81-180",
            "181-280"});
            this.cboUsuarios.Location = new System.Drawing.Point(249, 6);
            this.cboUsuarios.Name = "cboUsuarios";
            this.cboUsuarios.Size = new System.Drawing.Size(94, 26);
            this.cboUsuarios.TabIndex = 99;
            // 
            // cboInstalacion
            // 
            this.cboInstalacion.DisplayMember = "CFDInova";
            this.cboInstalacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstalacion.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstalacion.FormattingEnabled = true;
            this.cboInstalacion.Items.AddRange(new object[] {
            "Servidor",
            "Estación"});
            this.cboInstalacion.Location = new System.Drawing.Point(95, 6);
            this.cboInstalacion.Name = "cboInstalacion";
            this.cboInstalacion.Size = new System.Drawing.Size(98, 26);
            this.cboInstalacion.TabIndex = 1;
            this.cboInstalacion.SelectedValueChanged += new System.EventHandler(this.cboInstalacion_SelectedValueChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.arbolRequisitos);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(206, 541);
            // 
            // arbolRequisitos
            // 
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.DimGray;
            this.arbolRequisitos.Appearance = appearance1;
            this.arbolRequisitos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.arbolRequisitos.ColumnSettings.CellAppearance = appearance2;
            ultraTreeColumnSet2.CellWrapText = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeColumnSet2.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Disabled;
            this.arbolRequisitos.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.arbolRequisitos.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.arbolRequisitos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRequisitos.HideSelection = false;
            this.arbolRequisitos.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.arbolRequisitos.LeftImagesSize = new System.Drawing.Size(20, 20);
            this.arbolRequisitos.Location = new System.Drawing.Point(0, 0);
            this.arbolRequisitos.Name = "arbolRequisitos";
            this.arbolRequisitos.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.arbolRequisitos.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            ultraTreeNode15.Key = "Hardware";
            ultraTreeNode16.Key = "Memoria";
            _override9.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode16.Override = _override9;
            ultraTreeNode16.Text = "Memoria RAM";
            ultraTreeNode17.Key = "Procesador";
            _override10.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode17.Override = _override10;
            ultraTreeNode17.Text = "Procesador";
            ultraTreeNode18.Key = "Disco";
            _override11.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode18.Override = _override11;
            ultraTreeNode18.Text = "Disco Duro";
            ultraTreeNode15.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode16,
            ultraTreeNode17,
            ultraTreeNode18});
            ultraTreeNode15.Text = "Requisitos Hardware";
            ultraTreeNode19.Key = "Software";
            ultraTreeNode20.Key = "Sistema";
            _override12.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode20.Override = _override12;
            ultraTreeNode20.Text = "Sistema Operativo";
            ultraTreeNode21.Key = "Framework";
            _override13.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode21.Override = _override13;
            ultraTreeNode21.Text = "Framework";
            ultraTreeNode22.Key = "Excel";
            _override14.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode22.Override = _override14;
            ultraTreeNode22.Text = "Excel";
            ultraTreeNode23.Key = "IIS";
            _override15.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode23.Override = _override15;
            ultraTreeNode23.Text = "IIS";
            ultraTreeNode19.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode20,
            ultraTreeNode21,
            ultraTreeNode22,
            ultraTreeNode23});
            ultraTreeNode19.Text = "Requisitos Software";
            ultraTreeNode24.CheckedState = System.Windows.Forms.CheckState.Indeterminate;
            ultraTreeNode24.Key = "Instalados";
            ultraTreeNode25.Key = "SQL";
            _override16.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode25.Override = _override16;
            ultraTreeNode25.Text = "SQL Server";
            ultraTreeNode26.Key = "Garbetra";
            _override17.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode26.Override = _override17;
            ultraTreeNode26.Text = "Ofimática";
            ultraTreeNode27.Key = "Teletransporte";
            _override18.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode27.Override = _override18;
            ultraTreeNode27.Text = "Teletransporte";
            ultraTreeNode28.Key = "Antivirus";
            _override19.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode28.Override = _override19;
            ultraTreeNode28.Text = "Antivirus";
            ultraTreeNode33.Key = "Firewall";
            _override24.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode33.Override = _override24;
            ultraTreeNode33.Text = "Firewall";
            ultraTreeNode24.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode25,
            ultraTreeNode26,
            ultraTreeNode27,
            ultraTreeNode28,
            ultraTreeNode33});
            _override20.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode24.Override = _override20;
            ultraTreeNode24.Text = "Programas Instalados";
            ultraTreeNode29.Key = "InfoAdicional";
            ultraTreeNode30.Key = "Internet";
            _override21.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode30.Override = _override21;
            ultraTreeNode30.Text = "Conexión Internet";
            ultraTreeNode31.Key = "Puertos";
            _override22.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode31.Override = _override22;
            ultraTreeNode31.Text = "Puertos";
            ultraTreeNode32.Key = "Proxy";
            _override23.Multiline = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNode32.Override = _override23;
            ultraTreeNode32.Text = "Proxy";
            ultraTreeNode29.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode30,
            ultraTreeNode31,
            ultraTreeNode32});
            ultraTreeNode29.Text = "Información Adicional";
            ultraTreeNode29.Visible = false;
            this.arbolRequisitos.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode15,
            ultraTreeNode19,
            ultraTreeNode24,
            ultraTreeNode29});
            _override25.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.arbolRequisitos.Override = _override25;
            this.arbolRequisitos.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Never;
            this.arbolRequisitos.Size = new System.Drawing.Size(206, 541);
            this.arbolRequisitos.TabIndex = 2;
            this.arbolRequisitos.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            this.arbolRequisitos.Resize += new System.EventHandler(this.arbolRequisitos_Resize);
            // 
            // pnlEncabezado
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.pnlEncabezado.Appearance = appearance5;
            // 
            // pnlEncabezado.ClientArea
            // 
            this.pnlEncabezado.ClientArea.Controls.Add(this.lblVersionActualiza);
            this.pnlEncabezado.ClientArea.Controls.Add(this.lblVersion);
            this.pnlEncabezado.ClientArea.Controls.Add(this.btnProgramar);
            this.pnlEncabezado.ClientArea.Controls.Add(this.ultraPictureBox2);
            this.pnlEncabezado.ClientArea.Controls.Add(this.lblTitulo);
            this.pnlEncabezado.ClientArea.Controls.Add(this.ultraPictureBox1);
            this.pnlEncabezado.ClientArea.Controls.Add(this.lblProgress);
            this.pnlEncabezado.ClientArea.Controls.Add(this.pgBar);
            this.pnlEncabezado.ClientArea.Controls.Add(this.btnAceptar);
            this.pnlEncabezado.ClientArea.Controls.Add(this.btnDiagnostico);
            this.pnlEncabezado.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEncabezado.Location = new System.Drawing.Point(0, 0);
            this.pnlEncabezado.Name = "pnlEncabezado";
            this.pnlEncabezado.Size = new System.Drawing.Size(1008, 125);
            this.pnlEncabezado.TabIndex = 124;
            this.pnlEncabezado.UseAppStyling = false;
            // 
            // lblVersionActualiza
            // 
            this.lblVersionActualiza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            appearance6.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.lblVersionActualiza.Appearance = appearance6;
            this.lblVersionActualiza.Location = new System.Drawing.Point(322, 61);
            this.lblVersionActualiza.Name = "lblVersionActualiza";
            this.lblVersionActualiza.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVersionActualiza.Size = new System.Drawing.Size(378, 10);
            this.lblVersionActualiza.TabIndex = 131;
            this.lblVersionActualiza.Text = "Última Versión Actualizada: 20151219";
            this.lblVersionActualiza.UseAppStyling = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            appearance7.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            this.lblVersion.Appearance = appearance7;
            this.lblVersion.Location = new System.Drawing.Point(853, 4);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVersion.Size = new System.Drawing.Size(150, 10);
            this.lblVersion.TabIndex = 130;
            this.lblVersion.Text = "versión MiriZo: 20151219";
            this.lblVersion.UseAppStyling = false;
            // 
            // btnProgramar
            // 
            appearance80.BackColor = System.Drawing.Color.White;
            appearance80.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance80.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance80.Image = global::MiriZo.Instalador.Properties.Resources.config;
            appearance80.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance80.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance80.TextVAlignAsString = "Bottom";
            this.btnProgramar.Appearance = appearance80;
            this.btnProgramar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramar.ImageSize = new System.Drawing.Size(24, 24);
            this.btnProgramar.Location = new System.Drawing.Point(316, 69);
            this.btnProgramar.Name = "btnProgramar";
            this.btnProgramar.ShapeImage = global::MiriZo.Instalador.Properties.Resources.rounded;
            this.btnProgramar.Size = new System.Drawing.Size(87, 49);
            this.btnProgramar.TabIndex = 129;
            this.btnProgramar.Text = "Configuración";
            this.btnProgramar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnProgramar.Click += new System.EventHandler(this.btnProgramar_Click);
            // 
            // ultraPictureBox2
            // 
            appearance40.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPictureBox2.Appearance = appearance40;
            this.ultraPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox2.Location = new System.Drawing.Point(27, 3);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(108, 121);
            this.ultraPictureBox2.TabIndex = 128;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance8.FontData.BoldAsString = "False";
            appearance8.FontData.Name = "Calibri Light";
            appearance8.FontData.SizeInPoints = 19F;
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            this.lblTitulo.Appearance = appearance8;
            this.lblTitulo.Location = new System.Drawing.Point(322, 36);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(378, 23);
            this.lblTitulo.TabIndex = 127;
            this.lblTitulo.Text = "MiriZo";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPictureBox1.Appearance = appearance4;
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.Location = new System.Drawing.Point(731, 16);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(244, 50);
            this.ultraPictureBox1.TabIndex = 126;
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            appearance3.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.lblProgress.Appearance = appearance3;
            this.lblProgress.Location = new System.Drawing.Point(707, 86);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProgress.Size = new System.Drawing.Size(292, 26);
            this.lblProgress.TabIndex = 125;
            this.lblProgress.Text = "Instalación Inicial: Validar Prerrequisitos";
            this.lblProgress.UseAppStyling = false;
            this.lblProgress.Visible = false;
            // 
            // pgBar
            // 
            this.pgBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgBar.Location = new System.Drawing.Point(404, 88);
            this.pgBar.MarqueeAnimationSpeed = 25;
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(296, 23);
            this.pgBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pgBar.TabIndex = 124;
            this.pgBar.Value = 5;
            this.pgBar.Visible = false;
            // 
            // btnAceptar
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance67.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance67.Image = global::MiriZo.Instalador.Properties.Resources.ejecutar;
            appearance67.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance67.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance67.TextVAlignAsString = "Bottom";
            this.btnAceptar.Appearance = appearance67;
            this.btnAceptar.ImageSize = new System.Drawing.Size(24, 24);
            this.btnAceptar.Location = new System.Drawing.Point(152, 69);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.ShapeImage = global::MiriZo.Instalador.Properties.Resources.rounded;
            this.btnAceptar.Size = new System.Drawing.Size(80, 49);
            this.btnAceptar.TabIndex = 123;
            this.btnAceptar.Text = "Ejecutar";
            this.btnAceptar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnDiagnostico
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance64.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance64.Image = global::MiriZo.Instalador.Properties.Resources.diagnostico;
            appearance64.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance64.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance64.TextVAlignAsString = "Bottom";
            this.btnDiagnostico.Appearance = appearance64;
            this.btnDiagnostico.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDiagnostico.Location = new System.Drawing.Point(234, 69);
            this.btnDiagnostico.Name = "btnDiagnostico";
            this.btnDiagnostico.ShapeImage = global::MiriZo.Instalador.Properties.Resources.rounded;
            this.btnDiagnostico.Size = new System.Drawing.Size(80, 49);
            this.btnDiagnostico.TabIndex = 122;
            this.btnDiagnostico.Text = "Diagnóstico";
            this.btnDiagnostico.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDiagnostico.Click += new System.EventHandler(this.btnDiagnostico_Click);
            // 
            // pnlDatos
            // 
            // 
            // pnlDatos.ClientArea
            // 
            this.pnlDatos.ClientArea.Controls.Add(this.splitContainer1);
            this.pnlDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDatos.Location = new System.Drawing.Point(0, 125);
            this.pnlDatos.Name = "pnlDatos";
            this.pnlDatos.Size = new System.Drawing.Size(1008, 564);
            this.pnlDatos.TabIndex = 125;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabAvanceProceso);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 564);
            this.splitContainer1.SplitterDistance = 166;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabAvanceProceso
            // 
            this.tabAvanceProceso.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabAvanceProceso.Controls.Add(this.ultraTabPageControl1);
            this.tabAvanceProceso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAvanceProceso.Location = new System.Drawing.Point(0, 0);
            this.tabAvanceProceso.Name = "tabAvanceProceso";
            this.tabAvanceProceso.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabAvanceProceso.Size = new System.Drawing.Size(166, 564);
            appearance59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            this.tabAvanceProceso.TabHeaderAreaAppearance = appearance59;
            this.tabAvanceProceso.TabIndex = 1;
            appearance60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance60.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance60.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance60.ForeColor = System.Drawing.Color.Black;
            ultraTab1.ActiveAppearance = appearance60;
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.BackColor2 = System.Drawing.Color.White;
            appearance61.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab1.Appearance = appearance61;
            ultraTab1.Key = "tabProceso";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Proceso";
            this.tabAvanceProceso.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tabAvanceProceso.UseAppStyling = false;
            this.tabAvanceProceso.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabAvanceProceso.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(164, 541);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.ultraTabControl1);
            this.splitContainer2.Panel1.Controls.Add(this.tabConfiguracionAdicional);
            this.splitContainer2.Panel1.Controls.Add(this.tabInformacionSQL);
            this.splitContainer2.Panel1.Controls.Add(this.tabConfiguracion);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabPrerrequisitos);
            this.splitContainer2.Size = new System.Drawing.Size(838, 564);
            this.splitContainer2.SplitterDistance = 626;
            this.splitContainer2.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage7);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 498);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage7;
            this.ultraTabControl1.Size = new System.Drawing.Size(609, 130);
            appearance62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            this.ultraTabControl1.TabHeaderAreaAppearance = appearance62;
            this.ultraTabControl1.TabIndex = 8;
            appearance63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance63.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance63.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance63.ForeColor = System.Drawing.Color.Black;
            ultraTab4.ActiveAppearance = appearance63;
            appearance81.BackColor = System.Drawing.Color.White;
            appearance81.BackColor2 = System.Drawing.Color.White;
            appearance81.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab4.Appearance = appearance81;
            ultraTab4.Key = "tabTeletransporte";
            ultraTab4.TabPage = this.ultraTabPageControl6;
            ultraTab4.Text = "Teletransporte";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4});
            this.ultraTabControl1.UseAppStyling = false;
            this.ultraTabControl1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            this.ultraTabControl1.Visible = false;
            // 
            // ultraTabSharedControlsPage7
            // 
            this.ultraTabSharedControlsPage7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage7.Name = "ultraTabSharedControlsPage7";
            this.ultraTabSharedControlsPage7.Size = new System.Drawing.Size(607, 107);
            // 
            // tabConfiguracionAdicional
            // 
            this.tabConfiguracionAdicional.Controls.Add(this.ultraTabSharedControlsPage5);
            this.tabConfiguracionAdicional.Controls.Add(this.ultraTabPageControl5);
            this.tabConfiguracionAdicional.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabConfiguracionAdicional.Location = new System.Drawing.Point(0, 388);
            this.tabConfiguracionAdicional.Name = "tabConfiguracionAdicional";
            this.tabConfiguracionAdicional.SharedControlsPage = this.ultraTabSharedControlsPage5;
            this.tabConfiguracionAdicional.Size = new System.Drawing.Size(609, 110);
            appearance65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            this.tabConfiguracionAdicional.TabHeaderAreaAppearance = appearance65;
            this.tabConfiguracionAdicional.TabIndex = 7;
            appearance66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance66.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance66.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance66.ForeColor = System.Drawing.Color.Black;
            ultraTab2.ActiveAppearance = appearance66;
            appearance82.BackColor = System.Drawing.Color.White;
            appearance82.BackColor2 = System.Drawing.Color.White;
            appearance82.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab2.Appearance = appearance82;
            ultraTab2.Key = "tabConfigInicial";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "Configuración Adicional";
            this.tabConfiguracionAdicional.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            this.tabConfiguracionAdicional.UseAppStyling = false;
            this.tabConfiguracionAdicional.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabConfiguracionAdicional.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage5
            // 
            this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
            this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(607, 87);
            // 
            // tabInformacionSQL
            // 
            this.tabInformacionSQL.Controls.Add(this.ultraTabSharedControlsPage4);
            this.tabInformacionSQL.Controls.Add(this.ultraTabPageControl4);
            this.tabInformacionSQL.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabInformacionSQL.Location = new System.Drawing.Point(0, 161);
            this.tabInformacionSQL.Name = "tabInformacionSQL";
            this.tabInformacionSQL.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.tabInformacionSQL.Size = new System.Drawing.Size(609, 227);
            appearance83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            this.tabInformacionSQL.TabHeaderAreaAppearance = appearance83;
            this.tabInformacionSQL.TabIndex = 3;
            appearance84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance84.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance84.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance84.ForeColor = System.Drawing.Color.Black;
            ultraTab3.ActiveAppearance = appearance84;
            appearance85.BackColor = System.Drawing.Color.White;
            appearance85.BackColor2 = System.Drawing.Color.White;
            appearance85.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab3.Appearance = appearance85;
            ultraTab3.Key = "tabInfoSQL";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Información SQL";
            this.tabInformacionSQL.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3});
            this.tabInformacionSQL.UseAppStyling = false;
            this.tabInformacionSQL.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabInformacionSQL.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(607, 204);
            // 
            // tabConfiguracion
            // 
            this.tabConfiguracion.AllowTabClosing = false;
            appearance86.BackColor = System.Drawing.Color.White;
            appearance86.BackColor2 = System.Drawing.Color.White;
            appearance86.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance86.ForeColor = System.Drawing.Color.Black;
            this.tabConfiguracion.Appearance = appearance86;
            this.tabConfiguracion.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tabConfiguracion.Controls.Add(this.ultraTabPageControl3);
            this.tabConfiguracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabConfiguracion.Location = new System.Drawing.Point(0, 0);
            this.tabConfiguracion.Name = "tabConfiguracion";
            this.tabConfiguracion.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tabConfiguracion.Size = new System.Drawing.Size(609, 161);
            appearance87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            this.tabConfiguracion.TabHeaderAreaAppearance = appearance87;
            this.tabConfiguracion.TabIndex = 2;
            appearance88.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance88.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab5.ActiveAppearance = appearance88;
            ultraTab5.Key = "tabConfig";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "Configuración";
            this.tabConfiguracion.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5});
            this.tabConfiguracion.UseAppStyling = false;
            this.tabConfiguracion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabConfiguracion.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(607, 138);
            // 
            // tabPrerrequisitos
            // 
            this.tabPrerrequisitos.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabPrerrequisitos.Controls.Add(this.ultraTabPageControl2);
            this.tabPrerrequisitos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPrerrequisitos.Location = new System.Drawing.Point(0, 0);
            this.tabPrerrequisitos.Name = "tabPrerrequisitos";
            this.tabPrerrequisitos.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabPrerrequisitos.Size = new System.Drawing.Size(208, 564);
            appearance89.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            this.tabPrerrequisitos.TabHeaderAreaAppearance = appearance89;
            this.tabPrerrequisitos.TabIndex = 2;
            appearance90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance90.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(193)))), ((int)(((byte)(198)))));
            appearance90.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance90.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance90.ForeColor = System.Drawing.Color.Black;
            ultraTab6.Appearance = appearance90;
            ultraTab6.Key = "tabPrerrequisitos";
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "Prerrequisitos";
            this.tabPrerrequisitos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6});
            this.tabPrerrequisitos.UseAppStyling = false;
            this.tabPrerrequisitos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabPrerrequisitos.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(206, 541);
            // 
            // ultraTabSharedControlsPage6
            // 
            this.ultraTabSharedControlsPage6.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage6.Name = "ultraTabSharedControlsPage6";
            this.ultraTabSharedControlsPage6.Size = new System.Drawing.Size(196, 77);
            // 
            // tabTeletransporte
            // 
            this.tabTeletransporte.Location = new System.Drawing.Point(0, 0);
            this.tabTeletransporte.Name = "tabTeletransporte";
            this.tabTeletransporte.SharedControlsPage = this.ultraTabSharedControlsPage6;
            this.tabTeletransporte.Size = new System.Drawing.Size(200, 100);
            this.tabTeletransporte.TabIndex = 0;
            // 
            // Instalador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 689);
            this.Controls.Add(this.pnlDatos);
            this.Controls.Add(this.pnlEncabezado);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Instalador";
            this.Text = "MiriZo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Instalador_FormClosing);
            this.Load += new System.EventHandler(this.Instalador_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.arbolActualiza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolInstalacion)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTipoTeletransporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlTeletransporte)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaDefiniciones)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassAplicacionOfimatica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlGarbetra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optAutenticacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassSA)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtNitRFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaVistas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.arbolRequisitos)).EndInit();
            this.pnlEncabezado.ClientArea.ResumeLayout(false);
            this.pnlEncabezado.ResumeLayout(false);
            this.pnlDatos.ClientArea.ResumeLayout(false);
            this.pnlDatos.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabAvanceProceso)).EndInit();
            this.tabAvanceProceso.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabConfiguracionAdicional)).EndInit();
            this.tabConfiguracionAdicional.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabInformacionSQL)).EndInit();
            this.tabInformacionSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabConfiguracion)).EndInit();
            this.tabConfiguracion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrerrequisitos)).EndInit();
            this.tabPrerrequisitos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabTeletransporte)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTree.UltraTree arbolActualiza;
        private Infragistics.Win.UltraWinTree.UltraTree arbolInstalacion;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.LinkLabel lblDocumentacionTeletransporte;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optTipoTeletransporte;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUrlTeletransporte;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInstalaTeletransporte;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraLabel LblMensajeLicencia;
        private Infragistics.Win.Misc.UltraButton btnRutaDefiniciones;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRutaDefiniciones;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEmpresasModelo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCrearSQL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUsuario;
        private Infragistics.Win.Misc.UltraLabel lblUsuarioMod;
        private Infragistics.Win.Misc.UltraLabel lblSQLExiste;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassAplicacionOfimatica;
        private Infragistics.Win.Misc.UltraLabel lblAplicacionGarbetra;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbServ;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtControlGarbetra;
        private Infragistics.Win.Misc.UltraLabel lblControlGarbetra;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optAutenticacion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassSA;
        private Infragistics.Win.Misc.UltraLabel lblPassMod;
        private Infragistics.Win.Misc.UltraButton btnConex;
        private Infragistics.Win.Misc.UltraLabel lblServModelo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel lblVersionaActualizar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TxtNitRFC;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton btnRutaDatos;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRutaDatos;
        private Infragistics.Win.Misc.UltraLabel lblRutaDatos;
        private Infragistics.Win.Misc.UltraLabel lblPais;
        private System.Windows.Forms.ComboBox cmbPais;
        private System.Windows.Forms.LinkLabel lblDocumentacion;
        private Infragistics.Win.Misc.UltraButton btnRutaVistas;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRutaVistas;
        private Infragistics.Win.Misc.UltraLabel lblRutaVistas;
        private Infragistics.Win.Misc.UltraLabel lblUsuarios;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btnRuta;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRuta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.ComboBox cboUsuarios;
        private System.Windows.Forms.ComboBox cboInstalacion;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTree.UltraTree arbolRequisitos;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private Infragistics.Win.Misc.UltraPanel pnlEncabezado;
        private Infragistics.Win.Misc.UltraLabel lblVersionActualiza;
        private Infragistics.Win.Misc.UltraLabel lblVersion;
        private Infragistics.Win.Misc.UltraButton btnProgramar;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.Misc.UltraLabel lblTitulo;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblProgress;
        private System.Windows.Forms.ProgressBar pgBar;
        private Infragistics.Win.Misc.UltraButton btnAceptar;
        private Infragistics.Win.Misc.UltraButton btnDiagnostico;
        private Infragistics.Win.Misc.UltraPanel pnlDatos;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabAvanceProceso;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage7;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabConfiguracionAdicional;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage5;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabInformacionSQL;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabConfiguracion;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabPrerrequisitos;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage6;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabTeletransporte;
    }
}
