namespace MiriZo.Diagnostico
{
    partial class DX {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearanceArbol = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoHardware = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoMemoria = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideMemoria = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoProcesador = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideProcesador = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoDisco = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideDisco = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoSoftware = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoSistema = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideSistema = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoFramework = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideFramework = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoExcel = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideExcel = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoIIS = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideIIS = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoInstalados = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoSQL = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideSQL = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoGarbetra = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideGarbetra = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoTeletransporte = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideTeletransporte = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoAntivirus = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideAntivirus = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoFirewall = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideFirewall = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoInfoAdicional = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoInternet = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideInternet = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoPuertos = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overridePuertos = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode nodoProxy = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override overrideProxy = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override overrideArbol = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearanceInforme = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAceptar = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCerrar = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceUsuarios = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceInstalacion = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DX));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.arbolRequisitos = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.btnInforme = new Infragistics.Win.Misc.UltraButton();
            this.btnAceptar = new Infragistics.Win.Misc.UltraButton();
            this.btnCerrar = new Infragistics.Win.Misc.UltraButton();
            this.cboUsuarios = new System.Windows.Forms.ComboBox();
            this.lblUsuarios = new Infragistics.Win.Misc.UltraLabel();
            this.cboInstalacion = new System.Windows.Forms.ComboBox();
            this.lblInstalacion = new Infragistics.Win.Misc.UltraLabel();
            this.footer1 = new Footer();
            this.header1 = new Header();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRequisitos)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.footer1);
            this.ultraPanel1.ClientArea.Controls.Add(this.arbolRequisitos);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.Location = new System.Drawing.Point(0, 61);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(924, 579);
            this.ultraPanel1.TabIndex = 2;
            // 
            // arbolRequisitos
            // 
            appearanceArbol.FontData.BoldAsString = "False";
            appearanceArbol.FontData.ItalicAsString = "False";
            appearanceArbol.FontData.Name = "Verdana";
            appearanceArbol.FontData.SizeInPoints = 12F;
            appearanceArbol.FontData.UnderlineAsString = "False";
            appearanceArbol.ForeColor = System.Drawing.Color.DimGray;
            this.arbolRequisitos.Appearance = appearanceArbol;
            this.arbolRequisitos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.arbolRequisitos.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.arbolRequisitos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRequisitos.HideSelection = false;
            this.arbolRequisitos.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.arbolRequisitos.LeftImagesSize = new System.Drawing.Size(20, 20);
            this.arbolRequisitos.Location = new System.Drawing.Point(0, 68);
            this.arbolRequisitos.Name = "arbolRequisitos";
            this.arbolRequisitos.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.arbolRequisitos.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            nodoHardware.Key = "Hardware";
            nodoMemoria.Key = "Memoria";
            overrideMemoria.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoMemoria.Override = overrideMemoria;
            nodoMemoria.Text = "Memoria RAM";
            nodoProcesador.Key = "Procesador";
            overrideProcesador.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoProcesador.Override = overrideProcesador;
            nodoProcesador.Text = "Procesador";
            nodoDisco.Key = "Disco";
            overrideDisco.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoDisco.Override = overrideDisco;
            nodoDisco.Text = "Disco Duro";
            nodoHardware.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            nodoMemoria,
            nodoProcesador,
            nodoDisco});
            nodoHardware.Text = "Requisitos Hardware";
            nodoSoftware.Key = "Software";
            nodoSistema.Key = "Sistema";
            overrideSistema.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoSistema.Override = overrideSistema;
            nodoSistema.Text = "Sistema Operativo";
            nodoFramework.Key = "Framework";
            overrideFramework.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoFramework.Override = overrideFramework;
            nodoFramework.Text = "Framework";
            nodoExcel.Key = "Excel";
            overrideExcel.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoExcel.Override = overrideExcel;
            nodoExcel.Text = "Excel";
            nodoIIS.Key = "IIS";
            overrideIIS.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoIIS.Override = overrideIIS;
            nodoIIS.Text = "IIS";
            nodoSoftware.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            nodoSistema,
            nodoFramework,
            nodoExcel,
            nodoIIS});
            nodoSoftware.Text = "Requisitos Software";
            nodoInstalados.Key = "Instalados";
            nodoSQL.Key = "SQL";
            overrideSQL.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoSQL.Override = overrideSQL;
            nodoSQL.Text = "SQL Server";
            nodoGarbetra.Key = "Garbetra";
            overrideGarbetra.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoGarbetra.Override = overrideGarbetra;
            nodoGarbetra.Text = "Ofimática";
            nodoTeletransporte.Key = "Teletransporte";
            overrideTeletransporte.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoTeletransporte.Override = overrideTeletransporte;
            nodoTeletransporte.Text = "Teletransporte";
            nodoAntivirus.Key = "Antivirus";
            overrideAntivirus.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoAntivirus.Override = overrideAntivirus;
            nodoAntivirus.Text = "Antivirus";
            nodoFirewall.Key = "Firewall";
            overrideFirewall.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoFirewall.Override = overrideFirewall;
            nodoFirewall.Text = "Firewall";
            nodoInstalados.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            nodoSQL,
            nodoGarbetra,
            nodoTeletransporte,
            nodoAntivirus,
            nodoFirewall});
            nodoInstalados.Text = "Programas Instalados";
            nodoInfoAdicional.Key = "InfoAdicional";
            nodoInternet.Key = "Internet";
            overrideInternet.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoInternet.Override = overrideInternet;
            nodoInternet.Text = "Conexión Internet";
            nodoPuertos.Key = "Puertos";
            overridePuertos.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoPuertos.Override = overridePuertos;
            nodoPuertos.Text = "Puertos";
            nodoProxy.Key = "Proxy";
            overrideProxy.Multiline = Infragistics.Win.DefaultableBoolean.True;
            nodoProxy.Override = overrideProxy;
            nodoProxy.Text = "Proxy";
            nodoInfoAdicional.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            nodoInternet,
            nodoPuertos,
            nodoProxy});
            nodoInfoAdicional.Text = "Información Adicional";
            nodoInfoAdicional.Visible = false;
            this.arbolRequisitos.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            nodoHardware,
            nodoSoftware,
            nodoInstalados,
            nodoInfoAdicional});
            overrideArbol.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.arbolRequisitos.Override = overrideArbol;
            this.arbolRequisitos.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.ShowIfNeeded;
            this.arbolRequisitos.Size = new System.Drawing.Size(924, 511);
            this.arbolRequisitos.TabIndex = 1;
            this.arbolRequisitos.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            this.arbolRequisitos.Resize += new System.EventHandler(this.arbolRequisitos_Resize);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btnInforme);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnAceptar);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnCerrar);
            this.ultraPanel2.ClientArea.Controls.Add(this.cboUsuarios);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblUsuarios);
            this.ultraPanel2.ClientArea.Controls.Add(this.cboInstalacion);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblInstalacion);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(924, 68);
            this.ultraPanel2.TabIndex = 0;
            // 
            // btnInforme
            // 
            this.btnInforme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearanceInforme.Image = global::MiriZo.Diagnostico.Properties.Resources.pdf_doc;
            appearanceInforme.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearanceInforme.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearanceInforme.TextVAlignAsString = "Bottom";
            this.btnInforme.Appearance = appearanceInforme;
            this.btnInforme.ImageSize = new System.Drawing.Size(24, 24);
            this.btnInforme.Location = new System.Drawing.Point(677, 6);
            this.btnInforme.Name = "btnInforme";
            this.btnInforme.Size = new System.Drawing.Size(80, 49);
            this.btnInforme.TabIndex = 98;
            this.btnInforme.Text = "Informe PDF";
            this.btnInforme.Visible = false;
            this.btnInforme.Click += new System.EventHandler(this.btnInforme_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearanceAceptar.Image = global::MiriZo.Diagnostico.Properties.Resources.ok;
            appearanceAceptar.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearanceAceptar.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearanceAceptar.TextVAlignAsString = "Bottom";
            this.btnAceptar.Appearance = appearanceAceptar;
            this.btnAceptar.ImageSize = new System.Drawing.Size(24, 24);
            this.btnAceptar.Location = new System.Drawing.Point(763, 6);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 49);
            this.btnAceptar.TabIndex = 97;
            this.btnAceptar.Text = "Diagnosticar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearanceCerrar.Image = global::MiriZo.Diagnostico.Properties.Resources.cancel;
            appearanceCerrar.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearanceCerrar.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearanceCerrar.TextVAlignAsString = "Bottom";
            this.btnCerrar.Appearance = appearanceCerrar;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCerrar.Location = new System.Drawing.Point(849, 6);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(70, 49);
            this.btnCerrar.TabIndex = 96;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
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
            this.cboUsuarios.Location = new System.Drawing.Point(404, 13);
            this.cboUsuarios.Name = "cboUsuarios";
            this.cboUsuarios.Size = new System.Drawing.Size(135, 26);
            this.cboUsuarios.TabIndex = 95;
            // 
            // lblUsuarios
            // 
            appearanceUsuarios.FontData.BoldAsString = "True";
            appearanceUsuarios.TextHAlignAsString = "Right";
            this.lblUsuarios.Appearance = appearanceUsuarios;
            this.lblUsuarios.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarios.Location = new System.Drawing.Point(267, 17);
            this.lblUsuarios.Name = "lblUsuarios";
            this.lblUsuarios.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUsuarios.Size = new System.Drawing.Size(130, 15);
            this.lblUsuarios.TabIndex = 94;
            this.lblUsuarios.Text = "Número usuarios";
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
            this.cboInstalacion.Location = new System.Drawing.Point(126, 13);
            this.cboInstalacion.Name = "cboInstalacion";
            this.cboInstalacion.Size = new System.Drawing.Size(135, 26);
            this.cboInstalacion.TabIndex = 93;
            this.cboInstalacion.SelectedValueChanged += new System.EventHandler(this.cboInstalacion_SelectedValueChanged);
            // 
            // lblInstalacion
            // 
            appearanceInstalacion.FontData.BoldAsString = "True";
            appearanceInstalacion.TextHAlignAsString = "Right";
            this.lblInstalacion.Appearance = appearanceInstalacion;
            this.lblInstalacion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalacion.Location = new System.Drawing.Point(3, 17);
            this.lblInstalacion.Name = "lblInstalacion";
            this.lblInstalacion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInstalacion.Size = new System.Drawing.Size(120, 15);
            this.lblInstalacion.TabIndex = 92;
            this.lblInstalacion.Text = "Tipo Instalación";
            // 
            // footer1
            // 
            this.footer1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("footer1.BackgroundImage")));
            this.footer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer1.Location = new System.Drawing.Point(0, 553);
            this.footer1.Name = "footer1";
            this.footer1.Size = new System.Drawing.Size(924, 26);
            this.footer1.TabIndex = 2;
            // 
            // header1
            // 
            this.header1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("header1.BackgroundImage")));
            this.header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(924, 61);
            this.header1.TabIndex = 3;
            this.header1.titulo = "Diagnóstico Garbetra DX";
            // 
            // DX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 640);
            this.Controls.Add(this.header1);
            this.Controls.Add(this.ultraPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(820, 656);
            this.Name = "DX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Diagnóstico Garbetra DX";
            this.Load += new System.EventHandler(this.DX_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.arbolRequisitos)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinTree.UltraTree arbolRequisitos;
        private System.Windows.Forms.ComboBox cboInstalacion;
        private Infragistics.Win.Misc.UltraLabel lblInstalacion;
        private System.Windows.Forms.ComboBox cboUsuarios;
        private Infragistics.Win.Misc.UltraLabel lblUsuarios;
        private Infragistics.Win.Misc.UltraButton btnAceptar;
        private Infragistics.Win.Misc.UltraButton btnCerrar;
        private Infragistics.Win.Misc.UltraButton btnInforme;
        private Footer footer1;
        private Header header1;
    }
}
