namespace PanelAnchise
{
    partial class ucModuleLoop
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucModuleLoop));
            this.lblPosition = new System.Windows.Forms.Label();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.txtDescLoop1 = new System.Windows.Forms.TextBox();
            this.cmbTypeLoop1 = new System.Windows.Forms.ComboBox();
            this.lblTypeLoop1 = new System.Windows.Forms.Label();
            this.ckbEvalDirty1 = new MetroFramework.Controls.MetroToggle();
            this.ckbSkipNotEnrolled1 = new MetroFramework.Controls.MetroToggle();
            this.ckbDoppioDriving1 = new MetroFramework.Controls.MetroToggle();
            this.ckbReCheckLoop1 = new MetroFramework.Controls.MetroToggle();
            this.lblWires1 = new System.Windows.Forms.Label();
            this.cmbWires1 = new System.Windows.Forms.ComboBox();
            this.nudMaxNumRemoteOn1 = new System.Windows.Forms.NumericUpDown();
            this.lblMaxNumRemoteOn1 = new System.Windows.Forms.Label();
            this.nudMaxNumLedOn1 = new System.Windows.Forms.NumericUpDown();
            this.lblMaxNumLedOn1 = new System.Windows.Forms.Label();
            this.lblEnrolled1 = new System.Windows.Forms.Label();
            this.ckbEnrolled1 = new MetroFramework.Controls.MetroToggle();
            this.lblReCheckLoop1 = new System.Windows.Forms.Label();
            this.lblDoppioDriving1 = new System.Windows.Forms.Label();
            this.lblSkipNotEnrolled1 = new System.Windows.Forms.Label();
            this.lblEvalDirty1 = new System.Windows.Forms.Label();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.imgSchede = new System.Windows.Forms.ImageList(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.lblVhi1 = new System.Windows.Forms.Label();
            this.nudVhi1 = new System.Windows.Forms.NumericUpDown();
            this.lblVhiAllarm1 = new System.Windows.Forms.Label();
            this.nudVhiAllarm1 = new System.Windows.Forms.NumericUpDown();
            this.lblVhi2 = new System.Windows.Forms.Label();
            this.nudVhi2 = new System.Windows.Forms.NumericUpDown();
            this.lblVhiAllarm2 = new System.Windows.Forms.Label();
            this.nudVhiAllarm2 = new System.Windows.Forms.NumericUpDown();
            this.lblEvalDirty2 = new System.Windows.Forms.Label();
            this.lblReCheckLoop2 = new System.Windows.Forms.Label();
            this.ckbDoppioDriving2 = new MetroFramework.Controls.MetroToggle();
            this.lblDoppioDriving2 = new System.Windows.Forms.Label();
            this.ckbSkipNotEnrolled2 = new MetroFramework.Controls.MetroToggle();
            this.lblSkipNotEnrolled2 = new System.Windows.Forms.Label();
            this.ckbEvalDirty2 = new MetroFramework.Controls.MetroToggle();
            this.ckbReCheckLoop2 = new MetroFramework.Controls.MetroToggle();
            this.ckbEnrolled2 = new MetroFramework.Controls.MetroToggle();
            this.lblEnrolled2 = new System.Windows.Forms.Label();
            this.lblMaxNumLedOn2 = new System.Windows.Forms.Label();
            this.nudMaxNumLedOn2 = new System.Windows.Forms.NumericUpDown();
            this.lblMaxNumRemoteOn2 = new System.Windows.Forms.Label();
            this.nudMaxNumRemoteOn2 = new System.Windows.Forms.NumericUpDown();
            this.lblTypeLoop2 = new System.Windows.Forms.Label();
            this.cmbTypeLoop2 = new System.Windows.Forms.ComboBox();
            this.lblWires2 = new System.Windows.Forms.Label();
            this.cmbWires2 = new System.Windows.Forms.ComboBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlLoop2Settings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabelLoop2 = new System.Windows.Forms.Panel();
            this.lblNDevice2 = new System.Windows.Forms.Label();
            this.btnConsumiLoop2 = new System.Windows.Forms.Button();
            this.btnParametriElectr2 = new System.Windows.Forms.Button();
            this.btnEditFastLoop2 = new System.Windows.Forms.Button();
            this.btnEditLabel2 = new System.Windows.Forms.Button();
            this.txtDescLoop2 = new System.Windows.Forms.TextBox();
            this.splitterSettingsLoop2 = new System.Windows.Forms.PictureBox();
            this.pnlBasicSettingsLoop2 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAdvancedView2 = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.PictureBox();
            this.btnAdvancedView2 = new System.Windows.Forms.Button();
            this.pnlAdvSettingsLoop2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlEvalDirty2 = new System.Windows.Forms.Panel();
            this.pnlReCheckLoop2 = new System.Windows.Forms.Panel();
            this.pnlDoppioDriving2 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnlMaxNumLedOn2 = new System.Windows.Forms.Panel();
            this.pnlMaxNumRemoteOn2 = new System.Windows.Forms.Panel();
            this.pnlVhiAllarm2 = new System.Windows.Forms.Panel();
            this.pnlVhi2 = new System.Windows.Forms.Panel();
            this.pnlLoopSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabelLoop1 = new System.Windows.Forms.Panel();
            this.lblNDevice1 = new System.Windows.Forms.Label();
            this.btnConsumiLoop1 = new System.Windows.Forms.Button();
            this.btnParametriElectr1 = new System.Windows.Forms.Button();
            this.btnEditFastLoop1 = new System.Windows.Forms.Button();
            this.btnEditLabel1 = new System.Windows.Forms.Button();
            this.splitterSettingsLoop1 = new System.Windows.Forms.PictureBox();
            this.pnlBasicSettingsLoop1 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAdvancedView1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.btnAdvancedView1 = new System.Windows.Forms.Button();
            this.pnlAdvSettingsLoop1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlEvalDirty1 = new System.Windows.Forms.Panel();
            this.pnlReCheckLoop1 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.pnlDoppioDriving1 = new System.Windows.Forms.Panel();
            this.pnlMaxNumLedOn1 = new System.Windows.Forms.Panel();
            this.pnlMaxNumRemoteOn1 = new System.Windows.Forms.Panel();
            this.pnlVhiAllarm1 = new System.Windows.Forms.Panel();
            this.pnlVhi1 = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlCompact = new System.Windows.Forms.Panel();
            this.btnEditLoopC2 = new System.Windows.Forms.Button();
            this.btnEditLoopC1 = new System.Windows.Forms.Button();
            this.pcbLoop2Compact = new System.Windows.Forms.PictureBox();
            this.pcbLoop1Compact = new System.Windows.Forms.PictureBox();
            this.pnlMax = new System.Windows.Forms.Panel();
            this.btnEditLoop2 = new System.Windows.Forms.Button();
            this.btnEditLoop1 = new System.Windows.Forms.Button();
            this.pcbLoop1 = new System.Windows.Forms.PictureBox();
            this.pcbLoop2 = new System.Windows.Forms.PictureBox();
            this.lblSn = new System.Windows.Forms.Label();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumRemoteOn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumLedOn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhi1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhiAllarm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhi2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhiAllarm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumLedOn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumRemoteOn2)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlLoop2Settings.SuspendLayout();
            this.pnlLabelLoop2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop2)).BeginInit();
            this.pnlBasicSettingsLoop2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter2)).BeginInit();
            this.pnlAdvSettingsLoop2.SuspendLayout();
            this.pnlEvalDirty2.SuspendLayout();
            this.pnlReCheckLoop2.SuspendLayout();
            this.pnlDoppioDriving2.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnlMaxNumLedOn2.SuspendLayout();
            this.pnlMaxNumRemoteOn2.SuspendLayout();
            this.pnlVhiAllarm2.SuspendLayout();
            this.pnlVhi2.SuspendLayout();
            this.pnlLoopSettings.SuspendLayout();
            this.pnlLabelLoop1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop1)).BeginInit();
            this.pnlBasicSettingsLoop1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlAdvSettingsLoop1.SuspendLayout();
            this.pnlEvalDirty1.SuspendLayout();
            this.pnlReCheckLoop1.SuspendLayout();
            this.panel24.SuspendLayout();
            this.pnlDoppioDriving1.SuspendLayout();
            this.pnlMaxNumLedOn1.SuspendLayout();
            this.pnlMaxNumRemoteOn1.SuspendLayout();
            this.pnlVhiAllarm1.SuspendLayout();
            this.pnlVhi1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlCompact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop2Compact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop1Compact)).BeginInit();
            this.pnlMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPosition.ForeColor = System.Drawing.Color.DimGray;
            this.lblPosition.Location = new System.Drawing.Point(650, 108);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(74, 18);
            this.lblPosition.TabIndex = 3;
            this.lblPosition.Text = "_Position";
            this.lblPosition.Visible = false;
            // 
            // cmbPosition
            // 
            this.cmbPosition.BackColor = System.Drawing.Color.DimGray;
            this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosition.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPosition.ForeColor = System.Drawing.Color.White;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbPosition.Location = new System.Drawing.Point(668, 59);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(122, 25);
            this.cmbPosition.TabIndex = 4;
            this.cmbPosition.Visible = false;
            // 
            // txtDescLoop1
            // 
            this.txtDescLoop1.BackColor = System.Drawing.Color.White;
            this.txtDescLoop1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescLoop1.Font = new System.Drawing.Font("Arial", 14F);
            this.txtDescLoop1.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescLoop1.Location = new System.Drawing.Point(17, 2);
            this.txtDescLoop1.MaxLength = 19;
            this.txtDescLoop1.Name = "txtDescLoop1";
            this.txtDescLoop1.Size = new System.Drawing.Size(266, 29);
            this.txtDescLoop1.TabIndex = 9;
            this.txtDescLoop1.Text = "_Loop 1 ";
            this.txtDescLoop1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbTypeLoop1
            // 
            this.cmbTypeLoop1.BackColor = System.Drawing.Color.White;
            this.cmbTypeLoop1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeLoop1.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbTypeLoop1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTypeLoop1.FormattingEnabled = true;
            this.cmbTypeLoop1.Items.AddRange(new object[] {
            "_Inim",
            "_Argus",
            "_Apollo"});
            this.cmbTypeLoop1.Location = new System.Drawing.Point(234, 4);
            this.cmbTypeLoop1.Name = "cmbTypeLoop1";
            this.cmbTypeLoop1.Size = new System.Drawing.Size(149, 25);
            this.cmbTypeLoop1.TabIndex = 14;
            this.cmbTypeLoop1.Tag = "0";
            this.cmbTypeLoop1.SelectionChangeCommitted += new System.EventHandler(this.cmbTypeLoop_SelectionChangeCommitted);
            // 
            // lblTypeLoop1
            // 
            this.lblTypeLoop1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblTypeLoop1.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeLoop1.Location = new System.Drawing.Point(14, 4);
            this.lblTypeLoop1.Name = "lblTypeLoop1";
            this.lblTypeLoop1.Size = new System.Drawing.Size(214, 22);
            this.lblTypeLoop1.TabIndex = 13;
            this.lblTypeLoop1.Text = "_Type";
            this.lblTypeLoop1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbEvalDirty1
            // 
            this.ckbEvalDirty1.Location = new System.Drawing.Point(317, 4);
            this.ckbEvalDirty1.Name = "ckbEvalDirty1";
            this.ckbEvalDirty1.Size = new System.Drawing.Size(60, 17);
            this.ckbEvalDirty1.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEvalDirty1.TabIndex = 17;
            this.ckbEvalDirty1.Text = "Off";
            this.ckbEvalDirty1.UseSelectable = true;
            // 
            // ckbSkipNotEnrolled1
            // 
            this.ckbSkipNotEnrolled1.Location = new System.Drawing.Point(317, 4);
            this.ckbSkipNotEnrolled1.Name = "ckbSkipNotEnrolled1";
            this.ckbSkipNotEnrolled1.Size = new System.Drawing.Size(60, 17);
            this.ckbSkipNotEnrolled1.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSkipNotEnrolled1.TabIndex = 18;
            this.ckbSkipNotEnrolled1.Text = "Off";
            this.ckbSkipNotEnrolled1.UseSelectable = true;
            // 
            // ckbDoppioDriving1
            // 
            this.ckbDoppioDriving1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbDoppioDriving1.Location = new System.Drawing.Point(317, 4);
            this.ckbDoppioDriving1.Name = "ckbDoppioDriving1";
            this.ckbDoppioDriving1.Size = new System.Drawing.Size(60, 17);
            this.ckbDoppioDriving1.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbDoppioDriving1.TabIndex = 19;
            this.ckbDoppioDriving1.Text = "Off";
            this.ckbDoppioDriving1.UseSelectable = true;
            // 
            // ckbReCheckLoop1
            // 
            this.ckbReCheckLoop1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbReCheckLoop1.Location = new System.Drawing.Point(317, 3);
            this.ckbReCheckLoop1.Name = "ckbReCheckLoop1";
            this.ckbReCheckLoop1.Size = new System.Drawing.Size(60, 17);
            this.ckbReCheckLoop1.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbReCheckLoop1.TabIndex = 20;
            this.ckbReCheckLoop1.Text = "Off";
            this.ckbReCheckLoop1.UseSelectable = true;
            // 
            // lblWires1
            // 
            this.lblWires1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblWires1.ForeColor = System.Drawing.Color.DimGray;
            this.lblWires1.Location = new System.Drawing.Point(14, 32);
            this.lblWires1.Name = "lblWires1";
            this.lblWires1.Size = new System.Drawing.Size(214, 22);
            this.lblWires1.TabIndex = 21;
            this.lblWires1.Text = "_Cablaggio";
            this.lblWires1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbWires1
            // 
            this.cmbWires1.BackColor = System.Drawing.Color.White;
            this.cmbWires1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWires1.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbWires1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbWires1.FormattingEnabled = true;
            this.cmbWires1.Items.AddRange(new object[] {
            "Linea Aperta",
            "Loop Chiuso"});
            this.cmbWires1.Location = new System.Drawing.Point(234, 32);
            this.cmbWires1.Name = "cmbWires1";
            this.cmbWires1.Size = new System.Drawing.Size(149, 25);
            this.cmbWires1.TabIndex = 22;
            // 
            // nudMaxNumRemoteOn1
            // 
            this.nudMaxNumRemoteOn1.BackColor = System.Drawing.Color.White;
            this.nudMaxNumRemoteOn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMaxNumRemoteOn1.Font = new System.Drawing.Font("Arial", 11F);
            this.nudMaxNumRemoteOn1.ForeColor = System.Drawing.Color.Black;
            this.nudMaxNumRemoteOn1.Location = new System.Drawing.Point(317, 3);
            this.nudMaxNumRemoteOn1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMaxNumRemoteOn1.Name = "nudMaxNumRemoteOn1";
            this.nudMaxNumRemoteOn1.Size = new System.Drawing.Size(60, 24);
            this.nudMaxNumRemoteOn1.TabIndex = 24;
            // 
            // lblMaxNumRemoteOn1
            // 
            this.lblMaxNumRemoteOn1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblMaxNumRemoteOn1.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaxNumRemoteOn1.Location = new System.Drawing.Point(25, 5);
            this.lblMaxNumRemoteOn1.Name = "lblMaxNumRemoteOn1";
            this.lblMaxNumRemoteOn1.Size = new System.Drawing.Size(287, 17);
            this.lblMaxNumRemoteOn1.TabIndex = 23;
            this.lblMaxNumRemoteOn1.Text = "_MaxNumRemoteOn";
            this.lblMaxNumRemoteOn1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMaxNumLedOn1
            // 
            this.nudMaxNumLedOn1.BackColor = System.Drawing.Color.White;
            this.nudMaxNumLedOn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMaxNumLedOn1.Font = new System.Drawing.Font("Arial", 11F);
            this.nudMaxNumLedOn1.ForeColor = System.Drawing.Color.Black;
            this.nudMaxNumLedOn1.Location = new System.Drawing.Point(317, 3);
            this.nudMaxNumLedOn1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMaxNumLedOn1.Name = "nudMaxNumLedOn1";
            this.nudMaxNumLedOn1.Size = new System.Drawing.Size(60, 24);
            this.nudMaxNumLedOn1.TabIndex = 22;
            // 
            // lblMaxNumLedOn1
            // 
            this.lblMaxNumLedOn1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblMaxNumLedOn1.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaxNumLedOn1.Location = new System.Drawing.Point(25, 5);
            this.lblMaxNumLedOn1.Name = "lblMaxNumLedOn1";
            this.lblMaxNumLedOn1.Size = new System.Drawing.Size(287, 17);
            this.lblMaxNumLedOn1.TabIndex = 21;
            this.lblMaxNumLedOn1.Text = "_MaxNumLedOn";
            this.lblMaxNumLedOn1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEnrolled1
            // 
            this.lblEnrolled1.AutoSize = true;
            this.lblEnrolled1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblEnrolled1.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled1.Location = new System.Drawing.Point(650, 132);
            this.lblEnrolled1.Name = "lblEnrolled1";
            this.lblEnrolled1.Size = new System.Drawing.Size(69, 17);
            this.lblEnrolled1.TabIndex = 18;
            this.lblEnrolled1.Text = "_Enrolled";
            this.lblEnrolled1.Visible = false;
            // 
            // ckbEnrolled1
            // 
            this.ckbEnrolled1.AutoSize = true;
            this.ckbEnrolled1.Location = new System.Drawing.Point(725, 132);
            this.ckbEnrolled1.Name = "ckbEnrolled1";
            this.ckbEnrolled1.Size = new System.Drawing.Size(80, 17);
            this.ckbEnrolled1.TabIndex = 19;
            this.ckbEnrolled1.Text = "Off";
            this.ckbEnrolled1.UseSelectable = true;
            this.ckbEnrolled1.Visible = false;
            // 
            // lblReCheckLoop1
            // 
            this.lblReCheckLoop1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReCheckLoop1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblReCheckLoop1.ForeColor = System.Drawing.Color.DimGray;
            this.lblReCheckLoop1.Location = new System.Drawing.Point(25, 3);
            this.lblReCheckLoop1.Name = "lblReCheckLoop1";
            this.lblReCheckLoop1.Size = new System.Drawing.Size(287, 17);
            this.lblReCheckLoop1.TabIndex = 17;
            this.lblReCheckLoop1.Text = "_ReCheckLoop";
            // 
            // lblDoppioDriving1
            // 
            this.lblDoppioDriving1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDoppioDriving1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblDoppioDriving1.ForeColor = System.Drawing.Color.DimGray;
            this.lblDoppioDriving1.Location = new System.Drawing.Point(25, 4);
            this.lblDoppioDriving1.Name = "lblDoppioDriving1";
            this.lblDoppioDriving1.Size = new System.Drawing.Size(287, 17);
            this.lblDoppioDriving1.TabIndex = 16;
            this.lblDoppioDriving1.Text = "_DoppioDriving";
            // 
            // lblSkipNotEnrolled1
            // 
            this.lblSkipNotEnrolled1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSkipNotEnrolled1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblSkipNotEnrolled1.ForeColor = System.Drawing.Color.DimGray;
            this.lblSkipNotEnrolled1.Location = new System.Drawing.Point(25, 4);
            this.lblSkipNotEnrolled1.Name = "lblSkipNotEnrolled1";
            this.lblSkipNotEnrolled1.Size = new System.Drawing.Size(287, 17);
            this.lblSkipNotEnrolled1.TabIndex = 15;
            this.lblSkipNotEnrolled1.Text = "_SkipNotEnrolled";
            // 
            // lblEvalDirty1
            // 
            this.lblEvalDirty1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblEvalDirty1.ForeColor = System.Drawing.Color.DimGray;
            this.lblEvalDirty1.Location = new System.Drawing.Point(25, 4);
            this.lblEvalDirty1.Name = "lblEvalDirty1";
            this.lblEvalDirty1.Size = new System.Drawing.Size(287, 17);
            this.lblEvalDirty1.TabIndex = 14;
            this.lblEvalDirty1.Text = "_EvalDirty";
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.AutoSize = true;
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnrolled.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled.Location = new System.Drawing.Point(651, 90);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new System.Drawing.Size(74, 18);
            this.lblEnrolled.TabIndex = 27;
            this.lblEnrolled.Text = "_Enrolled";
            this.lblEnrolled.Visible = false;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.Location = new System.Drawing.Point(731, 91);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(60, 17);
            this.ckbEnrolled.TabIndex = 28;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            this.ckbEnrolled.Visible = false;
            // 
            // imgSchede
            // 
            this.imgSchede.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSchede.ImageStream")));
            this.imgSchede.TransparentColor = System.Drawing.Color.Magenta;
            this.imgSchede.Images.SetKeyName(0, "modulo alimentatore-01.png");
            this.imgSchede.Images.SetKeyName(1, "modulo 2loop-01.png");
            this.imgSchede.Images.SetKeyName(2, "modulo 4io-01.png");
            this.imgSchede.Images.SetKeyName(3, "modulo hornet-01.png");
            this.imgSchede.Images.SetKeyName(4, "modulo 4rele-01.png");
            this.imgSchede.Images.SetKeyName(5, "Display.png");
            this.imgSchede.Images.SetKeyName(6, "modulo 16io-01.png");
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(642, 25);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(148, 28);
            this.btnReset.TabIndex = 46;
            this.btnReset.Tag = "0";
            this.btnReset.Text = "_Resetta dispositivi";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblVhi1
            // 
            this.lblVhi1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblVhi1.ForeColor = System.Drawing.Color.DimGray;
            this.lblVhi1.Location = new System.Drawing.Point(25, 5);
            this.lblVhi1.Name = "lblVhi1";
            this.lblVhi1.Size = new System.Drawing.Size(287, 17);
            this.lblVhi1.TabIndex = 46;
            this.lblVhi1.Text = "_Vhi ";
            this.lblVhi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudVhi1
            // 
            this.nudVhi1.BackColor = System.Drawing.Color.White;
            this.nudVhi1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudVhi1.DecimalPlaces = 1;
            this.nudVhi1.Font = new System.Drawing.Font("Arial", 11F);
            this.nudVhi1.ForeColor = System.Drawing.Color.Black;
            this.nudVhi1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudVhi1.Location = new System.Drawing.Point(317, 3);
            this.nudVhi1.Maximum = new decimal(new int[] {
            34,
            0,
            0,
            0});
            this.nudVhi1.Minimum = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            this.nudVhi1.Name = "nudVhi1";
            this.nudVhi1.Size = new System.Drawing.Size(60, 24);
            this.nudVhi1.TabIndex = 47;
            this.nudVhi1.Value = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            // 
            // lblVhiAllarm1
            // 
            this.lblVhiAllarm1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblVhiAllarm1.ForeColor = System.Drawing.Color.DimGray;
            this.lblVhiAllarm1.Location = new System.Drawing.Point(25, 5);
            this.lblVhiAllarm1.Name = "lblVhiAllarm1";
            this.lblVhiAllarm1.Size = new System.Drawing.Size(287, 17);
            this.lblVhiAllarm1.TabIndex = 48;
            this.lblVhiAllarm1.Text = "_Vhi Allarm";
            this.lblVhiAllarm1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudVhiAllarm1
            // 
            this.nudVhiAllarm1.BackColor = System.Drawing.Color.White;
            this.nudVhiAllarm1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudVhiAllarm1.DecimalPlaces = 1;
            this.nudVhiAllarm1.Font = new System.Drawing.Font("Arial", 11F);
            this.nudVhiAllarm1.ForeColor = System.Drawing.Color.Black;
            this.nudVhiAllarm1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudVhiAllarm1.Location = new System.Drawing.Point(317, 3);
            this.nudVhiAllarm1.Maximum = new decimal(new int[] {
            34,
            0,
            0,
            0});
            this.nudVhiAllarm1.Minimum = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            this.nudVhiAllarm1.Name = "nudVhiAllarm1";
            this.nudVhiAllarm1.Size = new System.Drawing.Size(60, 24);
            this.nudVhiAllarm1.TabIndex = 49;
            this.nudVhiAllarm1.Value = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            // 
            // lblVhi2
            // 
            this.lblVhi2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblVhi2.ForeColor = System.Drawing.Color.DimGray;
            this.lblVhi2.Location = new System.Drawing.Point(25, 5);
            this.lblVhi2.Name = "lblVhi2";
            this.lblVhi2.Size = new System.Drawing.Size(287, 17);
            this.lblVhi2.TabIndex = 47;
            this.lblVhi2.Text = "_Vhi ";
            // 
            // nudVhi2
            // 
            this.nudVhi2.BackColor = System.Drawing.Color.White;
            this.nudVhi2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudVhi2.DecimalPlaces = 1;
            this.nudVhi2.Font = new System.Drawing.Font("Arial", 11F);
            this.nudVhi2.ForeColor = System.Drawing.Color.Black;
            this.nudVhi2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudVhi2.Location = new System.Drawing.Point(318, 3);
            this.nudVhi2.Maximum = new decimal(new int[] {
            34,
            0,
            0,
            0});
            this.nudVhi2.Minimum = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            this.nudVhi2.Name = "nudVhi2";
            this.nudVhi2.Size = new System.Drawing.Size(60, 24);
            this.nudVhi2.TabIndex = 48;
            this.nudVhi2.Value = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            // 
            // lblVhiAllarm2
            // 
            this.lblVhiAllarm2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblVhiAllarm2.ForeColor = System.Drawing.Color.DimGray;
            this.lblVhiAllarm2.Location = new System.Drawing.Point(25, 5);
            this.lblVhiAllarm2.Name = "lblVhiAllarm2";
            this.lblVhiAllarm2.Size = new System.Drawing.Size(287, 17);
            this.lblVhiAllarm2.TabIndex = 49;
            this.lblVhiAllarm2.Text = "_Vhi Allarm";
            // 
            // nudVhiAllarm2
            // 
            this.nudVhiAllarm2.BackColor = System.Drawing.Color.White;
            this.nudVhiAllarm2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudVhiAllarm2.DecimalPlaces = 1;
            this.nudVhiAllarm2.Font = new System.Drawing.Font("Arial", 11F);
            this.nudVhiAllarm2.ForeColor = System.Drawing.Color.Black;
            this.nudVhiAllarm2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudVhiAllarm2.Location = new System.Drawing.Point(318, 3);
            this.nudVhiAllarm2.Maximum = new decimal(new int[] {
            34,
            0,
            0,
            0});
            this.nudVhiAllarm2.Minimum = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            this.nudVhiAllarm2.Name = "nudVhiAllarm2";
            this.nudVhiAllarm2.Size = new System.Drawing.Size(60, 24);
            this.nudVhiAllarm2.TabIndex = 50;
            this.nudVhiAllarm2.Value = new decimal(new int[] {
            275,
            0,
            0,
            65536});
            // 
            // lblEvalDirty2
            // 
            this.lblEvalDirty2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblEvalDirty2.ForeColor = System.Drawing.Color.DimGray;
            this.lblEvalDirty2.Location = new System.Drawing.Point(25, 4);
            this.lblEvalDirty2.Name = "lblEvalDirty2";
            this.lblEvalDirty2.Size = new System.Drawing.Size(287, 17);
            this.lblEvalDirty2.TabIndex = 21;
            this.lblEvalDirty2.Text = "_EvalDirty";
            // 
            // lblReCheckLoop2
            // 
            this.lblReCheckLoop2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblReCheckLoop2.ForeColor = System.Drawing.Color.DimGray;
            this.lblReCheckLoop2.Location = new System.Drawing.Point(25, 4);
            this.lblReCheckLoop2.Name = "lblReCheckLoop2";
            this.lblReCheckLoop2.Size = new System.Drawing.Size(287, 17);
            this.lblReCheckLoop2.TabIndex = 25;
            this.lblReCheckLoop2.Text = "_ReCheckLoop";
            // 
            // ckbDoppioDriving2
            // 
            this.ckbDoppioDriving2.Location = new System.Drawing.Point(318, 4);
            this.ckbDoppioDriving2.Name = "ckbDoppioDriving2";
            this.ckbDoppioDriving2.Size = new System.Drawing.Size(60, 17);
            this.ckbDoppioDriving2.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbDoppioDriving2.TabIndex = 27;
            this.ckbDoppioDriving2.Text = "Off";
            this.ckbDoppioDriving2.UseSelectable = true;
            // 
            // lblDoppioDriving2
            // 
            this.lblDoppioDriving2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblDoppioDriving2.ForeColor = System.Drawing.Color.DimGray;
            this.lblDoppioDriving2.Location = new System.Drawing.Point(25, 4);
            this.lblDoppioDriving2.Name = "lblDoppioDriving2";
            this.lblDoppioDriving2.Size = new System.Drawing.Size(287, 17);
            this.lblDoppioDriving2.TabIndex = 23;
            this.lblDoppioDriving2.Text = "_DoppioDriving";
            // 
            // ckbSkipNotEnrolled2
            // 
            this.ckbSkipNotEnrolled2.Location = new System.Drawing.Point(318, 3);
            this.ckbSkipNotEnrolled2.Name = "ckbSkipNotEnrolled2";
            this.ckbSkipNotEnrolled2.Size = new System.Drawing.Size(60, 17);
            this.ckbSkipNotEnrolled2.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSkipNotEnrolled2.TabIndex = 26;
            this.ckbSkipNotEnrolled2.Text = "Off";
            this.ckbSkipNotEnrolled2.UseSelectable = true;
            // 
            // lblSkipNotEnrolled2
            // 
            this.lblSkipNotEnrolled2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblSkipNotEnrolled2.ForeColor = System.Drawing.Color.DimGray;
            this.lblSkipNotEnrolled2.Location = new System.Drawing.Point(25, 4);
            this.lblSkipNotEnrolled2.Name = "lblSkipNotEnrolled2";
            this.lblSkipNotEnrolled2.Size = new System.Drawing.Size(287, 17);
            this.lblSkipNotEnrolled2.TabIndex = 22;
            this.lblSkipNotEnrolled2.Text = "_SkipNotEnrolled";
            // 
            // ckbEvalDirty2
            // 
            this.ckbEvalDirty2.Location = new System.Drawing.Point(318, 4);
            this.ckbEvalDirty2.Name = "ckbEvalDirty2";
            this.ckbEvalDirty2.Size = new System.Drawing.Size(60, 17);
            this.ckbEvalDirty2.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEvalDirty2.TabIndex = 24;
            this.ckbEvalDirty2.Text = "Off";
            this.ckbEvalDirty2.UseSelectable = true;
            // 
            // ckbReCheckLoop2
            // 
            this.ckbReCheckLoop2.Location = new System.Drawing.Point(318, 4);
            this.ckbReCheckLoop2.Name = "ckbReCheckLoop2";
            this.ckbReCheckLoop2.Size = new System.Drawing.Size(60, 17);
            this.ckbReCheckLoop2.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbReCheckLoop2.TabIndex = 28;
            this.ckbReCheckLoop2.Text = "Off";
            this.ckbReCheckLoop2.UseSelectable = true;
            // 
            // ckbEnrolled2
            // 
            this.ckbEnrolled2.AutoSize = true;
            this.ckbEnrolled2.Location = new System.Drawing.Point(725, 152);
            this.ckbEnrolled2.Name = "ckbEnrolled2";
            this.ckbEnrolled2.Size = new System.Drawing.Size(80, 17);
            this.ckbEnrolled2.TabIndex = 30;
            this.ckbEnrolled2.Text = "Off";
            this.ckbEnrolled2.UseSelectable = true;
            this.ckbEnrolled2.Visible = false;
            // 
            // lblEnrolled2
            // 
            this.lblEnrolled2.AutoSize = true;
            this.lblEnrolled2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblEnrolled2.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled2.Location = new System.Drawing.Point(650, 152);
            this.lblEnrolled2.Name = "lblEnrolled2";
            this.lblEnrolled2.Size = new System.Drawing.Size(69, 17);
            this.lblEnrolled2.TabIndex = 29;
            this.lblEnrolled2.Text = "_Enrolled";
            this.lblEnrolled2.Visible = false;
            // 
            // lblMaxNumLedOn2
            // 
            this.lblMaxNumLedOn2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblMaxNumLedOn2.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaxNumLedOn2.Location = new System.Drawing.Point(25, 5);
            this.lblMaxNumLedOn2.Name = "lblMaxNumLedOn2";
            this.lblMaxNumLedOn2.Size = new System.Drawing.Size(287, 17);
            this.lblMaxNumLedOn2.TabIndex = 31;
            this.lblMaxNumLedOn2.Text = "_MaxNumLedOn";
            // 
            // nudMaxNumLedOn2
            // 
            this.nudMaxNumLedOn2.BackColor = System.Drawing.Color.White;
            this.nudMaxNumLedOn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMaxNumLedOn2.Font = new System.Drawing.Font("Arial", 11F);
            this.nudMaxNumLedOn2.ForeColor = System.Drawing.Color.Black;
            this.nudMaxNumLedOn2.Location = new System.Drawing.Point(318, 3);
            this.nudMaxNumLedOn2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMaxNumLedOn2.Name = "nudMaxNumLedOn2";
            this.nudMaxNumLedOn2.Size = new System.Drawing.Size(60, 24);
            this.nudMaxNumLedOn2.TabIndex = 32;
            // 
            // lblMaxNumRemoteOn2
            // 
            this.lblMaxNumRemoteOn2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblMaxNumRemoteOn2.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaxNumRemoteOn2.Location = new System.Drawing.Point(25, 5);
            this.lblMaxNumRemoteOn2.Name = "lblMaxNumRemoteOn2";
            this.lblMaxNumRemoteOn2.Size = new System.Drawing.Size(287, 17);
            this.lblMaxNumRemoteOn2.TabIndex = 33;
            this.lblMaxNumRemoteOn2.Text = "_MaxNumRemoteOn";
            // 
            // nudMaxNumRemoteOn2
            // 
            this.nudMaxNumRemoteOn2.BackColor = System.Drawing.Color.White;
            this.nudMaxNumRemoteOn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMaxNumRemoteOn2.Font = new System.Drawing.Font("Arial", 11F);
            this.nudMaxNumRemoteOn2.ForeColor = System.Drawing.Color.Black;
            this.nudMaxNumRemoteOn2.Location = new System.Drawing.Point(318, 3);
            this.nudMaxNumRemoteOn2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMaxNumRemoteOn2.Name = "nudMaxNumRemoteOn2";
            this.nudMaxNumRemoteOn2.Size = new System.Drawing.Size(60, 24);
            this.nudMaxNumRemoteOn2.TabIndex = 34;
            // 
            // lblTypeLoop2
            // 
            this.lblTypeLoop2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTypeLoop2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblTypeLoop2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeLoop2.Location = new System.Drawing.Point(14, 4);
            this.lblTypeLoop2.Name = "lblTypeLoop2";
            this.lblTypeLoop2.Size = new System.Drawing.Size(214, 22);
            this.lblTypeLoop2.TabIndex = 39;
            this.lblTypeLoop2.Text = "_Type";
            this.lblTypeLoop2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTypeLoop2
            // 
            this.cmbTypeLoop2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbTypeLoop2.BackColor = System.Drawing.Color.White;
            this.cmbTypeLoop2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeLoop2.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbTypeLoop2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTypeLoop2.FormattingEnabled = true;
            this.cmbTypeLoop2.Items.AddRange(new object[] {
            "_Inim",
            "_Argus",
            "_Apollo"});
            this.cmbTypeLoop2.Location = new System.Drawing.Point(234, 4);
            this.cmbTypeLoop2.Name = "cmbTypeLoop2";
            this.cmbTypeLoop2.Size = new System.Drawing.Size(149, 25);
            this.cmbTypeLoop2.TabIndex = 40;
            this.cmbTypeLoop2.Tag = "1";
            this.cmbTypeLoop2.SelectionChangeCommitted += new System.EventHandler(this.cmbTypeLoop_SelectionChangeCommitted);
            // 
            // lblWires2
            // 
            this.lblWires2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWires2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblWires2.ForeColor = System.Drawing.Color.DimGray;
            this.lblWires2.Location = new System.Drawing.Point(14, 32);
            this.lblWires2.Name = "lblWires2";
            this.lblWires2.Size = new System.Drawing.Size(214, 22);
            this.lblWires2.TabIndex = 23;
            this.lblWires2.Text = "_Cablaggio";
            this.lblWires2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbWires2
            // 
            this.cmbWires2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbWires2.BackColor = System.Drawing.Color.White;
            this.cmbWires2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWires2.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbWires2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbWires2.FormattingEnabled = true;
            this.cmbWires2.Items.AddRange(new object[] {
            "Linea Aperta",
            "Loop Chiuso"});
            this.cmbWires2.Location = new System.Drawing.Point(234, 32);
            this.cmbWires2.Name = "cmbWires2";
            this.cmbWires2.Size = new System.Drawing.Size(149, 25);
            this.cmbWires2.TabIndex = 24;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlLoop2Settings);
            this.pnlMain.Controls.Add(this.pnlLoopSettings);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(850, 600);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlLoop2Settings
            // 
            this.pnlLoop2Settings.AutoScroll = true;
            this.pnlLoop2Settings.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoop2Settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLoop2Settings.Controls.Add(this.pnlLabelLoop2);
            this.pnlLoop2Settings.Controls.Add(this.splitterSettingsLoop2);
            this.pnlLoop2Settings.Controls.Add(this.pnlBasicSettingsLoop2);
            this.pnlLoop2Settings.Controls.Add(this.panel2);
            this.pnlLoop2Settings.Controls.Add(this.pnlAdvSettingsLoop2);
            this.pnlLoop2Settings.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLoop2Settings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLoop2Settings.Location = new System.Drawing.Point(416, 198);
            this.pnlLoop2Settings.Name = "pnlLoop2Settings";
            this.pnlLoop2Settings.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlLoop2Settings.Size = new System.Drawing.Size(416, 402);
            this.pnlLoop2Settings.TabIndex = 185;
            this.pnlLoop2Settings.Tag = "1";
            // 
            // pnlLabelLoop2
            // 
            this.pnlLabelLoop2.Controls.Add(this.lblNDevice2);
            this.pnlLabelLoop2.Controls.Add(this.btnConsumiLoop2);
            this.pnlLabelLoop2.Controls.Add(this.btnParametriElectr2);
            this.pnlLabelLoop2.Controls.Add(this.btnEditFastLoop2);
            this.pnlLabelLoop2.Controls.Add(this.btnEditLabel2);
            this.pnlLabelLoop2.Controls.Add(this.txtDescLoop2);
            this.pnlLabelLoop2.Location = new System.Drawing.Point(3, 8);
            this.pnlLabelLoop2.Name = "pnlLabelLoop2";
            this.pnlLabelLoop2.Size = new System.Drawing.Size(389, 55);
            this.pnlLabelLoop2.TabIndex = 184;
            // 
            // lblNDevice2
            // 
            this.lblNDevice2.Font = new System.Drawing.Font("Arial", 11F);
            this.lblNDevice2.ForeColor = System.Drawing.Color.DimGray;
            this.lblNDevice2.Location = new System.Drawing.Point(19, 34);
            this.lblNDevice2.Name = "lblNDevice2";
            this.lblNDevice2.Size = new System.Drawing.Size(287, 17);
            this.lblNDevice2.TabIndex = 184;
            this.lblNDevice2.Text = "_N Device:";
            // 
            // btnConsumiLoop2
            // 
            this.btnConsumiLoop2.BackColor = System.Drawing.Color.Crimson;
            this.btnConsumiLoop2.BackgroundImage = global::PanelAnchise.Properties.Resources.button_meater;
            this.btnConsumiLoop2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConsumiLoop2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsumiLoop2.FlatAppearance.BorderSize = 0;
            this.btnConsumiLoop2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsumiLoop2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsumiLoop2.ForeColor = System.Drawing.Color.White;
            this.btnConsumiLoop2.ImageIndex = 4;
            this.btnConsumiLoop2.Location = new System.Drawing.Point(292, 4);
            this.btnConsumiLoop2.Name = "btnConsumiLoop2";
            this.btnConsumiLoop2.Size = new System.Drawing.Size(25, 25);
            this.btnConsumiLoop2.TabIndex = 179;
            this.btnConsumiLoop2.Tag = "1";
            this.btnConsumiLoop2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConsumiLoop2.UseVisualStyleBackColor = false;
            this.btnConsumiLoop2.Click += new System.EventHandler(this.btnConsumiLoop_Click);
            // 
            // btnParametriElectr2
            // 
            this.btnParametriElectr2.BackColor = System.Drawing.Color.Crimson;
            this.btnParametriElectr2.BackgroundImage = global::PanelAnchise.Properties.Resources.button_electric;
            this.btnParametriElectr2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnParametriElectr2.FlatAppearance.BorderSize = 0;
            this.btnParametriElectr2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParametriElectr2.ForeColor = System.Drawing.Color.DimGray;
            this.btnParametriElectr2.Location = new System.Drawing.Point(358, 4);
            this.btnParametriElectr2.Name = "btnParametriElectr2";
            this.btnParametriElectr2.Size = new System.Drawing.Size(25, 25);
            this.btnParametriElectr2.TabIndex = 182;
            this.btnParametriElectr2.Tag = "1";
            this.btnParametriElectr2.UseVisualStyleBackColor = false;
            this.btnParametriElectr2.Click += new System.EventHandler(this.btnParametriElectr_Click);
            // 
            // btnEditFastLoop2
            // 
            this.btnEditFastLoop2.BackColor = System.Drawing.Color.Crimson;
            this.btnEditFastLoop2.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnEditFastLoop2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditFastLoop2.FlatAppearance.BorderSize = 0;
            this.btnEditFastLoop2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFastLoop2.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditFastLoop2.Location = new System.Drawing.Point(325, 4);
            this.btnEditFastLoop2.Name = "btnEditFastLoop2";
            this.btnEditFastLoop2.Size = new System.Drawing.Size(25, 25);
            this.btnEditFastLoop2.TabIndex = 181;
            this.btnEditFastLoop2.Tag = "1";
            this.btnEditFastLoop2.UseVisualStyleBackColor = false;
            this.btnEditFastLoop2.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // btnEditLabel2
            // 
            this.btnEditLabel2.BackColor = System.Drawing.Color.Crimson;
            this.btnEditLabel2.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnEditLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLabel2.FlatAppearance.BorderSize = 0;
            this.btnEditLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLabel2.ForeColor = System.Drawing.Color.White;
            this.btnEditLabel2.ImageIndex = 4;
            this.btnEditLabel2.Location = new System.Drawing.Point(256, 4);
            this.btnEditLabel2.Name = "btnEditLabel2";
            this.btnEditLabel2.Size = new System.Drawing.Size(25, 25);
            this.btnEditLabel2.TabIndex = 178;
            this.btnEditLabel2.Tag = "1";
            this.btnEditLabel2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditLabel2.UseVisualStyleBackColor = false;
            this.btnEditLabel2.Click += new System.EventHandler(this.btnEditLabel_Click);
            // 
            // txtDescLoop2
            // 
            this.txtDescLoop2.BackColor = System.Drawing.Color.White;
            this.txtDescLoop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescLoop2.Font = new System.Drawing.Font("Arial", 14F);
            this.txtDescLoop2.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescLoop2.Location = new System.Drawing.Point(17, 2);
            this.txtDescLoop2.MaxLength = 19;
            this.txtDescLoop2.Name = "txtDescLoop2";
            this.txtDescLoop2.Size = new System.Drawing.Size(266, 29);
            this.txtDescLoop2.TabIndex = 183;
            this.txtDescLoop2.Text = "_Loop 2";
            this.txtDescLoop2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitterSettingsLoop2
            // 
            this.splitterSettingsLoop2.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.splitterSettingsLoop2.Location = new System.Drawing.Point(3, 69);
            this.splitterSettingsLoop2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterSettingsLoop2.Name = "splitterSettingsLoop2";
            this.splitterSettingsLoop2.Size = new System.Drawing.Size(389, 20);
            this.splitterSettingsLoop2.TabIndex = 64;
            this.splitterSettingsLoop2.TabStop = false;
            // 
            // pnlBasicSettingsLoop2
            // 
            this.pnlBasicSettingsLoop2.Controls.Add(this.cmbTypeLoop2);
            this.pnlBasicSettingsLoop2.Controls.Add(this.lblWires2);
            this.pnlBasicSettingsLoop2.Controls.Add(this.lblTypeLoop2);
            this.pnlBasicSettingsLoop2.Controls.Add(this.cmbWires2);
            this.pnlBasicSettingsLoop2.Location = new System.Drawing.Point(3, 92);
            this.pnlBasicSettingsLoop2.Name = "pnlBasicSettingsLoop2";
            this.pnlBasicSettingsLoop2.Size = new System.Drawing.Size(389, 65);
            this.pnlBasicSettingsLoop2.TabIndex = 185;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblAdvancedView2);
            this.panel2.Controls.Add(this.splitter2);
            this.panel2.Controls.Add(this.btnAdvancedView2);
            this.panel2.Location = new System.Drawing.Point(3, 163);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(389, 35);
            this.panel2.TabIndex = 197;
            // 
            // lblAdvancedView2
            // 
            this.lblAdvancedView2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAdvancedView2.AutoSize = true;
            this.lblAdvancedView2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvancedView2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblAdvancedView2.ForeColor = System.Drawing.Color.Crimson;
            this.lblAdvancedView2.Location = new System.Drawing.Point(39, 8);
            this.lblAdvancedView2.Name = "lblAdvancedView2";
            this.lblAdvancedView2.Size = new System.Drawing.Size(141, 18);
            this.lblAdvancedView2.TabIndex = 14;
            this.lblAdvancedView2.Tag = "1";
            this.lblAdvancedView2.Text = "Advanced Settings";
            this.lblAdvancedView2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdvancedView2.Click += new System.EventHandler(this.splitterSettingsAdvancedLoop_Click);
            // 
            // splitter2
            // 
            this.splitter2.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.splitter2.Location = new System.Drawing.Point(27, 7);
            this.splitter2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(358, 20);
            this.splitter2.TabIndex = 195;
            this.splitter2.TabStop = false;
            // 
            // btnAdvancedView2
            // 
            this.btnAdvancedView2.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvancedView2.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvancedView2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvancedView2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvancedView2.FlatAppearance.BorderSize = 0;
            this.btnAdvancedView2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedView2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedView2.ForeColor = System.Drawing.Color.White;
            this.btnAdvancedView2.ImageIndex = 4;
            this.btnAdvancedView2.Location = new System.Drawing.Point(3, 8);
            this.btnAdvancedView2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnAdvancedView2.Name = "btnAdvancedView2";
            this.btnAdvancedView2.Size = new System.Drawing.Size(20, 20);
            this.btnAdvancedView2.TabIndex = 195;
            this.btnAdvancedView2.Tag = "1";
            this.btnAdvancedView2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvancedView2.UseVisualStyleBackColor = false;
            this.btnAdvancedView2.Click += new System.EventHandler(this.splitterSettingsAdvancedLoop_Click);
            // 
            // pnlAdvSettingsLoop2
            // 
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlEvalDirty2);
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlReCheckLoop2);
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlDoppioDriving2);
            this.pnlAdvSettingsLoop2.Controls.Add(this.panel13);
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlMaxNumLedOn2);
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlMaxNumRemoteOn2);
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlVhiAllarm2);
            this.pnlAdvSettingsLoop2.Controls.Add(this.pnlVhi2);
            this.pnlAdvSettingsLoop2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlAdvSettingsLoop2.Location = new System.Drawing.Point(3, 204);
            this.pnlAdvSettingsLoop2.Name = "pnlAdvSettingsLoop2";
            this.pnlAdvSettingsLoop2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlAdvSettingsLoop2.Size = new System.Drawing.Size(389, 271);
            this.pnlAdvSettingsLoop2.TabIndex = 193;
            this.pnlAdvSettingsLoop2.Visible = false;
            // 
            // pnlEvalDirty2
            // 
            this.pnlEvalDirty2.Controls.Add(this.lblEvalDirty2);
            this.pnlEvalDirty2.Controls.Add(this.ckbEvalDirty2);
            this.pnlEvalDirty2.Location = new System.Drawing.Point(3, 3);
            this.pnlEvalDirty2.Name = "pnlEvalDirty2";
            this.pnlEvalDirty2.Size = new System.Drawing.Size(383, 25);
            this.pnlEvalDirty2.TabIndex = 186;
            // 
            // pnlReCheckLoop2
            // 
            this.pnlReCheckLoop2.Controls.Add(this.lblReCheckLoop2);
            this.pnlReCheckLoop2.Controls.Add(this.ckbReCheckLoop2);
            this.pnlReCheckLoop2.Location = new System.Drawing.Point(3, 34);
            this.pnlReCheckLoop2.Name = "pnlReCheckLoop2";
            this.pnlReCheckLoop2.Size = new System.Drawing.Size(383, 25);
            this.pnlReCheckLoop2.TabIndex = 188;
            // 
            // pnlDoppioDriving2
            // 
            this.pnlDoppioDriving2.Controls.Add(this.lblDoppioDriving2);
            this.pnlDoppioDriving2.Controls.Add(this.ckbDoppioDriving2);
            this.pnlDoppioDriving2.Location = new System.Drawing.Point(3, 65);
            this.pnlDoppioDriving2.Name = "pnlDoppioDriving2";
            this.pnlDoppioDriving2.Size = new System.Drawing.Size(383, 25);
            this.pnlDoppioDriving2.TabIndex = 187;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.lblSkipNotEnrolled2);
            this.panel13.Controls.Add(this.ckbSkipNotEnrolled2);
            this.panel13.Location = new System.Drawing.Point(3, 96);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(383, 25);
            this.panel13.TabIndex = 188;
            // 
            // pnlMaxNumLedOn2
            // 
            this.pnlMaxNumLedOn2.Controls.Add(this.lblMaxNumLedOn2);
            this.pnlMaxNumLedOn2.Controls.Add(this.nudMaxNumLedOn2);
            this.pnlMaxNumLedOn2.Location = new System.Drawing.Point(3, 127);
            this.pnlMaxNumLedOn2.Name = "pnlMaxNumLedOn2";
            this.pnlMaxNumLedOn2.Size = new System.Drawing.Size(383, 30);
            this.pnlMaxNumLedOn2.TabIndex = 189;
            // 
            // pnlMaxNumRemoteOn2
            // 
            this.pnlMaxNumRemoteOn2.Controls.Add(this.lblMaxNumRemoteOn2);
            this.pnlMaxNumRemoteOn2.Controls.Add(this.nudMaxNumRemoteOn2);
            this.pnlMaxNumRemoteOn2.Location = new System.Drawing.Point(3, 163);
            this.pnlMaxNumRemoteOn2.Name = "pnlMaxNumRemoteOn2";
            this.pnlMaxNumRemoteOn2.Size = new System.Drawing.Size(383, 30);
            this.pnlMaxNumRemoteOn2.TabIndex = 190;
            // 
            // pnlVhiAllarm2
            // 
            this.pnlVhiAllarm2.Controls.Add(this.nudVhiAllarm2);
            this.pnlVhiAllarm2.Controls.Add(this.lblVhiAllarm2);
            this.pnlVhiAllarm2.Location = new System.Drawing.Point(3, 199);
            this.pnlVhiAllarm2.Name = "pnlVhiAllarm2";
            this.pnlVhiAllarm2.Size = new System.Drawing.Size(383, 30);
            this.pnlVhiAllarm2.TabIndex = 192;
            // 
            // pnlVhi2
            // 
            this.pnlVhi2.Controls.Add(this.nudVhi2);
            this.pnlVhi2.Controls.Add(this.lblVhi2);
            this.pnlVhi2.Location = new System.Drawing.Point(3, 235);
            this.pnlVhi2.Name = "pnlVhi2";
            this.pnlVhi2.Size = new System.Drawing.Size(383, 30);
            this.pnlVhi2.TabIndex = 191;
            // 
            // pnlLoopSettings
            // 
            this.pnlLoopSettings.AutoScroll = true;
            this.pnlLoopSettings.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.pnlLoopSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoopSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLoopSettings.Controls.Add(this.pnlLabelLoop1);
            this.pnlLoopSettings.Controls.Add(this.splitterSettingsLoop1);
            this.pnlLoopSettings.Controls.Add(this.pnlBasicSettingsLoop1);
            this.pnlLoopSettings.Controls.Add(this.panel1);
            this.pnlLoopSettings.Controls.Add(this.pnlAdvSettingsLoop1);
            this.pnlLoopSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLoopSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLoopSettings.Location = new System.Drawing.Point(0, 198);
            this.pnlLoopSettings.Name = "pnlLoopSettings";
            this.pnlLoopSettings.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlLoopSettings.Size = new System.Drawing.Size(416, 402);
            this.pnlLoopSettings.TabIndex = 184;
            this.pnlLoopSettings.Tag = "0";
            // 
            // pnlLabelLoop1
            // 
            this.pnlLabelLoop1.Controls.Add(this.lblNDevice1);
            this.pnlLabelLoop1.Controls.Add(this.btnConsumiLoop1);
            this.pnlLabelLoop1.Controls.Add(this.btnParametriElectr1);
            this.pnlLabelLoop1.Controls.Add(this.btnEditFastLoop1);
            this.pnlLabelLoop1.Controls.Add(this.btnEditLabel1);
            this.pnlLabelLoop1.Controls.Add(this.txtDescLoop1);
            this.pnlLabelLoop1.Location = new System.Drawing.Point(3, 8);
            this.pnlLabelLoop1.Name = "pnlLabelLoop1";
            this.pnlLabelLoop1.Size = new System.Drawing.Size(389, 55);
            this.pnlLabelLoop1.TabIndex = 183;
            // 
            // lblNDevice1
            // 
            this.lblNDevice1.Font = new System.Drawing.Font("Arial", 11F);
            this.lblNDevice1.ForeColor = System.Drawing.Color.DimGray;
            this.lblNDevice1.Location = new System.Drawing.Point(19, 34);
            this.lblNDevice1.Name = "lblNDevice1";
            this.lblNDevice1.Size = new System.Drawing.Size(287, 17);
            this.lblNDevice1.TabIndex = 181;
            this.lblNDevice1.Text = "_N Device:";
            // 
            // btnConsumiLoop1
            // 
            this.btnConsumiLoop1.BackColor = System.Drawing.Color.Crimson;
            this.btnConsumiLoop1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_meater;
            this.btnConsumiLoop1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConsumiLoop1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsumiLoop1.FlatAppearance.BorderSize = 0;
            this.btnConsumiLoop1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsumiLoop1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsumiLoop1.ForeColor = System.Drawing.Color.White;
            this.btnConsumiLoop1.ImageIndex = 4;
            this.btnConsumiLoop1.Location = new System.Drawing.Point(292, 4);
            this.btnConsumiLoop1.Name = "btnConsumiLoop1";
            this.btnConsumiLoop1.Size = new System.Drawing.Size(25, 25);
            this.btnConsumiLoop1.TabIndex = 178;
            this.btnConsumiLoop1.Tag = "0";
            this.btnConsumiLoop1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConsumiLoop1.UseVisualStyleBackColor = false;
            this.btnConsumiLoop1.Click += new System.EventHandler(this.btnConsumiLoop_Click);
            // 
            // btnParametriElectr1
            // 
            this.btnParametriElectr1.BackColor = System.Drawing.Color.Crimson;
            this.btnParametriElectr1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_electric;
            this.btnParametriElectr1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnParametriElectr1.FlatAppearance.BorderSize = 0;
            this.btnParametriElectr1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParametriElectr1.ForeColor = System.Drawing.Color.DimGray;
            this.btnParametriElectr1.Location = new System.Drawing.Point(358, 4);
            this.btnParametriElectr1.Name = "btnParametriElectr1";
            this.btnParametriElectr1.Size = new System.Drawing.Size(25, 25);
            this.btnParametriElectr1.TabIndex = 180;
            this.btnParametriElectr1.Tag = "0";
            this.btnParametriElectr1.UseVisualStyleBackColor = false;
            this.btnParametriElectr1.Click += new System.EventHandler(this.btnParametriElectr_Click);
            // 
            // btnEditFastLoop1
            // 
            this.btnEditFastLoop1.BackColor = System.Drawing.Color.Crimson;
            this.btnEditFastLoop1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnEditFastLoop1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditFastLoop1.FlatAppearance.BorderSize = 0;
            this.btnEditFastLoop1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFastLoop1.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditFastLoop1.Location = new System.Drawing.Point(325, 4);
            this.btnEditFastLoop1.Name = "btnEditFastLoop1";
            this.btnEditFastLoop1.Size = new System.Drawing.Size(25, 25);
            this.btnEditFastLoop1.TabIndex = 179;
            this.btnEditFastLoop1.Tag = "0";
            this.btnEditFastLoop1.UseVisualStyleBackColor = false;
            this.btnEditFastLoop1.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // btnEditLabel1
            // 
            this.btnEditLabel1.BackColor = System.Drawing.Color.Crimson;
            this.btnEditLabel1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnEditLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLabel1.FlatAppearance.BorderSize = 0;
            this.btnEditLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLabel1.ForeColor = System.Drawing.Color.White;
            this.btnEditLabel1.ImageIndex = 4;
            this.btnEditLabel1.Location = new System.Drawing.Point(256, 4);
            this.btnEditLabel1.Name = "btnEditLabel1";
            this.btnEditLabel1.Size = new System.Drawing.Size(25, 25);
            this.btnEditLabel1.TabIndex = 178;
            this.btnEditLabel1.Tag = "0";
            this.btnEditLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditLabel1.UseVisualStyleBackColor = false;
            this.btnEditLabel1.Click += new System.EventHandler(this.btnEditLabel_Click);
            // 
            // splitterSettingsLoop1
            // 
            this.splitterSettingsLoop1.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.splitterSettingsLoop1.Location = new System.Drawing.Point(3, 69);
            this.splitterSettingsLoop1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterSettingsLoop1.Name = "splitterSettingsLoop1";
            this.splitterSettingsLoop1.Size = new System.Drawing.Size(389, 20);
            this.splitterSettingsLoop1.TabIndex = 185;
            this.splitterSettingsLoop1.TabStop = false;
            // 
            // pnlBasicSettingsLoop1
            // 
            this.pnlBasicSettingsLoop1.Controls.Add(this.lblTypeLoop1);
            this.pnlBasicSettingsLoop1.Controls.Add(this.lblWires1);
            this.pnlBasicSettingsLoop1.Controls.Add(this.cmbWires1);
            this.pnlBasicSettingsLoop1.Controls.Add(this.cmbTypeLoop1);
            this.pnlBasicSettingsLoop1.Location = new System.Drawing.Point(3, 92);
            this.pnlBasicSettingsLoop1.Name = "pnlBasicSettingsLoop1";
            this.pnlBasicSettingsLoop1.Size = new System.Drawing.Size(389, 65);
            this.pnlBasicSettingsLoop1.TabIndex = 184;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAdvancedView1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.btnAdvancedView1);
            this.panel1.Location = new System.Drawing.Point(3, 163);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(389, 35);
            this.panel1.TabIndex = 196;
            // 
            // lblAdvancedView1
            // 
            this.lblAdvancedView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAdvancedView1.AutoSize = true;
            this.lblAdvancedView1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvancedView1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblAdvancedView1.ForeColor = System.Drawing.Color.Crimson;
            this.lblAdvancedView1.Location = new System.Drawing.Point(37, 8);
            this.lblAdvancedView1.Name = "lblAdvancedView1";
            this.lblAdvancedView1.Size = new System.Drawing.Size(141, 18);
            this.lblAdvancedView1.TabIndex = 14;
            this.lblAdvancedView1.Tag = "0";
            this.lblAdvancedView1.Text = "Advanced Settings";
            this.lblAdvancedView1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdvancedView1.Click += new System.EventHandler(this.splitterSettingsAdvancedLoop_Click);
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.splitter1.Location = new System.Drawing.Point(27, 7);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(358, 20);
            this.splitter1.TabIndex = 195;
            this.splitter1.TabStop = false;
            // 
            // btnAdvancedView1
            // 
            this.btnAdvancedView1.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvancedView1.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvancedView1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvancedView1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvancedView1.FlatAppearance.BorderSize = 0;
            this.btnAdvancedView1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedView1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedView1.ForeColor = System.Drawing.Color.White;
            this.btnAdvancedView1.ImageIndex = 4;
            this.btnAdvancedView1.Location = new System.Drawing.Point(3, 7);
            this.btnAdvancedView1.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvancedView1.Name = "btnAdvancedView1";
            this.btnAdvancedView1.Size = new System.Drawing.Size(20, 20);
            this.btnAdvancedView1.TabIndex = 194;
            this.btnAdvancedView1.Tag = "0";
            this.btnAdvancedView1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvancedView1.UseVisualStyleBackColor = false;
            this.btnAdvancedView1.Click += new System.EventHandler(this.splitterSettingsAdvancedLoop_Click);
            // 
            // pnlAdvSettingsLoop1
            // 
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlEvalDirty1);
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlReCheckLoop1);
            this.pnlAdvSettingsLoop1.Controls.Add(this.panel24);
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlDoppioDriving1);
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlMaxNumLedOn1);
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlMaxNumRemoteOn1);
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlVhiAllarm1);
            this.pnlAdvSettingsLoop1.Controls.Add(this.pnlVhi1);
            this.pnlAdvSettingsLoop1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlAdvSettingsLoop1.Location = new System.Drawing.Point(3, 204);
            this.pnlAdvSettingsLoop1.Name = "pnlAdvSettingsLoop1";
            this.pnlAdvSettingsLoop1.Size = new System.Drawing.Size(389, 271);
            this.pnlAdvSettingsLoop1.TabIndex = 192;
            this.pnlAdvSettingsLoop1.Visible = false;
            // 
            // pnlEvalDirty1
            // 
            this.pnlEvalDirty1.Controls.Add(this.ckbEvalDirty1);
            this.pnlEvalDirty1.Controls.Add(this.lblEvalDirty1);
            this.pnlEvalDirty1.Location = new System.Drawing.Point(3, 3);
            this.pnlEvalDirty1.Name = "pnlEvalDirty1";
            this.pnlEvalDirty1.Size = new System.Drawing.Size(383, 25);
            this.pnlEvalDirty1.TabIndex = 185;
            // 
            // pnlReCheckLoop1
            // 
            this.pnlReCheckLoop1.Controls.Add(this.ckbReCheckLoop1);
            this.pnlReCheckLoop1.Controls.Add(this.lblReCheckLoop1);
            this.pnlReCheckLoop1.Location = new System.Drawing.Point(3, 34);
            this.pnlReCheckLoop1.Name = "pnlReCheckLoop1";
            this.pnlReCheckLoop1.Size = new System.Drawing.Size(383, 25);
            this.pnlReCheckLoop1.TabIndex = 187;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.lblDoppioDriving1);
            this.panel24.Controls.Add(this.ckbDoppioDriving1);
            this.panel24.Location = new System.Drawing.Point(3, 65);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(383, 25);
            this.panel24.TabIndex = 187;
            // 
            // pnlDoppioDriving1
            // 
            this.pnlDoppioDriving1.Controls.Add(this.ckbSkipNotEnrolled1);
            this.pnlDoppioDriving1.Controls.Add(this.lblSkipNotEnrolled1);
            this.pnlDoppioDriving1.Location = new System.Drawing.Point(3, 96);
            this.pnlDoppioDriving1.Name = "pnlDoppioDriving1";
            this.pnlDoppioDriving1.Size = new System.Drawing.Size(383, 25);
            this.pnlDoppioDriving1.TabIndex = 186;
            // 
            // pnlMaxNumLedOn1
            // 
            this.pnlMaxNumLedOn1.Controls.Add(this.nudMaxNumLedOn1);
            this.pnlMaxNumLedOn1.Controls.Add(this.lblMaxNumLedOn1);
            this.pnlMaxNumLedOn1.Location = new System.Drawing.Point(3, 127);
            this.pnlMaxNumLedOn1.Name = "pnlMaxNumLedOn1";
            this.pnlMaxNumLedOn1.Size = new System.Drawing.Size(383, 30);
            this.pnlMaxNumLedOn1.TabIndex = 188;
            // 
            // pnlMaxNumRemoteOn1
            // 
            this.pnlMaxNumRemoteOn1.Controls.Add(this.lblMaxNumRemoteOn1);
            this.pnlMaxNumRemoteOn1.Controls.Add(this.nudMaxNumRemoteOn1);
            this.pnlMaxNumRemoteOn1.Location = new System.Drawing.Point(3, 163);
            this.pnlMaxNumRemoteOn1.Name = "pnlMaxNumRemoteOn1";
            this.pnlMaxNumRemoteOn1.Size = new System.Drawing.Size(383, 30);
            this.pnlMaxNumRemoteOn1.TabIndex = 189;
            // 
            // pnlVhiAllarm1
            // 
            this.pnlVhiAllarm1.Controls.Add(this.nudVhiAllarm1);
            this.pnlVhiAllarm1.Controls.Add(this.lblVhiAllarm1);
            this.pnlVhiAllarm1.Location = new System.Drawing.Point(3, 199);
            this.pnlVhiAllarm1.Name = "pnlVhiAllarm1";
            this.pnlVhiAllarm1.Size = new System.Drawing.Size(383, 30);
            this.pnlVhiAllarm1.TabIndex = 191;
            // 
            // pnlVhi1
            // 
            this.pnlVhi1.Controls.Add(this.nudVhi1);
            this.pnlVhi1.Controls.Add(this.lblVhi1);
            this.pnlVhi1.Location = new System.Drawing.Point(3, 235);
            this.pnlVhi1.Name = "pnlVhi1";
            this.pnlVhi1.Size = new System.Drawing.Size(383, 30);
            this.pnlVhi1.TabIndex = 190;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlCompact);
            this.pnlTop.Controls.Add(this.ckbEnrolled2);
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Controls.Add(this.lblEnrolled2);
            this.pnlTop.Controls.Add(this.lblEnrolled);
            this.pnlTop.Controls.Add(this.ckbEnrolled1);
            this.pnlTop.Controls.Add(this.ckbEnrolled);
            this.pnlTop.Controls.Add(this.lblEnrolled1);
            this.pnlTop.Controls.Add(this.cmbPosition);
            this.pnlTop.Controls.Add(this.lblPosition);
            this.pnlTop.Controls.Add(this.pnlMax);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(850, 198);
            this.pnlTop.TabIndex = 187;
            // 
            // pnlCompact
            // 
            this.pnlCompact.BackgroundImage = global::PanelAnchise.Properties.Resources.AscanioSmall;
            this.pnlCompact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCompact.Controls.Add(this.btnEditLoopC2);
            this.pnlCompact.Controls.Add(this.btnEditLoopC1);
            this.pnlCompact.Controls.Add(this.pcbLoop2Compact);
            this.pnlCompact.Controls.Add(this.pcbLoop1Compact);
            this.pnlCompact.Location = new System.Drawing.Point(199, 3);
            this.pnlCompact.Name = "pnlCompact";
            this.pnlCompact.Size = new System.Drawing.Size(359, 190);
            this.pnlCompact.TabIndex = 8;
            this.pnlCompact.Visible = false;
            // 
            // btnEditLoopC2
            // 
            this.btnEditLoopC2.BackColor = System.Drawing.Color.Crimson;
            this.btnEditLoopC2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditLoopC2.BackgroundImage")));
            this.btnEditLoopC2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditLoopC2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLoopC2.FlatAppearance.BorderSize = 0;
            this.btnEditLoopC2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLoopC2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLoopC2.ForeColor = System.Drawing.Color.White;
            this.btnEditLoopC2.ImageIndex = 4;
            this.btnEditLoopC2.Location = new System.Drawing.Point(243, 167);
            this.btnEditLoopC2.Name = "btnEditLoopC2";
            this.btnEditLoopC2.Size = new System.Drawing.Size(20, 20);
            this.btnEditLoopC2.TabIndex = 177;
            this.btnEditLoopC2.Tag = "1";
            this.btnEditLoopC2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditLoopC2.UseVisualStyleBackColor = false;
            this.btnEditLoopC2.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // btnEditLoopC1
            // 
            this.btnEditLoopC1.BackColor = System.Drawing.Color.Crimson;
            this.btnEditLoopC1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditLoopC1.BackgroundImage")));
            this.btnEditLoopC1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditLoopC1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLoopC1.FlatAppearance.BorderSize = 0;
            this.btnEditLoopC1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLoopC1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLoopC1.ForeColor = System.Drawing.Color.White;
            this.btnEditLoopC1.ImageIndex = 4;
            this.btnEditLoopC1.Location = new System.Drawing.Point(191, 167);
            this.btnEditLoopC1.Name = "btnEditLoopC1";
            this.btnEditLoopC1.Size = new System.Drawing.Size(20, 20);
            this.btnEditLoopC1.TabIndex = 176;
            this.btnEditLoopC1.Tag = "0";
            this.btnEditLoopC1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditLoopC1.UseVisualStyleBackColor = false;
            this.btnEditLoopC1.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // pcbLoop2Compact
            // 
            this.pcbLoop2Compact.BackColor = System.Drawing.Color.Transparent;
            this.pcbLoop2Compact.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            this.pcbLoop2Compact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbLoop2Compact.Image = global::PanelAnchise.Properties.Resources.Ascanio_Relay;
            this.pcbLoop2Compact.InitialImage = null;
            this.pcbLoop2Compact.Location = new System.Drawing.Point(213, 144);
            this.pcbLoop2Compact.Name = "pcbLoop2Compact";
            this.pcbLoop2Compact.Size = new System.Drawing.Size(50, 43);
            this.pcbLoop2Compact.TabIndex = 7;
            this.pcbLoop2Compact.TabStop = false;
            this.pcbLoop2Compact.Tag = "1";
            this.pcbLoop2Compact.Visible = false;
            this.pcbLoop2Compact.Click += new System.EventHandler(this.btnLoop_Click);
            this.pcbLoop2Compact.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbLoop2Compact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseHover);
            // 
            // pcbLoop1Compact
            // 
            this.pcbLoop1Compact.BackColor = System.Drawing.Color.Transparent;
            this.pcbLoop1Compact.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            this.pcbLoop1Compact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbLoop1Compact.Image = global::PanelAnchise.Properties.Resources.Ascanio_Relay;
            this.pcbLoop1Compact.Location = new System.Drawing.Point(161, 144);
            this.pcbLoop1Compact.Name = "pcbLoop1Compact";
            this.pcbLoop1Compact.Size = new System.Drawing.Size(50, 43);
            this.pcbLoop1Compact.TabIndex = 6;
            this.pcbLoop1Compact.TabStop = false;
            this.pcbLoop1Compact.Tag = "0";
            this.pcbLoop1Compact.Visible = false;
            this.pcbLoop1Compact.Click += new System.EventHandler(this.btnLoop_Click);
            this.pcbLoop1Compact.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbLoop1Compact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseHover);
            // 
            // pnlMax
            // 
            this.pnlMax.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_2loop;
            this.pnlMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlMax.Controls.Add(this.btnEditLoop2);
            this.pnlMax.Controls.Add(this.btnEditLoop1);
            this.pnlMax.Controls.Add(this.pcbLoop1);
            this.pnlMax.Controls.Add(this.pcbLoop2);
            this.pnlMax.Controls.Add(this.lblSn);
            this.pnlMax.Location = new System.Drawing.Point(223, 3);
            this.pnlMax.Name = "pnlMax";
            this.pnlMax.Size = new System.Drawing.Size(359, 190);
            this.pnlMax.TabIndex = 47;
            // 
            // btnEditLoop2
            // 
            this.btnEditLoop2.BackColor = System.Drawing.Color.Crimson;
            this.btnEditLoop2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditLoop2.BackgroundImage")));
            this.btnEditLoop2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditLoop2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLoop2.FlatAppearance.BorderSize = 0;
            this.btnEditLoop2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLoop2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLoop2.ForeColor = System.Drawing.Color.White;
            this.btnEditLoop2.ImageIndex = 4;
            this.btnEditLoop2.Location = new System.Drawing.Point(232, 70);
            this.btnEditLoop2.Name = "btnEditLoop2";
            this.btnEditLoop2.Size = new System.Drawing.Size(26, 26);
            this.btnEditLoop2.TabIndex = 176;
            this.btnEditLoop2.Tag = "1";
            this.btnEditLoop2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditLoop2.UseVisualStyleBackColor = false;
            this.btnEditLoop2.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // btnEditLoop1
            // 
            this.btnEditLoop1.BackColor = System.Drawing.Color.Crimson;
            this.btnEditLoop1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditLoop1.BackgroundImage")));
            this.btnEditLoop1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditLoop1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLoop1.FlatAppearance.BorderSize = 0;
            this.btnEditLoop1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLoop1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLoop1.ForeColor = System.Drawing.Color.White;
            this.btnEditLoop1.ImageIndex = 4;
            this.btnEditLoop1.Location = new System.Drawing.Point(138, 70);
            this.btnEditLoop1.Name = "btnEditLoop1";
            this.btnEditLoop1.Size = new System.Drawing.Size(26, 26);
            this.btnEditLoop1.TabIndex = 175;
            this.btnEditLoop1.Tag = "0";
            this.btnEditLoop1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditLoop1.UseVisualStyleBackColor = false;
            this.btnEditLoop1.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // pcbLoop1
            // 
            this.pcbLoop1.BackColor = System.Drawing.Color.Transparent;
            this.pcbLoop1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            this.pcbLoop1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbLoop1.Location = new System.Drawing.Point(108, 43);
            this.pcbLoop1.Name = "pcbLoop1";
            this.pcbLoop1.Size = new System.Drawing.Size(61, 101);
            this.pcbLoop1.TabIndex = 5;
            this.pcbLoop1.TabStop = false;
            this.pcbLoop1.Tag = "0";
            this.pcbLoop1.Click += new System.EventHandler(this.btnLoop_Click);
            this.pcbLoop1.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbLoop1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseHover);
            // 
            // pcbLoop2
            // 
            this.pcbLoop2.BackColor = System.Drawing.Color.Transparent;
            this.pcbLoop2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_white;
            this.pcbLoop2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbLoop2.Location = new System.Drawing.Point(202, 43);
            this.pcbLoop2.Name = "pcbLoop2";
            this.pcbLoop2.Size = new System.Drawing.Size(61, 101);
            this.pcbLoop2.TabIndex = 3;
            this.pcbLoop2.TabStop = false;
            this.pcbLoop2.Tag = "1";
            this.pcbLoop2.Click += new System.EventHandler(this.btnLoop_Click);
            this.pcbLoop2.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbLoop2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseHover);
            // 
            // lblSn
            // 
            this.lblSn.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(0, 0);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(359, 17);
            this.lblSn.TabIndex = 0;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucModuleLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucModuleLoop";
            this.Size = new System.Drawing.Size(850, 600);
            this.Load += new System.EventHandler(this.ucModuleLoop_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumRemoteOn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumLedOn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhi1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhiAllarm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhi2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVhiAllarm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumLedOn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxNumRemoteOn2)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlLoop2Settings.ResumeLayout(false);
            this.pnlLabelLoop2.ResumeLayout(false);
            this.pnlLabelLoop2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop2)).EndInit();
            this.pnlBasicSettingsLoop2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter2)).EndInit();
            this.pnlAdvSettingsLoop2.ResumeLayout(false);
            this.pnlEvalDirty2.ResumeLayout(false);
            this.pnlReCheckLoop2.ResumeLayout(false);
            this.pnlDoppioDriving2.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.pnlMaxNumLedOn2.ResumeLayout(false);
            this.pnlMaxNumRemoteOn2.ResumeLayout(false);
            this.pnlVhiAllarm2.ResumeLayout(false);
            this.pnlVhi2.ResumeLayout(false);
            this.pnlLoopSettings.ResumeLayout(false);
            this.pnlLabelLoop1.ResumeLayout(false);
            this.pnlLabelLoop1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop1)).EndInit();
            this.pnlBasicSettingsLoop1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlAdvSettingsLoop1.ResumeLayout(false);
            this.pnlEvalDirty1.ResumeLayout(false);
            this.pnlReCheckLoop1.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.pnlDoppioDriving1.ResumeLayout(false);
            this.pnlMaxNumLedOn1.ResumeLayout(false);
            this.pnlMaxNumRemoteOn1.ResumeLayout(false);
            this.pnlVhiAllarm1.ResumeLayout(false);
            this.pnlVhi1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlCompact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop2Compact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop1Compact)).EndInit();
            this.pnlMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoop2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Panel pnlMax;
        private System.Windows.Forms.PictureBox pcbLoop1;
        private System.Windows.Forms.PictureBox pcbLoop2;
        private System.Windows.Forms.Label lblEvalDirty2;
        private System.Windows.Forms.Label lblReCheckLoop2;
        private MetroFramework.Controls.MetroToggle ckbDoppioDriving2;
        private System.Windows.Forms.Label lblDoppioDriving2;
        private MetroFramework.Controls.MetroToggle ckbSkipNotEnrolled2;
        private System.Windows.Forms.Label lblSkipNotEnrolled2;
        private MetroFramework.Controls.MetroToggle ckbEvalDirty2;
        private MetroFramework.Controls.MetroToggle ckbReCheckLoop2;
        private MetroFramework.Controls.MetroToggle ckbEnrolled2;
        private System.Windows.Forms.Label lblEnrolled2;
        private System.Windows.Forms.Label lblMaxNumLedOn2;
        private System.Windows.Forms.NumericUpDown nudMaxNumLedOn2;
        private System.Windows.Forms.Label lblMaxNumRemoteOn2;
        private System.Windows.Forms.NumericUpDown nudMaxNumRemoteOn2;
        private System.Windows.Forms.Label lblTypeLoop2;
        private System.Windows.Forms.ComboBox cmbTypeLoop2;
        private System.Windows.Forms.Label lblWires2;
        private System.Windows.Forms.ComboBox cmbWires2;
        private System.Windows.Forms.Label lblVhi1;
        private System.Windows.Forms.NumericUpDown nudVhi1;
        private System.Windows.Forms.Label lblVhiAllarm1;
        private System.Windows.Forms.NumericUpDown nudVhiAllarm1;
        private System.Windows.Forms.Label lblVhi2;
        private System.Windows.Forms.NumericUpDown nudVhi2;
        private System.Windows.Forms.Label lblVhiAllarm2;
        private System.Windows.Forms.NumericUpDown nudVhiAllarm2;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.PictureBox pcbLoop1Compact;
        private System.Windows.Forms.PictureBox pcbLoop2Compact;
        public System.Windows.Forms.Panel pnlCompact;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Button btnEditLoop2;
        private System.Windows.Forms.Button btnEditLoop1;
        private System.Windows.Forms.Button btnEditLoopC2;
        private System.Windows.Forms.Button btnEditLoopC1;
        private System.Windows.Forms.FlowLayoutPanel pnlLoopSettings;
        private System.Windows.Forms.FlowLayoutPanel pnlLoop2Settings;
        private System.Windows.Forms.FlowLayoutPanel pnlAdvSettingsLoop1;
        private System.Windows.Forms.PictureBox splitterSettingsLoop1;
        private System.Windows.Forms.PictureBox splitterSettingsLoop2;
        private System.Windows.Forms.Panel pnlEvalDirty1;
        private System.Windows.Forms.Panel pnlReCheckLoop1;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel pnlDoppioDriving1;
        private System.Windows.Forms.Panel pnlMaxNumLedOn1;
        private System.Windows.Forms.Panel pnlMaxNumRemoteOn1;
        private System.Windows.Forms.Panel pnlVhiAllarm1;
        private System.Windows.Forms.Panel pnlVhi1;
        private System.Windows.Forms.Panel pnlLabelLoop1;
        private System.Windows.Forms.Button btnEditLabel1;
        private System.Windows.Forms.TextBox txtDescLoop1;
        private System.Windows.Forms.Panel pnlLabelLoop2;
        private System.Windows.Forms.Button btnEditLabel2;
        private System.Windows.Forms.FlowLayoutPanel pnlAdvSettingsLoop2;
        private System.Windows.Forms.Panel pnlEvalDirty2;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel pnlDoppioDriving2;
        private System.Windows.Forms.Panel pnlReCheckLoop2;
        private System.Windows.Forms.Panel pnlMaxNumLedOn2;
        private System.Windows.Forms.Panel pnlMaxNumRemoteOn2;
        private System.Windows.Forms.Panel pnlVhi2;
        private System.Windows.Forms.Panel pnlVhiAllarm2;
        private System.Windows.Forms.Label lblTypeLoop1;
        private System.Windows.Forms.ComboBox cmbTypeLoop1;
        private MetroFramework.Controls.MetroToggle ckbEvalDirty1;
        private MetroFramework.Controls.MetroToggle ckbSkipNotEnrolled1;
        private MetroFramework.Controls.MetroToggle ckbDoppioDriving1;
        private MetroFramework.Controls.MetroToggle ckbReCheckLoop1;
        private System.Windows.Forms.Label lblWires1;
        private System.Windows.Forms.ComboBox cmbWires1;
        private System.Windows.Forms.Label lblReCheckLoop1;
        private System.Windows.Forms.Label lblDoppioDriving1;
        private System.Windows.Forms.Label lblSkipNotEnrolled1;
        private System.Windows.Forms.Label lblEvalDirty1;
        private System.Windows.Forms.Label lblEnrolled1;
        private MetroFramework.Controls.MetroToggle ckbEnrolled1;
        private System.Windows.Forms.Label lblMaxNumLedOn1;
        private System.Windows.Forms.NumericUpDown nudMaxNumRemoteOn1;
        private System.Windows.Forms.Label lblMaxNumRemoteOn1;
        private System.Windows.Forms.NumericUpDown nudMaxNumLedOn1;
        private System.Windows.Forms.Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.ImageList imgSchede;
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        private System.Windows.Forms.Button btnAdvancedView1;
        private System.Windows.Forms.TextBox txtDescLoop2;
        private System.Windows.Forms.Label lblAdvancedView1;
        private System.Windows.Forms.PictureBox splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlBasicSettingsLoop1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBasicSettingsLoop2;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblAdvancedView2;
        private System.Windows.Forms.PictureBox splitter2;
        private System.Windows.Forms.Button btnAdvancedView2;
        private System.Windows.Forms.Button btnConsumiLoop1;
        private System.Windows.Forms.Button btnParametriElectr1;
        private System.Windows.Forms.Button btnConsumiLoop2;
        private System.Windows.Forms.Button btnParametriElectr2;
        private System.Windows.Forms.Label lblNDevice2;
        private System.Windows.Forms.Label lblNDevice1;
        private System.Windows.Forms.Button btnEditFastLoop2;
        private System.Windows.Forms.Button btnEditFastLoop1;

        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
    }
}
