namespace PanelAnchise
{
    partial class ucTrigger
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ture se le risorse gestite devono essere eliminate, false in caso contrario.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTrigger));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlZoneSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.btnGroupOut = new System.Windows.Forms.Button();
            this.cmbEventFast = new System.Windows.Forms.ComboBox();
            this.lblEventFast = new System.Windows.Forms.Label();
            this.mtbReset = new System.Windows.Forms.RadioButton();
            this.mtbActive = new System.Windows.Forms.RadioButton();
            this.lblZona = new System.Windows.Forms.Label();
            this.cmbZona = new System.Windows.Forms.ComboBox();
            this.cmbBlock = new System.Windows.Forms.ComboBox();
            this.lblBlock = new System.Windows.Forms.Label();
            this.cmbPuntoStop = new System.Windows.Forms.ComboBox();
            this.lblPuntoStop = new System.Windows.Forms.Label();
            this.lblPuntoStart = new System.Windows.Forms.Label();
            this.cmbPuntoStart = new System.Windows.Forms.ComboBox();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.lblLoop = new System.Windows.Forms.Label();
            this.cmbZonaStop = new System.Windows.Forms.ComboBox();
            this.lblZoneStop = new System.Windows.Forms.Label();
            this.lblZoneStart = new System.Windows.Forms.Label();
            this.cmbZonaStart = new System.Windows.Forms.ComboBox();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblCluster = new System.Windows.Forms.Label();
            this.cmbCluster = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.cmbOutAddress = new System.Windows.Forms.ComboBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblCommonLineOut = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblSignal = new System.Windows.Forms.Label();
            this.cmbOutBlock = new System.Windows.Forms.ComboBox();
            this.lblOutBlock = new System.Windows.Forms.Label();
            this.lblOutAddress = new System.Windows.Forms.Label();
            this.cmbCommonLineOut = new System.Windows.Forms.ComboBox();
            this.cmbSignal = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnChain = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlZoneSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.listView1);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 648);
            this.pnlMain.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.BackgroundImageTiled = true;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.ForeColor = System.Drawing.Color.Black;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(447, 54);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(453, 594);
            this.listView1.TabIndex = 216;
            this.listView1.TileSize = new System.Drawing.Size(300, 300);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Color2.gif");
            this.imageList1.Images.SetKeyName(1, "trigger_empty.gif");
            this.imageList1.Images.SetKeyName(2, "trigger_fill.gif");
            this.imageList1.Images.SetKeyName(3, "trigger_fill_selected.gif");
            this.imageList1.Images.SetKeyName(4, "uscite_Hornet-01.gif");
            this.imageList1.Images.SetKeyName(5, "uscite_TCPIP-01.gif");
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.pnlZoneSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(447, 594);
            this.pnlLeft.TabIndex = 215;
            // 
            // pnlZoneSettings
            // 
            this.pnlZoneSettings.AutoScroll = true;
            this.pnlZoneSettings.BackColor = System.Drawing.Color.White;
            this.pnlZoneSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlZoneSettings.Controls.Add(this.pnlLabel);
            this.pnlZoneSettings.Controls.Add(this.pnlAlert);
            this.pnlZoneSettings.Controls.Add(this.pnlTime);
            this.pnlZoneSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZoneSettings.Font = new System.Drawing.Font("Arial", 12F);
            this.pnlZoneSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlZoneSettings.Name = "pnlZoneSettings";
            this.pnlZoneSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlZoneSettings.Size = new System.Drawing.Size(427, 574);
            this.pnlZoneSettings.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.button1);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.pictureBox3);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Location = new System.Drawing.Point(13, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(404, 54);
            this.pnlLabel.TabIndex = 67;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Crimson;
            this.button1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(343, 24);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 27);
            this.button1.TabIndex = 184;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(457, 25);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(27, 27);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            // 
            // txtLabel
            // 
            this.txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(139, 23);
            this.txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(232, 29);
            this.txtLabel.TabIndex = 169;
            this.txtLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_label_500;
            this.pictureBox3.Location = new System.Drawing.Point(4, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(397, 20);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(9, 26);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLabel.Size = new System.Drawing.Size(132, 21);
            this.lblLabel.TabIndex = 35;
            this.lblLabel.Text = "_Descrizione";
            // 
            // pnlAlert
            // 
            this.pnlAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAlert.Controls.Add(this.btnGroupOut);
            this.pnlAlert.Controls.Add(this.cmbEventFast);
            this.pnlAlert.Controls.Add(this.lblEventFast);
            this.pnlAlert.Controls.Add(this.mtbReset);
            this.pnlAlert.Controls.Add(this.mtbActive);
            this.pnlAlert.Controls.Add(this.lblZona);
            this.pnlAlert.Controls.Add(this.cmbZona);
            this.pnlAlert.Controls.Add(this.cmbBlock);
            this.pnlAlert.Controls.Add(this.lblBlock);
            this.pnlAlert.Controls.Add(this.cmbPuntoStop);
            this.pnlAlert.Controls.Add(this.lblPuntoStop);
            this.pnlAlert.Controls.Add(this.lblPuntoStart);
            this.pnlAlert.Controls.Add(this.cmbPuntoStart);
            this.pnlAlert.Controls.Add(this.cmbCommonLine);
            this.pnlAlert.Controls.Add(this.lblLoop);
            this.pnlAlert.Controls.Add(this.cmbZonaStop);
            this.pnlAlert.Controls.Add(this.lblZoneStop);
            this.pnlAlert.Controls.Add(this.lblZoneStart);
            this.pnlAlert.Controls.Add(this.cmbZonaStart);
            this.pnlAlert.Controls.Add(this.cmbPanel);
            this.pnlAlert.Controls.Add(this.lblPanel);
            this.pnlAlert.Controls.Add(this.lblCluster);
            this.pnlAlert.Controls.Add(this.cmbCluster);
            this.pnlAlert.Controls.Add(this.pictureBox2);
            this.pnlAlert.Location = new System.Drawing.Point(13, 68);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(404, 331);
            this.pnlAlert.TabIndex = 65;
            // 
            // btnGroupOut
            // 
            this.btnGroupOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGroupOut.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.btnGroupOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnGroupOut.ForeColor = System.Drawing.Color.White;
            this.btnGroupOut.ImageIndex = 1;
            this.btnGroupOut.Location = new System.Drawing.Point(363, 24);
            this.btnGroupOut.Name = "btnGroupOut";
            this.btnGroupOut.Size = new System.Drawing.Size(29, 26);
            this.btnGroupOut.TabIndex = 187;
            this.btnGroupOut.UseVisualStyleBackColor = false;
            this.btnGroupOut.Click += new System.EventHandler(this.btnGroupOut_Click);
            // 
            // cmbEventFast
            // 
            this.cmbEventFast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventFast.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbEventFast.FormattingEnabled = true;
            this.cmbEventFast.Location = new System.Drawing.Point(139, 25);
            this.cmbEventFast.Name = "cmbEventFast";
            this.cmbEventFast.Size = new System.Drawing.Size(218, 24);
            this.cmbEventFast.TabIndex = 176;
            this.cmbEventFast.SelectionChangeCommitted += new System.EventHandler(this.cmbEventFast_SelectionChangeCommitted);
            // 
            // lblEventFast
            // 
            this.lblEventFast.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblEventFast.ForeColor = System.Drawing.Color.DimGray;
            this.lblEventFast.Location = new System.Drawing.Point(4, 30);
            this.lblEventFast.Name = "lblEventFast";
            this.lblEventFast.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblEventFast.Size = new System.Drawing.Size(125, 18);
            this.lblEventFast.TabIndex = 177;
            this.lblEventFast.Text = "_Event";
            // 
            // mtbReset
            // 
            this.mtbReset.AutoSize = true;
            this.mtbReset.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mtbReset.ForeColor = System.Drawing.Color.DimGray;
            this.mtbReset.Location = new System.Drawing.Point(279, 57);
            this.mtbReset.Name = "mtbReset";
            this.mtbReset.Size = new System.Drawing.Size(103, 20);
            this.mtbReset.TabIndex = 152;
            this.mtbReset.Text = "_Reset Event";
            this.mtbReset.UseVisualStyleBackColor = true;
            // 
            // mtbActive
            // 
            this.mtbActive.AutoSize = true;
            this.mtbActive.Checked = true;
            this.mtbActive.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mtbActive.ForeColor = System.Drawing.Color.DimGray;
            this.mtbActive.Location = new System.Drawing.Point(137, 57);
            this.mtbActive.Name = "mtbActive";
            this.mtbActive.Size = new System.Drawing.Size(104, 20);
            this.mtbActive.TabIndex = 151;
            this.mtbActive.TabStop = true;
            this.mtbActive.Text = "_Active Event";
            this.mtbActive.UseVisualStyleBackColor = true;
            // 
            // lblZona
            // 
            this.lblZona.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblZona.ForeColor = System.Drawing.Color.DimGray;
            this.lblZona.Location = new System.Drawing.Point(4, 137);
            this.lblZona.Name = "lblZona";
            this.lblZona.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblZona.Size = new System.Drawing.Size(125, 18);
            this.lblZona.TabIndex = 149;
            this.lblZona.Text = "_Zone ";
            // 
            // cmbZona
            // 
            this.cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbZona.ForeColor = System.Drawing.Color.Black;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.Location = new System.Drawing.Point(139, 137);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new System.Drawing.Size(218, 24);
            this.cmbZona.TabIndex = 148;
            this.cmbZona.SelectionChangeCommitted += new System.EventHandler(this.cmbZona_SelectionChangeCommitted);
            // 
            // cmbBlock
            // 
            this.cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlock.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbBlock.ForeColor = System.Drawing.Color.Black;
            this.cmbBlock.FormattingEnabled = true;
            this.cmbBlock.Location = new System.Drawing.Point(139, 218);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new System.Drawing.Size(218, 24);
            this.cmbBlock.TabIndex = 147;
            this.cmbBlock.SelectionChangeCommitted += new System.EventHandler(this.cmbBlock_SelectionChangeCommitted);
            // 
            // lblBlock
            // 
            this.lblBlock.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblBlock.ForeColor = System.Drawing.Color.DimGray;
            this.lblBlock.Location = new System.Drawing.Point(4, 221);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblBlock.Size = new System.Drawing.Size(125, 18);
            this.lblBlock.TabIndex = 146;
            this.lblBlock.Text = "_Block";
            // 
            // cmbPuntoStop
            // 
            this.cmbPuntoStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPuntoStop.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbPuntoStop.ForeColor = System.Drawing.Color.Black;
            this.cmbPuntoStop.FormattingEnabled = true;
            this.cmbPuntoStop.Location = new System.Drawing.Point(139, 299);
            this.cmbPuntoStop.Name = "cmbPuntoStop";
            this.cmbPuntoStop.Size = new System.Drawing.Size(218, 24);
            this.cmbPuntoStop.TabIndex = 145;
            // 
            // lblPuntoStop
            // 
            this.lblPuntoStop.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblPuntoStop.ForeColor = System.Drawing.Color.DimGray;
            this.lblPuntoStop.Location = new System.Drawing.Point(4, 302);
            this.lblPuntoStop.Name = "lblPuntoStop";
            this.lblPuntoStop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPuntoStop.Size = new System.Drawing.Size(125, 18);
            this.lblPuntoStop.TabIndex = 144;
            this.lblPuntoStop.Text = "_Punto Stop";
            // 
            // lblPuntoStart
            // 
            this.lblPuntoStart.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            this.lblPuntoStart.Location = new System.Drawing.Point(4, 272);
            this.lblPuntoStart.Name = "lblPuntoStart";
            this.lblPuntoStart.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPuntoStart.Size = new System.Drawing.Size(125, 18);
            this.lblPuntoStart.TabIndex = 143;
            this.lblPuntoStart.Text = "_Punto Start";
            // 
            // cmbPuntoStart
            // 
            this.cmbPuntoStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPuntoStart.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbPuntoStart.ForeColor = System.Drawing.Color.Black;
            this.cmbPuntoStart.FormattingEnabled = true;
            this.cmbPuntoStart.Location = new System.Drawing.Point(139, 272);
            this.cmbPuntoStart.Name = "cmbPuntoStart";
            this.cmbPuntoStart.Size = new System.Drawing.Size(218, 24);
            this.cmbPuntoStart.TabIndex = 142;
            this.cmbPuntoStart.SelectionChangeCommitted += new System.EventHandler(this.cmbPuntoStart_SelectionChangeCommitted);
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbCommonLine.ForeColor = System.Drawing.Color.Black;
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(139, 245);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(218, 24);
            this.cmbCommonLine.TabIndex = 141;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbLoop_SelectionChangeCommitted);
            // 
            // lblLoop
            // 
            this.lblLoop.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblLoop.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoop.Location = new System.Drawing.Point(4, 248);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLoop.Size = new System.Drawing.Size(125, 18);
            this.lblLoop.TabIndex = 140;
            this.lblLoop.Text = "_Loop";
            // 
            // cmbZonaStop
            // 
            this.cmbZonaStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZonaStop.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbZonaStop.ForeColor = System.Drawing.Color.Black;
            this.cmbZonaStop.FormattingEnabled = true;
            this.cmbZonaStop.Location = new System.Drawing.Point(139, 191);
            this.cmbZonaStop.Name = "cmbZonaStop";
            this.cmbZonaStop.Size = new System.Drawing.Size(218, 24);
            this.cmbZonaStop.TabIndex = 139;
            // 
            // lblZoneStop
            // 
            this.lblZoneStop.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblZoneStop.ForeColor = System.Drawing.Color.DimGray;
            this.lblZoneStop.Location = new System.Drawing.Point(4, 194);
            this.lblZoneStop.Name = "lblZoneStop";
            this.lblZoneStop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblZoneStop.Size = new System.Drawing.Size(125, 18);
            this.lblZoneStop.TabIndex = 138;
            this.lblZoneStop.Text = "_Zone Stop";
            // 
            // lblZoneStart
            // 
            this.lblZoneStart.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblZoneStart.ForeColor = System.Drawing.Color.DimGray;
            this.lblZoneStart.Location = new System.Drawing.Point(4, 164);
            this.lblZoneStart.Name = "lblZoneStart";
            this.lblZoneStart.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblZoneStart.Size = new System.Drawing.Size(125, 18);
            this.lblZoneStart.TabIndex = 137;
            this.lblZoneStart.Text = "_Zone Start";
            // 
            // cmbZonaStart
            // 
            this.cmbZonaStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZonaStart.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbZonaStart.ForeColor = System.Drawing.Color.Black;
            this.cmbZonaStart.FormattingEnabled = true;
            this.cmbZonaStart.Location = new System.Drawing.Point(139, 164);
            this.cmbZonaStart.Name = "cmbZonaStart";
            this.cmbZonaStart.Size = new System.Drawing.Size(218, 24);
            this.cmbZonaStart.TabIndex = 136;
            this.cmbZonaStart.SelectionChangeCommitted += new System.EventHandler(this.cmbZonaStart_SelectionChangeCommitted);
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbPanel.ForeColor = System.Drawing.Color.Black;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Location = new System.Drawing.Point(139, 110);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(218, 24);
            this.cmbPanel.TabIndex = 135;
            this.cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.cmbPanel_SelectionChangeCommitted);
            // 
            // lblPanel
            // 
            this.lblPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanel.Location = new System.Drawing.Point(4, 113);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPanel.Size = new System.Drawing.Size(125, 18);
            this.lblPanel.TabIndex = 134;
            this.lblPanel.Text = "_Panel";
            // 
            // lblCluster
            // 
            this.lblCluster.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblCluster.ForeColor = System.Drawing.Color.DimGray;
            this.lblCluster.Location = new System.Drawing.Point(4, 83);
            this.lblCluster.Name = "lblCluster";
            this.lblCluster.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCluster.Size = new System.Drawing.Size(125, 18);
            this.lblCluster.TabIndex = 133;
            this.lblCluster.Text = "_Cluster";
            // 
            // cmbCluster
            // 
            this.cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCluster.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbCluster.ForeColor = System.Drawing.Color.Black;
            this.cmbCluster.FormattingEnabled = true;
            this.cmbCluster.Location = new System.Drawing.Point(139, 83);
            this.cmbCluster.Name = "cmbCluster";
            this.cmbCluster.Size = new System.Drawing.Size(218, 24);
            this.cmbCluster.TabIndex = 132;
            this.cmbCluster.SelectionChangeCommitted += new System.EventHandler(this.cmbCluster_SelectionChangeCommitted);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter_action_395;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(395, 20);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // pnlTime
            // 
            this.pnlTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlTime.Controls.Add(this.cmbOutAddress);
            this.pnlTime.Controls.Add(this.cmbMode);
            this.pnlTime.Controls.Add(this.lblCommonLineOut);
            this.pnlTime.Controls.Add(this.lblMode);
            this.pnlTime.Controls.Add(this.lblSignal);
            this.pnlTime.Controls.Add(this.cmbOutBlock);
            this.pnlTime.Controls.Add(this.lblOutBlock);
            this.pnlTime.Controls.Add(this.lblOutAddress);
            this.pnlTime.Controls.Add(this.cmbCommonLineOut);
            this.pnlTime.Controls.Add(this.cmbSignal);
            this.pnlTime.Controls.Add(this.pictureBox1);
            this.pnlTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.pnlTime.Location = new System.Drawing.Point(13, 405);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(407, 167);
            this.pnlTime.TabIndex = 66;
            // 
            // cmbOutAddress
            // 
            this.cmbOutAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutAddress.FormattingEnabled = true;
            this.cmbOutAddress.Location = new System.Drawing.Point(139, 81);
            this.cmbOutAddress.Name = "cmbOutAddress";
            this.cmbOutAddress.Size = new System.Drawing.Size(218, 24);
            this.cmbOutAddress.TabIndex = 140;
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(139, 109);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(218, 24);
            this.cmbMode.TabIndex = 145;
            this.cmbMode.SelectionChangeCommitted += new System.EventHandler(this.cmbMode_SelectedValueChanged);
            // 
            // lblCommonLineOut
            // 
            this.lblCommonLineOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommonLineOut.Location = new System.Drawing.Point(3, 56);
            this.lblCommonLineOut.Name = "lblCommonLineOut";
            this.lblCommonLineOut.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCommonLineOut.Size = new System.Drawing.Size(125, 18);
            this.lblCommonLineOut.TabIndex = 141;
            this.lblCommonLineOut.Text = "_Loop";
            // 
            // lblMode
            // 
            this.lblMode.ForeColor = System.Drawing.Color.DimGray;
            this.lblMode.Location = new System.Drawing.Point(3, 112);
            this.lblMode.Name = "lblMode";
            this.lblMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMode.Size = new System.Drawing.Size(125, 18);
            this.lblMode.TabIndex = 143;
            this.lblMode.Text = "_Mode";
            // 
            // lblSignal
            // 
            this.lblSignal.ForeColor = System.Drawing.Color.DimGray;
            this.lblSignal.Location = new System.Drawing.Point(3, 140);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSignal.Size = new System.Drawing.Size(125, 18);
            this.lblSignal.TabIndex = 144;
            this.lblSignal.Text = "_Signal";
            // 
            // cmbOutBlock
            // 
            this.cmbOutBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutBlock.FormattingEnabled = true;
            this.cmbOutBlock.Location = new System.Drawing.Point(139, 25);
            this.cmbOutBlock.Name = "cmbOutBlock";
            this.cmbOutBlock.Size = new System.Drawing.Size(218, 24);
            this.cmbOutBlock.TabIndex = 137;
            this.cmbOutBlock.SelectionChangeCommitted += new System.EventHandler(this.cmbOutBlock_SelectionChangeCommitted);
            // 
            // lblOutBlock
            // 
            this.lblOutBlock.ForeColor = System.Drawing.Color.DimGray;
            this.lblOutBlock.Location = new System.Drawing.Point(3, 28);
            this.lblOutBlock.Name = "lblOutBlock";
            this.lblOutBlock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblOutBlock.Size = new System.Drawing.Size(125, 18);
            this.lblOutBlock.TabIndex = 138;
            this.lblOutBlock.Text = "_Uscita Block";
            // 
            // lblOutAddress
            // 
            this.lblOutAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblOutAddress.Location = new System.Drawing.Point(3, 84);
            this.lblOutAddress.Name = "lblOutAddress";
            this.lblOutAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblOutAddress.Size = new System.Drawing.Size(125, 18);
            this.lblOutAddress.TabIndex = 139;
            this.lblOutAddress.Text = "_Punto";
            // 
            // cmbCommonLineOut
            // 
            this.cmbCommonLineOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLineOut.FormattingEnabled = true;
            this.cmbCommonLineOut.Location = new System.Drawing.Point(139, 53);
            this.cmbCommonLineOut.Name = "cmbCommonLineOut";
            this.cmbCommonLineOut.Size = new System.Drawing.Size(218, 24);
            this.cmbCommonLineOut.TabIndex = 142;
            this.cmbCommonLineOut.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLineOut_SelectionChangeCommitted);
            // 
            // cmbSignal
            // 
            this.cmbSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignal.FormattingEnabled = true;
            this.cmbSignal.Location = new System.Drawing.Point(139, 137);
            this.cmbSignal.Name = "cmbSignal";
            this.cmbSignal.Size = new System.Drawing.Size(218, 24);
            this.cmbSignal.TabIndex = 146;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.splitter__500_chain;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(481, 20);
            this.pictureBox1.TabIndex = 62;
            this.pictureBox1.TabStop = false;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnNew);
            this.flpTitle.Controls.Add(this.btnChain);
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.sp02);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 54);
            this.flpTitle.TabIndex = 214;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNew.BackColor = System.Drawing.Color.Crimson;
            this.btnNew.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_add_2;
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(8, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(40, 40);
            this.btnNew.TabIndex = 182;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Visible = false;
            // 
            // btnChain
            // 
            this.btnChain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChain.BackColor = System.Drawing.Color.Crimson;
            this.btnChain.BackgroundImage = global::PanelAnchise.Properties.Resources.button_chain;
            this.btnChain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChain.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnChain.ForeColor = System.Drawing.Color.White;
            this.btnChain.ImageIndex = 0;
            this.btnChain.Location = new System.Drawing.Point(54, 8);
            this.btnChain.Name = "btnChain";
            this.btnChain.Size = new System.Drawing.Size(40, 40);
            this.btnChain.TabIndex = 183;
            this.btnChain.UseVisualStyleBackColor = false;
            this.btnChain.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.BackColor = System.Drawing.Color.Crimson;
            this.btnDelete.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(100, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 181;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(146, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp02.Location = new System.Drawing.Point(160, 8);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(8, 40);
            this.sp02.TabIndex = 177;
            this.sp02.TabStop = false;
            // 
            // ucTrigger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucTrigger";
            this.Size = new System.Drawing.Size(900, 648);
            this.Load += new System.EventHandler(this.ucTrigger_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlZoneSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
