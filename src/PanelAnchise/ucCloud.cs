/*
 * Lays out the cloud settings control and wires its events. The left column is a scrolling flow
 * panel that stacks, in order, the logo, the compact and Max settings panels, and two collapsible
 * option sections. The right column stacks both event grids, each docked to fill the same panel,
 * so only their Visible flags decide which one shows. The two time-area combos share one
 * SelectionChangeCommitted handler. Each grid sends its double-click to the same handler as its
 * single click. Dispose releases the component container, which holds the image list.
 */
namespace PanelAnchise
{
    partial class ucCloud
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent runs, so a partly built control can
            // still be disposed without a null dereference.
            if (disposing && (components != null))
            {
                // The container owns imageList1, the only component registered with it, so
                // disposing it releases that image list too.
                components.Dispose();
            }
            // Runs on every path so the base control releases its handle and child controls even
            // when components is null.
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCloud));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlCompact = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cmbTimeRegion = new System.Windows.Forms.ComboBox();
            this.cmbTimeArea = new System.Windows.Forms.ComboBox();
            this.lblTimeRegion = new System.Windows.Forms.Label();
            this.lblTimeArea = new System.Windows.Forms.Label();
            this.lblKeepAliveTimeout = new System.Windows.Forms.Label();
            this.nudKeepAliveTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblFaultSocketTimeout = new System.Windows.Forms.Label();
            this.nudFaultSocketTimeout = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbEthernet = new MetroFramework.Controls.MetroCheckBox();
            this.lblEthernet = new System.Windows.Forms.Label();
            this.ckbGetTime = new MetroFramework.Controls.MetroCheckBox();
            this.lblGetTime = new System.Windows.Forms.Label();
            this.ckbSim = new MetroFramework.Controls.MetroCheckBox();
            this.lblSim = new System.Windows.Forms.Label();
            this.ckbBackupPorts = new MetroFramework.Controls.MetroCheckBox();
            this.lblBackupPorts = new System.Windows.Forms.Label();
            this.pnlMax = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbTimeRegionMax = new System.Windows.Forms.ComboBox();
            this.cmbTimeAreaMax = new System.Windows.Forms.ComboBox();
            this.lblTimeRegionMax = new System.Windows.Forms.Label();
            this.lblTimeAreaMax = new System.Windows.Forms.Label();
            this.lblKeepAliveTimeoutMax = new System.Windows.Forms.Label();
            this.nudKeepAliveTimeoutMax = new System.Windows.Forms.NumericUpDown();
            this.lblFaultSocketTimeoutMax = new System.Windows.Forms.Label();
            this.nudFaultSocketTimeoutMax = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbIFMLanEnabled = new MetroFramework.Controls.MetroCheckBox();
            this.lblIFMLanEnabled = new System.Windows.Forms.Label();
            this.ckbIFMDialEnabled = new MetroFramework.Controls.MetroCheckBox();
            this.lblIFMDialEnabled = new System.Windows.Forms.Label();
            this.ckbGetTimeMax = new MetroFramework.Controls.MetroCheckBox();
            this.lblGetTimeMax = new System.Windows.Forms.Label();
            this.dgEventi = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgEventiFast = new System.Windows.Forms.DataGridView();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlEvents = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAdvancedView = new System.Windows.Forms.Label();
            this.btnAdvCloud = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlZoneSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlSplitterADV = new System.Windows.Forms.Panel();
            this.lblAdvCloudOpt = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.btnAdvancedViewOpt = new System.Windows.Forms.Button();
            this.pnlOpt = new System.Windows.Forms.Panel();
            this.lblOpt4 = new System.Windows.Forms.Label();
            this.ckbOpt4 = new MetroFramework.Controls.MetroCheckBox();
            this.lblOpt3 = new System.Windows.Forms.Label();
            this.ckbOpt3 = new MetroFramework.Controls.MetroCheckBox();
            this.lblOpt2 = new System.Windows.Forms.Label();
            this.ckbOpt2 = new MetroFramework.Controls.MetroCheckBox();
            this.lblOpt1 = new System.Windows.Forms.Label();
            this.ckbOpt1 = new MetroFramework.Controls.MetroCheckBox();
            this.lblOpt0 = new System.Windows.Forms.Label();
            this.ckbOpt0 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlSplitterEnabled = new System.Windows.Forms.Panel();
            this.lblAdvCloudEnabled = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnAdvancedViewEnabled = new System.Windows.Forms.Button();
            this.pnlEnabled = new System.Windows.Forms.Panel();
            this.lblOpt22 = new System.Windows.Forms.Label();
            this.lblOpt16 = new System.Windows.Forms.Label();
            this.ckbOpt22 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbOpt19 = new MetroFramework.Controls.MetroCheckBox();
            this.lblOpt18 = new System.Windows.Forms.Label();
            this.lblOpt21 = new System.Windows.Forms.Label();
            this.lblOpt19 = new System.Windows.Forms.Label();
            this.ckbOpt16 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbOpt18 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbOpt21 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbOpt20 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbOpt17 = new MetroFramework.Controls.MetroCheckBox();
            this.lblOpt17 = new System.Windows.Forms.Label();
            this.lblOpt20 = new System.Windows.Forms.Label();
            this.pnlCompact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAliveTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFaultSocketTimeout)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAliveTimeoutMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFaultSocketTimeoutMax)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventiFast)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlEvents.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlZoneSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlSplitterADV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlOpt.SuspendLayout();
            this.pnlSplitterEnabled.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlEnabled.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCompact
            // 
            this.pnlCompact.Controls.Add(this.pictureBox3);
            this.pnlCompact.Controls.Add(this.cmbTimeRegion);
            this.pnlCompact.Controls.Add(this.cmbTimeArea);
            this.pnlCompact.Controls.Add(this.lblTimeRegion);
            this.pnlCompact.Controls.Add(this.lblTimeArea);
            this.pnlCompact.Controls.Add(this.lblKeepAliveTimeout);
            this.pnlCompact.Controls.Add(this.nudKeepAliveTimeout);
            this.pnlCompact.Controls.Add(this.lblFaultSocketTimeout);
            this.pnlCompact.Controls.Add(this.nudFaultSocketTimeout);
            this.pnlCompact.Controls.Add(this.flowLayoutPanel1);
            this.pnlCompact.Location = new System.Drawing.Point(13, 151);
            this.pnlCompact.Name = "pnlCompact";
            this.pnlCompact.Size = new System.Drawing.Size(289, 198);
            this.pnlCompact.TabIndex = 0;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter__settings_cloud;
            this.pictureBox3.Location = new System.Drawing.Point(0, 50);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(289, 20);
            this.pictureBox3.TabIndex = 65;
            this.pictureBox3.TabStop = false;
            // 
            // cmbTimeRegion
            // 
            this.cmbTimeRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeRegion.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeRegion.FormattingEnabled = true;
            this.cmbTimeRegion.Location = new System.Drawing.Point(131, 103);
            this.cmbTimeRegion.Name = "cmbTimeRegion";
            this.cmbTimeRegion.Size = new System.Drawing.Size(149, 26);
            this.cmbTimeRegion.TabIndex = 38;
            // 
            // cmbTimeArea
            // 
            this.cmbTimeArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeArea.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeArea.FormattingEnabled = true;
            this.cmbTimeArea.Location = new System.Drawing.Point(131, 74);
            this.cmbTimeArea.Name = "cmbTimeArea";
            this.cmbTimeArea.Size = new System.Drawing.Size(149, 26);
            this.cmbTimeArea.TabIndex = 37;
            this.cmbTimeArea.SelectionChangeCommitted += new System.EventHandler(this.cmbTimeArea_SelectionChangeCommitted);
            // 
            // lblTimeRegion
            // 
            this.lblTimeRegion.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTimeRegion.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeRegion.Location = new System.Drawing.Point(9, 103);
            this.lblTimeRegion.Name = "lblTimeRegion";
            this.lblTimeRegion.Size = new System.Drawing.Size(121, 26);
            this.lblTimeRegion.TabIndex = 36;
            this.lblTimeRegion.Text = "_TimeRegion";
            this.lblTimeRegion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeArea
            // 
            this.lblTimeArea.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTimeArea.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeArea.Location = new System.Drawing.Point(9, 73);
            this.lblTimeArea.Name = "lblTimeArea";
            this.lblTimeArea.Size = new System.Drawing.Size(121, 26);
            this.lblTimeArea.TabIndex = 35;
            this.lblTimeArea.Text = "_TimeArea";
            this.lblTimeArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeepAliveTimeout
            // 
            this.lblKeepAliveTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.lblKeepAliveTimeout.ForeColor = System.Drawing.Color.DimGray;
            this.lblKeepAliveTimeout.Location = new System.Drawing.Point(3, 167);
            this.lblKeepAliveTimeout.Name = "lblKeepAliveTimeout";
            this.lblKeepAliveTimeout.Size = new System.Drawing.Size(210, 26);
            this.lblKeepAliveTimeout.TabIndex = 25;
            this.lblKeepAliveTimeout.Text = "_Keep Alive Timeout(m)";
            this.lblKeepAliveTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudKeepAliveTimeout
            // 
            this.nudKeepAliveTimeout.BackColor = System.Drawing.Color.White;
            this.nudKeepAliveTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudKeepAliveTimeout.ForeColor = System.Drawing.Color.DimGray;
            this.nudKeepAliveTimeout.Location = new System.Drawing.Point(219, 167);
            this.nudKeepAliveTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudKeepAliveTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudKeepAliveTimeout.Name = "nudKeepAliveTimeout";
            this.nudKeepAliveTimeout.Size = new System.Drawing.Size(60, 26);
            this.nudKeepAliveTimeout.TabIndex = 26;
            this.nudKeepAliveTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblFaultSocketTimeout
            // 
            this.lblFaultSocketTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.lblFaultSocketTimeout.ForeColor = System.Drawing.Color.DimGray;
            this.lblFaultSocketTimeout.Location = new System.Drawing.Point(3, 138);
            this.lblFaultSocketTimeout.Name = "lblFaultSocketTimeout";
            this.lblFaultSocketTimeout.Size = new System.Drawing.Size(210, 26);
            this.lblFaultSocketTimeout.TabIndex = 23;
            this.lblFaultSocketTimeout.Text = "_Fault Socket Timeout(m)";
            this.lblFaultSocketTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudFaultSocketTimeout
            // 
            this.nudFaultSocketTimeout.BackColor = System.Drawing.Color.White;
            this.nudFaultSocketTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudFaultSocketTimeout.ForeColor = System.Drawing.Color.DimGray;
            this.nudFaultSocketTimeout.Location = new System.Drawing.Point(219, 138);
            this.nudFaultSocketTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudFaultSocketTimeout.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudFaultSocketTimeout.Name = "nudFaultSocketTimeout";
            this.nudFaultSocketTimeout.Size = new System.Drawing.Size(60, 26);
            this.nudFaultSocketTimeout.TabIndex = 24;
            this.nudFaultSocketTimeout.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckbEthernet);
            this.flowLayoutPanel1.Controls.Add(this.lblEthernet);
            this.flowLayoutPanel1.Controls.Add(this.ckbGetTime);
            this.flowLayoutPanel1.Controls.Add(this.lblGetTime);
            this.flowLayoutPanel1.Controls.Add(this.ckbSim);
            this.flowLayoutPanel1.Controls.Add(this.lblSim);
            this.flowLayoutPanel1.Controls.Add(this.ckbBackupPorts);
            this.flowLayoutPanel1.Controls.Add(this.lblBackupPorts);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(289, 46);
            this.flowLayoutPanel1.TabIndex = 125;
            // 
            // ckbEthernet
            // 
            this.ckbEthernet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbEthernet.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbEthernet.ForeColor = System.Drawing.Color.Transparent;
            this.ckbEthernet.Location = new System.Drawing.Point(3, 3);
            this.ckbEthernet.Name = "ckbEthernet";
            this.ckbEthernet.Size = new System.Drawing.Size(15, 14);
            this.ckbEthernet.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbEthernet.TabIndex = 63;
            this.ckbEthernet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbEthernet.UseCustomBackColor = true;
            this.ckbEthernet.UseCustomForeColor = true;
            this.ckbEthernet.UseSelectable = true;
            // 
            // lblEthernet
            // 
            this.lblEthernet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEthernet.AutoSize = true;
            this.lblEthernet.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEthernet.ForeColor = System.Drawing.Color.DimGray;
            this.lblEthernet.Location = new System.Drawing.Point(24, 2);
            this.lblEthernet.Name = "lblEthernet";
            this.lblEthernet.Size = new System.Drawing.Size(60, 15);
            this.lblEthernet.TabIndex = 32;
            this.lblEthernet.Text = "_Ethernet";
            this.lblEthernet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbGetTime
            // 
            this.ckbGetTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbGetTime.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbGetTime.ForeColor = System.Drawing.Color.Transparent;
            this.ckbGetTime.Location = new System.Drawing.Point(90, 3);
            this.ckbGetTime.Name = "ckbGetTime";
            this.ckbGetTime.Size = new System.Drawing.Size(15, 14);
            this.ckbGetTime.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbGetTime.TabIndex = 64;
            this.ckbGetTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbGetTime.UseCustomBackColor = true;
            this.ckbGetTime.UseCustomForeColor = true;
            this.ckbGetTime.UseSelectable = true;
            // 
            // lblGetTime
            // 
            this.lblGetTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGetTime.AutoSize = true;
            this.lblGetTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGetTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblGetTime.Location = new System.Drawing.Point(111, 2);
            this.lblGetTime.Name = "lblGetTime";
            this.lblGetTime.Size = new System.Drawing.Size(61, 15);
            this.lblGetTime.TabIndex = 33;
            this.lblGetTime.Text = "_GetTime";
            this.lblGetTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbSim
            // 
            this.ckbSim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbSim.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSim.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSim.Location = new System.Drawing.Point(178, 3);
            this.ckbSim.Name = "ckbSim";
            this.ckbSim.Size = new System.Drawing.Size(15, 14);
            this.ckbSim.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbSim.TabIndex = 65;
            this.ckbSim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSim.UseCustomBackColor = true;
            this.ckbSim.UseCustomForeColor = true;
            this.ckbSim.UseSelectable = true;
            this.ckbSim.Visible = false;
            // 
            // lblSim
            // 
            this.lblSim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSim.AutoSize = true;
            this.lblSim.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSim.ForeColor = System.Drawing.Color.DimGray;
            this.lblSim.Location = new System.Drawing.Point(199, 2);
            this.lblSim.Name = "lblSim";
            this.lblSim.Size = new System.Drawing.Size(34, 15);
            this.lblSim.TabIndex = 34;
            this.lblSim.Text = "_SIM";
            this.lblSim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSim.Visible = false;
            // 
            // ckbBackupPorts
            // 
            this.ckbBackupPorts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbBackupPorts.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbBackupPorts.ForeColor = System.Drawing.Color.Transparent;
            this.ckbBackupPorts.Location = new System.Drawing.Point(239, 3);
            this.ckbBackupPorts.Name = "ckbBackupPorts";
            this.ckbBackupPorts.Size = new System.Drawing.Size(15, 14);
            this.ckbBackupPorts.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbBackupPorts.TabIndex = 67;
            this.ckbBackupPorts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbBackupPorts.UseCustomBackColor = true;
            this.ckbBackupPorts.UseCustomForeColor = true;
            this.ckbBackupPorts.UseSelectable = true;
            // 
            // lblBackupPorts
            // 
            this.lblBackupPorts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPorts.AutoSize = true;
            this.lblBackupPorts.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBackupPorts.ForeColor = System.Drawing.Color.DimGray;
            this.lblBackupPorts.Location = new System.Drawing.Point(3, 20);
            this.lblBackupPorts.Name = "lblBackupPorts";
            this.lblBackupPorts.Size = new System.Drawing.Size(84, 15);
            this.lblBackupPorts.TabIndex = 66;
            this.lblBackupPorts.Text = "_BackupPorts";
            this.lblBackupPorts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlMax
            // 
            this.pnlMax.Controls.Add(this.pictureBox1);
            this.pnlMax.Controls.Add(this.cmbTimeRegionMax);
            this.pnlMax.Controls.Add(this.cmbTimeAreaMax);
            this.pnlMax.Controls.Add(this.lblTimeRegionMax);
            this.pnlMax.Controls.Add(this.lblTimeAreaMax);
            this.pnlMax.Controls.Add(this.lblKeepAliveTimeoutMax);
            this.pnlMax.Controls.Add(this.nudKeepAliveTimeoutMax);
            this.pnlMax.Controls.Add(this.lblFaultSocketTimeoutMax);
            this.pnlMax.Controls.Add(this.nudFaultSocketTimeoutMax);
            this.pnlMax.Controls.Add(this.flowLayoutPanel2);
            this.pnlMax.Location = new System.Drawing.Point(13, 355);
            this.pnlMax.Name = "pnlMax";
            this.pnlMax.Size = new System.Drawing.Size(289, 198);
            this.pnlMax.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.splitter__settings_cloud;
            this.pictureBox1.Location = new System.Drawing.Point(0, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(289, 20);
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // cmbTimeRegionMax
            // 
            this.cmbTimeRegionMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeRegionMax.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeRegionMax.FormattingEnabled = true;
            this.cmbTimeRegionMax.Location = new System.Drawing.Point(133, 103);
            this.cmbTimeRegionMax.Name = "cmbTimeRegionMax";
            this.cmbTimeRegionMax.Size = new System.Drawing.Size(149, 26);
            this.cmbTimeRegionMax.TabIndex = 44;
            // 
            // cmbTimeAreaMax
            // 
            this.cmbTimeAreaMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeAreaMax.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeAreaMax.FormattingEnabled = true;
            this.cmbTimeAreaMax.Location = new System.Drawing.Point(133, 74);
            this.cmbTimeAreaMax.Name = "cmbTimeAreaMax";
            this.cmbTimeAreaMax.Size = new System.Drawing.Size(149, 26);
            this.cmbTimeAreaMax.TabIndex = 43;
            this.cmbTimeAreaMax.SelectionChangeCommitted += new System.EventHandler(this.cmbTimeArea_SelectionChangeCommitted);
            // 
            // lblTimeRegionMax
            // 
            this.lblTimeRegionMax.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTimeRegionMax.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeRegionMax.Location = new System.Drawing.Point(11, 103);
            this.lblTimeRegionMax.Name = "lblTimeRegionMax";
            this.lblTimeRegionMax.Size = new System.Drawing.Size(121, 26);
            this.lblTimeRegionMax.TabIndex = 42;
            this.lblTimeRegionMax.Text = "_TimeRegion";
            this.lblTimeRegionMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeAreaMax
            // 
            this.lblTimeAreaMax.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTimeAreaMax.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeAreaMax.Location = new System.Drawing.Point(11, 73);
            this.lblTimeAreaMax.Name = "lblTimeAreaMax";
            this.lblTimeAreaMax.Size = new System.Drawing.Size(121, 26);
            this.lblTimeAreaMax.TabIndex = 41;
            this.lblTimeAreaMax.Text = "_TimeArea";
            this.lblTimeAreaMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeepAliveTimeoutMax
            // 
            this.lblKeepAliveTimeoutMax.Font = new System.Drawing.Font("Arial", 9F);
            this.lblKeepAliveTimeoutMax.ForeColor = System.Drawing.Color.DimGray;
            this.lblKeepAliveTimeoutMax.Location = new System.Drawing.Point(6, 166);
            this.lblKeepAliveTimeoutMax.Name = "lblKeepAliveTimeoutMax";
            this.lblKeepAliveTimeoutMax.Size = new System.Drawing.Size(210, 26);
            this.lblKeepAliveTimeoutMax.TabIndex = 35;
            this.lblKeepAliveTimeoutMax.Text = "_Keep Alive Timeout(m)";
            this.lblKeepAliveTimeoutMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudKeepAliveTimeoutMax
            // 
            this.nudKeepAliveTimeoutMax.BackColor = System.Drawing.Color.White;
            this.nudKeepAliveTimeoutMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudKeepAliveTimeoutMax.ForeColor = System.Drawing.Color.DimGray;
            this.nudKeepAliveTimeoutMax.Location = new System.Drawing.Point(222, 166);
            this.nudKeepAliveTimeoutMax.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudKeepAliveTimeoutMax.Name = "nudKeepAliveTimeoutMax";
            this.nudKeepAliveTimeoutMax.Size = new System.Drawing.Size(60, 26);
            this.nudKeepAliveTimeoutMax.TabIndex = 36;
            // 
            // lblFaultSocketTimeoutMax
            // 
            this.lblFaultSocketTimeoutMax.Font = new System.Drawing.Font("Arial", 9F);
            this.lblFaultSocketTimeoutMax.ForeColor = System.Drawing.Color.DimGray;
            this.lblFaultSocketTimeoutMax.Location = new System.Drawing.Point(6, 137);
            this.lblFaultSocketTimeoutMax.Name = "lblFaultSocketTimeoutMax";
            this.lblFaultSocketTimeoutMax.Size = new System.Drawing.Size(210, 26);
            this.lblFaultSocketTimeoutMax.TabIndex = 33;
            this.lblFaultSocketTimeoutMax.Text = "_Fault Socket Timeout(m)";
            this.lblFaultSocketTimeoutMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudFaultSocketTimeoutMax
            // 
            this.nudFaultSocketTimeoutMax.BackColor = System.Drawing.Color.White;
            this.nudFaultSocketTimeoutMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudFaultSocketTimeoutMax.ForeColor = System.Drawing.Color.DimGray;
            this.nudFaultSocketTimeoutMax.Location = new System.Drawing.Point(222, 137);
            this.nudFaultSocketTimeoutMax.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudFaultSocketTimeoutMax.Name = "nudFaultSocketTimeoutMax";
            this.nudFaultSocketTimeoutMax.Size = new System.Drawing.Size(60, 26);
            this.nudFaultSocketTimeoutMax.TabIndex = 34;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.ckbIFMLanEnabled);
            this.flowLayoutPanel2.Controls.Add(this.lblIFMLanEnabled);
            this.flowLayoutPanel2.Controls.Add(this.ckbIFMDialEnabled);
            this.flowLayoutPanel2.Controls.Add(this.lblIFMDialEnabled);
            this.flowLayoutPanel2.Controls.Add(this.ckbGetTimeMax);
            this.flowLayoutPanel2.Controls.Add(this.lblGetTimeMax);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(289, 46);
            this.flowLayoutPanel2.TabIndex = 126;
            // 
            // ckbIFMLanEnabled
            // 
            this.ckbIFMLanEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbIFMLanEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbIFMLanEnabled.ForeColor = System.Drawing.Color.Transparent;
            this.ckbIFMLanEnabled.Location = new System.Drawing.Point(3, 3);
            this.ckbIFMLanEnabled.Name = "ckbIFMLanEnabled";
            this.ckbIFMLanEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckbIFMLanEnabled.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbIFMLanEnabled.TabIndex = 66;
            this.ckbIFMLanEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbIFMLanEnabled.UseCustomBackColor = true;
            this.ckbIFMLanEnabled.UseCustomForeColor = true;
            this.ckbIFMLanEnabled.UseSelectable = true;
            // 
            // lblIFMLanEnabled
            // 
            this.lblIFMLanEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIFMLanEnabled.AutoSize = true;
            this.lblIFMLanEnabled.Font = new System.Drawing.Font("Arial", 9F);
            this.lblIFMLanEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblIFMLanEnabled.Location = new System.Drawing.Point(24, 2);
            this.lblIFMLanEnabled.Name = "lblIFMLanEnabled";
            this.lblIFMLanEnabled.Size = new System.Drawing.Size(100, 15);
            this.lblIFMLanEnabled.TabIndex = 39;
            this.lblIFMLanEnabled.Text = "_IFMLanEnabled";
            this.lblIFMLanEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbIFMDialEnabled
            // 
            this.ckbIFMDialEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbIFMDialEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbIFMDialEnabled.ForeColor = System.Drawing.Color.Transparent;
            this.ckbIFMDialEnabled.Location = new System.Drawing.Point(130, 3);
            this.ckbIFMDialEnabled.Name = "ckbIFMDialEnabled";
            this.ckbIFMDialEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckbIFMDialEnabled.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbIFMDialEnabled.TabIndex = 68;
            this.ckbIFMDialEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbIFMDialEnabled.UseCustomBackColor = true;
            this.ckbIFMDialEnabled.UseCustomForeColor = true;
            this.ckbIFMDialEnabled.UseSelectable = true;
            // 
            // lblIFMDialEnabled
            // 
            this.lblIFMDialEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIFMDialEnabled.AutoSize = true;
            this.lblIFMDialEnabled.Font = new System.Drawing.Font("Arial", 9F);
            this.lblIFMDialEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblIFMDialEnabled.Location = new System.Drawing.Point(151, 2);
            this.lblIFMDialEnabled.Name = "lblIFMDialEnabled";
            this.lblIFMDialEnabled.Size = new System.Drawing.Size(101, 15);
            this.lblIFMDialEnabled.TabIndex = 40;
            this.lblIFMDialEnabled.Text = "_IFMDialEnabled";
            this.lblIFMDialEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbGetTimeMax
            // 
            this.ckbGetTimeMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbGetTimeMax.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbGetTimeMax.ForeColor = System.Drawing.Color.Transparent;
            this.ckbGetTimeMax.Location = new System.Drawing.Point(258, 3);
            this.ckbGetTimeMax.Name = "ckbGetTimeMax";
            this.ckbGetTimeMax.Size = new System.Drawing.Size(15, 14);
            this.ckbGetTimeMax.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbGetTimeMax.TabIndex = 67;
            this.ckbGetTimeMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbGetTimeMax.UseCustomBackColor = true;
            this.ckbGetTimeMax.UseCustomForeColor = true;
            this.ckbGetTimeMax.UseSelectable = true;
            // 
            // lblGetTimeMax
            // 
            this.lblGetTimeMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGetTimeMax.AutoSize = true;
            this.lblGetTimeMax.Font = new System.Drawing.Font("Arial", 9F);
            this.lblGetTimeMax.ForeColor = System.Drawing.Color.DimGray;
            this.lblGetTimeMax.Location = new System.Drawing.Point(3, 20);
            this.lblGetTimeMax.Name = "lblGetTimeMax";
            this.lblGetTimeMax.Size = new System.Drawing.Size(61, 15);
            this.lblGetTimeMax.TabIndex = 46;
            this.lblGetTimeMax.Text = "_GetTime";
            this.lblGetTimeMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgEventi
            // 
            this.dgEventi.AllowUserToAddRows = false;
            this.dgEventi.AllowUserToDeleteRows = false;
            this.dgEventi.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgEventi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEventi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgEventi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgEventi.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgEventi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEventi.EnableHeadersVisualStyles = false;
            this.dgEventi.GridColor = System.Drawing.Color.DimGray;
            this.dgEventi.Location = new System.Drawing.Point(20, 0);
            this.dgEventi.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgEventi.MultiSelect = false;
            this.dgEventi.Name = "dgEventi";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEventi.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgEventi.RowHeadersVisible = false;
            this.dgEventi.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            this.dgEventi.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgEventi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEventi.Size = new System.Drawing.Size(641, 553);
            this.dgEventi.TabIndex = 18;
            this.dgEventi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEventi_CellClick);
            this.dgEventi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEventi_CellClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "check_empty.png");
            this.imageList1.Images.SetKeyName(1, "checked_cloud.png");
            this.imageList1.Images.SetKeyName(2, "checked_partial_cloud.png");
            // 
            // dgEventiFast
            // 
            this.dgEventiFast.AllowUserToAddRows = false;
            this.dgEventiFast.AllowUserToDeleteRows = false;
            this.dgEventiFast.BackgroundColor = System.Drawing.Color.White;
            this.dgEventiFast.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEventiFast.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgEventiFast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgEventiFast.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgEventiFast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEventiFast.EnableHeadersVisualStyles = false;
            this.dgEventiFast.GridColor = System.Drawing.Color.DimGray;
            this.dgEventiFast.Location = new System.Drawing.Point(20, 0);
            this.dgEventiFast.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgEventiFast.MultiSelect = false;
            this.dgEventiFast.Name = "dgEventiFast";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEventiFast.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgEventiFast.RowHeadersVisible = false;
            this.dgEventiFast.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            this.dgEventiFast.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgEventiFast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEventiFast.Size = new System.Drawing.Size(641, 553);
            this.dgEventiFast.TabIndex = 20;
            this.dgEventiFast.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEventiFast_CellContentClick);
            this.dgEventiFast.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEventiFast_CellContentClick);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1002, 598);
            this.pnlMain.TabIndex = 21;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnlEvents);
            this.pnlFill.Controls.Add(this.panel2);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(341, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(661, 598);
            this.pnlFill.TabIndex = 172;
            // 
            // pnlEvents
            // 
            this.pnlEvents.BackColor = System.Drawing.Color.Transparent;
            this.pnlEvents.Controls.Add(this.dgEventiFast);
            this.pnlEvents.Controls.Add(this.dgEventi);
            this.pnlEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvents.Location = new System.Drawing.Point(0, 45);
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pnlEvents.Size = new System.Drawing.Size(661, 553);
            this.pnlEvents.TabIndex = 21;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblAdvancedView);
            this.panel2.Controls.Add(this.btnAdvCloud);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 45);
            this.panel2.TabIndex = 22;
            // 
            // lblAdvancedView
            // 
            this.lblAdvancedView.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAdvancedView.ForeColor = System.Drawing.Color.DimGray;
            this.lblAdvancedView.Location = new System.Drawing.Point(52, 10);
            this.lblAdvancedView.Name = "lblAdvancedView";
            this.lblAdvancedView.Size = new System.Drawing.Size(203, 26);
            this.lblAdvancedView.TabIndex = 232;
            this.lblAdvancedView.Text = "_Vedi Eventi in dettaglio";
            this.lblAdvancedView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdvCloud
            // 
            this.btnAdvCloud.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnAdvCloud.BackgroundImage = global::PanelAnchise.Properties.Resources.button_open_dettails;
            this.btnAdvCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvCloud.FlatAppearance.BorderSize = 0;
            this.btnAdvCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvCloud.ForeColor = System.Drawing.Color.White;
            this.btnAdvCloud.Location = new System.Drawing.Point(20, 10);
            this.btnAdvCloud.Name = "btnAdvCloud";
            this.btnAdvCloud.Size = new System.Drawing.Size(26, 26);
            this.btnAdvCloud.TabIndex = 223;
            this.btnAdvCloud.UseVisualStyleBackColor = false;
            this.btnAdvCloud.Click += new System.EventHandler(this.btnAdvCloud_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblLegend);
            this.panel1.Controls.Add(this.pictureBox7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(419, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 45);
            this.panel1.TabIndex = 21;
            // 
            // lblLegend
            // 
            this.lblLegend.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(45, 1);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(180, 44);
            this.lblLegend.TabIndex = 226;
            this.lblLegend.Text = "_Selezione parziale";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::PanelAnchise.Properties.Resources.checked_partial_cloud;
            this.pictureBox7.Location = new System.Drawing.Point(7, 0);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(50, 44);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 229;
            this.pictureBox7.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlZoneSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(341, 598);
            this.pnlLeft.TabIndex = 58;
            // 
            // pnlZoneSettings
            // 
            this.pnlZoneSettings.AutoScroll = true;
            this.pnlZoneSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlZoneSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlZoneSettings.Controls.Add(this.pictureBox2);
            this.pnlZoneSettings.Controls.Add(this.pnlCompact);
            this.pnlZoneSettings.Controls.Add(this.pnlMax);
            this.pnlZoneSettings.Controls.Add(this.pnlSplitterADV);
            this.pnlZoneSettings.Controls.Add(this.pnlOpt);
            this.pnlZoneSettings.Controls.Add(this.pnlSplitterEnabled);
            this.pnlZoneSettings.Controls.Add(this.pnlEnabled);
            this.pnlZoneSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZoneSettings.Font = new System.Drawing.Font("Arial", 12F);
            this.pnlZoneSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlZoneSettings.Name = "pnlZoneSettings";
            this.pnlZoneSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlZoneSettings.Size = new System.Drawing.Size(321, 578);
            this.pnlZoneSettings.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.logo_cloud;
            this.pictureBox2.Location = new System.Drawing.Point(13, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(289, 137);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 124;
            this.pictureBox2.TabStop = false;
            // 
            // pnlSplitterADV
            // 
            this.pnlSplitterADV.Controls.Add(this.lblAdvCloudOpt);
            this.pnlSplitterADV.Controls.Add(this.splitter1);
            this.pnlSplitterADV.Controls.Add(this.btnAdvancedViewOpt);
            this.pnlSplitterADV.Location = new System.Drawing.Point(13, 559);
            this.pnlSplitterADV.Name = "pnlSplitterADV";
            this.pnlSplitterADV.Size = new System.Drawing.Size(289, 35);
            this.pnlSplitterADV.TabIndex = 206;
            // 
            // lblAdvCloudOpt
            // 
            this.lblAdvCloudOpt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAdvCloudOpt.AutoSize = true;
            this.lblAdvCloudOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvCloudOpt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAdvCloudOpt.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblAdvCloudOpt.Location = new System.Drawing.Point(24, 13);
            this.lblAdvCloudOpt.Name = "lblAdvCloudOpt";
            this.lblAdvCloudOpt.Size = new System.Drawing.Size(107, 16);
            this.lblAdvCloudOpt.TabIndex = 14;
            this.lblAdvCloudOpt.Tag = "0";
            this.lblAdvCloudOpt.Text = "_Cloud Settings";
            this.lblAdvCloudOpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_adv_cloud;
            this.splitter1.Location = new System.Drawing.Point(27, 12);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(262, 20);
            this.splitter1.TabIndex = 195;
            this.splitter1.TabStop = false;
            // 
            // btnAdvancedViewOpt
            // 
            this.btnAdvancedViewOpt.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvancedViewOpt.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_cloud_closed;
            this.btnAdvancedViewOpt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvancedViewOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvancedViewOpt.FlatAppearance.BorderSize = 0;
            this.btnAdvancedViewOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedViewOpt.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnAdvancedViewOpt.ForeColor = System.Drawing.Color.White;
            this.btnAdvancedViewOpt.ImageIndex = 4;
            this.btnAdvancedViewOpt.Location = new System.Drawing.Point(3, 12);
            this.btnAdvancedViewOpt.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvancedViewOpt.Name = "btnAdvancedViewOpt";
            this.btnAdvancedViewOpt.Size = new System.Drawing.Size(20, 20);
            this.btnAdvancedViewOpt.TabIndex = 194;
            this.btnAdvancedViewOpt.Tag = "_options";
            this.btnAdvancedViewOpt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvancedViewOpt.UseVisualStyleBackColor = false;
            this.btnAdvancedViewOpt.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlOpt
            // 
            this.pnlOpt.Controls.Add(this.lblOpt4);
            this.pnlOpt.Controls.Add(this.ckbOpt4);
            this.pnlOpt.Controls.Add(this.lblOpt3);
            this.pnlOpt.Controls.Add(this.ckbOpt3);
            this.pnlOpt.Controls.Add(this.lblOpt2);
            this.pnlOpt.Controls.Add(this.ckbOpt2);
            this.pnlOpt.Controls.Add(this.lblOpt1);
            this.pnlOpt.Controls.Add(this.ckbOpt1);
            this.pnlOpt.Controls.Add(this.lblOpt0);
            this.pnlOpt.Controls.Add(this.ckbOpt0);
            this.pnlOpt.Location = new System.Drawing.Point(13, 600);
            this.pnlOpt.Name = "pnlOpt";
            this.pnlOpt.Size = new System.Drawing.Size(289, 174);
            this.pnlOpt.TabIndex = 207;
            this.pnlOpt.Visible = false;
            // 
            // lblOpt4
            // 
            this.lblOpt4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt4.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt4.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt4.Location = new System.Drawing.Point(46, 134);
            this.lblOpt4.Name = "lblOpt4";
            this.lblOpt4.Size = new System.Drawing.Size(233, 32);
            this.lblOpt4.TabIndex = 73;
            this.lblOpt4.Text = "_LabelOpt4";
            this.lblOpt4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt4
            // 
            this.ckbOpt4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt4.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt4.Location = new System.Drawing.Point(27, 143);
            this.ckbOpt4.Name = "ckbOpt4";
            this.ckbOpt4.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt4.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt4.TabIndex = 72;
            this.ckbOpt4.Tag = "4";
            this.ckbOpt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt4.UseCustomBackColor = true;
            this.ckbOpt4.UseCustomForeColor = true;
            this.ckbOpt4.UseSelectable = true;
            // 
            // lblOpt3
            // 
            this.lblOpt3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt3.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt3.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt3.Location = new System.Drawing.Point(46, 102);
            this.lblOpt3.Name = "lblOpt3";
            this.lblOpt3.Size = new System.Drawing.Size(233, 32);
            this.lblOpt3.TabIndex = 71;
            this.lblOpt3.Text = "_LabelOpt3";
            this.lblOpt3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt3
            // 
            this.ckbOpt3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt3.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt3.Location = new System.Drawing.Point(27, 111);
            this.ckbOpt3.Name = "ckbOpt3";
            this.ckbOpt3.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt3.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt3.TabIndex = 70;
            this.ckbOpt3.Tag = "4";
            this.ckbOpt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt3.UseCustomBackColor = true;
            this.ckbOpt3.UseCustomForeColor = true;
            this.ckbOpt3.UseSelectable = true;
            // 
            // lblOpt2
            // 
            this.lblOpt2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt2.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt2.Location = new System.Drawing.Point(46, 70);
            this.lblOpt2.Name = "lblOpt2";
            this.lblOpt2.Size = new System.Drawing.Size(233, 32);
            this.lblOpt2.TabIndex = 69;
            this.lblOpt2.Text = "_LabelOpt2";
            this.lblOpt2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt2
            // 
            this.ckbOpt2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt2.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt2.Location = new System.Drawing.Point(27, 79);
            this.ckbOpt2.Name = "ckbOpt2";
            this.ckbOpt2.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt2.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt2.TabIndex = 68;
            this.ckbOpt2.Tag = "3";
            this.ckbOpt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt2.UseCustomBackColor = true;
            this.ckbOpt2.UseCustomForeColor = true;
            this.ckbOpt2.UseSelectable = true;
            // 
            // lblOpt1
            // 
            this.lblOpt1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt1.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt1.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt1.Location = new System.Drawing.Point(46, 38);
            this.lblOpt1.Name = "lblOpt1";
            this.lblOpt1.Size = new System.Drawing.Size(233, 32);
            this.lblOpt1.TabIndex = 67;
            this.lblOpt1.Text = "_LabelOpt1";
            this.lblOpt1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt1
            // 
            this.ckbOpt1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt1.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt1.Location = new System.Drawing.Point(27, 47);
            this.ckbOpt1.Name = "ckbOpt1";
            this.ckbOpt1.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt1.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt1.TabIndex = 66;
            this.ckbOpt1.Tag = "2";
            this.ckbOpt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt1.UseCustomBackColor = true;
            this.ckbOpt1.UseCustomForeColor = true;
            this.ckbOpt1.UseSelectable = true;
            // 
            // lblOpt0
            // 
            this.lblOpt0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt0.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt0.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt0.Location = new System.Drawing.Point(46, 6);
            this.lblOpt0.Name = "lblOpt0";
            this.lblOpt0.Size = new System.Drawing.Size(233, 32);
            this.lblOpt0.TabIndex = 65;
            this.lblOpt0.Text = "_LabelOpt0";
            this.lblOpt0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt0
            // 
            this.ckbOpt0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt0.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt0.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt0.Location = new System.Drawing.Point(27, 15);
            this.ckbOpt0.Name = "ckbOpt0";
            this.ckbOpt0.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt0.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt0.TabIndex = 64;
            this.ckbOpt0.Tag = "1";
            this.ckbOpt0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt0.UseCustomBackColor = true;
            this.ckbOpt0.UseCustomForeColor = true;
            this.ckbOpt0.UseSelectable = true;
            // 
            // pnlSplitterEnabled
            // 
            this.pnlSplitterEnabled.Controls.Add(this.lblAdvCloudEnabled);
            this.pnlSplitterEnabled.Controls.Add(this.pictureBox4);
            this.pnlSplitterEnabled.Controls.Add(this.btnAdvancedViewEnabled);
            this.pnlSplitterEnabled.Location = new System.Drawing.Point(13, 780);
            this.pnlSplitterEnabled.Name = "pnlSplitterEnabled";
            this.pnlSplitterEnabled.Size = new System.Drawing.Size(289, 35);
            this.pnlSplitterEnabled.TabIndex = 208;
            // 
            // lblAdvCloudEnabled
            // 
            this.lblAdvCloudEnabled.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAdvCloudEnabled.AutoSize = true;
            this.lblAdvCloudEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvCloudEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAdvCloudEnabled.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblAdvCloudEnabled.Location = new System.Drawing.Point(24, 14);
            this.lblAdvCloudEnabled.Name = "lblAdvCloudEnabled";
            this.lblAdvCloudEnabled.Size = new System.Drawing.Size(100, 16);
            this.lblAdvCloudEnabled.TabIndex = 14;
            this.lblAdvCloudEnabled.Tag = "0";
            this.lblAdvCloudEnabled.Text = "_Cloud Enable";
            this.lblAdvCloudEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PanelAnchise.Properties.Resources.splitter_adv_cloud;
            this.pictureBox4.Location = new System.Drawing.Point(27, 13);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(262, 20);
            this.pictureBox4.TabIndex = 195;
            this.pictureBox4.TabStop = false;
            // 
            // btnAdvancedViewEnabled
            // 
            this.btnAdvancedViewEnabled.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvancedViewEnabled.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_cloud_closed;
            this.btnAdvancedViewEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvancedViewEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvancedViewEnabled.FlatAppearance.BorderSize = 0;
            this.btnAdvancedViewEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvancedViewEnabled.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnAdvancedViewEnabled.ForeColor = System.Drawing.Color.White;
            this.btnAdvancedViewEnabled.ImageIndex = 4;
            this.btnAdvancedViewEnabled.Location = new System.Drawing.Point(3, 13);
            this.btnAdvancedViewEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvancedViewEnabled.Name = "btnAdvancedViewEnabled";
            this.btnAdvancedViewEnabled.Size = new System.Drawing.Size(20, 20);
            this.btnAdvancedViewEnabled.TabIndex = 194;
            this.btnAdvancedViewEnabled.Tag = "_enable";
            this.btnAdvancedViewEnabled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvancedViewEnabled.UseVisualStyleBackColor = false;
            this.btnAdvancedViewEnabled.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlEnabled
            // 
            this.pnlEnabled.Controls.Add(this.lblOpt22);
            this.pnlEnabled.Controls.Add(this.lblOpt16);
            this.pnlEnabled.Controls.Add(this.ckbOpt22);
            this.pnlEnabled.Controls.Add(this.ckbOpt19);
            this.pnlEnabled.Controls.Add(this.lblOpt18);
            this.pnlEnabled.Controls.Add(this.lblOpt21);
            this.pnlEnabled.Controls.Add(this.lblOpt19);
            this.pnlEnabled.Controls.Add(this.ckbOpt16);
            this.pnlEnabled.Controls.Add(this.ckbOpt18);
            this.pnlEnabled.Controls.Add(this.ckbOpt21);
            this.pnlEnabled.Controls.Add(this.ckbOpt20);
            this.pnlEnabled.Controls.Add(this.ckbOpt17);
            this.pnlEnabled.Controls.Add(this.lblOpt17);
            this.pnlEnabled.Controls.Add(this.lblOpt20);
            this.pnlEnabled.Location = new System.Drawing.Point(13, 821);
            this.pnlEnabled.Name = "pnlEnabled";
            this.pnlEnabled.Size = new System.Drawing.Size(289, 231);
            this.pnlEnabled.TabIndex = 209;
            this.pnlEnabled.Visible = false;
            // 
            // lblOpt22
            // 
            this.lblOpt22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt22.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt22.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt22.Location = new System.Drawing.Point(47, 193);
            this.lblOpt22.Name = "lblOpt22";
            this.lblOpt22.Size = new System.Drawing.Size(233, 32);
            this.lblOpt22.TabIndex = 77;
            this.lblOpt22.Text = "_LabelOpt22";
            this.lblOpt22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpt16
            // 
            this.lblOpt16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt16.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt16.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt16.Location = new System.Drawing.Point(47, 1);
            this.lblOpt16.Name = "lblOpt16";
            this.lblOpt16.Size = new System.Drawing.Size(233, 32);
            this.lblOpt16.TabIndex = 65;
            this.lblOpt16.Text = "_LabelOpt16";
            this.lblOpt16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt22
            // 
            this.ckbOpt22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt22.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt22.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt22.Location = new System.Drawing.Point(28, 202);
            this.ckbOpt22.Name = "ckbOpt22";
            this.ckbOpt22.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt22.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt22.TabIndex = 76;
            this.ckbOpt22.Tag = "3";
            this.ckbOpt22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt22.UseCustomBackColor = true;
            this.ckbOpt22.UseCustomForeColor = true;
            this.ckbOpt22.UseSelectable = true;
            // 
            // ckbOpt19
            // 
            this.ckbOpt19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt19.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt19.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt19.Location = new System.Drawing.Point(28, 106);
            this.ckbOpt19.Name = "ckbOpt19";
            this.ckbOpt19.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt19.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt19.TabIndex = 70;
            this.ckbOpt19.Tag = "4";
            this.ckbOpt19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt19.UseCustomBackColor = true;
            this.ckbOpt19.UseCustomForeColor = true;
            this.ckbOpt19.UseSelectable = true;
            // 
            // lblOpt18
            // 
            this.lblOpt18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt18.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt18.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt18.Location = new System.Drawing.Point(47, 65);
            this.lblOpt18.Name = "lblOpt18";
            this.lblOpt18.Size = new System.Drawing.Size(233, 32);
            this.lblOpt18.TabIndex = 69;
            this.lblOpt18.Text = "_LabelOpt18";
            this.lblOpt18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpt21
            // 
            this.lblOpt21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt21.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt21.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt21.Location = new System.Drawing.Point(47, 161);
            this.lblOpt21.Name = "lblOpt21";
            this.lblOpt21.Size = new System.Drawing.Size(233, 32);
            this.lblOpt21.TabIndex = 75;
            this.lblOpt21.Text = "_LabelOpt21";
            this.lblOpt21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpt19
            // 
            this.lblOpt19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt19.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt19.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt19.Location = new System.Drawing.Point(47, 97);
            this.lblOpt19.Name = "lblOpt19";
            this.lblOpt19.Size = new System.Drawing.Size(233, 32);
            this.lblOpt19.TabIndex = 71;
            this.lblOpt19.Text = "_LabelOpt19";
            this.lblOpt19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOpt16
            // 
            this.ckbOpt16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt16.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt16.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt16.Location = new System.Drawing.Point(28, 10);
            this.ckbOpt16.Name = "ckbOpt16";
            this.ckbOpt16.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt16.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt16.TabIndex = 64;
            this.ckbOpt16.Tag = "1";
            this.ckbOpt16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt16.UseCustomBackColor = true;
            this.ckbOpt16.UseCustomForeColor = true;
            this.ckbOpt16.UseSelectable = true;
            // 
            // ckbOpt18
            // 
            this.ckbOpt18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt18.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt18.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt18.Location = new System.Drawing.Point(28, 74);
            this.ckbOpt18.Name = "ckbOpt18";
            this.ckbOpt18.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt18.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt18.TabIndex = 68;
            this.ckbOpt18.Tag = "3";
            this.ckbOpt18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt18.UseCustomBackColor = true;
            this.ckbOpt18.UseCustomForeColor = true;
            this.ckbOpt18.UseSelectable = true;
            // 
            // ckbOpt21
            // 
            this.ckbOpt21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt21.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt21.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt21.Location = new System.Drawing.Point(28, 170);
            this.ckbOpt21.Name = "ckbOpt21";
            this.ckbOpt21.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt21.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt21.TabIndex = 74;
            this.ckbOpt21.Tag = "2";
            this.ckbOpt21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt21.UseCustomBackColor = true;
            this.ckbOpt21.UseCustomForeColor = true;
            this.ckbOpt21.UseSelectable = true;
            // 
            // ckbOpt20
            // 
            this.ckbOpt20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt20.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt20.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt20.Location = new System.Drawing.Point(28, 138);
            this.ckbOpt20.Name = "ckbOpt20";
            this.ckbOpt20.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt20.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt20.TabIndex = 72;
            this.ckbOpt20.Tag = "1";
            this.ckbOpt20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt20.UseCustomBackColor = true;
            this.ckbOpt20.UseCustomForeColor = true;
            this.ckbOpt20.UseSelectable = true;
            // 
            // ckbOpt17
            // 
            this.ckbOpt17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckbOpt17.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt17.ForeColor = System.Drawing.Color.Transparent;
            this.ckbOpt17.Location = new System.Drawing.Point(28, 42);
            this.ckbOpt17.Name = "ckbOpt17";
            this.ckbOpt17.Size = new System.Drawing.Size(15, 14);
            this.ckbOpt17.Style = MetroFramework.MetroColorStyle.Blue;
            this.ckbOpt17.TabIndex = 66;
            this.ckbOpt17.Tag = "2";
            this.ckbOpt17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbOpt17.UseCustomBackColor = true;
            this.ckbOpt17.UseCustomForeColor = true;
            this.ckbOpt17.UseSelectable = true;
            // 
            // lblOpt17
            // 
            this.lblOpt17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt17.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt17.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt17.Location = new System.Drawing.Point(47, 33);
            this.lblOpt17.Name = "lblOpt17";
            this.lblOpt17.Size = new System.Drawing.Size(233, 32);
            this.lblOpt17.TabIndex = 67;
            this.lblOpt17.Text = "_LabelOpt17";
            this.lblOpt17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpt20
            // 
            this.lblOpt20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpt20.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOpt20.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpt20.Location = new System.Drawing.Point(47, 129);
            this.lblOpt20.Name = "lblOpt20";
            this.lblOpt20.Size = new System.Drawing.Size(233, 32);
            this.lblOpt20.TabIndex = 73;
            this.lblOpt20.Text = "_LabelOpt20";
            this.lblOpt20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucCloud";
            this.Size = new System.Drawing.Size(1002, 598);
            this.Load += new System.EventHandler(this.ucCloud_Load);
            this.pnlCompact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAliveTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFaultSocketTimeout)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAliveTimeoutMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFaultSocketTimeoutMax)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventiFast)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlEvents.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlZoneSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlSplitterADV.ResumeLayout(false);
            this.pnlSplitterADV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlOpt.ResumeLayout(false);
            this.pnlSplitterEnabled.ResumeLayout(false);
            this.pnlSplitterEnabled.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlEnabled.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Used for models other than PRAESIDIA and PRAESIDIA-ULTRA. The constructor hides
        /// whichever of this panel and pnlMax does not apply, so only one is visible and the
        /// other's values are never written.
        /// </summary>
        private System.Windows.Forms.Panel pnlCompact;
        /// <summary>
        /// Its controls read and write CloudParametersPrg, while pnlCompact's controls use
        /// CloudParametersPrgCOMPACT.
        /// </summary>
        private System.Windows.Forms.Panel pnlMax;
        /// <summary>
        /// Public so code outside the control can reach the detailed grid; its hidden column 13
        /// holds the event index that GridToStructEventi turns into a byte and bit, e.g. index 19
        /// gives byte 2, bit 3.
        /// </summary>
        public System.Windows.Forms.DataGridView dgEventi;
        /// <summary>
        /// Image order matters: 0 is the empty mark, 1 the full mark and 2 the partial mark, and
        /// the grids pick images by these positions.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblFaultSocketTimeout;
        /// <summary>
        /// The designer bounds this field to 15..65535 because FormToStruct stores it with
        /// Convert.ToUInt16, so the value always fits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudFaultSocketTimeout;
        private System.Windows.Forms.Label lblKeepAliveTimeout;
        /// <summary>
        /// Bounded to 5..255 so Convert.ToByte in FormToStruct cannot overflow; a stored value
        /// outside the range throws in StructToForm and is silently kept at the old one.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudKeepAliveTimeout;
        /// <summary>
        /// Hidden by the constructor. StructToForm shows it, and moves it within flowLayoutPanel2,
        /// only when Dialer4G reports more than one enrolled board.
        /// </summary>
        public System.Windows.Forms.Label lblIFMDialEnabled;
        /// <summary>
        /// Takes the same localized string (id 125) as lblEthernet.
        /// </summary>
        public System.Windows.Forms.Label lblIFMLanEnabled;
        private System.Windows.Forms.Label lblKeepAliveTimeoutMax;
        /// <summary>
        /// Has a maximum of 255 and no minimum set. FormToStruct stores its value with
        /// Convert.ToByte.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudKeepAliveTimeoutMax;
        private System.Windows.Forms.Label lblFaultSocketTimeoutMax;
        /// <summary>
        /// Has no minimum set, so 0 is accepted here while the compact field needs at least 15.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudFaultSocketTimeoutMax;
        /// <summary>
        /// Filled from the text file named after the chosen area, with a "&lt;select&gt;" row
        /// first. For this reason FormToStruct stores SelectedIndex - 1 as TimeRegion: the first
        /// file line is at index 1 and is stored as 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTimeRegion;
        /// <summary>
        /// Its value becomes the TimeArea byte through TimeAreaToNumber; for example, "Asia"
        /// becomes 4 and an unknown value becomes 7.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTimeArea;
        private System.Windows.Forms.Label lblTimeRegion;
        private System.Windows.Forms.Label lblTimeArea;
        /// <summary>
        /// When the area is "Others", the region text is written to TimeZone alone, with no "area/"
        /// prefix.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTimeRegionMax;
        /// <summary>
        /// On load, its value is found by substring matching on the stored zone text through
        /// TimeAreaByPanelMax; for example, "Europe/Rome" gives "Europe".
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTimeAreaMax;
        private System.Windows.Forms.Label lblTimeRegionMax;
        private System.Windows.Forms.Label lblTimeAreaMax;
        /// <summary>
        /// The grouped grid is rebuilt from dgEventi each time the detailed view closes, so edits
        /// made only here reach the panel through SetRowFast.
        /// </summary>
        public System.Windows.Forms.DataGridView dgEventiFast;
        private System.Windows.Forms.Label lblGetTimeMax;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlLeft;
        /// <summary>
        /// AutoScroll is on and child order sets the vertical order. Because of this, hiding pnlOpt
        /// or pnlEnabled pulls the sections below it upward.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlZoneSettings;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Starts hidden in the designer and is shown only when DialerCompact.Version is non-zero,
        /// but FormToStruct still writes its bit.
        /// </summary>
        public MetroFramework.Controls.MetroCheckBox ckbSim;
        private MetroFramework.Controls.MetroCheckBox ckbGetTime;
        private MetroFramework.Controls.MetroCheckBox ckbEthernet;
        /// <summary>
        /// Hidden at construction and shown only when more than one board is enrolled, yet its
        /// state is written back in either case.
        /// </summary>
        public MetroFramework.Controls.MetroCheckBox ckbIFMDialEnabled;
        private MetroFramework.Controls.MetroCheckBox ckbGetTimeMax;
        private MetroFramework.Controls.MetroCheckBox ckbIFMLanEnabled;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public System.Windows.Forms.Label lblEthernet;
        private System.Windows.Forms.Label lblGetTime;
        public System.Windows.Forms.Label lblSim;
        /// <summary>
        /// The SetChildIndex calls in StructToForm use fixed positions 4 and 5, so they depend on
        /// the order in which the six controls are added here.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel pnlEvents;
        private System.Windows.Forms.Panel pnlSplitterADV;
        private System.Windows.Forms.Label lblAdvCloudOpt;
        private System.Windows.Forms.PictureBox splitter1;
        /// <summary>
        /// Its Tag "_options" tells btnAdvancedView1_Click to flip options_visible. SetVisible then
        /// swaps this button's image between open and closed.
        /// </summary>
        private System.Windows.Forms.Button btnAdvancedViewOpt;
        /// <summary>
        /// Starts hidden. ucCloud_Load tags ckbOpt0 to ckbOpt4 as "96-0" to "96-4", which maps them
        /// to bits 0 to 4 of SoftwareData byte 96.
        /// </summary>
        private System.Windows.Forms.Panel pnlOpt;
        private System.Windows.Forms.Label lblOpt3;
        private MetroFramework.Controls.MetroCheckBox ckbOpt3;
        private System.Windows.Forms.Label lblOpt2;
        private MetroFramework.Controls.MetroCheckBox ckbOpt2;
        private System.Windows.Forms.Label lblOpt1;
        private MetroFramework.Controls.MetroCheckBox ckbOpt1;
        private System.Windows.Forms.Label lblOpt0;
        /// <summary>
        /// The designer Tag "1" is replaced in ucCloud_Load before the checkbox joins ckb_list.
        /// Until then, ckb_list is empty, so the constructor's StructToForm reads no tags.
        /// </summary>
        private MetroFramework.Controls.MetroCheckBox ckbOpt0;
        private System.Windows.Forms.Panel pnlSplitterEnabled;
        private System.Windows.Forms.Label lblAdvCloudEnabled;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// Its Tag "_enable" tells btnAdvancedView1_Click to flip enabled_visible.
        /// </summary>
        private System.Windows.Forms.Button btnAdvancedViewEnabled;
        /// <summary>
        /// Starts hidden. It holds ckbOpt16 to ckbOpt22, which ucCloud_Load maps to bits 0 to 6 of
        /// SoftwareData byte 98.
        /// </summary>
        private System.Windows.Forms.Panel pnlEnabled;
        private System.Windows.Forms.Label lblOpt22;
        private MetroFramework.Controls.MetroCheckBox ckbOpt22;
        private System.Windows.Forms.Label lblOpt21;
        private MetroFramework.Controls.MetroCheckBox ckbOpt21;
        private System.Windows.Forms.Label lblOpt20;
        private MetroFramework.Controls.MetroCheckBox ckbOpt20;
        private System.Windows.Forms.Label lblOpt19;
        private MetroFramework.Controls.MetroCheckBox ckbOpt19;
        private System.Windows.Forms.Label lblOpt18;
        private MetroFramework.Controls.MetroCheckBox ckbOpt18;
        private System.Windows.Forms.Label lblOpt17;
        private MetroFramework.Controls.MetroCheckBox ckbOpt17;
        private System.Windows.Forms.Label lblOpt16;
        private MetroFramework.Controls.MetroCheckBox ckbOpt16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLegend;
        /// <summary>
        /// Toggles between the grouped grid and the detailed grid. Each return to the grouped view
        /// rebuilds it from dgEventi so its marks show the current per-event state.
        /// </summary>
        private System.Windows.Forms.Button btnAdvCloud;
        /// <summary>
        /// Legend icon shown beside lblLegend, which labels the partial-selection mark.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label lblAdvancedView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblOpt4;
        private MetroFramework.Controls.MetroCheckBox ckbOpt4;
        private System.Windows.Forms.Label lblBackupPorts;
        /// <summary>
        /// Maps to bit 0 of CloudParametersPrgCOMPACT.Flags.BackupPorts. Unlike ckbSim, it is never
        /// hidden.
        /// </summary>
        private MetroFramework.Controls.MetroCheckBox ckbBackupPorts;
    }
}
