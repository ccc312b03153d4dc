namespace PanelAnchise
{
    partial class ucPagers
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPagers));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSetting = new System.Windows.Forms.Panel();
            this.cmbMsg = new System.Windows.Forms.ComboBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnSelectAllZone = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.lblSelectAllZone = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlPanel2 = new System.Windows.Forms.Panel();
            this.btnPag18 = new System.Windows.Forms.Button();
            this.btnPag17 = new System.Windows.Forms.Button();
            this.btnPag16 = new System.Windows.Forms.Button();
            this.btnPag15 = new System.Windows.Forms.Button();
            this.btnPag14 = new System.Windows.Forms.Button();
            this.btnPag13 = new System.Windows.Forms.Button();
            this.btnPag_12 = new System.Windows.Forms.Button();
            this.btnPag_11 = new System.Windows.Forms.Button();
            this.btnPag_10 = new System.Windows.Forms.Button();
            this.btnPag_9 = new System.Windows.Forms.Button();
            this.btnPag_8 = new System.Windows.Forms.Button();
            this.btnPag_7 = new System.Windows.Forms.Button();
            this.pnlPanel1 = new System.Windows.Forms.Panel();
            this.btnPag12 = new System.Windows.Forms.Button();
            this.btnPag11 = new System.Windows.Forms.Button();
            this.btnPag10 = new System.Windows.Forms.Button();
            this.btnPag9 = new System.Windows.Forms.Button();
            this.btnPag8 = new System.Windows.Forms.Button();
            this.btnPag7 = new System.Windows.Forms.Button();
            this.btnPag6 = new System.Windows.Forms.Button();
            this.btnPag5 = new System.Windows.Forms.Button();
            this.btnPag4 = new System.Windows.Forms.Button();
            this.btnPag3 = new System.Windows.Forms.Button();
            this.btnPag2 = new System.Windows.Forms.Button();
            this.btnPag1 = new System.Windows.Forms.Button();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblMaster = new System.Windows.Forms.Label();
            this.cmbMaster = new System.Windows.Forms.ComboBox();
            this.ckbUseSpeechFilter = new System.Windows.Forms.CheckBox();
            this.lblVolume = new System.Windows.Forms.Label();
            this.cmbVolume = new System.Windows.Forms.ComboBox();
            this.lblEmergencyPriority = new System.Windows.Forms.Label();
            this.nudEmergencyPriority = new System.Windows.Forms.NumericUpDown();
            this.lblStandardPriority = new System.Windows.Forms.Label();
            this.nudStandardPriority = new System.Windows.Forms.NumericUpDown();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblPager = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlPanel2.SuspendLayout();
            this.pnlPanel1.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmergencyPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStandardPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1326, 713);
            this.pnlMain.TabIndex = 216;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.panel1);
            this.pnlLeft.Controls.Add(this.pnlSetting);
            this.pnlLeft.Controls.Add(this.pnlPanel2);
            this.pnlLeft.Controls.Add(this.pnlPanel1);
            this.pnlLeft.Controls.Add(this.pnlLabel);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(1323, 659);
            this.pnlLeft.TabIndex = 215;
            // 
            // pnlSetting
            // 
            this.pnlSetting.BackColor = System.Drawing.Color.White;
            this.pnlSetting.Controls.Add(this.cmbMsg);
            this.pnlSetting.Controls.Add(this.lblKey);
            this.pnlSetting.Controls.Add(this.cmbType);
            this.pnlSetting.Controls.Add(this.btnSelectAllZone);
            this.pnlSetting.Controls.Add(this.lblMsg);
            this.pnlSetting.Controls.Add(this.lblType);
            this.pnlSetting.Controls.Add(this.dgZone);
            this.pnlSetting.Controls.Add(this.lblSelectAllZone);
            this.pnlSetting.Controls.Add(this.btnCancel);
            this.pnlSetting.Controls.Add(this.btnOk);
            this.pnlSetting.Location = new System.Drawing.Point(100, 100);
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Size = new System.Drawing.Size(562, 484);
            this.pnlSetting.TabIndex = 191;
            this.pnlSetting.Visible = false;
            // 
            // cmbMsg
            // 
            this.cmbMsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg.FormattingEnabled = true;
            this.cmbMsg.ItemHeight = 18;
            this.cmbMsg.Location = new System.Drawing.Point(112, 85);
            this.cmbMsg.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg.Name = "cmbMsg";
            this.cmbMsg.Size = new System.Drawing.Size(193, 26);
            this.cmbMsg.TabIndex = 232;
            this.cmbMsg.Tag = "1";
            // 
            // lblKey
            // 
            this.lblKey.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKey.ForeColor = System.Drawing.Color.Crimson;
            this.lblKey.Location = new System.Drawing.Point(3, 0);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(106, 32);
            this.lblKey.TabIndex = 234;
            this.lblKey.Text = "_Key 0";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.ItemHeight = 18;
            this.cmbType.Location = new System.Drawing.Point(112, 32);
            this.cmbType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(193, 26);
            this.cmbType.TabIndex = 230;
            this.cmbType.Tag = "1";
            this.cmbType.SelectionChangeCommitted += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // btnSelectAllZone
            // 
            this.btnSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllZone.FlatAppearance.BorderSize = 0;
            this.btnSelectAllZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllZone.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllZone.ImageIndex = 0;
            this.btnSelectAllZone.ImageList = this.imgButton;
            this.btnSelectAllZone.Location = new System.Drawing.Point(264, 52);
            this.btnSelectAllZone.Name = "btnSelectAllZone";
            this.btnSelectAllZone.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllZone.TabIndex = 204;
            this.btnSelectAllZone.Tag = "_zone";
            this.btnSelectAllZone.UseVisualStyleBackColor = false;
            this.btnSelectAllZone.Click += new System.EventHandler(this.btnSelectAllZone_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblMsg.Location = new System.Drawing.Point(3, 82);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(106, 32);
            this.lblMsg.TabIndex = 233;
            this.lblMsg.Text = "_Message";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(3, 29);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(106, 32);
            this.lblType.TabIndex = 231;
            this.lblType.Text = "_Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeight = 100;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(48, 85);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(257, 383);
            this.dgZone.TabIndex = 206;
            this.dgZone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellClick);
            // 
            // lblSelectAllZone
            // 
            this.lblSelectAllZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAllZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllZone.Location = new System.Drawing.Point(94, 63);
            this.lblSelectAllZone.Name = "lblSelectAllZone";
            this.lblSelectAllZone.Size = new System.Drawing.Size(170, 18);
            this.lblSelectAllZone.TabIndex = 205;
            this.lblSelectAllZone.Text = "_SelectAll";
            this.lblSelectAllZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(510, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 199;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(464, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 198;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlPanel2
            // 
            this.pnlPanel2.BackgroundImage = global::PanelAnchise.Properties.Resources.Pagers_Normal;
            this.pnlPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlPanel2.Controls.Add(this.btnPag18);
            this.pnlPanel2.Controls.Add(this.btnPag17);
            this.pnlPanel2.Controls.Add(this.btnPag16);
            this.pnlPanel2.Controls.Add(this.btnPag15);
            this.pnlPanel2.Controls.Add(this.btnPag14);
            this.pnlPanel2.Controls.Add(this.btnPag13);
            this.pnlPanel2.Controls.Add(this.btnPag_12);
            this.pnlPanel2.Controls.Add(this.btnPag_11);
            this.pnlPanel2.Controls.Add(this.btnPag_10);
            this.pnlPanel2.Controls.Add(this.btnPag_9);
            this.pnlPanel2.Controls.Add(this.btnPag_8);
            this.pnlPanel2.Controls.Add(this.btnPag_7);
            this.pnlPanel2.Location = new System.Drawing.Point(330, 147);
            this.pnlPanel2.Name = "pnlPanel2";
            this.pnlPanel2.Size = new System.Drawing.Size(324, 508);
            this.pnlPanel2.TabIndex = 69;
            // 
            // btnPag18
            // 
            this.btnPag18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag18.BackColor = System.Drawing.Color.Transparent;
            this.btnPag18.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag18.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag18.ForeColor = System.Drawing.Color.White;
            this.btnPag18.Location = new System.Drawing.Point(164, 395);
            this.btnPag18.Name = "btnPag18";
            this.btnPag18.Size = new System.Drawing.Size(128, 42);
            this.btnPag18.TabIndex = 205;
            this.btnPag18.UseVisualStyleBackColor = false;
            this.btnPag18.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag17
            // 
            this.btnPag17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag17.BackColor = System.Drawing.Color.Transparent;
            this.btnPag17.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag17.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag17.ForeColor = System.Drawing.Color.White;
            this.btnPag17.Location = new System.Drawing.Point(164, 353);
            this.btnPag17.Name = "btnPag17";
            this.btnPag17.Size = new System.Drawing.Size(128, 42);
            this.btnPag17.TabIndex = 204;
            this.btnPag17.UseVisualStyleBackColor = false;
            this.btnPag17.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag16
            // 
            this.btnPag16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag16.BackColor = System.Drawing.Color.Transparent;
            this.btnPag16.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag16.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag16.ForeColor = System.Drawing.Color.White;
            this.btnPag16.Location = new System.Drawing.Point(164, 312);
            this.btnPag16.Name = "btnPag16";
            this.btnPag16.Size = new System.Drawing.Size(128, 42);
            this.btnPag16.TabIndex = 203;
            this.btnPag16.UseVisualStyleBackColor = false;
            this.btnPag16.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag15
            // 
            this.btnPag15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag15.BackColor = System.Drawing.Color.Transparent;
            this.btnPag15.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag15.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag15.ForeColor = System.Drawing.Color.White;
            this.btnPag15.Location = new System.Drawing.Point(164, 270);
            this.btnPag15.Name = "btnPag15";
            this.btnPag15.Size = new System.Drawing.Size(128, 42);
            this.btnPag15.TabIndex = 202;
            this.btnPag15.UseVisualStyleBackColor = false;
            this.btnPag15.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag14
            // 
            this.btnPag14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag14.BackColor = System.Drawing.Color.Transparent;
            this.btnPag14.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag14.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag14.ForeColor = System.Drawing.Color.White;
            this.btnPag14.Location = new System.Drawing.Point(164, 228);
            this.btnPag14.Name = "btnPag14";
            this.btnPag14.Size = new System.Drawing.Size(128, 42);
            this.btnPag14.TabIndex = 201;
            this.btnPag14.UseVisualStyleBackColor = false;
            this.btnPag14.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag13
            // 
            this.btnPag13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag13.BackColor = System.Drawing.Color.Transparent;
            this.btnPag13.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag13.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag13.ForeColor = System.Drawing.Color.White;
            this.btnPag13.Location = new System.Drawing.Point(164, 184);
            this.btnPag13.Name = "btnPag13";
            this.btnPag13.Size = new System.Drawing.Size(128, 42);
            this.btnPag13.TabIndex = 200;
            this.btnPag13.UseVisualStyleBackColor = false;
            this.btnPag13.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag_12
            // 
            this.btnPag_12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag_12.BackColor = System.Drawing.Color.Transparent;
            this.btnPag_12.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag_12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag_12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag_12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag_12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag_12.ForeColor = System.Drawing.Color.White;
            this.btnPag_12.Location = new System.Drawing.Point(30, 395);
            this.btnPag_12.Name = "btnPag_12";
            this.btnPag_12.Size = new System.Drawing.Size(128, 42);
            this.btnPag_12.TabIndex = 199;
            this.btnPag_12.UseVisualStyleBackColor = false;
            this.btnPag_12.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag_11
            // 
            this.btnPag_11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag_11.BackColor = System.Drawing.Color.Transparent;
            this.btnPag_11.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag_11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag_11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag_11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag_11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag_11.ForeColor = System.Drawing.Color.White;
            this.btnPag_11.Location = new System.Drawing.Point(30, 353);
            this.btnPag_11.Name = "btnPag_11";
            this.btnPag_11.Size = new System.Drawing.Size(128, 42);
            this.btnPag_11.TabIndex = 198;
            this.btnPag_11.UseVisualStyleBackColor = false;
            this.btnPag_11.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag_10
            // 
            this.btnPag_10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag_10.BackColor = System.Drawing.Color.Transparent;
            this.btnPag_10.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag_10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag_10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag_10.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag_10.ForeColor = System.Drawing.Color.White;
            this.btnPag_10.Location = new System.Drawing.Point(30, 312);
            this.btnPag_10.Name = "btnPag_10";
            this.btnPag_10.Size = new System.Drawing.Size(128, 42);
            this.btnPag_10.TabIndex = 197;
            this.btnPag_10.UseVisualStyleBackColor = false;
            this.btnPag_10.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag_9
            // 
            this.btnPag_9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag_9.BackColor = System.Drawing.Color.Transparent;
            this.btnPag_9.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag_9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag_9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag_9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag_9.ForeColor = System.Drawing.Color.White;
            this.btnPag_9.Location = new System.Drawing.Point(30, 270);
            this.btnPag_9.Name = "btnPag_9";
            this.btnPag_9.Size = new System.Drawing.Size(128, 42);
            this.btnPag_9.TabIndex = 196;
            this.btnPag_9.UseVisualStyleBackColor = false;
            this.btnPag_9.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag_8
            // 
            this.btnPag_8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag_8.BackColor = System.Drawing.Color.Transparent;
            this.btnPag_8.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag_8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag_8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag_8.ForeColor = System.Drawing.Color.White;
            this.btnPag_8.Location = new System.Drawing.Point(30, 228);
            this.btnPag_8.Name = "btnPag_8";
            this.btnPag_8.Size = new System.Drawing.Size(128, 42);
            this.btnPag_8.TabIndex = 195;
            this.btnPag_8.UseVisualStyleBackColor = false;
            this.btnPag_8.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag_7
            // 
            this.btnPag_7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag_7.BackColor = System.Drawing.Color.Transparent;
            this.btnPag_7.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag_7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag_7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag_7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag_7.ForeColor = System.Drawing.Color.White;
            this.btnPag_7.Location = new System.Drawing.Point(30, 184);
            this.btnPag_7.Name = "btnPag_7";
            this.btnPag_7.Size = new System.Drawing.Size(128, 42);
            this.btnPag_7.TabIndex = 194;
            this.btnPag_7.UseVisualStyleBackColor = false;
            this.btnPag_7.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // pnlPanel1
            // 
            this.pnlPanel1.BackgroundImage = global::PanelAnchise.Properties.Resources.Pagers_Emergency;
            this.pnlPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlPanel1.Controls.Add(this.btnPag12);
            this.pnlPanel1.Controls.Add(this.btnPag11);
            this.pnlPanel1.Controls.Add(this.btnPag10);
            this.pnlPanel1.Controls.Add(this.btnPag9);
            this.pnlPanel1.Controls.Add(this.btnPag8);
            this.pnlPanel1.Controls.Add(this.btnPag7);
            this.pnlPanel1.Controls.Add(this.btnPag6);
            this.pnlPanel1.Controls.Add(this.btnPag5);
            this.pnlPanel1.Controls.Add(this.btnPag4);
            this.pnlPanel1.Controls.Add(this.btnPag3);
            this.pnlPanel1.Controls.Add(this.btnPag2);
            this.pnlPanel1.Controls.Add(this.btnPag1);
            this.pnlPanel1.Location = new System.Drawing.Point(4, 147);
            this.pnlPanel1.Name = "pnlPanel1";
            this.pnlPanel1.Size = new System.Drawing.Size(324, 508);
            this.pnlPanel1.TabIndex = 68;
            // 
            // btnPag12
            // 
            this.btnPag12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag12.BackColor = System.Drawing.Color.Transparent;
            this.btnPag12.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag12.ForeColor = System.Drawing.Color.White;
            this.btnPag12.Location = new System.Drawing.Point(166, 395);
            this.btnPag12.Name = "btnPag12";
            this.btnPag12.Size = new System.Drawing.Size(128, 42);
            this.btnPag12.TabIndex = 193;
            this.btnPag12.Tag = "11";
            this.btnPag12.UseVisualStyleBackColor = false;
            this.btnPag12.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag11
            // 
            this.btnPag11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag11.BackColor = System.Drawing.Color.Transparent;
            this.btnPag11.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag11.ForeColor = System.Drawing.Color.White;
            this.btnPag11.Location = new System.Drawing.Point(166, 353);
            this.btnPag11.Name = "btnPag11";
            this.btnPag11.Size = new System.Drawing.Size(128, 42);
            this.btnPag11.TabIndex = 192;
            this.btnPag11.Tag = "10";
            this.btnPag11.UseVisualStyleBackColor = false;
            this.btnPag11.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag10
            // 
            this.btnPag10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag10.BackColor = System.Drawing.Color.Transparent;
            this.btnPag10.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag10.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag10.ForeColor = System.Drawing.Color.White;
            this.btnPag10.Location = new System.Drawing.Point(166, 312);
            this.btnPag10.Name = "btnPag10";
            this.btnPag10.Size = new System.Drawing.Size(128, 42);
            this.btnPag10.TabIndex = 191;
            this.btnPag10.Tag = "9";
            this.btnPag10.UseVisualStyleBackColor = false;
            this.btnPag10.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag9
            // 
            this.btnPag9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag9.BackColor = System.Drawing.Color.Transparent;
            this.btnPag9.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag9.ForeColor = System.Drawing.Color.White;
            this.btnPag9.Location = new System.Drawing.Point(166, 270);
            this.btnPag9.Name = "btnPag9";
            this.btnPag9.Size = new System.Drawing.Size(128, 42);
            this.btnPag9.TabIndex = 190;
            this.btnPag9.Tag = "8";
            this.btnPag9.UseVisualStyleBackColor = false;
            this.btnPag9.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag8
            // 
            this.btnPag8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag8.BackColor = System.Drawing.Color.Transparent;
            this.btnPag8.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag8.ForeColor = System.Drawing.Color.White;
            this.btnPag8.Location = new System.Drawing.Point(166, 228);
            this.btnPag8.Name = "btnPag8";
            this.btnPag8.Size = new System.Drawing.Size(128, 42);
            this.btnPag8.TabIndex = 189;
            this.btnPag8.Tag = "7";
            this.btnPag8.UseVisualStyleBackColor = false;
            this.btnPag8.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag7
            // 
            this.btnPag7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag7.BackColor = System.Drawing.Color.Transparent;
            this.btnPag7.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag7.ForeColor = System.Drawing.Color.White;
            this.btnPag7.Location = new System.Drawing.Point(166, 184);
            this.btnPag7.Name = "btnPag7";
            this.btnPag7.Size = new System.Drawing.Size(128, 42);
            this.btnPag7.TabIndex = 188;
            this.btnPag7.Tag = "6";
            this.btnPag7.UseVisualStyleBackColor = false;
            this.btnPag7.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag6
            // 
            this.btnPag6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag6.BackColor = System.Drawing.Color.Transparent;
            this.btnPag6.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag6.ForeColor = System.Drawing.Color.White;
            this.btnPag6.Location = new System.Drawing.Point(32, 395);
            this.btnPag6.Name = "btnPag6";
            this.btnPag6.Size = new System.Drawing.Size(128, 42);
            this.btnPag6.TabIndex = 187;
            this.btnPag6.Tag = "5";
            this.btnPag6.UseVisualStyleBackColor = false;
            this.btnPag6.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag5
            // 
            this.btnPag5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag5.BackColor = System.Drawing.Color.Transparent;
            this.btnPag5.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag5.ForeColor = System.Drawing.Color.White;
            this.btnPag5.Location = new System.Drawing.Point(32, 353);
            this.btnPag5.Name = "btnPag5";
            this.btnPag5.Size = new System.Drawing.Size(128, 42);
            this.btnPag5.TabIndex = 186;
            this.btnPag5.Tag = "4";
            this.btnPag5.UseVisualStyleBackColor = false;
            this.btnPag5.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag4
            // 
            this.btnPag4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag4.BackColor = System.Drawing.Color.Transparent;
            this.btnPag4.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag4.ForeColor = System.Drawing.Color.White;
            this.btnPag4.Location = new System.Drawing.Point(32, 312);
            this.btnPag4.Name = "btnPag4";
            this.btnPag4.Size = new System.Drawing.Size(128, 42);
            this.btnPag4.TabIndex = 185;
            this.btnPag4.Tag = "3";
            this.btnPag4.UseVisualStyleBackColor = false;
            this.btnPag4.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag3
            // 
            this.btnPag3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag3.BackColor = System.Drawing.Color.Transparent;
            this.btnPag3.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag3.ForeColor = System.Drawing.Color.White;
            this.btnPag3.Location = new System.Drawing.Point(32, 270);
            this.btnPag3.Name = "btnPag3";
            this.btnPag3.Size = new System.Drawing.Size(128, 42);
            this.btnPag3.TabIndex = 184;
            this.btnPag3.Tag = "2";
            this.btnPag3.UseVisualStyleBackColor = false;
            this.btnPag3.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag2
            // 
            this.btnPag2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag2.BackColor = System.Drawing.Color.Transparent;
            this.btnPag2.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag2.ForeColor = System.Drawing.Color.White;
            this.btnPag2.Location = new System.Drawing.Point(32, 228);
            this.btnPag2.Name = "btnPag2";
            this.btnPag2.Size = new System.Drawing.Size(128, 42);
            this.btnPag2.TabIndex = 183;
            this.btnPag2.Tag = "1";
            this.btnPag2.UseVisualStyleBackColor = false;
            this.btnPag2.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // btnPag1
            // 
            this.btnPag1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPag1.BackColor = System.Drawing.Color.Transparent;
            this.btnPag1.BackgroundImage = global::PanelAnchise.Properties.Resources.Pager_Button;
            this.btnPag1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPag1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPag1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPag1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPag1.ForeColor = System.Drawing.Color.White;
            this.btnPag1.Location = new System.Drawing.Point(32, 184);
            this.btnPag1.Name = "btnPag1";
            this.btnPag1.Size = new System.Drawing.Size(128, 42);
            this.btnPag1.TabIndex = 182;
            this.btnPag1.Tag = "0";
            this.btnPag1.UseVisualStyleBackColor = false;
            this.btnPag1.Click += new System.EventHandler(this.btnPag1_Click);
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.lblMaster);
            this.pnlLabel.Controls.Add(this.cmbMaster);
            this.pnlLabel.Controls.Add(this.ckbUseSpeechFilter);
            this.pnlLabel.Controls.Add(this.lblVolume);
            this.pnlLabel.Controls.Add(this.cmbVolume);
            this.pnlLabel.Controls.Add(this.lblEmergencyPriority);
            this.pnlLabel.Controls.Add(this.nudEmergencyPriority);
            this.pnlLabel.Controls.Add(this.lblStandardPriority);
            this.pnlLabel.Controls.Add(this.nudStandardPriority);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.pictureBox3);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Location = new System.Drawing.Point(4, 0);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(404, 149);
            this.pnlLabel.TabIndex = 67;
            // 
            // lblMaster
            // 
            this.lblMaster.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaster.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.Location = new System.Drawing.Point(9, 62);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(134, 31);
            this.lblMaster.TabIndex = 246;
            this.lblMaster.Text = "_Master";
            this.lblMaster.Visible = false;
            // 
            // cmbMaster
            // 
            this.cmbMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaster.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMaster.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMaster.FormattingEnabled = true;
            this.cmbMaster.ItemHeight = 18;
            this.cmbMaster.Location = new System.Drawing.Point(146, 62);
            this.cmbMaster.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMaster.Name = "cmbMaster";
            this.cmbMaster.Size = new System.Drawing.Size(225, 26);
            this.cmbMaster.TabIndex = 245;
            this.cmbMaster.Tag = "1";
            this.cmbMaster.Visible = false;
            // 
            // ckbUseSpeechFilter
            // 
            this.ckbUseSpeechFilter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbUseSpeechFilter.ForeColor = System.Drawing.Color.DimGray;
            this.ckbUseSpeechFilter.Location = new System.Drawing.Point(9, 126);
            this.ckbUseSpeechFilter.Name = "ckbUseSpeechFilter";
            this.ckbUseSpeechFilter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ckbUseSpeechFilter.Size = new System.Drawing.Size(151, 24);
            this.ckbUseSpeechFilter.TabIndex = 244;
            this.ckbUseSpeechFilter.Text = "_UseSpeechFilter";
            this.ckbUseSpeechFilter.UseVisualStyleBackColor = true;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolume.Location = new System.Drawing.Point(61, 105);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(58, 16);
            this.lblVolume.TabIndex = 243;
            this.lblVolume.Text = "_Volume";
            // 
            // cmbVolume
            // 
            this.cmbVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVolume.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVolume.ForeColor = System.Drawing.Color.DimGray;
            this.cmbVolume.FormattingEnabled = true;
            this.cmbVolume.ItemHeight = 18;
            this.cmbVolume.Location = new System.Drawing.Point(146, 97);
            this.cmbVolume.Margin = new System.Windows.Forms.Padding(0);
            this.cmbVolume.Name = "cmbVolume";
            this.cmbVolume.Size = new System.Drawing.Size(225, 26);
            this.cmbVolume.TabIndex = 242;
            this.cmbVolume.Tag = "1";
            // 
            // lblEmergencyPriority
            // 
            this.lblEmergencyPriority.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmergencyPriority.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmergencyPriority.Location = new System.Drawing.Point(196, 62);
            this.lblEmergencyPriority.Name = "lblEmergencyPriority";
            this.lblEmergencyPriority.Size = new System.Drawing.Size(152, 31);
            this.lblEmergencyPriority.TabIndex = 241;
            this.lblEmergencyPriority.Text = "_EmergencyPriority";
            // 
            // nudEmergencyPriority
            // 
            this.nudEmergencyPriority.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudEmergencyPriority.Location = new System.Drawing.Point(354, 60);
            this.nudEmergencyPriority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudEmergencyPriority.Name = "nudEmergencyPriority";
            this.nudEmergencyPriority.Size = new System.Drawing.Size(47, 26);
            this.nudEmergencyPriority.TabIndex = 240;
            // 
            // lblStandardPriority
            // 
            this.lblStandardPriority.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStandardPriority.ForeColor = System.Drawing.Color.DimGray;
            this.lblStandardPriority.Location = new System.Drawing.Point(4, 62);
            this.lblStandardPriority.Name = "lblStandardPriority";
            this.lblStandardPriority.Size = new System.Drawing.Size(134, 31);
            this.lblStandardPriority.TabIndex = 239;
            this.lblStandardPriority.Text = "_Standard Priority";
            // 
            // nudStandardPriority
            // 
            this.nudStandardPriority.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudStandardPriority.Location = new System.Drawing.Point(146, 62);
            this.nudStandardPriority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudStandardPriority.Name = "nudStandardPriority";
            this.nudStandardPriority.Size = new System.Drawing.Size(47, 26);
            this.nudStandardPriority.TabIndex = 238;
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
            this.btnEditName.Location = new System.Drawing.Point(344, 24);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(27, 27);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            // 
            // txtLabel
            // 
            this.txtLabel.BackColor = System.Drawing.Color.White;
            this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(146, 23);
            this.txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(225, 29);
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
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(9, 26);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLabel.Size = new System.Drawing.Size(132, 21);
            this.lblLabel.TabIndex = 35;
            this.lblLabel.Text = "_Descrizione";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel1.Controls.Add(this.lblPager);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1326, 54);
            this.flowLayoutPanel1.TabIndex = 214;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button2.BackColor = System.Drawing.Color.Crimson;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(8, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 40);
            this.button2.TabIndex = 181;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(54, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 176;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(68, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 40);
            this.pictureBox2.TabIndex = 177;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // lblPager
            // 
            this.lblPager.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPager.ForeColor = System.Drawing.Color.Crimson;
            this.lblPager.Location = new System.Drawing.Point(82, 5);
            this.lblPager.Name = "lblPager";
            this.lblPager.Size = new System.Drawing.Size(106, 32);
            this.lblPager.TabIndex = 235;
            this.lblPager.Text = "_Pager 0";
            this.lblPager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(709, 147);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 508);
            this.panel1.TabIndex = 192;
            this.panel1.Visible = false;
            // 
            // ucPagers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucPagers";
            this.Size = new System.Drawing.Size(1326, 713);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlPanel2.ResumeLayout(false);
            this.pnlPanel1.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmergencyPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStandardPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlPanel1;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlPanel2;
        private System.Windows.Forms.Button btnPag1;
        private System.Windows.Forms.Button btnPag2;
        private System.Windows.Forms.Button btnPag6;
        private System.Windows.Forms.Button btnPag5;
        private System.Windows.Forms.Button btnPag4;
        private System.Windows.Forms.Button btnPag3;
        private System.Windows.Forms.Button btnPag18;
        private System.Windows.Forms.Button btnPag17;
        private System.Windows.Forms.Button btnPag16;
        private System.Windows.Forms.Button btnPag15;
        private System.Windows.Forms.Button btnPag14;
        private System.Windows.Forms.Button btnPag13;
        private System.Windows.Forms.Button btnPag_12;
        private System.Windows.Forms.Button btnPag_11;
        private System.Windows.Forms.Button btnPag_10;
        private System.Windows.Forms.Button btnPag_9;
        private System.Windows.Forms.Button btnPag_8;
        private System.Windows.Forms.Button btnPag_7;
        private System.Windows.Forms.Button btnPag12;
        private System.Windows.Forms.Button btnPag11;
        private System.Windows.Forms.Button btnPag10;
        private System.Windows.Forms.Button btnPag9;
        private System.Windows.Forms.Button btnPag8;
        private System.Windows.Forms.Button btnPag7;
        private System.Windows.Forms.Panel pnlSetting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Label lblSelectAllZone;
        private System.Windows.Forms.Button btnSelectAllZone;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.ComboBox cmbVolume;
        private System.Windows.Forms.Label lblEmergencyPriority;
        private System.Windows.Forms.NumericUpDown nudEmergencyPriority;
        private System.Windows.Forms.Label lblStandardPriority;
        private System.Windows.Forms.NumericUpDown nudStandardPriority;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ComboBox cmbMsg;
        private System.Windows.Forms.CheckBox ckbUseSpeechFilter;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Label lblPager;
        private System.Windows.Forms.Label lblMaster;
        private System.Windows.Forms.ComboBox cmbMaster;
        private System.Windows.Forms.Panel panel1;
    }
}
