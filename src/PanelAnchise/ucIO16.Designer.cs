namespace PanelAnchise
{
    partial class ucIO16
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIO16));
            this.cmbAddress = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtSn = new System.Windows.Forms.Label();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblCabinet = new System.Windows.Forms.Label();
            this.nudCanChannel = new System.Windows.Forms.NumericUpDown();
            this.lblSn = new System.Windows.Forms.Label();
            this.lblCanChannel = new System.Windows.Forms.Label();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.flpRight = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pnlIntermittenze = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lblIntermittenze = new System.Windows.Forms.Label();
            this.pnlPosition = new System.Windows.Forms.Panel();
            this.pnlCanChannel = new System.Windows.Forms.Panel();
            this.pnlEnrolled = new System.Windows.Forms.Panel();
            this.pnlCabinet = new System.Windows.Forms.Panel();
            this.pnlNac = new System.Windows.Forms.Panel();
            this.pcbIO16 = new System.Windows.Forms.PictureBox();
            this.pcbIO14 = new System.Windows.Forms.PictureBox();
            this.pcbIO13 = new System.Windows.Forms.PictureBox();
            this.pcbIO15 = new System.Windows.Forms.PictureBox();
            this.pcbIO12 = new System.Windows.Forms.PictureBox();
            this.pcbIO10 = new System.Windows.Forms.PictureBox();
            this.pcbIO9 = new System.Windows.Forms.PictureBox();
            this.pcbIO11 = new System.Windows.Forms.PictureBox();
            this.pcbIO8 = new System.Windows.Forms.PictureBox();
            this.pcbIO6 = new System.Windows.Forms.PictureBox();
            this.pcbIO5 = new System.Windows.Forms.PictureBox();
            this.pcbIO7 = new System.Windows.Forms.PictureBox();
            this.pcbIO4 = new System.Windows.Forms.PictureBox();
            this.pcbIO2 = new System.Windows.Forms.PictureBox();
            this.pcbIO1 = new System.Windows.Forms.PictureBox();
            this.pcbIO3 = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNacSettings = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlIntermittenze.SuspendLayout();
            this.pnlPosition.SuspendLayout();
            this.pnlCanChannel.SuspendLayout();
            this.pnlEnrolled.SuspendLayout();
            this.pnlCabinet.SuspendLayout();
            this.pnlNac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO3)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAddress
            // 
            this.cmbAddress.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbAddress.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAddress.Location = new System.Drawing.Point(215, 1);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(123, 33);
            this.cmbAddress.TabIndex = 53;
            this.cmbAddress.Text = "_Address";
            this.cmbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(28, 1);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(181, 33);
            this.lblAddress.TabIndex = 50;
            this.lblAddress.Text = "_Indirizzo ";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 11F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(187, 33);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(193, 17);
            this.txtSn.TabIndex = 26;
            this.txtSn.Text = "_Serial Number";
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
            this.cmbPosition.Location = new System.Drawing.Point(215, 5);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(123, 25);
            this.cmbPosition.TabIndex = 4;
            this.cmbPosition.Visible = false;
            // 
            // lblPosition
            // 
            this.lblPosition.Font = new System.Drawing.Font("Arial", 11F);
            this.lblPosition.ForeColor = System.Drawing.Color.DimGray;
            this.lblPosition.Location = new System.Drawing.Point(25, 1);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(184, 33);
            this.lblPosition.TabIndex = 3;
            this.lblPosition.Text = "_Position";
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPosition.Visible = false;
            // 
            // lblCabinet
            // 
            this.lblCabinet.Font = new System.Drawing.Font("Arial", 11F);
            this.lblCabinet.ForeColor = System.Drawing.Color.DimGray;
            this.lblCabinet.Location = new System.Drawing.Point(25, 1);
            this.lblCabinet.Name = "lblCabinet";
            this.lblCabinet.Size = new System.Drawing.Size(184, 33);
            this.lblCabinet.TabIndex = 2;
            this.lblCabinet.Text = "_Cabinet";
            this.lblCabinet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCabinet.Visible = false;
            // 
            // nudCanChannel
            // 
            this.nudCanChannel.BackColor = System.Drawing.Color.DimGray;
            this.nudCanChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCanChannel.ForeColor = System.Drawing.Color.White;
            this.nudCanChannel.Location = new System.Drawing.Point(215, 4);
            this.nudCanChannel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCanChannel.Name = "nudCanChannel";
            this.nudCanChannel.Size = new System.Drawing.Size(123, 26);
            this.nudCanChannel.TabIndex = 24;
            this.nudCanChannel.Visible = false;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(21, 33);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(160, 17);
            this.lblSn.TabIndex = 0;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCanChannel
            // 
            this.lblCanChannel.Font = new System.Drawing.Font("Arial", 11F);
            this.lblCanChannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblCanChannel.Location = new System.Drawing.Point(25, 1);
            this.lblCanChannel.Name = "lblCanChannel";
            this.lblCanChannel.Size = new System.Drawing.Size(184, 33);
            this.lblCanChannel.TabIndex = 23;
            this.lblCanChannel.Text = "_CanChannel";
            this.lblCanChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCanChannel.Visible = false;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 11F);
            this.lblEnrolled.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled.Location = new System.Drawing.Point(25, 1);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new System.Drawing.Size(184, 33);
            this.lblEnrolled.TabIndex = 18;
            this.lblEnrolled.Text = "_Enrolled";
            this.lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEnrolled.Visible = false;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.AutoSize = true;
            this.ckbEnrolled.Location = new System.Drawing.Point(215, 8);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(80, 22);
            this.ckbEnrolled.TabIndex = 19;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            this.ckbEnrolled.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.flpRight);
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1278, 600);
            this.pnlMain.TabIndex = 25;
            // 
            // flpRight
            // 
            this.flpRight.BackColor = System.Drawing.Color.Transparent;
            this.flpRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.flpRight.ForeColor = System.Drawing.Color.DimGray;
            this.flpRight.Location = new System.Drawing.Point(915, 0);
            this.flpRight.Margin = new System.Windows.Forms.Padding(0);
            this.flpRight.Name = "flpRight";
            this.flpRight.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.flpRight.Size = new System.Drawing.Size(414, 600);
            this.flpRight.TabIndex = 213;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.panel1);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFill.Location = new System.Drawing.Point(365, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(550, 600);
            this.pnlFill.TabIndex = 214;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.txtSn);
            this.panel1.Controls.Add(this.pnlNac);
            this.panel1.Controls.Add(this.lblSn);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(69, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 546);
            this.panel1.TabIndex = 28;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel1.Controls.Add(this.pnlAddress);
            this.flowLayoutPanel1.Controls.Add(this.pnlIntermittenze);
            this.flowLayoutPanel1.Controls.Add(this.pnlPosition);
            this.flowLayoutPanel1.Controls.Add(this.pnlCanChannel);
            this.flowLayoutPanel1.Controls.Add(this.pnlEnrolled);
            this.flowLayoutPanel1.Controls.Add(this.pnlCabinet);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(22, 201);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(359, 256);
            this.flowLayoutPanel1.TabIndex = 185;
            this.flowLayoutPanel1.Tag = "0";
            // 
            // pnlAddress
            // 
            this.pnlAddress.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddress.Controls.Add(this.lblAddress);
            this.pnlAddress.Controls.Add(this.cmbAddress);
            this.pnlAddress.Location = new System.Drawing.Point(3, 8);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(341, 35);
            this.pnlAddress.TabIndex = 188;
            // 
            // pnlIntermittenze
            // 
            this.pnlIntermittenze.BackColor = System.Drawing.Color.Transparent;
            this.pnlIntermittenze.Controls.Add(this.button1);
            this.pnlIntermittenze.Controls.Add(this.lblIntermittenze);
            this.pnlIntermittenze.Location = new System.Drawing.Point(3, 49);
            this.pnlIntermittenze.Name = "pnlIntermittenze";
            this.pnlIntermittenze.Size = new System.Drawing.Size(341, 35);
            this.pnlIntermittenze.TabIndex = 190;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button1.BackColor = System.Drawing.Color.Crimson;
            this.button1.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.DimGray;
            this.button1.Location = new System.Drawing.Point(215, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(21, 21);
            this.button1.TabIndex = 189;
            this.button1.Tag = "0";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.btnIntermittenze_Click);
            // 
            // lblIntermittenze
            // 
            this.lblIntermittenze.Font = new System.Drawing.Font("Arial", 10F);
            this.lblIntermittenze.ForeColor = System.Drawing.Color.DimGray;
            this.lblIntermittenze.Location = new System.Drawing.Point(25, 1);
            this.lblIntermittenze.Name = "lblIntermittenze";
            this.lblIntermittenze.Size = new System.Drawing.Size(184, 33);
            this.lblIntermittenze.TabIndex = 190;
            this.lblIntermittenze.Text = "_Intermittenze";
            this.lblIntermittenze.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPosition
            // 
            this.pnlPosition.BackColor = System.Drawing.Color.Transparent;
            this.pnlPosition.Controls.Add(this.cmbPosition);
            this.pnlPosition.Controls.Add(this.lblPosition);
            this.pnlPosition.Location = new System.Drawing.Point(3, 90);
            this.pnlPosition.Name = "pnlPosition";
            this.pnlPosition.Size = new System.Drawing.Size(341, 35);
            this.pnlPosition.TabIndex = 186;
            this.pnlPosition.Visible = false;
            // 
            // pnlCanChannel
            // 
            this.pnlCanChannel.BackColor = System.Drawing.Color.Transparent;
            this.pnlCanChannel.Controls.Add(this.lblCanChannel);
            this.pnlCanChannel.Controls.Add(this.nudCanChannel);
            this.pnlCanChannel.Location = new System.Drawing.Point(3, 131);
            this.pnlCanChannel.Name = "pnlCanChannel";
            this.pnlCanChannel.Size = new System.Drawing.Size(341, 35);
            this.pnlCanChannel.TabIndex = 188;
            this.pnlCanChannel.Visible = false;
            // 
            // pnlEnrolled
            // 
            this.pnlEnrolled.BackColor = System.Drawing.Color.Transparent;
            this.pnlEnrolled.Controls.Add(this.ckbEnrolled);
            this.pnlEnrolled.Controls.Add(this.lblEnrolled);
            this.pnlEnrolled.Location = new System.Drawing.Point(3, 172);
            this.pnlEnrolled.Name = "pnlEnrolled";
            this.pnlEnrolled.Size = new System.Drawing.Size(341, 35);
            this.pnlEnrolled.TabIndex = 187;
            this.pnlEnrolled.Visible = false;
            // 
            // pnlCabinet
            // 
            this.pnlCabinet.BackColor = System.Drawing.Color.Transparent;
            this.pnlCabinet.Controls.Add(this.lblCabinet);
            this.pnlCabinet.Location = new System.Drawing.Point(3, 213);
            this.pnlCabinet.Name = "pnlCabinet";
            this.pnlCabinet.Size = new System.Drawing.Size(341, 35);
            this.pnlCabinet.TabIndex = 191;
            // 
            // pnlNac
            // 
            this.pnlNac.BackgroundImage = PanelAnchise.Properties.Resources.modulo_16io_real;
            this.pnlNac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlNac.Controls.Add(this.pcbIO16);
            this.pnlNac.Controls.Add(this.pcbIO14);
            this.pnlNac.Controls.Add(this.pcbIO13);
            this.pnlNac.Controls.Add(this.pcbIO15);
            this.pnlNac.Controls.Add(this.pcbIO12);
            this.pnlNac.Controls.Add(this.pcbIO10);
            this.pnlNac.Controls.Add(this.pcbIO9);
            this.pnlNac.Controls.Add(this.pcbIO11);
            this.pnlNac.Controls.Add(this.pcbIO8);
            this.pnlNac.Controls.Add(this.pcbIO6);
            this.pnlNac.Controls.Add(this.pcbIO5);
            this.pnlNac.Controls.Add(this.pcbIO7);
            this.pnlNac.Controls.Add(this.pcbIO4);
            this.pnlNac.Controls.Add(this.pcbIO2);
            this.pnlNac.Controls.Add(this.pcbIO1);
            this.pnlNac.Controls.Add(this.pcbIO3);
            this.pnlNac.Location = new System.Drawing.Point(3, 61);
            this.pnlNac.Name = "pnlNac";
            this.pnlNac.Size = new System.Drawing.Size(392, 130);
            this.pnlNac.TabIndex = 25;
            // 
            // pcbIO16
            // 
            this.pcbIO16.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO16.BackgroundImage")));
            this.pcbIO16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO16.Location = new System.Drawing.Point(120, 69);
            this.pcbIO16.Name = "pcbIO16";
            this.pcbIO16.Size = new System.Drawing.Size(16, 51);
            this.pcbIO16.TabIndex = 17;
            this.pcbIO16.TabStop = false;
            this.pcbIO16.Tag = "15";
            this.pcbIO16.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO16.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO14
            // 
            this.pcbIO14.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO14.BackgroundImage")));
            this.pcbIO14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO14.Location = new System.Drawing.Point(137, 69);
            this.pcbIO14.Name = "pcbIO14";
            this.pcbIO14.Size = new System.Drawing.Size(16, 51);
            this.pcbIO14.TabIndex = 16;
            this.pcbIO14.TabStop = false;
            this.pcbIO14.Tag = "13";
            this.pcbIO14.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO14.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO13
            // 
            this.pcbIO13.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO13.BackgroundImage")));
            this.pcbIO13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO13.Location = new System.Drawing.Point(137, 9);
            this.pcbIO13.Name = "pcbIO13";
            this.pcbIO13.Size = new System.Drawing.Size(16, 51);
            this.pcbIO13.TabIndex = 15;
            this.pcbIO13.TabStop = false;
            this.pcbIO13.Tag = "12";
            this.pcbIO13.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO13.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO15
            // 
            this.pcbIO15.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO15.BackgroundImage")));
            this.pcbIO15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO15.Location = new System.Drawing.Point(120, 9);
            this.pcbIO15.Name = "pcbIO15";
            this.pcbIO15.Size = new System.Drawing.Size(16, 51);
            this.pcbIO15.TabIndex = 14;
            this.pcbIO15.TabStop = false;
            this.pcbIO15.Tag = "14";
            this.pcbIO15.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO15.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO12
            // 
            this.pcbIO12.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO12.BackgroundImage")));
            this.pcbIO12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO12.Location = new System.Drawing.Point(154, 69);
            this.pcbIO12.Name = "pcbIO12";
            this.pcbIO12.Size = new System.Drawing.Size(16, 51);
            this.pcbIO12.TabIndex = 13;
            this.pcbIO12.TabStop = false;
            this.pcbIO12.Tag = "11";
            this.pcbIO12.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO12.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO10
            // 
            this.pcbIO10.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO10.BackgroundImage")));
            this.pcbIO10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO10.Location = new System.Drawing.Point(171, 69);
            this.pcbIO10.Name = "pcbIO10";
            this.pcbIO10.Size = new System.Drawing.Size(16, 51);
            this.pcbIO10.TabIndex = 12;
            this.pcbIO10.TabStop = false;
            this.pcbIO10.Tag = "9";
            this.pcbIO10.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO10.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO9
            // 
            this.pcbIO9.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO9.BackgroundImage")));
            this.pcbIO9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO9.Location = new System.Drawing.Point(171, 9);
            this.pcbIO9.Name = "pcbIO9";
            this.pcbIO9.Size = new System.Drawing.Size(16, 51);
            this.pcbIO9.TabIndex = 11;
            this.pcbIO9.TabStop = false;
            this.pcbIO9.Tag = "8";
            this.pcbIO9.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO9.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO11
            // 
            this.pcbIO11.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO11.BackgroundImage")));
            this.pcbIO11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO11.Location = new System.Drawing.Point(154, 9);
            this.pcbIO11.Name = "pcbIO11";
            this.pcbIO11.Size = new System.Drawing.Size(16, 51);
            this.pcbIO11.TabIndex = 10;
            this.pcbIO11.TabStop = false;
            this.pcbIO11.Tag = "10";
            this.pcbIO11.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO11.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO8
            // 
            this.pcbIO8.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO8.BackgroundImage")));
            this.pcbIO8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO8.Location = new System.Drawing.Point(224, 69);
            this.pcbIO8.Name = "pcbIO8";
            this.pcbIO8.Size = new System.Drawing.Size(16, 51);
            this.pcbIO8.TabIndex = 9;
            this.pcbIO8.TabStop = false;
            this.pcbIO8.Tag = "7";
            this.pcbIO8.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO8.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO6
            // 
            this.pcbIO6.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO6.BackgroundImage")));
            this.pcbIO6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO6.Location = new System.Drawing.Point(241, 69);
            this.pcbIO6.Name = "pcbIO6";
            this.pcbIO6.Size = new System.Drawing.Size(16, 51);
            this.pcbIO6.TabIndex = 8;
            this.pcbIO6.TabStop = false;
            this.pcbIO6.Tag = "5";
            this.pcbIO6.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO6.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO5
            // 
            this.pcbIO5.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO5.BackgroundImage")));
            this.pcbIO5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO5.Location = new System.Drawing.Point(241, 9);
            this.pcbIO5.Name = "pcbIO5";
            this.pcbIO5.Size = new System.Drawing.Size(16, 51);
            this.pcbIO5.TabIndex = 7;
            this.pcbIO5.TabStop = false;
            this.pcbIO5.Tag = "4";
            this.pcbIO5.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO5.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO7
            // 
            this.pcbIO7.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO7.BackgroundImage")));
            this.pcbIO7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO7.Location = new System.Drawing.Point(224, 9);
            this.pcbIO7.Name = "pcbIO7";
            this.pcbIO7.Size = new System.Drawing.Size(16, 51);
            this.pcbIO7.TabIndex = 6;
            this.pcbIO7.TabStop = false;
            this.pcbIO7.Tag = "6";
            this.pcbIO7.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO7.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO4
            // 
            this.pcbIO4.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO4.BackgroundImage")));
            this.pcbIO4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO4.Location = new System.Drawing.Point(258, 69);
            this.pcbIO4.Name = "pcbIO4";
            this.pcbIO4.Size = new System.Drawing.Size(16, 51);
            this.pcbIO4.TabIndex = 5;
            this.pcbIO4.TabStop = false;
            this.pcbIO4.Tag = "3";
            this.pcbIO4.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO4.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO2
            // 
            this.pcbIO2.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO2.BackgroundImage")));
            this.pcbIO2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO2.Location = new System.Drawing.Point(275, 69);
            this.pcbIO2.Name = "pcbIO2";
            this.pcbIO2.Size = new System.Drawing.Size(16, 51);
            this.pcbIO2.TabIndex = 4;
            this.pcbIO2.TabStop = false;
            this.pcbIO2.Tag = "1";
            this.pcbIO2.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO2.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO1
            // 
            this.pcbIO1.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO1.BackgroundImage")));
            this.pcbIO1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO1.Location = new System.Drawing.Point(275, 9);
            this.pcbIO1.Name = "pcbIO1";
            this.pcbIO1.Size = new System.Drawing.Size(16, 51);
            this.pcbIO1.TabIndex = 3;
            this.pcbIO1.TabStop = false;
            this.pcbIO1.Tag = "0";
            this.pcbIO1.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO1.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pcbIO3
            // 
            this.pcbIO3.BackColor = System.Drawing.Color.Transparent;
            this.pcbIO3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbIO3.BackgroundImage")));
            this.pcbIO3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcbIO3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIO3.Location = new System.Drawing.Point(258, 9);
            this.pcbIO3.Name = "pcbIO3";
            this.pcbIO3.Size = new System.Drawing.Size(16, 51);
            this.pcbIO3.TabIndex = 2;
            this.pcbIO3.TabStop = false;
            this.pcbIO3.Tag = "2";
            this.pcbIO3.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbIO3.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbIO3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbIO16_MouseMove);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pnlNacSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10, 40, 10, 40);
            this.pnlLeft.Size = new System.Drawing.Size(365, 600);
            this.pnlLeft.TabIndex = 58;
            // 
            // pnlNacSettings
            // 
            this.pnlNacSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNacSettings.Location = new System.Drawing.Point(10, 40);
            this.pnlNacSettings.Name = "pnlNacSettings";
            this.pnlNacSettings.Size = new System.Drawing.Size(345, 520);
            this.pnlNacSettings.TabIndex = 0;
            // 
            // ucIO16
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucIO16";
            this.Size = new System.Drawing.Size(1278, 600);
            this.Load += new System.EventHandler(this.ucModuleLoop_Load);
            this.Resize += new System.EventHandler(this.ucIO16_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.pnlIntermittenze.ResumeLayout(false);
            this.pnlPosition.ResumeLayout(false);
            this.pnlCanChannel.ResumeLayout(false);
            this.pnlEnrolled.ResumeLayout(false);
            this.pnlEnrolled.PerformLayout();
            this.pnlCabinet.ResumeLayout(false);
            this.pnlNac.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIO3)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblCabinet;
        private System.Windows.Forms.NumericUpDown nudCanChannel;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Label lblCanChannel;
        private System.Windows.Forms.Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.Panel pnlNac;
        private System.Windows.Forms.PictureBox pcbIO4;
        private System.Windows.Forms.PictureBox pcbIO2;
        private System.Windows.Forms.PictureBox pcbIO1;
        private System.Windows.Forms.PictureBox pcbIO3;
        private System.Windows.Forms.PictureBox pcbIO16;
        private System.Windows.Forms.PictureBox pcbIO14;
        private System.Windows.Forms.PictureBox pcbIO13;
        private System.Windows.Forms.PictureBox pcbIO15;
        private System.Windows.Forms.PictureBox pcbIO12;
        private System.Windows.Forms.PictureBox pcbIO10;
        private System.Windows.Forms.PictureBox pcbIO9;
        private System.Windows.Forms.PictureBox pcbIO11;
        private System.Windows.Forms.PictureBox pcbIO8;
        private System.Windows.Forms.PictureBox pcbIO6;
        private System.Windows.Forms.PictureBox pcbIO5;
        private System.Windows.Forms.PictureBox pcbIO7;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label cmbAddress;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Panel pnlIntermittenze;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblIntermittenze;
        private System.Windows.Forms.Panel pnlPosition;
        private System.Windows.Forms.Panel pnlCanChannel;
        private System.Windows.Forms.Panel pnlEnrolled;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlNacSettings;
        private System.Windows.Forms.FlowLayoutPanel flpRight;
        private System.Windows.Forms.Panel pnlCabinet;
    }
}
