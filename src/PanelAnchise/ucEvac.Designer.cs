namespace PanelAnchise
{
    partial class ucEvac
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEvac));
            this.cmbAddress = new System.Windows.Forms.ComboBox();
            this.nudZoneNumber = new System.Windows.Forms.NumericUpDown();
            this.lblZoneNumber = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.listZone = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblSilenceble = new System.Windows.Forms.Label();
            this.lblEndMsgGroups = new System.Windows.Forms.Label();
            this.cmbMsgForActive = new System.Windows.Forms.ComboBox();
            this.cmbMsgForPreActive = new System.Windows.Forms.ComboBox();
            this.cmbMsgForAlert = new System.Windows.Forms.ComboBox();
            this.cmbMsgForStdby = new System.Windows.Forms.ComboBox();
            this.lblMsgForActive = new System.Windows.Forms.Label();
            this.txtEndMsgGroups = new System.Windows.Forms.TextBox();
            this.lblMsgForStdby = new System.Windows.Forms.Label();
            this.lblMsgForPreActive = new System.Windows.Forms.Label();
            this.lblMsgForAlert = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlEvacSettings = new System.Windows.Forms.Panel();
            this.splitterSettingsLoop1 = new System.Windows.Forms.PictureBox();
            this.btnViewInG1 = new System.Windows.Forms.Button();
            this.btnEndMsgGroups = new System.Windows.Forms.Button();
            this.ckbSilenceble = new MetroFramework.Controls.MetroCheckBox();
            this.pnlNoSelect = new System.Windows.Forms.Panel();
            this.lblSelectPoint = new System.Windows.Forms.Label();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnInfo = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudZoneNumber)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlEvacSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop1)).BeginInit();
            this.pnlNoSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAddress
            // 
            this.cmbAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbAddress.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAddress.FormattingEnabled = true;
            this.cmbAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "CIE"});
            this.cmbAddress.Location = new System.Drawing.Point(271, 71);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(121, 24);
            this.cmbAddress.TabIndex = 179;
            // 
            // nudZoneNumber
            // 
            this.nudZoneNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudZoneNumber.Font = new System.Drawing.Font("Arial", 10F);
            this.nudZoneNumber.ForeColor = System.Drawing.Color.DimGray;
            this.nudZoneNumber.Location = new System.Drawing.Point(271, 39);
            this.nudZoneNumber.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudZoneNumber.Name = "nudZoneNumber";
            this.nudZoneNumber.Size = new System.Drawing.Size(54, 23);
            this.nudZoneNumber.TabIndex = 113;
            this.nudZoneNumber.ValueChanged += new System.EventHandler(this.nudZoneNumber_ValueChanged);
            // 
            // lblZoneNumber
            // 
            this.lblZoneNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZoneNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneNumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblZoneNumber.Location = new System.Drawing.Point(150, 34);
            this.lblZoneNumber.Name = "lblZoneNumber";
            this.lblZoneNumber.Size = new System.Drawing.Size(115, 32);
            this.lblZoneNumber.TabIndex = 56;
            this.lblZoneNumber.Text = "_ZoneNumber";
            this.lblZoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(271, 7);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(154, 24);
            this.cmbType.TabIndex = 52;
            this.cmbType.SelectionChangeCommitted += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(150, 2);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(115, 32);
            this.lblType.TabIndex = 55;
            this.lblType.Text = "_Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIp
            // 
            this.lblIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIp.ForeColor = System.Drawing.Color.DimGray;
            this.lblIp.Location = new System.Drawing.Point(150, 66);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(115, 32);
            this.lblIp.TabIndex = 53;
            this.lblIp.Text = "_IP";
            this.lblIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPort
            // 
            this.lblPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPort.AutoSize = true;
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(430, 74);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(34, 15);
            this.lblPort.TabIndex = 54;
            this.lblPort.Text = "_Port";
            // 
            // txtPort
            // 
            this.txtPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(477, 71);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(58, 22);
            this.txtPort.TabIndex = 51;
            this.txtPort.Text = "50000";
            // 
            // txtIp
            // 
            this.txtIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtIp.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIp.ForeColor = System.Drawing.Color.DimGray;
            this.txtIp.Location = new System.Drawing.Point(271, 71);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(154, 23);
            this.txtIp.TabIndex = 50;
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(150, 66);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(115, 32);
            this.lblAddress.TabIndex = 178;
            this.lblAddress.Text = "_Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // listZone
            // 
            this.listZone.BackColor = System.Drawing.Color.White;
            this.listZone.BackgroundImageTiled = true;
            this.listZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listZone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listZone.ForeColor = System.Drawing.Color.DimGray;
            this.listZone.LargeImageList = this.imageList1;
            this.listZone.Location = new System.Drawing.Point(0, 25);
            this.listZone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listZone.MultiSelect = false;
            this.listZone.Name = "listZone";
            this.listZone.Size = new System.Drawing.Size(1092, 490);
            this.listZone.TabIndex = 21;
            this.listZone.TileSize = new System.Drawing.Size(300, 300);
            this.listZone.UseCompatibleStateImageBehavior = false;
            this.listZone.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listZone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listZone_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "sounder_fill.gif");
            this.imageList1.Images.SetKeyName(1, "sounder_mute.gif");
            this.imageList1.Images.SetKeyName(2, "sounder_fill_selected.gif");
            this.imageList1.Images.SetKeyName(3, "sounder_mute_selected.gif");
            // 
            // lblSilenceble
            // 
            this.lblSilenceble.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblSilenceble.ForeColor = System.Drawing.Color.DimGray;
            this.lblSilenceble.Location = new System.Drawing.Point(3, 258);
            this.lblSilenceble.Name = "lblSilenceble";
            this.lblSilenceble.Size = new System.Drawing.Size(131, 32);
            this.lblSilenceble.TabIndex = 198;
            this.lblSilenceble.Text = "_Silenceble ";
            this.lblSilenceble.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndMsgGroups
            // 
            this.lblEndMsgGroups.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblEndMsgGroups.ForeColor = System.Drawing.Color.DimGray;
            this.lblEndMsgGroups.Location = new System.Drawing.Point(3, 28);
            this.lblEndMsgGroups.Name = "lblEndMsgGroups";
            this.lblEndMsgGroups.Size = new System.Drawing.Size(131, 32);
            this.lblEndMsgGroups.TabIndex = 197;
            this.lblEndMsgGroups.Text = "_EndMsgGroups";
            this.lblEndMsgGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMsgForActive
            // 
            this.cmbMsgForActive.BackColor = System.Drawing.Color.White;
            this.cmbMsgForActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgForActive.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbMsgForActive.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsgForActive.FormattingEnabled = true;
            this.cmbMsgForActive.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbMsgForActive.Location = new System.Drawing.Point(139, 216);
            this.cmbMsgForActive.Name = "cmbMsgForActive";
            this.cmbMsgForActive.Size = new System.Drawing.Size(166, 24);
            this.cmbMsgForActive.TabIndex = 196;
            // 
            // cmbMsgForPreActive
            // 
            this.cmbMsgForPreActive.BackColor = System.Drawing.Color.White;
            this.cmbMsgForPreActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgForPreActive.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbMsgForPreActive.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsgForPreActive.FormattingEnabled = true;
            this.cmbMsgForPreActive.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbMsgForPreActive.Location = new System.Drawing.Point(139, 170);
            this.cmbMsgForPreActive.Name = "cmbMsgForPreActive";
            this.cmbMsgForPreActive.Size = new System.Drawing.Size(166, 24);
            this.cmbMsgForPreActive.TabIndex = 195;
            // 
            // cmbMsgForAlert
            // 
            this.cmbMsgForAlert.BackColor = System.Drawing.Color.White;
            this.cmbMsgForAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgForAlert.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbMsgForAlert.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsgForAlert.FormattingEnabled = true;
            this.cmbMsgForAlert.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbMsgForAlert.Location = new System.Drawing.Point(139, 124);
            this.cmbMsgForAlert.Name = "cmbMsgForAlert";
            this.cmbMsgForAlert.Size = new System.Drawing.Size(166, 24);
            this.cmbMsgForAlert.TabIndex = 194;
            // 
            // cmbMsgForStdby
            // 
            this.cmbMsgForStdby.BackColor = System.Drawing.Color.White;
            this.cmbMsgForStdby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgForStdby.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbMsgForStdby.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsgForStdby.FormattingEnabled = true;
            this.cmbMsgForStdby.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbMsgForStdby.Location = new System.Drawing.Point(139, 78);
            this.cmbMsgForStdby.Name = "cmbMsgForStdby";
            this.cmbMsgForStdby.Size = new System.Drawing.Size(166, 24);
            this.cmbMsgForStdby.TabIndex = 193;
            // 
            // lblMsgForActive
            // 
            this.lblMsgForActive.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMsgForActive.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsgForActive.Location = new System.Drawing.Point(3, 212);
            this.lblMsgForActive.Name = "lblMsgForActive";
            this.lblMsgForActive.Size = new System.Drawing.Size(131, 32);
            this.lblMsgForActive.TabIndex = 187;
            this.lblMsgForActive.Text = "_MsgForActive";
            this.lblMsgForActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEndMsgGroups
            // 
            this.txtEndMsgGroups.BackColor = System.Drawing.Color.White;
            this.txtEndMsgGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndMsgGroups.Enabled = false;
            this.txtEndMsgGroups.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndMsgGroups.ForeColor = System.Drawing.Color.DimGray;
            this.txtEndMsgGroups.Location = new System.Drawing.Point(140, 31);
            this.txtEndMsgGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEndMsgGroups.Name = "txtEndMsgGroups";
            this.txtEndMsgGroups.Size = new System.Drawing.Size(47, 26);
            this.txtEndMsgGroups.TabIndex = 177;
            // 
            // lblMsgForStdby
            // 
            this.lblMsgForStdby.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMsgForStdby.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsgForStdby.Location = new System.Drawing.Point(3, 74);
            this.lblMsgForStdby.Name = "lblMsgForStdby";
            this.lblMsgForStdby.Size = new System.Drawing.Size(131, 32);
            this.lblMsgForStdby.TabIndex = 178;
            this.lblMsgForStdby.Text = "_MsgForStdby";
            this.lblMsgForStdby.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsgForPreActive
            // 
            this.lblMsgForPreActive.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMsgForPreActive.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsgForPreActive.Location = new System.Drawing.Point(3, 166);
            this.lblMsgForPreActive.Name = "lblMsgForPreActive";
            this.lblMsgForPreActive.Size = new System.Drawing.Size(131, 32);
            this.lblMsgForPreActive.TabIndex = 184;
            this.lblMsgForPreActive.Text = "_MsgForPreActive";
            this.lblMsgForPreActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsgForAlert
            // 
            this.lblMsgForAlert.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMsgForAlert.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsgForAlert.Location = new System.Drawing.Point(3, 120);
            this.lblMsgForAlert.Name = "lblMsgForAlert";
            this.lblMsgForAlert.Size = new System.Drawing.Size(131, 32);
            this.lblMsgForAlert.TabIndex = 181;
            this.lblMsgForAlert.Text = "_MsgForAlert";
            this.lblMsgForAlert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1428, 615);
            this.pnlMain.TabIndex = 22;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.listZone);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(336, 100);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.pnlFill.Size = new System.Drawing.Size(1092, 515);
            this.pnlFill.TabIndex = 172;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlEvacSettings);
            this.pnlLeft.Controls.Add(this.pnlNoSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 100);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(336, 515);
            this.pnlLeft.TabIndex = 58;
            // 
            // pnlEvacSettings
            // 
            this.pnlEvacSettings.Controls.Add(this.splitterSettingsLoop1);
            this.pnlEvacSettings.Controls.Add(this.btnViewInG1);
            this.pnlEvacSettings.Controls.Add(this.btnEndMsgGroups);
            this.pnlEvacSettings.Controls.Add(this.ckbSilenceble);
            this.pnlEvacSettings.Controls.Add(this.lblEndMsgGroups);
            this.pnlEvacSettings.Controls.Add(this.lblSilenceble);
            this.pnlEvacSettings.Controls.Add(this.cmbMsgForActive);
            this.pnlEvacSettings.Controls.Add(this.lblMsgForAlert);
            this.pnlEvacSettings.Controls.Add(this.cmbMsgForPreActive);
            this.pnlEvacSettings.Controls.Add(this.lblMsgForPreActive);
            this.pnlEvacSettings.Controls.Add(this.cmbMsgForAlert);
            this.pnlEvacSettings.Controls.Add(this.lblMsgForStdby);
            this.pnlEvacSettings.Controls.Add(this.cmbMsgForStdby);
            this.pnlEvacSettings.Controls.Add(this.txtEndMsgGroups);
            this.pnlEvacSettings.Controls.Add(this.lblMsgForActive);
            this.pnlEvacSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvacSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlEvacSettings.Name = "pnlEvacSettings";
            this.pnlEvacSettings.Size = new System.Drawing.Size(316, 495);
            this.pnlEvacSettings.TabIndex = 0;
            // 
            // splitterSettingsLoop1
            // 
            this.splitterSettingsLoop1.Image = global::PanelAnchise.Properties.Resources.splitter__camera_512;
            this.splitterSettingsLoop1.Location = new System.Drawing.Point(8, 2);
            this.splitterSettingsLoop1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitterSettingsLoop1.Name = "splitterSettingsLoop1";
            this.splitterSettingsLoop1.Size = new System.Drawing.Size(297, 20);
            this.splitterSettingsLoop1.TabIndex = 207;
            this.splitterSettingsLoop1.TabStop = false;
            // 
            // btnViewInG1
            // 
            this.btnViewInG1.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG1.BackgroundImage = global::PanelAnchise.Properties.Resources.group_no_select;
            this.btnViewInG1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnViewInG1.FlatAppearance.BorderSize = 0;
            this.btnViewInG1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG1.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG1.ImageIndex = 0;
            this.btnViewInG1.ImageList = this.imageList2;
            this.btnViewInG1.Location = new System.Drawing.Point(139, 32);
            this.btnViewInG1.Name = "btnViewInG1";
            this.btnViewInG1.Size = new System.Drawing.Size(25, 25);
            this.btnViewInG1.TabIndex = 189;
            this.btnViewInG1.Tag = "1";
            this.btnViewInG1.UseVisualStyleBackColor = false;
            this.btnViewInG1.Visible = false;
            this.btnViewInG1.Click += new System.EventHandler(this.btnEndMsgGroups_Click);
            // 
            // btnEndMsgGroups
            // 
            this.btnEndMsgGroups.BackColor = System.Drawing.Color.Crimson;
            this.btnEndMsgGroups.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnEndMsgGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEndMsgGroups.FlatAppearance.BorderSize = 0;
            this.btnEndMsgGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEndMsgGroups.ForeColor = System.Drawing.Color.White;
            this.btnEndMsgGroups.Location = new System.Drawing.Point(163, 33);
            this.btnEndMsgGroups.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEndMsgGroups.Name = "btnEndMsgGroups";
            this.btnEndMsgGroups.Size = new System.Drawing.Size(22, 22);
            this.btnEndMsgGroups.TabIndex = 201;
            this.btnEndMsgGroups.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEndMsgGroups.UseVisualStyleBackColor = false;
            this.btnEndMsgGroups.Click += new System.EventHandler(this.btnEndMsgGroups_Click);
            // 
            // ckbSilenceble
            // 
            this.ckbSilenceble.BackColor = System.Drawing.Color.Transparent;
            this.ckbSilenceble.Location = new System.Drawing.Point(139, 266);
            this.ckbSilenceble.Name = "ckbSilenceble";
            this.ckbSilenceble.Size = new System.Drawing.Size(20, 17);
            this.ckbSilenceble.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbSilenceble.TabIndex = 200;
            this.ckbSilenceble.UseCustomBackColor = true;
            this.ckbSilenceble.UseSelectable = true;
            // 
            // pnlNoSelect
            // 
            this.pnlNoSelect.Controls.Add(this.lblSelectPoint);
            this.pnlNoSelect.Controls.Add(this.pbArrow);
            this.pnlNoSelect.Controls.Add(this.pbLogo);
            this.pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlNoSelect.Name = "pnlNoSelect";
            this.pnlNoSelect.Size = new System.Drawing.Size(316, 495);
            this.pnlNoSelect.TabIndex = 214;
            // 
            // lblSelectPoint
            // 
            this.lblSelectPoint.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPoint.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectPoint.Location = new System.Drawing.Point(3, 74);
            this.lblSelectPoint.Name = "lblSelectPoint";
            this.lblSelectPoint.Size = new System.Drawing.Size(160, 123);
            this.lblSelectPoint.TabIndex = 1;
            this.lblSelectPoint.Text = "_Select Same Zone";
            this.lblSelectPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(169, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 310);
            this.pbArrow.TabIndex = 0;
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_point;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(3, 285);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(302, 263);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.txtIp);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.nudZoneNumber);
            this.panel1.Controls.Add(this.lblZoneNumber);
            this.panel1.Controls.Add(this.txtPort);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Controls.Add(this.lblIp);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.cmbAddress);
            this.panel1.Controls.Add(this.btnInfo);
            this.panel1.Controls.Add(this.cmbType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1428, 100);
            this.panel1.TabIndex = 213;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_evac;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel2.Location = new System.Drawing.Point(13, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(131, 88);
            this.panel2.TabIndex = 180;
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.BackgroundImage = global::PanelAnchise.Properties.Resources.group_alert_1;
            this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.Font = new System.Drawing.Font("Arial", 10F);
            this.btnInfo.ForeColor = System.Drawing.Color.DimGray;
            this.btnInfo.Location = new System.Drawing.Point(431, 8);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(22, 22);
            this.btnInfo.TabIndex = 177;
            this.btnInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Visible = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "group_no_select.gif");
            this.imageList2.Images.SetKeyName(1, "group_select_1.gif");
            this.imageList2.Images.SetKeyName(2, "group_select_multi.gif");
            this.imageList2.Images.SetKeyName(3, "zone-01.png");
            // 
            // ucEvac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucEvac";
            this.Size = new System.Drawing.Size(1428, 615);
            this.Load += new System.EventHandler(this.ucEvac_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudZoneNumber)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlEvacSettings.ResumeLayout(false);
            this.pnlEvacSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop1)).EndInit();
            this.pnlNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Label lblZoneNumber;
        private System.Windows.Forms.NumericUpDown nudZoneNumber;
        public System.Windows.Forms.ListView listZone;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox cmbMsgForActive;
        private System.Windows.Forms.ComboBox cmbMsgForPreActive;
        private System.Windows.Forms.ComboBox cmbMsgForAlert;
        private System.Windows.Forms.ComboBox cmbMsgForStdby;
        private System.Windows.Forms.Label lblMsgForActive;
        private System.Windows.Forms.TextBox txtEndMsgGroups;
        private System.Windows.Forms.Label lblMsgForStdby;
        private System.Windows.Forms.Label lblMsgForPreActive;
        private System.Windows.Forms.Label lblMsgForAlert;
        private System.Windows.Forms.Button btnViewInG1;
        private System.Windows.Forms.Label lblEndMsgGroups;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Label lblSilenceble;
        private System.Windows.Forms.ComboBox cmbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlEvacSettings;
        private System.Windows.Forms.Panel pnlNoSelect;
        private System.Windows.Forms.Label lblSelectPoint;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.PictureBox pbLogo;
        private MetroFramework.Controls.MetroCheckBox ckbSilenceble;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnEndMsgGroups;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox splitterSettingsLoop1;
        private System.Windows.Forms.ImageList imageList2;
    }
}
