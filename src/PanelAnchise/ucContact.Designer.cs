namespace PanelAnchise
{
    partial class ucContact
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucContact));
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCodCli = new System.Windows.Forms.Label();
            this.txtCodCli = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblEncryption = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.cmbEncryption = new System.Windows.Forms.ComboBox();
            this.txtPort = new System.Windows.Forms.NumericUpDown();
            this.ckbSupervision = new MetroFramework.Controls.MetroCheckBox();
            this.txtSupervisionTime = new System.Windows.Forms.NumericUpDown();
            this.lblSupervisionTime = new System.Windows.Forms.Label();
            this.ckbSIA_IP2RX_compatible = new MetroFramework.Controls.MetroCheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.ckbBackupSMS = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSIA_ZoneSet = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaEventLabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaPanelLabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaBlockSet = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaZoneLabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaPointlabel = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSiaPointSet = new MetroFramework.Controls.MetroCheckBox();
            this.txtKeyHex = new System.Windows.Forms.TextBox();
            this.ckbEsadecimale = new MetroFramework.Controls.MetroCheckBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.btnGroupByPreExt = new System.Windows.Forms.Button();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pnlEncryption = new System.Windows.Forms.Panel();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.pnlBackupSMS = new System.Windows.Forms.Panel();
            this.lblBackupSMS = new System.Windows.Forms.Label();
            this.pnlSupervision = new System.Windows.Forms.Panel();
            this.pnlCodCli = new System.Windows.Forms.Panel();
            this.pnlSplitterSIA = new System.Windows.Forms.Panel();
            this.ckbSIA_SendMac = new MetroFramework.Controls.MetroCheckBox();
            this.cmbSiaType = new System.Windows.Forms.ComboBox();
            this.lblSiaType = new System.Windows.Forms.Label();
            this.lblSIAIPSETTING = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.splitterLabel = new System.Windows.Forms.PictureBox();
            this.splitterPhone = new System.Windows.Forms.PictureBox();
            this.splitterAutentication = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisionTime)).BeginInit();
            this.pnlLabel.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlEncryption.SuspendLayout();
            this.pnlChannel.SuspendLayout();
            this.pnlPort.SuspendLayout();
            this.pnlBackupSMS.SuspendLayout();
            this.pnlSupervision.SuspendLayout();
            this.pnlCodCli.SuspendLayout();
            this.pnlSplitterSIA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterAutentication)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Niente",
            "Mail",
            "SIA IP"});
            this.cmbType.Location = new System.Drawing.Point(136, 40);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(179, 25);
            this.cmbType.TabIndex = 1;
            this.cmbType.DropDown += new System.EventHandler(this.cmbType_DropDown);
            this.cmbType.SelectionChangeCommitted += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("Arial", 11F);
            this.txtAddress.ForeColor = System.Drawing.Color.DimGray;
            this.txtAddress.Location = new System.Drawing.Point(136, 4);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(179, 24);
            this.txtAddress.TabIndex = 2;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(24, 1);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(108, 30);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "IP Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCodCli
            // 
            this.lblCodCli.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCodCli.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodCli.Location = new System.Drawing.Point(19, 1);
            this.lblCodCli.Name = "lblCodCli";
            this.lblCodCli.Size = new System.Drawing.Size(113, 30);
            this.lblCodCli.TabIndex = 6;
            this.lblCodCli.Text = "Codice cliente";
            this.lblCodCli.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCodCli
            // 
            this.txtCodCli.Font = new System.Drawing.Font("Arial", 9F);
            this.txtCodCli.ForeColor = System.Drawing.Color.DimGray;
            this.txtCodCli.Location = new System.Drawing.Point(136, 5);
            this.txtCodCli.MaxLength = 6;
            this.txtCodCli.Name = "txtCodCli";
            this.txtCodCli.Size = new System.Drawing.Size(62, 21);
            this.txtCodCli.TabIndex = 3;
            this.txtCodCli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodCli_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(24, 1);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(108, 30);
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(24, 37);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(108, 30);
            this.lblType.TabIndex = 9;
            this.lblType.Text = "_Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEncryption
            // 
            this.lblEncryption.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.lblEncryption.Location = new System.Drawing.Point(24, 1);
            this.lblEncryption.Name = "lblEncryption";
            this.lblEncryption.Size = new System.Drawing.Size(108, 30);
            this.lblEncryption.TabIndex = 17;
            this.lblEncryption.Text = "Encryption";
            this.lblEncryption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKey
            // 
            this.lblKey.Font = new System.Drawing.Font("Arial", 9F);
            this.lblKey.ForeColor = System.Drawing.Color.DimGray;
            this.lblKey.Location = new System.Drawing.Point(24, 39);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(108, 17);
            this.lblKey.TabIndex = 16;
            this.lblKey.Text = "key";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey
            // 
            this.txtKey.ForeColor = System.Drawing.Color.DimGray;
            this.txtKey.Location = new System.Drawing.Point(16, 62);
            this.txtKey.Name = "txtKey";
            this.txtKey.ReadOnly = true;
            this.txtKey.Size = new System.Drawing.Size(296, 22);
            this.txtKey.TabIndex = 15;
            this.txtKey.Visible = false;
            // 
            // cmbEncryption
            // 
            this.cmbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.cmbEncryption.FormattingEnabled = true;
            this.cmbEncryption.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbEncryption.Location = new System.Drawing.Point(136, 6);
            this.cmbEncryption.Name = "cmbEncryption";
            this.cmbEncryption.Size = new System.Drawing.Size(121, 21);
            this.cmbEncryption.TabIndex = 5;
            this.cmbEncryption.SelectedIndexChanged += new System.EventHandler(this.cmbEncryption_SelectedIndexChanged);
            this.cmbEncryption.SelectionChangeCommitted += new System.EventHandler(this.cmbEncryption_SelectionChangeCommitted);
            // 
            // txtPort
            // 
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(136, 6);
            this.txtPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(62, 22);
            this.txtPort.TabIndex = 101;
            this.txtPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ckbSupervision
            // 
            this.ckbSupervision.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbSupervision.Checked = true;
            this.ckbSupervision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbSupervision.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSupervision.Location = new System.Drawing.Point(3, 1);
            this.ckbSupervision.Name = "ckbSupervision";
            this.ckbSupervision.Size = new System.Drawing.Size(146, 30);
            this.ckbSupervision.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSupervision.TabIndex = 100;
            this.ckbSupervision.Text = "_Supervision";
            this.ckbSupervision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbSupervision.UseCustomBackColor = true;
            this.ckbSupervision.UseCustomForeColor = true;
            this.ckbSupervision.UseSelectable = true;
            this.ckbSupervision.CheckedChanged += new System.EventHandler(this.ckbSupervision_CheckedChanged);
            // 
            // txtSupervisionTime
            // 
            this.txtSupervisionTime.Font = new System.Drawing.Font("Arial", 9F);
            this.txtSupervisionTime.ForeColor = System.Drawing.Color.DimGray;
            this.txtSupervisionTime.Location = new System.Drawing.Point(155, 7);
            this.txtSupervisionTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtSupervisionTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSupervisionTime.Name = "txtSupervisionTime";
            this.txtSupervisionTime.Size = new System.Drawing.Size(62, 21);
            this.txtSupervisionTime.TabIndex = 99;
            this.txtSupervisionTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSupervisionTime
            // 
            this.lblSupervisionTime.Font = new System.Drawing.Font("Arial", 8F);
            this.lblSupervisionTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblSupervisionTime.Location = new System.Drawing.Point(3, 27);
            this.lblSupervisionTime.Name = "lblSupervisionTime";
            this.lblSupervisionTime.Size = new System.Drawing.Size(214, 18);
            this.lblSupervisionTime.TabIndex = 98;
            this.lblSupervisionTime.Text = "SupervisionTime(m)";
            this.lblSupervisionTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbSIA_IP2RX_compatible
            // 
            this.ckbSIA_IP2RX_compatible.AutoSize = true;
            this.ckbSIA_IP2RX_compatible.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_IP2RX_compatible.Location = new System.Drawing.Point(11, 143);
            this.ckbSIA_IP2RX_compatible.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSIA_IP2RX_compatible.Name = "ckbSIA_IP2RX_compatible";
            this.ckbSIA_IP2RX_compatible.Size = new System.Drawing.Size(136, 15);
            this.ckbSIA_IP2RX_compatible.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSIA_IP2RX_compatible.TabIndex = 96;
            this.ckbSIA_IP2RX_compatible.Text = "SIA IP2RX compatible";
            this.ckbSIA_IP2RX_compatible.UseCustomBackColor = true;
            this.ckbSIA_IP2RX_compatible.UseCustomForeColor = true;
            this.ckbSIA_IP2RX_compatible.UseSelectable = true;
            this.ckbSIA_IP2RX_compatible.Visible = false;
            // 
            // lblChannel
            // 
            this.lblChannel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblChannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblChannel.Location = new System.Drawing.Point(24, 1);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(108, 30);
            this.lblChannel.TabIndex = 95;
            this.lblChannel.Text = "_Channel";
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbChannel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] {
            "PSTN",
            "SIM"});
            this.cmbChannel.Location = new System.Drawing.Point(136, 4);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(179, 25);
            this.cmbChannel.TabIndex = 94;
            // 
            // ckbBackupSMS
            // 
            this.ckbBackupSMS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbBackupSMS.ForeColor = System.Drawing.Color.DimGray;
            this.ckbBackupSMS.Location = new System.Drawing.Point(3, 1);
            this.ckbBackupSMS.Name = "ckbBackupSMS";
            this.ckbBackupSMS.Size = new System.Drawing.Size(146, 30);
            this.ckbBackupSMS.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbBackupSMS.TabIndex = 93;
            this.ckbBackupSMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbBackupSMS.UseCustomBackColor = true;
            this.ckbBackupSMS.UseCustomForeColor = true;
            this.ckbBackupSMS.UseSelectable = true;
            this.ckbBackupSMS.CheckedChanged += new System.EventHandler(this.ckbBackupSMS_CheckedChanged);
            // 
            // ckbSIA_ZoneSet
            // 
            this.ckbSIA_ZoneSet.AutoSize = true;
            this.ckbSIA_ZoneSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_ZoneSet.Location = new System.Drawing.Point(11, 96);
            this.ckbSIA_ZoneSet.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSIA_ZoneSet.Name = "ckbSIA_ZoneSet";
            this.ckbSIA_ZoneSet.Size = new System.Drawing.Size(93, 15);
            this.ckbSIA_ZoneSet.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSIA_ZoneSet.TabIndex = 92;
            this.ckbSIA_ZoneSet.Text = "_SIA_ZoneSet";
            this.ckbSIA_ZoneSet.UseCustomBackColor = true;
            this.ckbSIA_ZoneSet.UseCustomForeColor = true;
            this.ckbSIA_ZoneSet.UseSelectable = true;
            this.ckbSIA_ZoneSet.Visible = false;
            // 
            // ckbSiaEventLabel
            // 
            this.ckbSiaEventLabel.AutoSize = true;
            this.ckbSiaEventLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaEventLabel.Location = new System.Drawing.Point(11, 117);
            this.ckbSiaEventLabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaEventLabel.Name = "ckbSiaEventLabel";
            this.ckbSiaEventLabel.Size = new System.Drawing.Size(101, 15);
            this.ckbSiaEventLabel.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSiaEventLabel.TabIndex = 85;
            this.ckbSiaEventLabel.Text = "Sia Event Label";
            this.ckbSiaEventLabel.UseCustomBackColor = true;
            this.ckbSiaEventLabel.UseCustomForeColor = true;
            this.ckbSiaEventLabel.UseSelectable = true;
            this.ckbSiaEventLabel.Visible = false;
            // 
            // ckbSiaPanelLabel
            // 
            this.ckbSiaPanelLabel.AutoSize = true;
            this.ckbSiaPanelLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPanelLabel.Location = new System.Drawing.Point(11, 77);
            this.ckbSiaPanelLabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaPanelLabel.Name = "ckbSiaPanelLabel";
            this.ckbSiaPanelLabel.Size = new System.Drawing.Size(103, 15);
            this.ckbSiaPanelLabel.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSiaPanelLabel.TabIndex = 87;
            this.ckbSiaPanelLabel.Text = "SIA Panel Label";
            this.ckbSiaPanelLabel.UseCustomBackColor = true;
            this.ckbSiaPanelLabel.UseCustomForeColor = true;
            this.ckbSiaPanelLabel.UseSelectable = true;
            this.ckbSiaPanelLabel.Visible = false;
            // 
            // ckbSiaBlockSet
            // 
            this.ckbSiaBlockSet.AutoSize = true;
            this.ckbSiaBlockSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaBlockSet.Location = new System.Drawing.Point(184, 59);
            this.ckbSiaBlockSet.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaBlockSet.Name = "ckbSiaBlockSet";
            this.ckbSiaBlockSet.Size = new System.Drawing.Size(91, 15);
            this.ckbSiaBlockSet.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSiaBlockSet.TabIndex = 90;
            this.ckbSiaBlockSet.Text = "SIA Block Set";
            this.ckbSiaBlockSet.UseCustomBackColor = true;
            this.ckbSiaBlockSet.UseCustomForeColor = true;
            this.ckbSiaBlockSet.UseSelectable = true;
            this.ckbSiaBlockSet.Visible = false;
            // 
            // ckbSiaZoneLabel
            // 
            this.ckbSiaZoneLabel.AutoSize = true;
            this.ckbSiaZoneLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaZoneLabel.Location = new System.Drawing.Point(11, 58);
            this.ckbSiaZoneLabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaZoneLabel.Name = "ckbSiaZoneLabel";
            this.ckbSiaZoneLabel.Size = new System.Drawing.Size(101, 15);
            this.ckbSiaZoneLabel.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSiaZoneLabel.TabIndex = 89;
            this.ckbSiaZoneLabel.Text = "SIA Zone Label";
            this.ckbSiaZoneLabel.UseCustomBackColor = true;
            this.ckbSiaZoneLabel.UseCustomForeColor = true;
            this.ckbSiaZoneLabel.UseSelectable = true;
            this.ckbSiaZoneLabel.Visible = false;
            // 
            // ckbSiaPointlabel
            // 
            this.ckbSiaPointlabel.AutoSize = true;
            this.ckbSiaPointlabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPointlabel.Location = new System.Drawing.Point(11, 38);
            this.ckbSiaPointlabel.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaPointlabel.Name = "ckbSiaPointlabel";
            this.ckbSiaPointlabel.Size = new System.Drawing.Size(102, 15);
            this.ckbSiaPointlabel.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSiaPointlabel.TabIndex = 86;
            this.ckbSiaPointlabel.Text = "SIA Point Label";
            this.ckbSiaPointlabel.UseCustomBackColor = true;
            this.ckbSiaPointlabel.UseCustomForeColor = true;
            this.ckbSiaPointlabel.UseSelectable = true;
            this.ckbSiaPointlabel.Visible = false;
            // 
            // ckbSiaPointSet
            // 
            this.ckbSiaPointSet.AutoSize = true;
            this.ckbSiaPointSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPointSet.Location = new System.Drawing.Point(184, 38);
            this.ckbSiaPointSet.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSiaPointSet.Name = "ckbSiaPointSet";
            this.ckbSiaPointSet.Size = new System.Drawing.Size(90, 15);
            this.ckbSiaPointSet.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSiaPointSet.TabIndex = 88;
            this.ckbSiaPointSet.Text = "SIA Point Set";
            this.ckbSiaPointSet.UseCustomBackColor = true;
            this.ckbSiaPointSet.UseCustomForeColor = true;
            this.ckbSiaPointSet.UseSelectable = true;
            this.ckbSiaPointSet.Visible = false;
            // 
            // txtKeyHex
            // 
            this.txtKeyHex.ForeColor = System.Drawing.Color.DimGray;
            this.txtKeyHex.Location = new System.Drawing.Point(16, 62);
            this.txtKeyHex.MaxLength = 96;
            this.txtKeyHex.Name = "txtKeyHex";
            this.txtKeyHex.ReadOnly = true;
            this.txtKeyHex.Size = new System.Drawing.Size(296, 22);
            this.txtKeyHex.TabIndex = 6;
            // 
            // ckbEsadecimale
            // 
            this.ckbEsadecimale.AutoSize = true;
            this.ckbEsadecimale.ForeColor = System.Drawing.Color.DimGray;
            this.ckbEsadecimale.Location = new System.Drawing.Point(136, 40);
            this.ckbEsadecimale.Name = "ckbEsadecimale";
            this.ckbEsadecimale.Size = new System.Drawing.Size(49, 15);
            this.ckbEsadecimale.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbEsadecimale.TabIndex = 7;
            this.ckbEsadecimale.Text = "_Hex";
            this.ckbEsadecimale.UseCustomBackColor = true;
            this.ckbEsadecimale.UseCustomForeColor = true;
            this.ckbEsadecimale.UseSelectable = true;
            this.ckbEsadecimale.CheckedChanged += new System.EventHandler(this.ckbEsadecimale_CheckedChanged);
            // 
            // lblLabel
            // 
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(24, 1);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(108, 30);
            this.lblLabel.TabIndex = 19;
            this.lblLabel.Text = "_Label";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLabel
            // 
            this.txtLabel.Font = new System.Drawing.Font("Arial", 11F);
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(136, 4);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(179, 24);
            this.txtLabel.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Controls.Add(this.btnGroupByPreExt);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.cmbType);
            this.pnlLabel.Controls.Add(this.lblType);
            this.pnlLabel.ForeColor = System.Drawing.Color.DimGray;
            this.pnlLabel.Location = new System.Drawing.Point(3, 29);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(318, 68);
            this.pnlLabel.TabIndex = 102;
            // 
            // btnGroupByPreExt
            // 
            this.btnGroupByPreExt.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupByPreExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupByPreExt.BackgroundImage")));
            this.btnGroupByPreExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupByPreExt.FlatAppearance.BorderSize = 0;
            this.btnGroupByPreExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupByPreExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupByPreExt.Location = new System.Drawing.Point(293, 6);
            this.btnGroupByPreExt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupByPreExt.Name = "btnGroupByPreExt";
            this.btnGroupByPreExt.Size = new System.Drawing.Size(20, 20);
            this.btnGroupByPreExt.TabIndex = 105;
            this.btnGroupByPreExt.Tag = "2";
            this.btnGroupByPreExt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupByPreExt.UseVisualStyleBackColor = false;
            this.btnGroupByPreExt.Click += new System.EventHandler(this.btnGroupByPreExt_Click);
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.lblAddress);
            this.pnlAddress.Controls.Add(this.txtAddress);
            this.pnlAddress.ForeColor = System.Drawing.Color.DimGray;
            this.pnlAddress.Location = new System.Drawing.Point(3, 158);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(318, 32);
            this.pnlAddress.TabIndex = 104;
            this.pnlAddress.Visible = false;
            // 
            // pnlEncryption
            // 
            this.pnlEncryption.Controls.Add(this.cmbEncryption);
            this.pnlEncryption.Controls.Add(this.lblEncryption);
            this.pnlEncryption.Controls.Add(this.ckbEsadecimale);
            this.pnlEncryption.Controls.Add(this.txtKeyHex);
            this.pnlEncryption.Controls.Add(this.txtKey);
            this.pnlEncryption.Controls.Add(this.lblKey);
            this.pnlEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.pnlEncryption.Location = new System.Drawing.Point(3, 366);
            this.pnlEncryption.Name = "pnlEncryption";
            this.pnlEncryption.Size = new System.Drawing.Size(318, 88);
            this.pnlEncryption.TabIndex = 105;
            this.pnlEncryption.Visible = false;
            // 
            // pnlChannel
            // 
            this.pnlChannel.BackColor = System.Drawing.Color.Transparent;
            this.pnlChannel.Controls.Add(this.lblChannel);
            this.pnlChannel.Controls.Add(this.cmbChannel);
            this.pnlChannel.Location = new System.Drawing.Point(3, 100);
            this.pnlChannel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new System.Drawing.Size(318, 32);
            this.pnlChannel.TabIndex = 196;
            this.pnlChannel.Visible = false;
            // 
            // pnlPort
            // 
            this.pnlPort.BackColor = System.Drawing.Color.Transparent;
            this.pnlPort.Controls.Add(this.txtPort);
            this.pnlPort.Controls.Add(this.lblPort);
            this.pnlPort.Location = new System.Drawing.Point(3, 193);
            this.pnlPort.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlPort.Name = "pnlPort";
            this.pnlPort.Size = new System.Drawing.Size(318, 32);
            this.pnlPort.TabIndex = 208;
            this.pnlPort.Visible = false;
            // 
            // pnlBackupSMS
            // 
            this.pnlBackupSMS.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackupSMS.Controls.Add(this.lblBackupSMS);
            this.pnlBackupSMS.Controls.Add(this.ckbBackupSMS);
            this.pnlBackupSMS.Location = new System.Drawing.Point(3, 225);
            this.pnlBackupSMS.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBackupSMS.Name = "pnlBackupSMS";
            this.pnlBackupSMS.Size = new System.Drawing.Size(318, 32);
            this.pnlBackupSMS.TabIndex = 195;
            this.pnlBackupSMS.Visible = false;
            // 
            // lblBackupSMS
            // 
            this.lblBackupSMS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackupSMS.ForeColor = System.Drawing.Color.DimGray;
            this.lblBackupSMS.Location = new System.Drawing.Point(24, 1);
            this.lblBackupSMS.Name = "lblBackupSMS";
            this.lblBackupSMS.Size = new System.Drawing.Size(108, 30);
            this.lblBackupSMS.TabIndex = 94;
            this.lblBackupSMS.Text = "_BackupSMS";
            this.lblBackupSMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSupervision
            // 
            this.pnlSupervision.BackColor = System.Drawing.Color.Transparent;
            this.pnlSupervision.Controls.Add(this.txtSupervisionTime);
            this.pnlSupervision.Controls.Add(this.lblSupervisionTime);
            this.pnlSupervision.Controls.Add(this.ckbSupervision);
            this.pnlSupervision.Location = new System.Drawing.Point(3, 257);
            this.pnlSupervision.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlSupervision.Name = "pnlSupervision";
            this.pnlSupervision.Size = new System.Drawing.Size(318, 51);
            this.pnlSupervision.TabIndex = 197;
            this.pnlSupervision.Visible = false;
            // 
            // pnlCodCli
            // 
            this.pnlCodCli.BackColor = System.Drawing.Color.Transparent;
            this.pnlCodCli.Controls.Add(this.txtCodCli);
            this.pnlCodCli.Controls.Add(this.lblCodCli);
            this.pnlCodCli.Location = new System.Drawing.Point(3, 331);
            this.pnlCodCli.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlCodCli.Name = "pnlCodCli";
            this.pnlCodCli.Size = new System.Drawing.Size(318, 32);
            this.pnlCodCli.TabIndex = 207;
            this.pnlCodCli.Visible = false;
            // 
            // pnlSplitterSIA
            // 
            this.pnlSplitterSIA.Controls.Add(this.ckbSIA_SendMac);
            this.pnlSplitterSIA.Controls.Add(this.cmbSiaType);
            this.pnlSplitterSIA.Controls.Add(this.lblSiaType);
            this.pnlSplitterSIA.Controls.Add(this.lblSIAIPSETTING);
            this.pnlSplitterSIA.Controls.Add(this.splitter1);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaPointlabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaBlockSet);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaPanelLabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaZoneLabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaEventLabel);
            this.pnlSplitterSIA.Controls.Add(this.ckbSiaPointSet);
            this.pnlSplitterSIA.Controls.Add(this.ckbSIA_ZoneSet);
            this.pnlSplitterSIA.Controls.Add(this.ckbSIA_IP2RX_compatible);
            this.pnlSplitterSIA.Location = new System.Drawing.Point(3, 460);
            this.pnlSplitterSIA.Name = "pnlSplitterSIA";
            this.pnlSplitterSIA.Size = new System.Drawing.Size(318, 211);
            this.pnlSplitterSIA.TabIndex = 205;
            // 
            // ckbSIA_SendMac
            // 
            this.ckbSIA_SendMac.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_SendMac.Location = new System.Drawing.Point(11, 191);
            this.ckbSIA_SendMac.Margin = new System.Windows.Forms.Padding(32, 3, 40, 3);
            this.ckbSIA_SendMac.Name = "ckbSIA_SendMac";
            this.ckbSIA_SendMac.Size = new System.Drawing.Size(294, 15);
            this.ckbSIA_SendMac.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbSIA_SendMac.TabIndex = 200;
            this.ckbSIA_SendMac.Text = "_SIA_SendMac   ";
            this.ckbSIA_SendMac.UseCustomBackColor = true;
            this.ckbSIA_SendMac.UseCustomForeColor = true;
            this.ckbSIA_SendMac.UseSelectable = true;
            // 
            // cmbSiaType
            // 
            this.cmbSiaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSiaType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSiaType.FormattingEnabled = true;
            this.cmbSiaType.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbSiaType.Location = new System.Drawing.Point(11, 164);
            this.cmbSiaType.Name = "cmbSiaType";
            this.cmbSiaType.Size = new System.Drawing.Size(136, 21);
            this.cmbSiaType.TabIndex = 198;
            // 
            // lblSiaType
            // 
            this.lblSiaType.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSiaType.ForeColor = System.Drawing.Color.DimGray;
            this.lblSiaType.Location = new System.Drawing.Point(181, 164);
            this.lblSiaType.Name = "lblSiaType";
            this.lblSiaType.Size = new System.Drawing.Size(124, 19);
            this.lblSiaType.TabIndex = 199;
            this.lblSiaType.Text = "_SIA Type";
            this.lblSiaType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSIAIPSETTING
            // 
            this.lblSIAIPSETTING.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSIAIPSETTING.AutoSize = true;
            this.lblSIAIPSETTING.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSIAIPSETTING.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblSIAIPSETTING.ForeColor = System.Drawing.Color.Crimson;
            this.lblSIAIPSETTING.Location = new System.Drawing.Point(34, 8);
            this.lblSIAIPSETTING.Name = "lblSIAIPSETTING";
            this.lblSIAIPSETTING.Size = new System.Drawing.Size(125, 18);
            this.lblSIAIPSETTING.TabIndex = 14;
            this.lblSIAIPSETTING.Tag = "0";
            this.lblSIAIPSETTING.Text = "_SIA_ip_settings";
            this.lblSIAIPSETTING.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_SIA_set;
            this.splitter1.Location = new System.Drawing.Point(3, 7);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(315, 20);
            this.splitter1.TabIndex = 195;
            this.splitter1.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.splitterLabel);
            this.pnlMain.Controls.Add(this.pnlLabel);
            this.pnlMain.Controls.Add(this.pnlChannel);
            this.pnlMain.Controls.Add(this.splitterPhone);
            this.pnlMain.Controls.Add(this.pnlAddress);
            this.pnlMain.Controls.Add(this.pnlPort);
            this.pnlMain.Controls.Add(this.pnlBackupSMS);
            this.pnlMain.Controls.Add(this.pnlSupervision);
            this.pnlMain.Controls.Add(this.splitterAutentication);
            this.pnlMain.Controls.Add(this.pnlCodCli);
            this.pnlMain.Controls.Add(this.pnlEncryption);
            this.pnlMain.Controls.Add(this.pnlSplitterSIA);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.DimGray;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(343, 674);
            this.pnlMain.TabIndex = 211;
            // 
            // splitterLabel
            // 
            this.splitterLabel.Image = global::PanelAnchise.Properties.Resources.splitter_label_500;
            this.splitterLabel.Location = new System.Drawing.Point(3, 3);
            this.splitterLabel.Name = "splitterLabel";
            this.splitterLabel.Size = new System.Drawing.Size(318, 20);
            this.splitterLabel.TabIndex = 65;
            this.splitterLabel.TabStop = false;
            // 
            // splitterPhone
            // 
            this.splitterPhone.Image = global::PanelAnchise.Properties.Resources.splitter__phone;
            this.splitterPhone.Location = new System.Drawing.Point(3, 135);
            this.splitterPhone.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterPhone.Name = "splitterPhone";
            this.splitterPhone.Size = new System.Drawing.Size(318, 20);
            this.splitterPhone.TabIndex = 209;
            this.splitterPhone.TabStop = false;
            // 
            // splitterAutentication
            // 
            this.splitterAutentication.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.splitterAutentication.Location = new System.Drawing.Point(3, 311);
            this.splitterAutentication.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterAutentication.Name = "splitterAutentication";
            this.splitterAutentication.Size = new System.Drawing.Size(318, 20);
            this.splitterAutentication.TabIndex = 206;
            this.splitterAutentication.TabStop = false;
            // 
            // ucContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucContact";
            this.Size = new System.Drawing.Size(343, 674);
            this.Load += new System.EventHandler(this.ucContact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisionTime)).EndInit();
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlEncryption.ResumeLayout(false);
            this.pnlEncryption.PerformLayout();
            this.pnlChannel.ResumeLayout(false);
            this.pnlPort.ResumeLayout(false);
            this.pnlBackupSMS.ResumeLayout(false);
            this.pnlSupervision.ResumeLayout(false);
            this.pnlCodCli.ResumeLayout(false);
            this.pnlCodCli.PerformLayout();
            this.pnlSplitterSIA.ResumeLayout(false);
            this.pnlSplitterSIA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterAutentication)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCodCli;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblEncryption;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Label lblLabel;
        public System.Windows.Forms.TextBox txtKeyHex;
        public MetroFramework.Controls.MetroCheckBox ckbSIA_ZoneSet;
        public MetroFramework.Controls.MetroCheckBox ckbSiaEventLabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaPanelLabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaBlockSet;
        public MetroFramework.Controls.MetroCheckBox ckbSiaZoneLabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaPointlabel;
        public MetroFramework.Controls.MetroCheckBox ckbSiaPointSet;
        public MetroFramework.Controls.MetroCheckBox ckbBackupSMS;
        public System.Windows.Forms.ComboBox cmbChannel;
        public System.Windows.Forms.Label lblChannel;
        public MetroFramework.Controls.MetroCheckBox ckbSIA_IP2RX_compatible;
        public System.Windows.Forms.Label lblSupervisionTime;
        public MetroFramework.Controls.MetroCheckBox ckbSupervision;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.PictureBox splitterLabel;
        private System.Windows.Forms.Button btnGroupByPreExt;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Panel pnlEncryption;
        public System.Windows.Forms.Panel pnlBackupSMS;
        private System.Windows.Forms.PictureBox splitterAutentication;
        public System.Windows.Forms.Panel pnlChannel;
        public System.Windows.Forms.Panel pnlSupervision;
        private System.Windows.Forms.Panel pnlCodCli;
        private System.Windows.Forms.Panel pnlSplitterSIA;
        private System.Windows.Forms.Label lblSIAIPSETTING;
        private System.Windows.Forms.PictureBox splitter1;
        private System.Windows.Forms.Panel pnlPort;
        private System.Windows.Forms.PictureBox splitterPhone;
        public System.Windows.Forms.FlowLayoutPanel pnlMain;
        private System.Windows.Forms.Label lblBackupSMS;
        public System.Windows.Forms.TextBox txtAddress;
        public System.Windows.Forms.TextBox txtCodCli;
        public System.Windows.Forms.ComboBox cmbEncryption;
        public System.Windows.Forms.TextBox txtLabel;
        public MetroFramework.Controls.MetroCheckBox ckbEsadecimale;
        public System.Windows.Forms.NumericUpDown txtSupervisionTime;
        public System.Windows.Forms.NumericUpDown txtPort;
        public System.Windows.Forms.TextBox txtKey;
        public System.Windows.Forms.ComboBox cmbSiaType;
        public System.Windows.Forms.Label lblSiaType;
        public MetroFramework.Controls.MetroCheckBox ckbSIA_SendMac;
    }
}
