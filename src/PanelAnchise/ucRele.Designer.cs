namespace PanelAnchise
{
    partial class ucRele
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulisco le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "_RELE MODULE 1"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("_RELE  MODULE 2", 0);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("_RELE  MODULE 3", 0);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("_RELE  MODULE 4", 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRele));
            this.cmbAddress = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtSn = new System.Windows.Forms.Label();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.nudCanChannel = new System.Windows.Forms.NumericUpDown();
            this.lblSn = new System.Windows.Forms.Label();
            this.lblCanChannel = new System.Windows.Forms.Label();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.lswObject = new System.Windows.Forms.ListView();
            this.imgSchede = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.flpRight = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pnlIntermittenze = new System.Windows.Forms.Panel();
            this.btnIntermittenze = new System.Windows.Forms.Button();
            this.lblIntermittenze = new System.Windows.Forms.Label();
            this.pnlCabinet = new System.Windows.Forms.Panel();
            this.lblCabinet = new System.Windows.Forms.Label();
            this.pnlPosition = new System.Windows.Forms.Panel();
            this.pnlCanChannel = new System.Windows.Forms.Panel();
            this.pnlEnrolled = new System.Windows.Forms.Panel();
            this.pnlRele = new System.Windows.Forms.Panel();
            this.pcbRele1 = new System.Windows.Forms.PictureBox();
            this.pcbRele2 = new System.Windows.Forms.PictureBox();
            this.pcbRele4 = new System.Windows.Forms.PictureBox();
            this.pcbRele3 = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNacSettings = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlIntermittenze.SuspendLayout();
            this.pnlCabinet.SuspendLayout();
            this.pnlPosition.SuspendLayout();
            this.pnlCanChannel.SuspendLayout();
            this.pnlEnrolled.SuspendLayout();
            this.pnlRele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele3)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAddress
            // 
            this.cmbAddress.Font = new System.Drawing.Font("Arial", 10F);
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
            this.txtSn.TabIndex = 34;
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
            this.lblPosition.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPosition.ForeColor = System.Drawing.Color.Gray;
            this.lblPosition.Location = new System.Drawing.Point(25, 1);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(184, 33);
            this.lblPosition.TabIndex = 3;
            this.lblPosition.Text = "_Position";
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPosition.Visible = false;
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
            this.lblCanChannel.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCanChannel.ForeColor = System.Drawing.Color.Gray;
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
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 10F);
            this.lblEnrolled.ForeColor = System.Drawing.Color.Gray;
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
            this.ckbEnrolled.TabIndex = 19;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            this.ckbEnrolled.Visible = false;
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
            this.lswObject.Location = new System.Drawing.Point(26, 40);
            this.lswObject.MultiSelect = false;
            this.lswObject.Name = "lswObject";
            this.lswObject.Size = new System.Drawing.Size(233, 169);
            this.lswObject.SmallImageList = this.imgSchede;
            this.lswObject.TabIndex = 25;
            this.lswObject.UseCompatibleStateImageBehavior = false;
            this.lswObject.Visible = false;
            this.lswObject.SelectedIndexChanged += new System.EventHandler(this.lswObject_SelectedIndexChanged);
            // 
            // imgSchede
            // 
            this.imgSchede.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSchede.ImageStream")));
            this.imgSchede.TransparentColor = System.Drawing.Color.Magenta;
            this.imgSchede.Images.SetKeyName(0, "modulo 4rele-01.png");
            this.imgSchede.Images.SetKeyName(1, "modulo 4io-01.png");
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
            this.pnlMain.Size = new System.Drawing.Size(1305, 600);
            this.pnlMain.TabIndex = 24;
            // 
            // flpRight
            // 
            this.flpRight.BackColor = System.Drawing.Color.Transparent;
            this.flpRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.flpRight.ForeColor = System.Drawing.Color.DimGray;
            this.flpRight.Location = new System.Drawing.Point(945, 0);
            this.flpRight.Margin = new System.Windows.Forms.Padding(0);
            this.flpRight.Name = "flpRight";
            this.flpRight.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.flpRight.Size = new System.Drawing.Size(414, 600);
            this.flpRight.TabIndex = 213;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.panel1);
            this.pnlFill.Controls.Add(this.lswObject);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFill.Location = new System.Drawing.Point(365, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(580, 600);
            this.pnlFill.TabIndex = 214;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.lblSn);
            this.panel1.Controls.Add(this.txtSn);
            this.panel1.Controls.Add(this.pnlRele);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(90, 2);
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
            this.flowLayoutPanel1.Controls.Add(this.pnlCabinet);
            this.flowLayoutPanel1.Controls.Add(this.pnlPosition);
            this.flowLayoutPanel1.Controls.Add(this.pnlCanChannel);
            this.flowLayoutPanel1.Controls.Add(this.pnlEnrolled);
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(21, 224);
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
            this.pnlIntermittenze.Controls.Add(this.btnIntermittenze);
            this.pnlIntermittenze.Controls.Add(this.lblIntermittenze);
            this.pnlIntermittenze.Location = new System.Drawing.Point(3, 49);
            this.pnlIntermittenze.Name = "pnlIntermittenze";
            this.pnlIntermittenze.Size = new System.Drawing.Size(341, 35);
            this.pnlIntermittenze.TabIndex = 190;
            this.pnlIntermittenze.Click += new System.EventHandler(this.btnIntermittenze_Click);
            // 
            // btnIntermittenze
            // 
            this.btnIntermittenze.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIntermittenze.BackColor = System.Drawing.Color.Crimson;
            this.btnIntermittenze.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnIntermittenze.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIntermittenze.FlatAppearance.BorderSize = 0;
            this.btnIntermittenze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIntermittenze.ForeColor = System.Drawing.Color.DimGray;
            this.btnIntermittenze.Location = new System.Drawing.Point(215, 7);
            this.btnIntermittenze.Name = "btnIntermittenze";
            this.btnIntermittenze.Size = new System.Drawing.Size(21, 21);
            this.btnIntermittenze.TabIndex = 189;
            this.btnIntermittenze.Tag = "0";
            this.btnIntermittenze.UseVisualStyleBackColor = false;
            this.btnIntermittenze.Click += new System.EventHandler(this.btnIntermittenze_Click);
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
            // pnlCabinet
            // 
            this.pnlCabinet.BackColor = System.Drawing.Color.Transparent;
            this.pnlCabinet.Controls.Add(this.lblCabinet);
            this.pnlCabinet.Location = new System.Drawing.Point(3, 90);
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
            this.pnlPosition.Controls.Add(this.cmbPosition);
            this.pnlPosition.Controls.Add(this.lblPosition);
            this.pnlPosition.Location = new System.Drawing.Point(3, 131);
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
            this.pnlCanChannel.Location = new System.Drawing.Point(3, 172);
            this.pnlCanChannel.Name = "pnlCanChannel";
            this.pnlCanChannel.Size = new System.Drawing.Size(341, 35);
            this.pnlCanChannel.TabIndex = 188;
            this.pnlCanChannel.Visible = false;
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
            // pnlRele
            // 
            this.pnlRele.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_4rele;
            this.pnlRele.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlRele.Controls.Add(this.pcbRele1);
            this.pnlRele.Controls.Add(this.pcbRele2);
            this.pnlRele.Controls.Add(this.pcbRele4);
            this.pnlRele.Controls.Add(this.pcbRele3);
            this.pnlRele.Location = new System.Drawing.Point(21, 35);
            this.pnlRele.Name = "pnlRele";
            this.pnlRele.Size = new System.Drawing.Size(359, 190);
            this.pnlRele.TabIndex = 25;
            // 
            // pcbRele1
            // 
            this.pcbRele1.BackColor = System.Drawing.Color.Transparent;
            this.pcbRele1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbRele1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRele1.Location = new System.Drawing.Point(111, 42);
            this.pcbRele1.Name = "pcbRele1";
            this.pcbRele1.Size = new System.Drawing.Size(36, 98);
            this.pcbRele1.TabIndex = 5;
            this.pcbRele1.TabStop = false;
            this.pcbRele1.Tag = "0";
            this.pcbRele1.Click += new System.EventHandler(this.pcbRele_Click);
            this.pcbRele1.MouseLeave += new System.EventHandler(this.pcbRele_MouseLeave);
            this.pcbRele1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcbRele_MouseMove);
            // 
            // pcbRele2
            // 
            this.pcbRele2.BackColor = System.Drawing.Color.Transparent;
            this.pcbRele2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbRele2.BackgroundImage")));
            this.pcbRele2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRele2.Location = new System.Drawing.Point(149, 42);
            this.pcbRele2.Name = "pcbRele2";
            this.pcbRele2.Size = new System.Drawing.Size(36, 98);
            this.pcbRele2.TabIndex = 4;
            this.pcbRele2.TabStop = false;
            this.pcbRele2.Tag = "1";
            this.pcbRele2.Click += new System.EventHandler(this.pcbRele_Click);
            this.pcbRele2.MouseLeave += new System.EventHandler(this.pcbRele_MouseLeave);
            // 
            // pcbRele4
            // 
            this.pcbRele4.BackColor = System.Drawing.Color.Transparent;
            this.pcbRele4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbRele4.BackgroundImage")));
            this.pcbRele4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRele4.Location = new System.Drawing.Point(224, 42);
            this.pcbRele4.Name = "pcbRele4";
            this.pcbRele4.Size = new System.Drawing.Size(36, 98);
            this.pcbRele4.TabIndex = 3;
            this.pcbRele4.TabStop = false;
            this.pcbRele4.Tag = "3";
            this.pcbRele4.Click += new System.EventHandler(this.pcbRele_Click);
            this.pcbRele4.MouseLeave += new System.EventHandler(this.pcbRele_MouseLeave);
            // 
            // pcbRele3
            // 
            this.pcbRele3.BackColor = System.Drawing.Color.Transparent;
            this.pcbRele3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbRele3.BackgroundImage")));
            this.pcbRele3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRele3.Location = new System.Drawing.Point(186, 42);
            this.pcbRele3.Name = "pcbRele3";
            this.pcbRele3.Size = new System.Drawing.Size(36, 98);
            this.pcbRele3.TabIndex = 2;
            this.pcbRele3.TabStop = false;
            this.pcbRele3.Tag = "2";
            this.pcbRele3.Click += new System.EventHandler(this.pcbRele_Click);
            this.pcbRele3.MouseLeave += new System.EventHandler(this.pcbRele_MouseLeave);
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
            // ucRele
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucRele";
            this.Size = new System.Drawing.Size(1305, 600);
            this.Load += new System.EventHandler(this.ucModuleLoop_Load);
            this.Resize += new System.EventHandler(this.ucRele_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.nudCanChannel)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.pnlIntermittenze.ResumeLayout(false);
            this.pnlCabinet.ResumeLayout(false);
            this.pnlPosition.ResumeLayout(false);
            this.pnlCanChannel.ResumeLayout(false);
            this.pnlEnrolled.ResumeLayout(false);
            this.pnlEnrolled.PerformLayout();
            this.pnlRele.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRele3)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.NumericUpDown nudCanChannel;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Label lblCanChannel;
        private System.Windows.Forms.Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.ListView lswObject;
        private System.Windows.Forms.ImageList imgSchede;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlRele;
        private System.Windows.Forms.PictureBox pcbRele1;
        private System.Windows.Forms.PictureBox pcbRele2;
        private System.Windows.Forms.PictureBox pcbRele4;
        private System.Windows.Forms.PictureBox pcbRele3;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label cmbAddress;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Panel pnlIntermittenze;
        private System.Windows.Forms.Button btnIntermittenze;
        private System.Windows.Forms.Label lblIntermittenze;
        private System.Windows.Forms.Panel pnlCabinet;
        private System.Windows.Forms.Label lblCabinet;
        private System.Windows.Forms.Panel pnlPosition;
        private System.Windows.Forms.Panel pnlCanChannel;
        private System.Windows.Forms.Panel pnlEnrolled;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlNacSettings;
        private System.Windows.Forms.FlowLayoutPanel flpRight;
    }
}
