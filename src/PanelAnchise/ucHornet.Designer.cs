namespace PanelAnchise
{
    partial class ucHornet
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
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cmbBitRate = new System.Windows.Forms.ComboBox();
            this.nudCanChannel = new System.Windows.Forms.NumericUpDown();
            this.lblCanChannel = new System.Windows.Forms.Label();
            this.lblEnrolled1 = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.lblBitRate = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtSn = new System.Windows.Forms.Label();
            this.cmbAddress = new System.Windows.Forms.Label();
            this.lblBitRateVal = new System.Windows.Forms.Label();
            this.nudPresenceFilter = new System.Windows.Forms.NumericUpDown();
            this.lblPresenceFilter = new System.Windows.Forms.Label();
            this.pcbCase = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlNacModule = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMaxNumLedOn1 = new System.Windows.Forms.Panel();
            this.pnlIntermittenze = new System.Windows.Forms.Panel();
            this.pnlPresenceFilter = new System.Windows.Forms.Panel();
            this.pnlReCheckLoop1 = new System.Windows.Forms.Panel();
            this.pnlDoppioDriving1 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHornetDiagnostic = new System.Windows.Forms.Panel();
            this.lblHornetDiagnostic = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLinkA = new System.Windows.Forms.Label();
            this.lblLinkB = new System.Windows.Forms.Label();
            this.btnRealtime = new System.Windows.Forms.Button();
            this.lblValAckB = new System.Windows.Forms.Label();
            this.lblValAckA = new System.Windows.Forms.Label();
            this.lblAckA = new System.Windows.Forms.Label();
            this.lblAckB = new System.Windows.Forms.Label();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPresenceFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlNacModule.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlMaxNumLedOn1.SuspendLayout();
            this.pnlIntermittenze.SuspendLayout();
            this.pnlPresenceFilter.SuspendLayout();
            this.pnlReCheckLoop1.SuspendLayout();
            this.pnlDoppioDriving1.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlHornetDiagnostic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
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
            this.cmbPosition.Location = new System.Drawing.Point(203, 4);
            this.cmbPosition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(112, 25);
            this.cmbPosition.TabIndex = 9;
            // 
            // lblPosition
            // 
            this.lblPosition.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPosition.ForeColor = System.Drawing.Color.DimGray;
            this.lblPosition.Location = new System.Drawing.Point(31, 3);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(166, 33);
            this.lblPosition.TabIndex = 8;
            this.lblPosition.Text = "_Position";
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(21, 22);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(159, 19);
            this.lblSn.TabIndex = 5;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(28, 1);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(169, 33);
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "_Indirizzo Hornet";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBitRate
            // 
            this.cmbBitRate.BackColor = System.Drawing.Color.DimGray;
            this.cmbBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitRate.Enabled = false;
            this.cmbBitRate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBitRate.ForeColor = System.Drawing.Color.White;
            this.cmbBitRate.FormattingEnabled = true;
            this.cmbBitRate.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbBitRate.Location = new System.Drawing.Point(203, 36);
            this.cmbBitRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBitRate.Name = "cmbBitRate";
            this.cmbBitRate.Size = new System.Drawing.Size(112, 25);
            this.cmbBitRate.TabIndex = 13;
            // 
            // nudCanChannel
            // 
            this.nudCanChannel.BackColor = System.Drawing.Color.DimGray;
            this.nudCanChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCanChannel.ForeColor = System.Drawing.Color.White;
            this.nudCanChannel.Location = new System.Drawing.Point(203, 4);
            this.nudCanChannel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCanChannel.Name = "nudCanChannel";
            this.nudCanChannel.Size = new System.Drawing.Size(112, 26);
            this.nudCanChannel.TabIndex = 28;
            // 
            // lblCanChannel
            // 
            this.lblCanChannel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCanChannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblCanChannel.Location = new System.Drawing.Point(31, 1);
            this.lblCanChannel.Name = "lblCanChannel";
            this.lblCanChannel.Size = new System.Drawing.Size(166, 33);
            this.lblCanChannel.TabIndex = 27;
            this.lblCanChannel.Text = "_CanChannel";
            this.lblCanChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEnrolled1
            // 
            this.lblEnrolled1.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEnrolled1.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled1.Location = new System.Drawing.Point(31, 1);
            this.lblEnrolled1.Name = "lblEnrolled1";
            this.lblEnrolled1.Size = new System.Drawing.Size(166, 33);
            this.lblEnrolled1.TabIndex = 25;
            this.lblEnrolled1.Text = "_Enrolled";
            this.lblEnrolled1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.AutoSize = true;
            this.ckbEnrolled.Location = new System.Drawing.Point(203, 6);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(80, 22);
            this.ckbEnrolled.TabIndex = 26;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            // 
            // lblBitRate
            // 
            this.lblBitRate.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBitRate.ForeColor = System.Drawing.Color.DimGray;
            this.lblBitRate.Location = new System.Drawing.Point(28, 1);
            this.lblBitRate.Name = "lblBitRate";
            this.lblBitRate.Size = new System.Drawing.Size(166, 33);
            this.lblBitRate.TabIndex = 12;
            this.lblBitRate.Text = "_Velocità Hornet ";
            this.lblBitRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Arial", 9F);
            this.lblInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblInfo.Location = new System.Drawing.Point(31, 1);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(284, 33);
            this.lblInfo.TabIndex = 30;
            this.lblInfo.Text = "_Per editare i parametri di rete operare in centrale";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(186, 22);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(179, 19);
            this.txtSn.TabIndex = 32;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAddress
            // 
            this.cmbAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbAddress.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAddress.Location = new System.Drawing.Point(209, 1);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(106, 33);
            this.cmbAddress.TabIndex = 33;
            this.cmbAddress.Text = "_Address";
            this.cmbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBitRateVal
            // 
            this.lblBitRateVal.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBitRateVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblBitRateVal.Location = new System.Drawing.Point(209, 1);
            this.lblBitRateVal.Name = "lblBitRateVal";
            this.lblBitRateVal.Size = new System.Drawing.Size(106, 33);
            this.lblBitRateVal.TabIndex = 34;
            this.lblBitRateVal.Text = "_Velocità Hornet ";
            this.lblBitRateVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPresenceFilter
            // 
            this.nudPresenceFilter.BackColor = System.Drawing.Color.White;
            this.nudPresenceFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPresenceFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPresenceFilter.ForeColor = System.Drawing.Color.DimGray;
            this.nudPresenceFilter.Location = new System.Drawing.Point(212, 7);
            this.nudPresenceFilter.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPresenceFilter.Name = "nudPresenceFilter";
            this.nudPresenceFilter.Size = new System.Drawing.Size(99, 21);
            this.nudPresenceFilter.TabIndex = 57;
            // 
            // lblPresenceFilter
            // 
            this.lblPresenceFilter.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPresenceFilter.ForeColor = System.Drawing.Color.DimGray;
            this.lblPresenceFilter.Location = new System.Drawing.Point(31, 1);
            this.lblPresenceFilter.Name = "lblPresenceFilter";
            this.lblPresenceFilter.Size = new System.Drawing.Size(178, 33);
            this.lblPresenceFilter.TabIndex = 56;
            this.lblPresenceFilter.Text = "_PresenceFilter";
            this.lblPresenceFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pcbCase
            // 
            this.pcbCase.Image = global::PanelAnchise.Properties.Resources.modulo_hornet;
            this.pcbCase.Location = new System.Drawing.Point(21, 33);
            this.pcbCase.Name = "pcbCase";
            this.pcbCase.Size = new System.Drawing.Size(359, 190);
            this.pcbCase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCase.TabIndex = 31;
            this.pcbCase.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlNacModule);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 600);
            this.pnlMain.TabIndex = 58;
            // 
            // pnlNacModule
            // 
            this.pnlNacModule.Controls.Add(this.txtSn);
            this.pnlNacModule.Controls.Add(this.lblSn);
            this.pnlNacModule.Controls.Add(this.flowLayoutPanel1);
            this.pnlNacModule.Controls.Add(this.pcbCase);
            this.pnlNacModule.ForeColor = System.Drawing.Color.Black;
            this.pnlNacModule.Location = new System.Drawing.Point(3, 3);
            this.pnlNacModule.Name = "pnlNacModule";
            this.pnlNacModule.Size = new System.Drawing.Size(398, 583);
            this.pnlNacModule.TabIndex = 28;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel1.Controls.Add(this.pnlMaxNumLedOn1);
            this.flowLayoutPanel1.Controls.Add(this.pnlIntermittenze);
            this.flowLayoutPanel1.Controls.Add(this.pnlPresenceFilter);
            this.flowLayoutPanel1.Controls.Add(this.pnlReCheckLoop1);
            this.flowLayoutPanel1.Controls.Add(this.pnlDoppioDriving1);
            this.flowLayoutPanel1.Controls.Add(this.panel24);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.pnlHornetDiagnostic);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(21, 224);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(359, 356);
            this.flowLayoutPanel1.TabIndex = 185;
            this.flowLayoutPanel1.Tag = "0";
            // 
            // pnlMaxNumLedOn1
            // 
            this.pnlMaxNumLedOn1.BackColor = System.Drawing.Color.Transparent;
            this.pnlMaxNumLedOn1.Controls.Add(this.lblAddress);
            this.pnlMaxNumLedOn1.Controls.Add(this.cmbAddress);
            this.pnlMaxNumLedOn1.Location = new System.Drawing.Point(3, 8);
            this.pnlMaxNumLedOn1.Name = "pnlMaxNumLedOn1";
            this.pnlMaxNumLedOn1.Size = new System.Drawing.Size(341, 35);
            this.pnlMaxNumLedOn1.TabIndex = 188;
            // 
            // pnlIntermittenze
            // 
            this.pnlIntermittenze.BackColor = System.Drawing.Color.Transparent;
            this.pnlIntermittenze.Controls.Add(this.lblBitRate);
            this.pnlIntermittenze.Controls.Add(this.lblBitRateVal);
            this.pnlIntermittenze.Location = new System.Drawing.Point(3, 49);
            this.pnlIntermittenze.Name = "pnlIntermittenze";
            this.pnlIntermittenze.Size = new System.Drawing.Size(341, 35);
            this.pnlIntermittenze.TabIndex = 190;
            // 
            // pnlPresenceFilter
            // 
            this.pnlPresenceFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlPresenceFilter.Controls.Add(this.nudPresenceFilter);
            this.pnlPresenceFilter.Controls.Add(this.lblPresenceFilter);
            this.pnlPresenceFilter.Location = new System.Drawing.Point(3, 90);
            this.pnlPresenceFilter.Name = "pnlPresenceFilter";
            this.pnlPresenceFilter.Size = new System.Drawing.Size(341, 35);
            this.pnlPresenceFilter.TabIndex = 185;
            this.pnlPresenceFilter.Visible = false;
            // 
            // pnlReCheckLoop1
            // 
            this.pnlReCheckLoop1.BackColor = System.Drawing.Color.Transparent;
            this.pnlReCheckLoop1.Controls.Add(this.lblInfo);
            this.pnlReCheckLoop1.Location = new System.Drawing.Point(3, 131);
            this.pnlReCheckLoop1.Name = "pnlReCheckLoop1";
            this.pnlReCheckLoop1.Size = new System.Drawing.Size(341, 35);
            this.pnlReCheckLoop1.TabIndex = 187;
            // 
            // pnlDoppioDriving1
            // 
            this.pnlDoppioDriving1.BackColor = System.Drawing.Color.Transparent;
            this.pnlDoppioDriving1.Controls.Add(this.lblCanChannel);
            this.pnlDoppioDriving1.Controls.Add(this.nudCanChannel);
            this.pnlDoppioDriving1.Location = new System.Drawing.Point(3, 172);
            this.pnlDoppioDriving1.Name = "pnlDoppioDriving1";
            this.pnlDoppioDriving1.Size = new System.Drawing.Size(341, 35);
            this.pnlDoppioDriving1.TabIndex = 186;
            this.pnlDoppioDriving1.Visible = false;
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.Transparent;
            this.panel24.Controls.Add(this.lblEnrolled1);
            this.panel24.Controls.Add(this.ckbEnrolled);
            this.panel24.Location = new System.Drawing.Point(3, 213);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(341, 35);
            this.panel24.TabIndex = 187;
            this.panel24.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblPosition);
            this.panel1.Controls.Add(this.cmbBitRate);
            this.panel1.Controls.Add(this.cmbPosition);
            this.panel1.Location = new System.Drawing.Point(3, 254);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(341, 65);
            this.panel1.TabIndex = 188;
            this.panel1.Visible = false;
            // 
            // pnlHornetDiagnostic
            // 
            this.pnlHornetDiagnostic.Controls.Add(this.lblHornetDiagnostic);
            this.pnlHornetDiagnostic.Controls.Add(this.pictureBox3);
            this.pnlHornetDiagnostic.Controls.Add(this.lblLinkA);
            this.pnlHornetDiagnostic.Controls.Add(this.lblLinkB);
            this.pnlHornetDiagnostic.Controls.Add(this.btnRealtime);
            this.pnlHornetDiagnostic.Controls.Add(this.lblValAckB);
            this.pnlHornetDiagnostic.Controls.Add(this.lblValAckA);
            this.pnlHornetDiagnostic.Controls.Add(this.lblAckA);
            this.pnlHornetDiagnostic.Controls.Add(this.lblAckB);
            this.pnlHornetDiagnostic.Location = new System.Drawing.Point(3, 325);
            this.pnlHornetDiagnostic.Name = "pnlHornetDiagnostic";
            this.pnlHornetDiagnostic.Size = new System.Drawing.Size(341, 100);
            this.pnlHornetDiagnostic.TabIndex = 212;
            // 
            // lblHornetDiagnostic
            // 
            this.lblHornetDiagnostic.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHornetDiagnostic.AutoSize = true;
            this.lblHornetDiagnostic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHornetDiagnostic.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblHornetDiagnostic.ForeColor = System.Drawing.Color.Crimson;
            this.lblHornetDiagnostic.Location = new System.Drawing.Point(20, 16);
            this.lblHornetDiagnostic.Name = "lblHornetDiagnostic";
            this.lblHornetDiagnostic.Size = new System.Drawing.Size(140, 18);
            this.lblHornetDiagnostic.TabIndex = 208;
            this.lblHornetDiagnostic.Tag = "0";
            this.lblHornetDiagnostic.Text = "_HornetDiagnostic";
            this.lblHornetDiagnostic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter__display_riarma;
            this.pictureBox3.Location = new System.Drawing.Point(2, 14);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(328, 20);
            this.pictureBox3.TabIndex = 210;
            this.pictureBox3.TabStop = false;
            // 
            // lblLinkA
            // 
            this.lblLinkA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblLinkA.ForeColor = System.Drawing.Color.DimGray;
            this.lblLinkA.Location = new System.Drawing.Point(48, 45);
            this.lblLinkA.Name = "lblLinkA";
            this.lblLinkA.Size = new System.Drawing.Size(61, 19);
            this.lblLinkA.TabIndex = 192;
            this.lblLinkA.Text = "_LinkA";
            this.lblLinkA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLinkB
            // 
            this.lblLinkB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblLinkB.ForeColor = System.Drawing.Color.DimGray;
            this.lblLinkB.Location = new System.Drawing.Point(48, 76);
            this.lblLinkB.Name = "lblLinkB";
            this.lblLinkB.Size = new System.Drawing.Size(50, 19);
            this.lblLinkB.TabIndex = 193;
            this.lblLinkB.Text = "_Link B";
            this.lblLinkB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRealtime
            // 
            this.btnRealtime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRealtime.BackColor = System.Drawing.Color.Crimson;
            this.btnRealtime.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnRealtime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRealtime.FlatAppearance.BorderSize = 0;
            this.btnRealtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealtime.ForeColor = System.Drawing.Color.DimGray;
            this.btnRealtime.Location = new System.Drawing.Point(2, 51);
            this.btnRealtime.Name = "btnRealtime";
            this.btnRealtime.Size = new System.Drawing.Size(40, 40);
            this.btnRealtime.TabIndex = 207;
            this.btnRealtime.Tag = "2";
            this.btnRealtime.UseVisualStyleBackColor = false;
            this.btnRealtime.Click += new System.EventHandler(this.btnRealtime_Click);
            // 
            // lblValAckB
            // 
            this.lblValAckB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValAckB.ForeColor = System.Drawing.Color.Crimson;
            this.lblValAckB.Location = new System.Drawing.Point(159, 76);
            this.lblValAckB.Name = "lblValAckB";
            this.lblValAckB.Size = new System.Drawing.Size(67, 19);
            this.lblValAckB.TabIndex = 206;
            this.lblValAckB.Text = "0";
            this.lblValAckB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValAckA
            // 
            this.lblValAckA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValAckA.ForeColor = System.Drawing.Color.Crimson;
            this.lblValAckA.Location = new System.Drawing.Point(159, 45);
            this.lblValAckA.Name = "lblValAckA";
            this.lblValAckA.Size = new System.Drawing.Size(79, 19);
            this.lblValAckA.TabIndex = 205;
            this.lblValAckA.Text = "0";
            this.lblValAckA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAckA
            // 
            this.lblAckA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblAckA.ForeColor = System.Drawing.Color.DimGray;
            this.lblAckA.Location = new System.Drawing.Point(113, 45);
            this.lblAckA.Name = "lblAckA";
            this.lblAckA.Size = new System.Drawing.Size(42, 19);
            this.lblAckA.TabIndex = 198;
            this.lblAckA.Text = "ACK:";
            this.lblAckA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAckB
            // 
            this.lblAckB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblAckB.ForeColor = System.Drawing.Color.DimGray;
            this.lblAckB.Location = new System.Drawing.Point(113, 76);
            this.lblAckB.Name = "lblAckB";
            this.lblAckB.Size = new System.Drawing.Size(42, 19);
            this.lblAckB.TabIndex = 199;
            this.lblAckB.Text = "ACK:";
            this.lblAckB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucHornet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucHornet";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ucHornet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPresenceFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlNacModule.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlMaxNumLedOn1.ResumeLayout(false);
            this.pnlIntermittenze.ResumeLayout(false);
            this.pnlPresenceFilter.ResumeLayout(false);
            this.pnlReCheckLoop1.ResumeLayout(false);
            this.pnlDoppioDriving1.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlHornetDiagnostic.ResumeLayout(false);
            this.pnlHornetDiagnostic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ComboBox cmbBitRate;
        private System.Windows.Forms.NumericUpDown nudCanChannel;
        private System.Windows.Forms.Label lblCanChannel;
        private System.Windows.Forms.Label lblEnrolled1;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.Label lblBitRate;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.PictureBox pcbCase;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.Label cmbAddress;
        private System.Windows.Forms.Label lblBitRateVal;
        private System.Windows.Forms.NumericUpDown nudPresenceFilter;
        private System.Windows.Forms.Label lblPresenceFilter;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlNacModule;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlMaxNumLedOn1;
        private System.Windows.Forms.Panel pnlIntermittenze;
        private System.Windows.Forms.Panel pnlPresenceFilter;
        private System.Windows.Forms.Panel pnlReCheckLoop1;
        private System.Windows.Forms.Panel pnlDoppioDriving1;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlHornetDiagnostic;
        private System.Windows.Forms.Label lblHornetDiagnostic;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLinkA;
        private System.Windows.Forms.Label lblLinkB;
        private System.Windows.Forms.Button btnRealtime;
        private System.Windows.Forms.Label lblValAckB;
        private System.Windows.Forms.Label lblValAckA;
        private System.Windows.Forms.Label lblAckA;
        private System.Windows.Forms.Label lblAckB;
        private System.Windows.Forms.ToolTip ttMenuButton;
    }
}
