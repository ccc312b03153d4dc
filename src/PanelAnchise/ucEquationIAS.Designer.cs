namespace PanelAnchise
{
    partial class ucEquationIAS
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Only on the disposing path, since managed objects must not be touched from a
            // finalizer; components stays null until InitializeComponent runs.
            if (disposing && (components != null))
            {
                // Releases the image lists and tooltip registered with this container.
                components.Dispose();
            }
            // Runs on both paths so the base control still releases its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEquationIAS));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lswEquation = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlEquation = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblN = new System.Windows.Forms.Label();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.lblSustainTime = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblValidationTime = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.txtSustainTime = new System.Windows.Forms.TextBox();
            this.txtValidationTime = new System.Windows.Forms.TextBox();
            this.txtEquation = new System.Windows.Forms.RichTextBox();
            this.pnlOperatori = new System.Windows.Forms.Panel();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn10 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btn11 = new System.Windows.Forms.Button();
            this.btn7 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn12 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.lblObject = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlOperandi = new System.Windows.Forms.Panel();
            this.cmbValore = new System.Windows.Forms.ComboBox();
            this.cmbNum = new System.Windows.Forms.ComboBox();
            this.lblValore = new System.Windows.Forms.Label();
            this.btn16IO = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.btnExt = new System.Windows.Forms.Button();
            this.btnNac = new System.Windows.Forms.Button();
            this.btnPunti = new System.Windows.Forms.Button();
            this.btnNumber = new System.Windows.Forms.Button();
            this.btnPanel = new System.Windows.Forms.Button();
            this.btnTimers = new System.Windows.Forms.Button();
            this.btnEquation = new System.Windows.Forms.Button();
            this.btnGruppi = new System.Windows.Forms.Button();
            this.btnZone = new System.Windows.Forms.Button();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnGroupIn = new System.Windows.Forms.Button();
            this.txtInputGroups = new System.Windows.Forms.TextBox();
            this.btnViewInG = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnStopActionID = new System.Windows.Forms.Button();
            this.btnStartActionID = new System.Windows.Forms.Button();
            this.lblEffetto = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.cmbActionID_OFF = new System.Windows.Forms.ComboBox();
            this.cmbActionID_ON = new System.Windows.Forms.ComboBox();
            this.lblActionID_OFF = new System.Windows.Forms.Label();
            this.cmbStatusGroup = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblActionID_ON = new System.Windows.Forms.Label();
            this.lblToGroup = new System.Windows.Forms.Label();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.btnFFT = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlEquation.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlAlert.SuspendLayout();
            this.pnlOperatori.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlOperandi.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.lswEquation);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 929);
            this.pnlMain.TabIndex = 0;
            // 
            // lswEquation
            // 
            this.lswEquation.BackColor = System.Drawing.Color.White;
            this.lswEquation.BackgroundImageTiled = true;
            this.lswEquation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lswEquation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lswEquation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lswEquation.ForeColor = System.Drawing.Color.Black;
            this.lswEquation.HideSelection = false;
            this.lswEquation.LargeImageList = this.imageList1;
            this.lswEquation.Location = new System.Drawing.Point(483, 54);
            this.lswEquation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lswEquation.Name = "lswEquation";
            this.lswEquation.Size = new System.Drawing.Size(417, 875);
            this.lswEquation.TabIndex = 216;
            this.lswEquation.TileSize = new System.Drawing.Size(300, 300);
            this.lswEquation.UseCompatibleStateImageBehavior = false;
            this.lswEquation.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.lswEquation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lswEquation_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "equaz-01.gif");
            this.imageList1.Images.SetKeyName(1, "equaz-01_light.gif");
            this.imageList1.Images.SetKeyName(2, "equaz-01_dim.gif");
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.pnlEquation);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(483, 875);
            this.pnlLeft.TabIndex = 215;
            // 
            // pnlEquation
            // 
            this.pnlEquation.AutoScroll = true;
            this.pnlEquation.BackColor = System.Drawing.Color.White;
            this.pnlEquation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlEquation.Controls.Add(this.pnlLabel);
            this.pnlEquation.Controls.Add(this.pnlAlert);
            this.pnlEquation.Controls.Add(this.panel3);
            this.pnlEquation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEquation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pnlEquation.Location = new System.Drawing.Point(10, 10);
            this.pnlEquation.Name = "pnlEquation";
            this.pnlEquation.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlEquation.Size = new System.Drawing.Size(463, 855);
            this.pnlEquation.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.lblN);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.txtDescrizione);
            this.pnlLabel.Controls.Add(this.pictureBox3);
            this.pnlLabel.Location = new System.Drawing.Point(13, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(438, 54);
            this.pnlLabel.TabIndex = 67;
            // 
            // lblN
            // 
            this.lblN.AutoSize = true;
            this.lblN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblN.Location = new System.Drawing.Point(1, 29);
            this.lblN.Margin = new System.Windows.Forms.Padding(0);
            this.lblN.Name = "lblN";
            this.lblN.Size = new System.Drawing.Size(36, 16);
            this.lblN.TabIndex = 173;
            this.lblN.Text = "1000";
            this.lblN.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatAppearance.BorderSize = 0;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(399, 27);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(22, 22);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(37, 25);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 19;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(386, 26);
            this.txtDescrizione.TabIndex = 169;
            this.txtDescrizione.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_label_500;
            this.pictureBox3.Location = new System.Drawing.Point(4, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(427, 20);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // pnlAlert
            // 
            this.pnlAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAlert.Controls.Add(this.lblSustainTime);
            this.pnlAlert.Controls.Add(this.btnAdd);
            this.pnlAlert.Controls.Add(this.lblValidationTime);
            this.pnlAlert.Controls.Add(this.btnDel);
            this.pnlAlert.Controls.Add(this.txtSustainTime);
            this.pnlAlert.Controls.Add(this.txtValidationTime);
            this.pnlAlert.Controls.Add(this.txtEquation);
            this.pnlAlert.Controls.Add(this.pnlOperatori);
            this.pnlAlert.Controls.Add(this.lblObject);
            this.pnlAlert.Controls.Add(this.pictureBox2);
            this.pnlAlert.Controls.Add(this.pnlOperandi);
            this.pnlAlert.Location = new System.Drawing.Point(13, 68);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(438, 502);
            this.pnlAlert.TabIndex = 65;
            // 
            // lblSustainTime
            // 
            this.lblSustainTime.BackColor = System.Drawing.Color.White;
            this.lblSustainTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblSustainTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblSustainTime.Location = new System.Drawing.Point(8, 473);
            this.lblSustainTime.Name = "lblSustainTime";
            this.lblSustainTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSustainTime.Size = new System.Drawing.Size(273, 18);
            this.lblSustainTime.TabIndex = 115;
            this.lblSustainTime.Text = "_SustainTime";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_add_down;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(3, 251);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(210, 40);
            this.btnAdd.TabIndex = 190;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblValidationTime
            // 
            this.lblValidationTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblValidationTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblValidationTime.Location = new System.Drawing.Point(8, 440);
            this.lblValidationTime.Name = "lblValidationTime";
            this.lblValidationTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblValidationTime.Size = new System.Drawing.Size(273, 18);
            this.lblValidationTime.TabIndex = 114;
            this.lblValidationTime.Text = "_ValidationTime";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDel.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_remove_up;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(221, 251);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(210, 40);
            this.btnDel.TabIndex = 186;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // txtSustainTime
            // 
            this.txtSustainTime.ForeColor = System.Drawing.Color.DimGray;
            this.txtSustainTime.Location = new System.Drawing.Point(287, 468);
            this.txtSustainTime.MaxLength = 5;
            this.txtSustainTime.Name = "txtSustainTime";
            this.txtSustainTime.Size = new System.Drawing.Size(144, 26);
            this.txtSustainTime.TabIndex = 113;
            this.txtSustainTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // txtValidationTime
            // 
            this.txtValidationTime.ForeColor = System.Drawing.Color.DimGray;
            this.txtValidationTime.Location = new System.Drawing.Point(287, 436);
            this.txtValidationTime.MaxLength = 5;
            this.txtValidationTime.Name = "txtValidationTime";
            this.txtValidationTime.Size = new System.Drawing.Size(144, 26);
            this.txtValidationTime.TabIndex = 112;
            this.txtValidationTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // txtEquation
            // 
            this.txtEquation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEquation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtEquation.ForeColor = System.Drawing.Color.DimGray;
            this.txtEquation.Location = new System.Drawing.Point(3, 297);
            this.txtEquation.Name = "txtEquation";
            this.txtEquation.ReadOnly = true;
            this.txtEquation.Size = new System.Drawing.Size(428, 133);
            this.txtEquation.TabIndex = 185;
            this.txtEquation.Text = "";
            // 
            // pnlOperatori
            // 
            this.pnlOperatori.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlOperatori.Controls.Add(this.btn2);
            this.pnlOperatori.Controls.Add(this.btn3);
            this.pnlOperatori.Controls.Add(this.btn4);
            this.pnlOperatori.Controls.Add(this.btn10);
            this.pnlOperatori.Controls.Add(this.btn5);
            this.pnlOperatori.Controls.Add(this.btn6);
            this.pnlOperatori.Controls.Add(this.btn11);
            this.pnlOperatori.Controls.Add(this.btn7);
            this.pnlOperatori.Controls.Add(this.btn9);
            this.pnlOperatori.Controls.Add(this.btn8);
            this.pnlOperatori.Controls.Add(this.btn12);
            this.pnlOperatori.Controls.Add(this.btn1);
            this.pnlOperatori.Controls.Add(this.btn0);
            this.pnlOperatori.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pnlOperatori.ForeColor = System.Drawing.Color.DimGray;
            this.pnlOperatori.Location = new System.Drawing.Point(281, 25);
            this.pnlOperatori.Name = "pnlOperatori";
            this.pnlOperatori.Size = new System.Drawing.Size(151, 218);
            this.pnlOperatori.TabIndex = 64;
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.White;
            this.btn2.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn2.ForeColor = System.Drawing.Color.DimGray;
            this.btn2.Location = new System.Drawing.Point(3, 34);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(44, 25);
            this.btn2.TabIndex = 0;
            this.btn2.Tag = "2";
            this.btn2.Text = "XOR";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.White;
            this.btn3.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn3.Font = new System.Drawing.Font("Arial", 9F);
            this.btn3.ForeColor = System.Drawing.Color.DimGray;
            this.btn3.Location = new System.Drawing.Point(103, 66);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(44, 25);
            this.btn3.TabIndex = 1;
            this.btn3.Tag = "3";
            this.btn3.Text = "+";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.White;
            this.btn4.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn4.Font = new System.Drawing.Font("Arial", 9F);
            this.btn4.ForeColor = System.Drawing.Color.DimGray;
            this.btn4.Location = new System.Drawing.Point(53, 66);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(44, 25);
            this.btn4.TabIndex = 2;
            this.btn4.Tag = "4";
            this.btn4.Text = ">";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn10
            // 
            this.btn10.BackColor = System.Drawing.Color.White;
            this.btn10.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn10.Font = new System.Drawing.Font("Arial", 9F);
            this.btn10.ForeColor = System.Drawing.Color.DimGray;
            this.btn10.Location = new System.Drawing.Point(3, 2);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(44, 25);
            this.btn10.TabIndex = 8;
            this.btn10.Tag = "10";
            this.btn10.Text = "AND";
            this.btn10.UseVisualStyleBackColor = false;
            this.btn10.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.White;
            this.btn5.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn5.Font = new System.Drawing.Font("Arial", 9F);
            this.btn5.ForeColor = System.Drawing.Color.DimGray;
            this.btn5.Location = new System.Drawing.Point(3, 66);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(44, 25);
            this.btn5.TabIndex = 3;
            this.btn5.Tag = "5";
            this.btn5.Text = "<";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn6
            // 
            this.btn6.BackColor = System.Drawing.Color.White;
            this.btn6.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn6.Font = new System.Drawing.Font("Arial", 9F);
            this.btn6.ForeColor = System.Drawing.Color.DimGray;
            this.btn6.Location = new System.Drawing.Point(53, 34);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(44, 25);
            this.btn6.TabIndex = 4;
            this.btn6.Tag = "6";
            this.btn6.Text = ">=";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn11
            // 
            this.btn11.BackColor = System.Drawing.Color.White;
            this.btn11.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn11.Font = new System.Drawing.Font("Arial", 9F);
            this.btn11.ForeColor = System.Drawing.Color.DimGray;
            this.btn11.Location = new System.Drawing.Point(53, 2);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(44, 25);
            this.btn11.TabIndex = 9;
            this.btn11.Tag = "11";
            this.btn11.Text = "OR";
            this.btn11.UseVisualStyleBackColor = false;
            this.btn11.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.White;
            this.btn7.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn7.Font = new System.Drawing.Font("Arial", 9F);
            this.btn7.ForeColor = System.Drawing.Color.DimGray;
            this.btn7.Location = new System.Drawing.Point(103, 34);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(44, 25);
            this.btn7.TabIndex = 5;
            this.btn7.Tag = "7";
            this.btn7.Text = "<=";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn9
            // 
            this.btn9.BackColor = System.Drawing.Color.White;
            this.btn9.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn9.ForeColor = System.Drawing.Color.DimGray;
            this.btn9.Location = new System.Drawing.Point(3, 130);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(144, 25);
            this.btn9.TabIndex = 7;
            this.btn9.Tag = "9";
            this.btn9.Text = "=";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn8
            // 
            this.btn8.BackColor = System.Drawing.Color.White;
            this.btn8.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn8.ForeColor = System.Drawing.Color.DimGray;
            this.btn8.Location = new System.Drawing.Point(103, 98);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(44, 25);
            this.btn8.TabIndex = 6;
            this.btn8.Tag = "8";
            this.btn8.Text = "!=";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn12
            // 
            this.btn12.BackColor = System.Drawing.Color.White;
            this.btn12.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn12.ForeColor = System.Drawing.Color.DimGray;
            this.btn12.Location = new System.Drawing.Point(103, 2);
            this.btn12.Name = "btn12";
            this.btn12.Size = new System.Drawing.Size(44, 25);
            this.btn12.TabIndex = 9;
            this.btn12.Tag = "12";
            this.btn12.Text = "NOT";
            this.btn12.UseVisualStyleBackColor = false;
            this.btn12.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.White;
            this.btn1.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn1.ForeColor = System.Drawing.Color.DimGray;
            this.btn1.Location = new System.Drawing.Point(3, 98);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(44, 25);
            this.btn1.TabIndex = 8;
            this.btn1.Tag = "1";
            this.btn1.Text = "(";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn0
            // 
            this.btn0.BackColor = System.Drawing.Color.White;
            this.btn0.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn0.ForeColor = System.Drawing.Color.DimGray;
            this.btn0.Location = new System.Drawing.Point(53, 98);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(44, 25);
            this.btn0.TabIndex = 7;
            this.btn0.Tag = "0";
            this.btn0.Text = ")";
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.Click += new System.EventHandler(this.btn10_Click);
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblObject.ForeColor = System.Drawing.Color.Crimson;
            this.lblObject.Location = new System.Drawing.Point(43, 3);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(76, 20);
            this.lblObject.TabIndex = 190;
            this.lblObject.Text = "_Selezione";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblObject.UseCompatibleTextRendering = true;
            this.lblObject.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_fx_480sx;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(428, 20);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // pnlOperandi
            // 
            this.pnlOperandi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlOperandi.Controls.Add(this.btnFFT);
            this.pnlOperandi.Controls.Add(this.cmbValore);
            this.pnlOperandi.Controls.Add(this.cmbNum);
            this.pnlOperandi.Controls.Add(this.lblValore);
            this.pnlOperandi.Controls.Add(this.btn16IO);
            this.pnlOperandi.Controls.Add(this.btnExt);
            this.pnlOperandi.Controls.Add(this.btnNac);
            this.pnlOperandi.Controls.Add(this.btnPunti);
            this.pnlOperandi.Controls.Add(this.btnNumber);
            this.pnlOperandi.Controls.Add(this.btnPanel);
            this.pnlOperandi.Controls.Add(this.btnTimers);
            this.pnlOperandi.Controls.Add(this.btnEquation);
            this.pnlOperandi.Controls.Add(this.btnGruppi);
            this.pnlOperandi.Controls.Add(this.btnZone);
            this.pnlOperandi.Controls.Add(this.cmbCommonLine);
            this.pnlOperandi.Controls.Add(this.txtNum);
            this.pnlOperandi.Location = new System.Drawing.Point(3, 24);
            this.pnlOperandi.Name = "pnlOperandi";
            this.pnlOperandi.Size = new System.Drawing.Size(432, 219);
            this.pnlOperandi.TabIndex = 65;
            // 
            // cmbValore
            // 
            this.cmbValore.BackColor = System.Drawing.Color.White;
            this.cmbValore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValore.ForeColor = System.Drawing.Color.DimGray;
            this.cmbValore.FormattingEnabled = true;
            this.cmbValore.Location = new System.Drawing.Point(4, 184);
            this.cmbValore.Name = "cmbValore";
            this.cmbValore.Size = new System.Drawing.Size(252, 26);
            this.cmbValore.TabIndex = 187;
            this.cmbValore.Visible = false;
            // 
            // cmbNum
            // 
            this.cmbNum.BackColor = System.Drawing.Color.White;
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.Enabled = false;
            this.cmbNum.ForeColor = System.Drawing.Color.DimGray;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.Location = new System.Drawing.Point(3, 130);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(253, 26);
            this.cmbNum.TabIndex = 186;
            this.cmbNum.Visible = false;
            this.cmbNum.SelectionChangeCommitted += new System.EventHandler(this.cmbNum_SelectionChangeCommitted);
            // 
            // lblValore
            // 
            this.lblValore.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblValore.ForeColor = System.Drawing.Color.DimGray;
            this.lblValore.Location = new System.Drawing.Point(4, 158);
            this.lblValore.Name = "lblValore";
            this.lblValore.Size = new System.Drawing.Size(252, 23);
            this.lblValore.TabIndex = 188;
            this.lblValore.Text = "_VALORE";
            this.lblValore.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblValore.UseCompatibleTextRendering = true;
            this.lblValore.Visible = false;
            // 
            // btn16IO
            // 
            this.btn16IO.BackColor = System.Drawing.Color.White;
            this.btn16IO.BackgroundImage = global::PanelAnchise.Properties.Resources._16_device_16io;
            this.btn16IO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn16IO.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn16IO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn16IO.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn16IO.ForeColor = System.Drawing.Color.DimGray;
            this.btn16IO.ImageList = this.imgButton;
            this.btn16IO.Location = new System.Drawing.Point(142, 56);
            this.btn16IO.Name = "btn16IO";
            this.btn16IO.Size = new System.Drawing.Size(42, 42);
            this.btn16IO.TabIndex = 183;
            this.btn16IO.Tag = "16IO";
            this.btn16IO.UseVisualStyleBackColor = false;
            this.btn16IO.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "zone_100.png");
            this.imgButton.Images.SetKeyName(1, "usciteGrey.png");
            this.imgButton.Images.SetKeyName(2, "timerGrey.png");
            this.imgButton.Images.SetKeyName(3, "equaz-01_grey.png");
            this.imgButton.Images.SetKeyName(4, "SCE1.gif");
            this.imgButton.Images.SetKeyName(5, "Costante50.png");
            this.imgButton.Images.SetKeyName(6, "button_dialer.png");
            this.imgButton.Images.SetKeyName(7, "timer_periodics_fill.gif");
            // 
            // btnExt
            // 
            this.btnExt.BackColor = System.Drawing.Color.White;
            this.btnExt.BackgroundImage = global::PanelAnchise.Properties.Resources._18_device_ext;
            this.btnExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExt.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnExt.ForeColor = System.Drawing.Color.DimGray;
            this.btnExt.ImageList = this.imgButton;
            this.btnExt.Location = new System.Drawing.Point(188, 56);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new System.Drawing.Size(42, 42);
            this.btnExt.TabIndex = 182;
            this.btnExt.Tag = "EXT";
            this.btnExt.UseVisualStyleBackColor = false;
            this.btnExt.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnNac
            // 
            this.btnNac.BackColor = System.Drawing.Color.White;
            this.btnNac.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNac.BackgroundImage")));
            this.btnNac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNac.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnNac.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNac.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnNac.ForeColor = System.Drawing.Color.DimGray;
            this.btnNac.ImageList = this.imgButton;
            this.btnNac.Location = new System.Drawing.Point(96, 56);
            this.btnNac.Name = "btnNac";
            this.btnNac.Size = new System.Drawing.Size(42, 42);
            this.btnNac.TabIndex = 181;
            this.btnNac.Tag = "NAC";
            this.btnNac.UseVisualStyleBackColor = false;
            this.btnNac.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnPunti
            // 
            this.btnPunti.BackColor = System.Drawing.Color.White;
            this.btnPunti.BackgroundImage = global::PanelAnchise.Properties.Resources._23_device_loop;
            this.btnPunti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPunti.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnPunti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunti.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnPunti.ForeColor = System.Drawing.Color.DimGray;
            this.btnPunti.ImageList = this.imgButton;
            this.btnPunti.Location = new System.Drawing.Point(50, 56);
            this.btnPunti.Name = "btnPunti";
            this.btnPunti.Size = new System.Drawing.Size(42, 42);
            this.btnPunti.TabIndex = 180;
            this.btnPunti.Tag = "POINT";
            this.btnPunti.UseVisualStyleBackColor = false;
            this.btnPunti.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnNumber
            // 
            this.btnNumber.BackColor = System.Drawing.Color.White;
            this.btnNumber.BackgroundImage = global::PanelAnchise.Properties.Resources.button_const;
            this.btnNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNumber.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnNumber.ForeColor = System.Drawing.Color.DimGray;
            this.btnNumber.ImageIndex = 5;
            this.btnNumber.Location = new System.Drawing.Point(188, 4);
            this.btnNumber.Name = "btnNumber";
            this.btnNumber.Size = new System.Drawing.Size(42, 42);
            this.btnNumber.TabIndex = 179;
            this.btnNumber.Tag = "NUMBER";
            this.btnNumber.UseVisualStyleBackColor = false;
            this.btnNumber.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnPanel
            // 
            this.btnPanel.BackColor = System.Drawing.Color.White;
            this.btnPanel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_cabinet_EQ;
            this.btnPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPanel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnPanel.ForeColor = System.Drawing.Color.DimGray;
            this.btnPanel.ImageIndex = 4;
            this.btnPanel.Location = new System.Drawing.Point(4, 56);
            this.btnPanel.Name = "btnPanel";
            this.btnPanel.Size = new System.Drawing.Size(42, 42);
            this.btnPanel.TabIndex = 178;
            this.btnPanel.Tag = "PANEL";
            this.btnPanel.UseVisualStyleBackColor = false;
            this.btnPanel.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnTimers
            // 
            this.btnTimers.BackColor = System.Drawing.Color.White;
            this.btnTimers.BackgroundImage = global::PanelAnchise.Properties.Resources.button_timers_dark;
            this.btnTimers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTimers.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnTimers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimers.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnTimers.ForeColor = System.Drawing.Color.DimGray;
            this.btnTimers.ImageIndex = 2;
            this.btnTimers.Location = new System.Drawing.Point(96, 4);
            this.btnTimers.Name = "btnTimers";
            this.btnTimers.Size = new System.Drawing.Size(42, 42);
            this.btnTimers.TabIndex = 177;
            this.btnTimers.Tag = "TIMER";
            this.btnTimers.UseVisualStyleBackColor = false;
            this.btnTimers.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnEquation
            // 
            this.btnEquation.BackColor = System.Drawing.Color.White;
            this.btnEquation.BackgroundImage = global::PanelAnchise.Properties.Resources.button_function;
            this.btnEquation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEquation.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnEquation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEquation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnEquation.ForeColor = System.Drawing.Color.DimGray;
            this.btnEquation.ImageIndex = 3;
            this.btnEquation.Location = new System.Drawing.Point(142, 4);
            this.btnEquation.Name = "btnEquation";
            this.btnEquation.Size = new System.Drawing.Size(42, 42);
            this.btnEquation.TabIndex = 176;
            this.btnEquation.Tag = "EQUATION";
            this.btnEquation.UseVisualStyleBackColor = false;
            this.btnEquation.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnGruppi
            // 
            this.btnGruppi.BackColor = System.Drawing.Color.White;
            this.btnGruppi.BackgroundImage = global::PanelAnchise.Properties.Resources.button_group;
            this.btnGruppi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGruppi.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnGruppi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGruppi.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnGruppi.ForeColor = System.Drawing.Color.DimGray;
            this.btnGruppi.ImageIndex = 1;
            this.btnGruppi.Location = new System.Drawing.Point(50, 4);
            this.btnGruppi.Name = "btnGruppi";
            this.btnGruppi.Size = new System.Drawing.Size(42, 42);
            this.btnGruppi.TabIndex = 175;
            this.btnGruppi.Tag = "GROUP";
            this.btnGruppi.UseVisualStyleBackColor = false;
            this.btnGruppi.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnZone
            // 
            this.btnZone.BackColor = System.Drawing.Color.White;
            this.btnZone.BackgroundImage = global::PanelAnchise.Properties.Resources.zona_audio_GREY;
            this.btnZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZone.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnZone.ImageIndex = 0;
            this.btnZone.Location = new System.Drawing.Point(4, 4);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new System.Drawing.Size(42, 42);
            this.btnZone.TabIndex = 174;
            this.btnZone.Tag = "ZONE";
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.BackColor = System.Drawing.Color.White;
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Enabled = false;
            this.cmbCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(3, 105);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(253, 26);
            this.cmbCommonLine.TabIndex = 185;
            this.cmbCommonLine.Visible = false;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(4, 105);
            this.txtNum.MaxLength = 5;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(253, 26);
            this.txtNum.TabIndex = 189;
            this.txtNum.Visible = false;
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // panel3
            // 
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.btnGroupIn);
            this.panel3.Controls.Add(this.txtInputGroups);
            this.panel3.Controls.Add(this.btnViewInG);
            this.panel3.Controls.Add(this.btnStopActionID);
            this.panel3.Controls.Add(this.btnStartActionID);
            this.panel3.Controls.Add(this.lblEffetto);
            this.panel3.Controls.Add(this.pictureBox4);
            this.panel3.Controls.Add(this.cmbActionID_OFF);
            this.panel3.Controls.Add(this.cmbActionID_ON);
            this.panel3.Controls.Add(this.lblActionID_OFF);
            this.panel3.Controls.Add(this.cmbStatusGroup);
            this.panel3.Controls.Add(this.lblGroup);
            this.panel3.Controls.Add(this.lblActionID_ON);
            this.panel3.Controls.Add(this.lblToGroup);
            this.panel3.ForeColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(13, 576);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(438, 149);
            this.panel3.TabIndex = 114;
            // 
            // btnGroupIn
            // 
            this.btnGroupIn.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupIn.BackgroundImage")));
            this.btnGroupIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupIn.FlatAppearance.BorderSize = 0;
            this.btnGroupIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupIn.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupIn.ImageList = this.imageList1;
            this.btnGroupIn.Location = new System.Drawing.Point(404, 23);
            this.btnGroupIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGroupIn.Name = "btnGroupIn";
            this.btnGroupIn.Size = new System.Drawing.Size(26, 26);
            this.btnGroupIn.TabIndex = 202;
            this.btnGroupIn.Tag = "1";
            this.btnGroupIn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGroupIn.UseVisualStyleBackColor = false;
            this.btnGroupIn.Click += new System.EventHandler(this.btnGroupIn_Click);
            // 
            // txtInputGroups
            // 
            this.txtInputGroups.ForeColor = System.Drawing.Color.DimGray;
            this.txtInputGroups.Location = new System.Drawing.Point(141, 23);
            this.txtInputGroups.Name = "txtInputGroups";
            this.txtInputGroups.ReadOnly = true;
            this.txtInputGroups.Size = new System.Drawing.Size(289, 26);
            this.txtInputGroups.TabIndex = 21;
            // 
            // btnViewInG
            // 
            this.btnViewInG.BackColor = System.Drawing.Color.Crimson;
            this.btnViewInG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewInG.FlatAppearance.BorderSize = 0;
            this.btnViewInG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewInG.ForeColor = System.Drawing.Color.DimGray;
            this.btnViewInG.ImageIndex = 0;
            this.btnViewInG.ImageList = this.imageList2;
            this.btnViewInG.Location = new System.Drawing.Point(404, 23);
            this.btnViewInG.Name = "btnViewInG";
            this.btnViewInG.Size = new System.Drawing.Size(26, 26);
            this.btnViewInG.TabIndex = 201;
            this.btnViewInG.Tag = "2";
            this.btnViewInG.UseVisualStyleBackColor = false;
            this.btnViewInG.Visible = false;
            this.btnViewInG.Click += new System.EventHandler(this.btnGroupIn_Click);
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
            // btnStopActionID
            // 
            this.btnStopActionID.BackColor = System.Drawing.Color.Crimson;
            this.btnStopActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnStopActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStopActionID.FlatAppearance.BorderSize = 0;
            this.btnStopActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopActionID.ForeColor = System.Drawing.Color.White;
            this.btnStopActionID.Location = new System.Drawing.Point(403, 115);
            this.btnStopActionID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStopActionID.Name = "btnStopActionID";
            this.btnStopActionID.Size = new System.Drawing.Size(26, 26);
            this.btnStopActionID.TabIndex = 200;
            this.btnStopActionID.Tag = "_off";
            this.btnStopActionID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStopActionID.UseVisualStyleBackColor = false;
            this.btnStopActionID.Click += new System.EventHandler(this.btnActionID_Click);
            // 
            // btnStartActionID
            // 
            this.btnStartActionID.BackColor = System.Drawing.Color.Crimson;
            this.btnStartActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnStartActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStartActionID.FlatAppearance.BorderSize = 0;
            this.btnStartActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartActionID.ForeColor = System.Drawing.Color.White;
            this.btnStartActionID.Location = new System.Drawing.Point(403, 83);
            this.btnStartActionID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStartActionID.Name = "btnStartActionID";
            this.btnStartActionID.Size = new System.Drawing.Size(26, 26);
            this.btnStartActionID.TabIndex = 199;
            this.btnStartActionID.Tag = "_on";
            this.btnStartActionID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStartActionID.UseVisualStyleBackColor = false;
            this.btnStartActionID.Click += new System.EventHandler(this.btnActionID_Click);
            // 
            // lblEffetto
            // 
            this.lblEffetto.AutoSize = true;
            this.lblEffetto.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblEffetto.ForeColor = System.Drawing.Color.Crimson;
            this.lblEffetto.Location = new System.Drawing.Point(37, 3);
            this.lblEffetto.Name = "lblEffetto";
            this.lblEffetto.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblEffetto.Size = new System.Drawing.Size(79, 16);
            this.lblEffetto.TabIndex = 112;
            this.lblEffetto.Text = "_EFFETTO";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_gruppi_500;
            this.pictureBox4.Location = new System.Drawing.Point(4, 1);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(427, 20);
            this.pictureBox4.TabIndex = 165;
            this.pictureBox4.TabStop = false;
            // 
            // cmbActionID_OFF
            // 
            this.cmbActionID_OFF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionID_OFF.ForeColor = System.Drawing.Color.DimGray;
            this.cmbActionID_OFF.FormattingEnabled = true;
            this.cmbActionID_OFF.Location = new System.Drawing.Point(141, 115);
            this.cmbActionID_OFF.Name = "cmbActionID_OFF";
            this.cmbActionID_OFF.Size = new System.Drawing.Size(263, 26);
            this.cmbActionID_OFF.TabIndex = 116;
            // 
            // cmbActionID_ON
            // 
            this.cmbActionID_ON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionID_ON.ForeColor = System.Drawing.Color.DimGray;
            this.cmbActionID_ON.FormattingEnabled = true;
            this.cmbActionID_ON.Location = new System.Drawing.Point(141, 83);
            this.cmbActionID_ON.Name = "cmbActionID_ON";
            this.cmbActionID_ON.Size = new System.Drawing.Size(263, 26);
            this.cmbActionID_ON.TabIndex = 115;
            // 
            // lblActionID_OFF
            // 
            this.lblActionID_OFF.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblActionID_OFF.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionID_OFF.Location = new System.Drawing.Point(7, 119);
            this.lblActionID_OFF.Name = "lblActionID_OFF";
            this.lblActionID_OFF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblActionID_OFF.Size = new System.Drawing.Size(136, 18);
            this.lblActionID_OFF.TabIndex = 114;
            this.lblActionID_OFF.Text = "ACTION OFF";
            // 
            // cmbStatusGroup
            // 
            this.cmbStatusGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusGroup.ForeColor = System.Drawing.Color.DimGray;
            this.cmbStatusGroup.FormattingEnabled = true;
            this.cmbStatusGroup.Items.AddRange(new object[] {
            "STAND BY",
            "ALERT",
            "PREACTIVE",
            "ACTIVE"});
            this.cmbStatusGroup.Location = new System.Drawing.Point(141, 48);
            this.cmbStatusGroup.Name = "cmbStatusGroup";
            this.cmbStatusGroup.Size = new System.Drawing.Size(263, 26);
            this.cmbStatusGroup.TabIndex = 23;
            // 
            // lblGroup
            // 
            this.lblGroup.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblGroup.ForeColor = System.Drawing.Color.DimGray;
            this.lblGroup.Location = new System.Drawing.Point(6, 27);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblGroup.Size = new System.Drawing.Size(136, 18);
            this.lblGroup.TabIndex = 22;
            this.lblGroup.Text = "GROUPS ";
            // 
            // lblActionID_ON
            // 
            this.lblActionID_ON.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblActionID_ON.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionID_ON.Location = new System.Drawing.Point(6, 87);
            this.lblActionID_ON.Name = "lblActionID_ON";
            this.lblActionID_ON.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblActionID_ON.Size = new System.Drawing.Size(136, 18);
            this.lblActionID_ON.TabIndex = 27;
            this.lblActionID_ON.Text = "ACTION ON";
            // 
            // lblToGroup
            // 
            this.lblToGroup.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblToGroup.ForeColor = System.Drawing.Color.DimGray;
            this.lblToGroup.Location = new System.Drawing.Point(9, 52);
            this.lblToGroup.Name = "lblToGroup";
            this.lblToGroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblToGroup.Size = new System.Drawing.Size(126, 17);
            this.lblToGroup.TabIndex = 24;
            this.lblToGroup.Text = "TO";
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnShow);
            this.flpTitle.Controls.Add(this.btnCheck);
            this.flpTitle.Controls.Add(this.btnClear);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 54);
            this.flpTitle.TabIndex = 214;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnShow.BackColor = System.Drawing.Color.Crimson;
            this.btnShow.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.ForeColor = System.Drawing.Color.DimGray;
            this.btnShow.Location = new System.Drawing.Point(8, 8);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(40, 40);
            this.btnShow.TabIndex = 178;
            this.btnShow.Tag = "2";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCheck.BackColor = System.Drawing.Color.Crimson;
            this.btnCheck.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_EQ;
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Location = new System.Drawing.Point(54, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(40, 40);
            this.btnCheck.TabIndex = 180;
            this.btnCheck.Text = " ";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.BackColor = System.Drawing.Color.Crimson;
            this.btnClear.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(100, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(40, 40);
            this.btnClear.TabIndex = 181;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnDelete_Click);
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
            // btnFFT
            // 
            this.btnFFT.BackColor = System.Drawing.Color.White;
            this.btnFFT.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_IFAMFFT;
            this.btnFFT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFFT.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnFFT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFFT.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnFFT.ForeColor = System.Drawing.Color.DimGray;
            this.btnFFT.ImageList = this.imgButton;
            this.btnFFT.Location = new System.Drawing.Point(233, 56);
            this.btnFFT.Name = "btnFFT";
            this.btnFFT.Size = new System.Drawing.Size(42, 42);
            this.btnFFT.TabIndex = 190;
            this.btnFFT.Tag = "FFT";
            this.btnFFT.UseVisualStyleBackColor = false;
            this.btnFFT.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // ucEquationIAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucEquationIAS";
            this.Size = new System.Drawing.Size(900, 929);
            this.Load += new System.EventHandler(this.ucEquation1_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlEquation.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            this.pnlOperatori.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlOperandi.ResumeLayout(false);
            this.pnlOperandi.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
