namespace PanelAnchise
{
    partial class ucNac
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNac));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "_NAC MODULE 1"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("_NAC MODULE 2", 0);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("_NAC MODULE 3", 0);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("_NAC MODULE 4", 0);
            this.imgSchede = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.flpRight = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cmbAddress = new System.Windows.Forms.Label();
            this.pnlIntermittenze = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lblIntermittenze = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRealtime = new System.Windows.Forms.Button();
            this.lblRealTime = new System.Windows.Forms.Label();
            this.pnlCabinet = new System.Windows.Forms.Panel();
            this.lblCabinet = new System.Windows.Forms.Label();
            this.pnlPosition = new System.Windows.Forms.Panel();
            this.lblPosition = new System.Windows.Forms.Label();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.pnlEnrolled = new System.Windows.Forms.Panel();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.pnlCanChannel = new System.Windows.Forms.Panel();
            this.nudCanChannel = new System.Windows.Forms.NumericUpDown();
            this.lblCanChannel = new System.Windows.Forms.Label();
            this.pnlCompact = new System.Windows.Forms.Panel();
            this.pcbNac1Compact = new System.Windows.Forms.PictureBox();
            this.pcbNac2Compact = new System.Windows.Forms.PictureBox();
            this.pcbNac4Compact = new System.Windows.Forms.PictureBox();
            this.pcbNac3Compact = new System.Windows.Forms.PictureBox();
            this.pcbRele1 = new System.Windows.Forms.PictureBox();
            this.pnlNac = new System.Windows.Forms.Panel();
            this.pcbNac1 = new System.Windows.Forms.PictureBox();
            this.pcbNac2 = new System.Windows.Forms.PictureBox();
            this.pcbNac4 = new System.Windows.Forms.PictureBox();
            this.pcbNac3 = new System.Windows.Forms.PictureBox();
            this.lswObject = new System.Windows.Forms.ListView();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNacSettings = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlIntermittenze.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlCabinet.SuspendLayout();
            this.pnlPosition.SuspendLayout();
            this.pnlEnrolled.SuspendLayout();
            this.pnlCanChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).BeginInit();
            this.pnlCompact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac1Compact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac2Compact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac4Compact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac3Compact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele1)).BeginInit();
            this.pnlNac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac3)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgSchede
            // 
            this.imgSchede.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSchede.ImageStream")));
            this.imgSchede.TransparentColor = System.Drawing.Color.Magenta;
            this.imgSchede.Images.SetKeyName(0, "modulo 4io-01.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Nac_.png");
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
            this.pnlMain.Size = new System.Drawing.Size(1336, 600);
            this.pnlMain.TabIndex = 23;
            // 
            // flpRight
            // 
            this.flpRight.AutoScroll = true;
            this.flpRight.BackColor = System.Drawing.Color.Transparent;
            this.flpRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.flpRight.ForeColor = System.Drawing.Color.DimGray;
            this.flpRight.Location = new System.Drawing.Point(865, 0);
            this.flpRight.Margin = new System.Windows.Forms.Padding(0);
            this.flpRight.Name = "flpRight";
            this.flpRight.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.flpRight.Size = new System.Drawing.Size(471, 600);
            this.flpRight.TabIndex = 213;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.panel1);
            this.pnlFill.Controls.Add(this.lswObject);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFill.Location = new System.Drawing.Point(365, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(500, 600);
            this.pnlFill.TabIndex = 214;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.txtSn);
            this.panel1.Controls.Add(this.lblSn);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.pnlCompact);
            this.panel1.Controls.Add(this.pnlNac);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(51, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 546);
            this.panel1.TabIndex = 28;
            // 
            // txtSn
            // 
            this.txtSn.BackColor = System.Drawing.Color.Transparent;
            this.txtSn.Font = new System.Drawing.Font("Arial", 11F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(187, 33);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(193, 17);
            this.txtSn.TabIndex = 33;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.BackColor = System.Drawing.Color.Transparent;
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(21, 33);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(160, 17);
            this.lblSn.TabIndex = 0;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel1.Controls.Add(this.pnlAddress);
            this.flowLayoutPanel1.Controls.Add(this.pnlIntermittenze);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.pnlCabinet);
            this.flowLayoutPanel1.Controls.Add(this.pnlPosition);
            this.flowLayoutPanel1.Controls.Add(this.pnlEnrolled);
            this.flowLayoutPanel1.Controls.Add(this.pnlCanChannel);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(21, 224);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(359, 304);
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
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(28, 1);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(181, 33);
            this.lblAddress.TabIndex = 48;
            this.lblAddress.Text = "_Indirizzo ";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAddress
            // 
            this.cmbAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbAddress.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAddress.Location = new System.Drawing.Point(215, 1);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(123, 33);
            this.cmbAddress.TabIndex = 49;
            this.cmbAddress.Text = "_Address";
            this.cmbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.button1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnRealtime);
            this.panel2.Controls.Add(this.lblRealTime);
            this.panel2.Location = new System.Drawing.Point(3, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(341, 35);
            this.panel2.TabIndex = 188;
            // 
            // btnRealtime
            // 
            this.btnRealtime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRealtime.BackColor = System.Drawing.Color.Crimson;
            this.btnRealtime.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnRealtime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRealtime.FlatAppearance.BorderSize = 0;
            this.btnRealtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealtime.ForeColor = System.Drawing.Color.DimGray;
            this.btnRealtime.Location = new System.Drawing.Point(215, 6);
            this.btnRealtime.Name = "btnRealtime";
            this.btnRealtime.Size = new System.Drawing.Size(21, 21);
            this.btnRealtime.TabIndex = 191;
            this.btnRealtime.Tag = "2";
            this.btnRealtime.UseVisualStyleBackColor = false;
            this.btnRealtime.Click += new System.EventHandler(this.btnRealtime_Click);
            // 
            // lblRealTime
            // 
            this.lblRealTime.Font = new System.Drawing.Font("Arial", 10F);
            this.lblRealTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblRealTime.Location = new System.Drawing.Point(25, 1);
            this.lblRealTime.Name = "lblRealTime";
            this.lblRealTime.Size = new System.Drawing.Size(184, 33);
            this.lblRealTime.TabIndex = 2;
            this.lblRealTime.Text = "_RealTime";
            this.lblRealTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCabinet
            // 
            this.pnlCabinet.BackColor = System.Drawing.Color.Transparent;
            this.pnlCabinet.Controls.Add(this.lblCabinet);
            this.pnlCabinet.Location = new System.Drawing.Point(3, 131);
            this.pnlCabinet.Name = "pnlCabinet";
            this.pnlCabinet.Size = new System.Drawing.Size(341, 35);
            this.pnlCabinet.TabIndex = 187;
            // 
            // lblCabinet
            // 
            this.lblCabinet.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCabinet.ForeColor = System.Drawing.Color.DimGray;
            this.lblCabinet.Location = new System.Drawing.Point(25, 1);
            this.lblCabinet.Name = "lblCabinet";
            this.lblCabinet.Size = new System.Drawing.Size(184, 33);
            this.lblCabinet.TabIndex = 2;
            this.lblCabinet.Text = "_Cabinet";
            this.lblCabinet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCabinet.Visible = false;
            // 
            // pnlPosition
            // 
            this.pnlPosition.BackColor = System.Drawing.Color.Transparent;
            this.pnlPosition.Controls.Add(this.lblPosition);
            this.pnlPosition.Controls.Add(this.cmbPosition);
            this.pnlPosition.Location = new System.Drawing.Point(3, 172);
            this.pnlPosition.Name = "pnlPosition";
            this.pnlPosition.Size = new System.Drawing.Size(341, 35);
            this.pnlPosition.TabIndex = 186;
            this.pnlPosition.Visible = false;
            // 
            // lblPosition
            // 
            this.lblPosition.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPosition.ForeColor = System.Drawing.Color.DimGray;
            this.lblPosition.Location = new System.Drawing.Point(25, 1);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(184, 33);
            this.lblPosition.TabIndex = 3;
            this.lblPosition.Text = "_Position";
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPosition.Visible = false;
            // 
            // cmbPosition
            // 
            this.cmbPosition.BackColor = System.Drawing.Color.White;
            this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosition.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbPosition.ForeColor = System.Drawing.Color.DimGray;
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
            this.cmbPosition.Location = new System.Drawing.Point(215, 7);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(123, 24);
            this.cmbPosition.TabIndex = 4;
            this.cmbPosition.Visible = false;
            // 
            // pnlEnrolled
            // 
            this.pnlEnrolled.BackColor = System.Drawing.Color.Transparent;
            this.pnlEnrolled.Controls.Add(this.lblEnrolled);
            this.pnlEnrolled.Controls.Add(this.ckbEnrolled);
            this.pnlEnrolled.Location = new System.Drawing.Point(3, 213);
            this.pnlEnrolled.Name = "pnlEnrolled";
            this.pnlEnrolled.Size = new System.Drawing.Size(341, 35);
            this.pnlEnrolled.TabIndex = 187;
            this.pnlEnrolled.Visible = false;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 10F);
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
            this.ckbEnrolled.Location = new System.Drawing.Point(215, 6);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(80, 22);
            this.ckbEnrolled.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEnrolled.TabIndex = 19;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            this.ckbEnrolled.Visible = false;
            // 
            // pnlCanChannel
            // 
            this.pnlCanChannel.BackColor = System.Drawing.Color.Transparent;
            this.pnlCanChannel.Controls.Add(this.nudCanChannel);
            this.pnlCanChannel.Controls.Add(this.lblCanChannel);
            this.pnlCanChannel.Location = new System.Drawing.Point(3, 254);
            this.pnlCanChannel.Name = "pnlCanChannel";
            this.pnlCanChannel.Size = new System.Drawing.Size(341, 35);
            this.pnlCanChannel.TabIndex = 188;
            this.pnlCanChannel.Visible = false;
            // 
            // nudCanChannel
            // 
            this.nudCanChannel.BackColor = System.Drawing.Color.White;
            this.nudCanChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCanChannel.Font = new System.Drawing.Font("Arial", 10F);
            this.nudCanChannel.ForeColor = System.Drawing.Color.DimGray;
            this.nudCanChannel.Location = new System.Drawing.Point(215, 4);
            this.nudCanChannel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCanChannel.Name = "nudCanChannel";
            this.nudCanChannel.Size = new System.Drawing.Size(123, 23);
            this.nudCanChannel.TabIndex = 24;
            this.nudCanChannel.Visible = false;
            // 
            // lblCanChannel
            // 
            this.lblCanChannel.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCanChannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblCanChannel.Location = new System.Drawing.Point(25, 1);
            this.lblCanChannel.Name = "lblCanChannel";
            this.lblCanChannel.Size = new System.Drawing.Size(184, 33);
            this.lblCanChannel.TabIndex = 23;
            this.lblCanChannel.Text = "_CanChannel";
            this.lblCanChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCanChannel.Visible = false;
            // 
            // pnlCompact
            // 
            this.pnlCompact.BackgroundImage = global::PanelAnchise.Properties.Resources.AscanioSmall;
            this.pnlCompact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCompact.Controls.Add(this.pcbNac1Compact);
            this.pnlCompact.Controls.Add(this.pcbNac2Compact);
            this.pnlCompact.Controls.Add(this.pcbNac4Compact);
            this.pnlCompact.Controls.Add(this.pcbNac3Compact);
            this.pnlCompact.Controls.Add(this.pcbRele1);
            this.pnlCompact.Location = new System.Drawing.Point(21, 34);
            this.pnlCompact.Name = "pnlCompact";
            this.pnlCompact.Size = new System.Drawing.Size(359, 190);
            this.pnlCompact.TabIndex = 7;
            this.pnlCompact.Visible = false;
            // 
            // pcbNac1Compact
            // 
            this.pcbNac1Compact.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac1Compact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac1Compact.Image = global::PanelAnchise.Properties.Resources.NacTran1;
            this.pcbNac1Compact.Location = new System.Drawing.Point(160, 132);
            this.pcbNac1Compact.Name = "pcbNac1Compact";
            this.pcbNac1Compact.Size = new System.Drawing.Size(33, 55);
            this.pcbNac1Compact.TabIndex = 10;
            this.pcbNac1Compact.TabStop = false;
            this.pcbNac1Compact.Tag = "0";
            this.pcbNac1Compact.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac1Compact.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac1Compact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbNac2Compact
            // 
            this.pcbNac2Compact.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac2Compact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac2Compact.Image = global::PanelAnchise.Properties.Resources.NacTran1;
            this.pcbNac2Compact.Location = new System.Drawing.Point(195, 132);
            this.pcbNac2Compact.Name = "pcbNac2Compact";
            this.pcbNac2Compact.Size = new System.Drawing.Size(33, 55);
            this.pcbNac2Compact.TabIndex = 9;
            this.pcbNac2Compact.TabStop = false;
            this.pcbNac2Compact.Tag = "1";
            this.pcbNac2Compact.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac2Compact.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac2Compact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbNac4Compact
            // 
            this.pcbNac4Compact.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac4Compact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac4Compact.Image = global::PanelAnchise.Properties.Resources.NacTran1;
            this.pcbNac4Compact.Location = new System.Drawing.Point(267, 132);
            this.pcbNac4Compact.Name = "pcbNac4Compact";
            this.pcbNac4Compact.Size = new System.Drawing.Size(33, 55);
            this.pcbNac4Compact.TabIndex = 8;
            this.pcbNac4Compact.TabStop = false;
            this.pcbNac4Compact.Tag = "3";
            this.pcbNac4Compact.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac4Compact.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac4Compact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbNac3Compact
            // 
            this.pcbNac3Compact.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac3Compact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac3Compact.Image = global::PanelAnchise.Properties.Resources.NacTran1;
            this.pcbNac3Compact.Location = new System.Drawing.Point(231, 132);
            this.pcbNac3Compact.Name = "pcbNac3Compact";
            this.pcbNac3Compact.Size = new System.Drawing.Size(33, 55);
            this.pcbNac3Compact.TabIndex = 7;
            this.pcbNac3Compact.TabStop = false;
            this.pcbNac3Compact.Tag = "2";
            this.pcbNac3Compact.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac3Compact.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac3Compact.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbRele1
            // 
            this.pcbRele1.BackColor = System.Drawing.Color.Transparent;
            this.pcbRele1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRele1.Image = global::PanelAnchise.Properties.Resources.NacTran1;
            this.pcbRele1.Location = new System.Drawing.Point(302, 132);
            this.pcbRele1.Name = "pcbRele1";
            this.pcbRele1.Size = new System.Drawing.Size(33, 55);
            this.pcbRele1.TabIndex = 6;
            this.pcbRele1.TabStop = false;
            this.pcbRele1.Tag = "-1";
            this.pcbRele1.Click += new System.EventHandler(this.pcbRele1_Click);
            this.pcbRele1.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbRele1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pnlNac
            // 
            this.pnlNac.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_4io;
            this.pnlNac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlNac.Controls.Add(this.pcbNac1);
            this.pnlNac.Controls.Add(this.pcbNac2);
            this.pnlNac.Controls.Add(this.pcbNac4);
            this.pnlNac.Controls.Add(this.pcbNac3);
            this.pnlNac.Location = new System.Drawing.Point(21, 35);
            this.pnlNac.Name = "pnlNac";
            this.pnlNac.Size = new System.Drawing.Size(359, 190);
            this.pnlNac.TabIndex = 1;
            // 
            // pcbNac1
            // 
            this.pcbNac1.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbNac1.BackgroundImage")));
            this.pcbNac1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac1.Location = new System.Drawing.Point(111, 42);
            this.pcbNac1.Name = "pcbNac1";
            this.pcbNac1.Size = new System.Drawing.Size(35, 100);
            this.pcbNac1.TabIndex = 5;
            this.pcbNac1.TabStop = false;
            this.pcbNac1.Tag = "0";
            this.pcbNac1.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac1.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbNac2
            // 
            this.pcbNac2.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbNac2.BackgroundImage")));
            this.pcbNac2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac2.Location = new System.Drawing.Point(149, 42);
            this.pcbNac2.Name = "pcbNac2";
            this.pcbNac2.Size = new System.Drawing.Size(35, 100);
            this.pcbNac2.TabIndex = 4;
            this.pcbNac2.TabStop = false;
            this.pcbNac2.Tag = "1";
            this.pcbNac2.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac2.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbNac4
            // 
            this.pcbNac4.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbNac4.BackgroundImage")));
            this.pcbNac4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac4.Location = new System.Drawing.Point(224, 42);
            this.pcbNac4.Name = "pcbNac4";
            this.pcbNac4.Size = new System.Drawing.Size(35, 100);
            this.pcbNac4.TabIndex = 3;
            this.pcbNac4.TabStop = false;
            this.pcbNac4.Tag = "3";
            this.pcbNac4.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac4.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // pcbNac3
            // 
            this.pcbNac3.BackColor = System.Drawing.Color.Transparent;
            this.pcbNac3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbNac3.BackgroundImage")));
            this.pcbNac3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbNac3.Location = new System.Drawing.Point(186, 42);
            this.pcbNac3.Name = "pcbNac3";
            this.pcbNac3.Size = new System.Drawing.Size(35, 100);
            this.pcbNac3.TabIndex = 2;
            this.pcbNac3.TabStop = false;
            this.pcbNac3.Tag = "2";
            this.pcbNac3.Click += new System.EventHandler(this.pcbNac_Click);
            this.pcbNac3.MouseLeave += new System.EventHandler(this.pcbNac_MouseLeave);
            this.pcbNac3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbNac_MouseMove);
            // 
            // lswObject
            // 
            this.lswObject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lswObject.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lswObject.BackColor = System.Drawing.Color.DimGray;
            this.lswObject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lswObject.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lswObject.ForeColor = System.Drawing.Color.White;
            this.lswObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.StateImageIndex = 0;
            listViewItem1.Tag = "0";
            listViewItem2.StateImageIndex = 0;
            listViewItem2.Tag = "1";
            listViewItem3.StateImageIndex = 0;
            listViewItem3.Tag = "2";
            listViewItem4.StateImageIndex = 0;
            listViewItem4.Tag = "3";
            this.lswObject.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.lswObject.LabelWrap = false;
            this.lswObject.LargeImageList = this.imgSchede;
            this.lswObject.Location = new System.Drawing.Point(75, 5);
            this.lswObject.MultiSelect = false;
            this.lswObject.Name = "lswObject";
            this.lswObject.Size = new System.Drawing.Size(233, 169);
            this.lswObject.SmallImageList = this.imgSchede;
            this.lswObject.TabIndex = 25;
            this.lswObject.UseCompatibleStateImageBehavior = false;
            this.lswObject.Visible = false;
            this.lswObject.SelectedIndexChanged += new System.EventHandler(this.lswObject_SelectedIndexChanged);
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
            this.pnlLeft.Resize += new System.EventHandler(this.pnlLeft_Resize);
            // 
            // pnlNacSettings
            // 
            this.pnlNacSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNacSettings.Location = new System.Drawing.Point(10, 40);
            this.pnlNacSettings.Name = "pnlNacSettings";
            this.pnlNacSettings.Size = new System.Drawing.Size(345, 520);
            this.pnlNacSettings.TabIndex = 0;
            // 
            // ucNac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucNac";
            this.Size = new System.Drawing.Size(1336, 600);
            this.Load += new System.EventHandler(this.ucNac_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.pnlIntermittenze.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlCabinet.ResumeLayout(false);
            this.pnlPosition.ResumeLayout(false);
            this.pnlEnrolled.ResumeLayout(false);
            this.pnlEnrolled.PerformLayout();
            this.pnlCanChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).EndInit();
            this.pnlCompact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac1Compact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac2Compact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac4Compact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac3Compact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele1)).EndInit();
            this.pnlNac.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbNac3)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgSchede;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Label cmbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Panel pnlIntermittenze;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblIntermittenze;
        private System.Windows.Forms.Panel pnlCabinet;
        private System.Windows.Forms.Label lblCabinet;
        private System.Windows.Forms.Panel pnlPosition;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.Panel pnlEnrolled;
        private System.Windows.Forms.Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.Panel pnlCanChannel;
        private System.Windows.Forms.NumericUpDown nudCanChannel;
        private System.Windows.Forms.Label lblCanChannel;
        public System.Windows.Forms.Panel pnlCompact;
        private System.Windows.Forms.Panel pnlNac;
        private System.Windows.Forms.PictureBox pcbNac1;
        private System.Windows.Forms.PictureBox pcbNac2;
        private System.Windows.Forms.PictureBox pcbNac4;
        private System.Windows.Forms.PictureBox pcbNac3;
        private System.Windows.Forms.PictureBox pcbNac1Compact;
        private System.Windows.Forms.PictureBox pcbNac2Compact;
        private System.Windows.Forms.PictureBox pcbNac4Compact;
        private System.Windows.Forms.PictureBox pcbNac3Compact;
        private System.Windows.Forms.PictureBox pcbRele1;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.ListView lswObject;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlNacSettings;
        private System.Windows.Forms.FlowLayoutPanel flpRight;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRealTime;
        private System.Windows.Forms.Button btnRealtime;
    }
}
