namespace PanelAnchise
{
    partial class ucIASAudioSector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIASAudioSector));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.listAction = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlZoneSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAudioZonesMask = new System.Windows.Forms.Button();
            this.lblAudioZonesMask = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlZoneAudio = new System.Windows.Forms.Panel();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.lblSelectAllZone = new System.Windows.Forms.Label();
            this.btnSelectAllZone = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbNum = new System.Windows.Forms.NumericUpDown();
            this.imgButtons = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlZoneSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlZoneAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNum)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.listAction);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 718);
            this.pnlMain.TabIndex = 1;
            // 
            // listAction
            // 
            this.listAction.BackColor = System.Drawing.Color.White;
            this.listAction.BackgroundImageTiled = true;
            this.listAction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAction.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listAction.ForeColor = System.Drawing.Color.Black;
            this.listAction.HideSelection = false;
            this.listAction.LargeImageList = this.imageList1;
            this.listAction.Location = new System.Drawing.Point(469, 54);
            this.listAction.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(431, 664);
            this.listAction.TabIndex = 216;
            this.listAction.TileSize = new System.Drawing.Size(300, 300);
            this.listAction.UseCompatibleStateImageBehavior = false;
            this.listAction.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listAction.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listAction_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Color2.gif");
            this.imageList1.Images.SetKeyName(1, "AudioSector_empty.png");
            this.imageList1.Images.SetKeyName(2, "AudioSector_fill.png");
            this.imageList1.Images.SetKeyName(3, "AudioSector_select.png");
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.pnlZoneSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(469, 664);
            this.pnlLeft.TabIndex = 215;
            // 
            // pnlZoneSettings
            // 
            this.pnlZoneSettings.AutoScroll = true;
            this.pnlZoneSettings.BackColor = System.Drawing.Color.White;
            this.pnlZoneSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlZoneSettings.Controls.Add(this.pnlLabel);
            this.pnlZoneSettings.Controls.Add(this.panel1);
            this.pnlZoneSettings.Controls.Add(this.pnlZoneAudio);
            this.pnlZoneSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZoneSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlZoneSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlZoneSettings.Name = "pnlZoneSettings";
            this.pnlZoneSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlZoneSettings.Size = new System.Drawing.Size(449, 644);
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
            this.pictureBox3.Size = new System.Drawing.Size(400, 20);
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
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.btnAudioZonesMask);
            this.panel1.Controls.Add(this.lblAudioZonesMask);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(13, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 51);
            this.panel1.TabIndex = 218;
            // 
            // btnAudioZonesMask
            // 
            this.btnAudioZonesMask.BackColor = System.Drawing.Color.Crimson;
            this.btnAudioZonesMask.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnAudioZonesMask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAudioZonesMask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAudioZonesMask.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAudioZonesMask.ForeColor = System.Drawing.Color.White;
            this.btnAudioZonesMask.ImageIndex = 4;
            this.btnAudioZonesMask.Location = new System.Drawing.Point(146, 22);
            this.btnAudioZonesMask.Name = "btnAudioZonesMask";
            this.btnAudioZonesMask.Size = new System.Drawing.Size(26, 26);
            this.btnAudioZonesMask.TabIndex = 188;
            this.btnAudioZonesMask.Tag = "4";
            this.btnAudioZonesMask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAudioZonesMask.UseVisualStyleBackColor = false;
            this.btnAudioZonesMask.Click += new System.EventHandler(this.btnEvacZonesMask_Click);
            // 
            // lblAudioZonesMask
            // 
            this.lblAudioZonesMask.BackColor = System.Drawing.Color.Transparent;
            this.lblAudioZonesMask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioZonesMask.ForeColor = System.Drawing.Color.DimGray;
            this.lblAudioZonesMask.Location = new System.Drawing.Point(4, 27);
            this.lblAudioZonesMask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAudioZonesMask.Name = "lblAudioZonesMask";
            this.lblAudioZonesMask.Size = new System.Drawing.Size(142, 17);
            this.lblAudioZonesMask.TabIndex = 186;
            this.lblAudioZonesMask.Text = "_Audio ZonesMask";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_evac;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(397, 20);
            this.pictureBox1.TabIndex = 64;
            this.pictureBox1.TabStop = false;
            // 
            // pnlZoneAudio
            // 
            this.pnlZoneAudio.BackColor = System.Drawing.Color.White;
            this.pnlZoneAudio.Controls.Add(this.dgZone);
            this.pnlZoneAudio.Controls.Add(this.lblSelectAllZone);
            this.pnlZoneAudio.Controls.Add(this.btnSelectAllZone);
            this.pnlZoneAudio.Controls.Add(this.btnCancel);
            this.pnlZoneAudio.Controls.Add(this.btnOk);
            this.pnlZoneAudio.Location = new System.Drawing.Point(13, 125);
            this.pnlZoneAudio.Name = "pnlZoneAudio";
            this.pnlZoneAudio.Size = new System.Drawing.Size(404, 477);
            this.pnlZoneAudio.TabIndex = 217;
            this.pnlZoneAudio.Visible = false;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.BackgroundColor = System.Drawing.Color.White;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgZone.ColumnHeadersHeight = 100;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(144, 70);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(257, 405);
            this.dgZone.TabIndex = 206;
            this.dgZone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellClick);
            // 
            // lblSelectAllZone
            // 
            this.lblSelectAllZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAllZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllZone.Location = new System.Drawing.Point(67, 28);
            this.lblSelectAllZone.Name = "lblSelectAllZone";
            this.lblSelectAllZone.Size = new System.Drawing.Size(170, 18);
            this.lblSelectAllZone.TabIndex = 205;
            this.lblSelectAllZone.Text = "_SelectAll";
            this.lblSelectAllZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSelectAllZone.Location = new System.Drawing.Point(237, 17);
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
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(351, 6);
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
            this.btnOk.Location = new System.Drawing.Point(305, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 198;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.sp02);
            this.flpTitle.Controls.Add(this.lblType);
            this.flpTitle.Controls.Add(this.cmbNum);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 54);
            this.flpTitle.TabIndex = 214;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.BackColor = System.Drawing.Color.Crimson;
            this.btnDelete.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(8, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 181;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(54, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp02.Location = new System.Drawing.Point(68, 8);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(8, 40);
            this.sp02.TabIndex = 177;
            this.sp02.TabStop = false;
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Arial", 12F);
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(82, 19);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(272, 18);
            this.lblType.TabIndex = 210;
            this.lblType.Text = "_MAX NUMBER OF SECTOR AUDIO";
            // 
            // cmbNum
            // 
            this.cmbNum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNum.Location = new System.Drawing.Point(360, 8);
            this.cmbNum.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(103, 26);
            this.cmbNum.TabIndex = 211;
            this.cmbNum.ValueChanged += new System.EventHandler(this.cmbNum_ValueChanged);
            // 
            // imgButtons
            // 
            this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
            this.imgButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButtons.Images.SetKeyName(0, "Chain_32.gif");
            this.imgButtons.Images.SetKeyName(1, "show_32.gif");
            this.imgButtons.Images.SetKeyName(2, "ChainDx_32.gif");
            this.imgButtons.Images.SetKeyName(3, "ChainSx_32.gif");
            // 
            // ucIASAudioSector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "ucIASAudioSector";
            this.Size = new System.Drawing.Size(900, 718);
            this.Load += new System.EventHandler(this.ucIASAudioSector_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlZoneSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlZoneAudio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlMain;
        public System.Windows.Forms.ListView listAction;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlZoneSettings;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.PictureBox sp02;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imgButtons;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlZoneAudio;
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Label lblSelectAllZone;
        private System.Windows.Forms.Button btnSelectAllZone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Button btnAudioZonesMask;
        private System.Windows.Forms.Label lblAudioZonesMask;
       
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.NumericUpDown cmbNum;
     
    }
}
