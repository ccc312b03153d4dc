namespace PanelAnchise
{
    partial class ucAction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAction));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.listAction = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlZoneSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblN = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.pnlGeneral = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlCluster = new System.Windows.Forms.Panel();
            this.cmbCluster = new System.Windows.Forms.ComboBox();
            this.lblCluster = new System.Windows.Forms.Label();
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.lblPanel = new System.Windows.Forms.Label();
            this.pnlWhat = new System.Windows.Forms.Panel();
            this.cmbWhat = new System.Windows.Forms.ComboBox();
            this.lblWhat = new System.Windows.Forms.Label();
            this.pnlActionSilence = new System.Windows.Forms.Panel();
            this.cmbActionSilence = new System.Windows.Forms.ComboBox();
            this.lblActionSilence = new System.Windows.Forms.Label();
            this.pnlBlock = new System.Windows.Forms.Panel();
            this.cmbBlock = new System.Windows.Forms.ComboBox();
            this.lblBlock = new System.Windows.Forms.Label();
            this.pnlLoop = new System.Windows.Forms.Panel();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.lblLoop = new System.Windows.Forms.Label();
            this.pnlPuntoStart = new System.Windows.Forms.Panel();
            this.cmbPuntoStart = new System.Windows.Forms.ComboBox();
            this.lblPuntoStart = new System.Windows.Forms.Label();
            this.pnlHow = new System.Windows.Forms.Panel();
            this.cmbHow = new System.Windows.Forms.ComboBox();
            this.lblHow = new System.Windows.Forms.Label();
            this.pnlFor = new System.Windows.Forms.Panel();
            this.cmbFor = new System.Windows.Forms.ComboBox();
            this.lblFor = new System.Windows.Forms.Label();
            this.nudFor = new System.Windows.Forms.NumericUpDown();
            this.pnlEventCode = new System.Windows.Forms.Panel();
            this.cmbEventCode = new System.Windows.Forms.ComboBox();
            this.lblEventCode = new System.Windows.Forms.Label();
            this.pnlChain = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.btnListOBJAction = new System.Windows.Forms.Button();
            this.btnAvanti1 = new System.Windows.Forms.Button();
            this.btnIndietro1 = new System.Windows.Forms.Button();
            this.lblListAction = new System.Windows.Forms.Label();
            this.lblListOBJAction = new System.Windows.Forms.Label();
            this.dgAction = new System.Windows.Forms.DataGridView();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnChain = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlZoneSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlCluster.SuspendLayout();
            this.pnlPanel.SuspendLayout();
            this.pnlWhat.SuspendLayout();
            this.pnlActionSilence.SuspendLayout();
            this.pnlBlock.SuspendLayout();
            this.pnlLoop.SuspendLayout();
            this.pnlPuntoStart.SuspendLayout();
            this.pnlHow.SuspendLayout();
            this.pnlFor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFor)).BeginInit();
            this.pnlEventCode.SuspendLayout();
            this.pnlChain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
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
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Color2.gif");
            this.imageList1.Images.SetKeyName(1, "azioni_fill.png");
            this.imageList1.Images.SetKeyName(2, "azioni_fill_selected.png");
            this.imageList1.Images.SetKeyName(3, "azioni_empty.png");
            this.imageList1.Images.SetKeyName(4, "azioni_empty_selected.png");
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
            this.pnlZoneSettings.Controls.Add(this.pnlGeneral);
            this.pnlZoneSettings.Controls.Add(this.pnlChain);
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
            this.pnlLabel.Controls.Add(this.lblN);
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
            // lblN
            // 
            this.lblN.AutoSize = true;
            this.lblN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN.Location = new System.Drawing.Point(373, 30);
            this.lblN.Margin = new System.Windows.Forms.Padding(0);
            this.lblN.Name = "lblN";
            this.lblN.Size = new System.Drawing.Size(36, 16);
            this.lblN.TabIndex = 185;
            this.lblN.Text = "1000";
            this.lblN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            // pnlGeneral
            // 
            this.pnlGeneral.AutoScroll = true;
            this.pnlGeneral.Controls.Add(this.pictureBox2);
            this.pnlGeneral.Controls.Add(this.pnlCluster);
            this.pnlGeneral.Controls.Add(this.pnlPanel);
            this.pnlGeneral.Controls.Add(this.pnlWhat);
            this.pnlGeneral.Controls.Add(this.pnlActionSilence);
            this.pnlGeneral.Controls.Add(this.pnlBlock);
            this.pnlGeneral.Controls.Add(this.pnlLoop);
            this.pnlGeneral.Controls.Add(this.pnlPuntoStart);
            this.pnlGeneral.Controls.Add(this.pnlHow);
            this.pnlGeneral.Controls.Add(this.pnlFor);
            this.pnlGeneral.Controls.Add(this.pnlEventCode);
            this.pnlGeneral.ForeColor = System.Drawing.Color.DimGray;
            this.pnlGeneral.Location = new System.Drawing.Point(10, 65);
            this.pnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(407, 352);
            this.pnlGeneral.TabIndex = 217;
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
            // pnlCluster
            // 
            this.pnlCluster.BackColor = System.Drawing.Color.Transparent;
            this.pnlCluster.Controls.Add(this.cmbCluster);
            this.pnlCluster.Controls.Add(this.lblCluster);
            this.pnlCluster.Location = new System.Drawing.Point(3, 26);
            this.pnlCluster.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlCluster.Name = "pnlCluster";
            this.pnlCluster.Size = new System.Drawing.Size(401, 32);
            this.pnlCluster.TabIndex = 195;
            // 
            // cmbCluster
            // 
            this.cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCluster.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbCluster.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCluster.FormattingEnabled = true;
            this.cmbCluster.Location = new System.Drawing.Point(146, 5);
            this.cmbCluster.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCluster.Name = "cmbCluster";
            this.cmbCluster.Size = new System.Drawing.Size(231, 24);
            this.cmbCluster.TabIndex = 178;
            this.cmbCluster.SelectionChangeCommitted += new System.EventHandler(this.cmbCluster_SelectionChangeCommitted);
            // 
            // lblCluster
            // 
            this.lblCluster.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCluster.ForeColor = System.Drawing.Color.DimGray;
            this.lblCluster.Location = new System.Drawing.Point(3, 1);
            this.lblCluster.Name = "lblCluster";
            this.lblCluster.Size = new System.Drawing.Size(140, 30);
            this.lblCluster.TabIndex = 179;
            this.lblCluster.Text = "_Cluster";
            this.lblCluster.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPanel
            // 
            this.pnlPanel.BackColor = System.Drawing.Color.Transparent;
            this.pnlPanel.Controls.Add(this.cmbPanel);
            this.pnlPanel.Controls.Add(this.lblPanel);
            this.pnlPanel.Location = new System.Drawing.Point(3, 58);
            this.pnlPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(401, 32);
            this.pnlPanel.TabIndex = 196;
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbPanel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Location = new System.Drawing.Point(146, 5);
            this.cmbPanel.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(231, 24);
            this.cmbPanel.TabIndex = 181;
            this.cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.cmbPanel_SelectionChangeCommitted);
            // 
            // lblPanel
            // 
            this.lblPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanel.Location = new System.Drawing.Point(3, 1);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(140, 30);
            this.lblPanel.TabIndex = 180;
            this.lblPanel.Text = "_Panel";
            this.lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlWhat
            // 
            this.pnlWhat.BackColor = System.Drawing.Color.Transparent;
            this.pnlWhat.Controls.Add(this.cmbWhat);
            this.pnlWhat.Controls.Add(this.lblWhat);
            this.pnlWhat.Location = new System.Drawing.Point(3, 90);
            this.pnlWhat.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlWhat.Name = "pnlWhat";
            this.pnlWhat.Size = new System.Drawing.Size(401, 32);
            this.pnlWhat.TabIndex = 197;
            // 
            // cmbWhat
            // 
            this.cmbWhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhat.DropDownWidth = 431;
            this.cmbWhat.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbWhat.ForeColor = System.Drawing.Color.DimGray;
            this.cmbWhat.FormattingEnabled = true;
            this.cmbWhat.Items.AddRange(new object[] {
            "ACTION_ENABLE_DISABLE",
            "ACTION_SILENCE",
            "ACTION_REARM",
            "ACTION_LOG (TBD)",
            "ACTION_SET_SENSITIVITY",
            "ACTION_SET_OUTPUT_PATTERN",
            "ACTION_RECOGNIZE",
            "ACTION_EVACUATE",
            "ACTION_SILENCE_BUZZER",
            "ACTION_POINT_REARM",
            "ACTION_CHANGE_GUARDED_MODE",
            "ACTION_CHANGE_LANGUAGE",
            "ACTION_GO_DISP_POINT",
            "ACTION_SET_TEST"});
            this.cmbWhat.Location = new System.Drawing.Point(146, 5);
            this.cmbWhat.Margin = new System.Windows.Forms.Padding(0);
            this.cmbWhat.Name = "cmbWhat";
            this.cmbWhat.Size = new System.Drawing.Size(231, 24);
            this.cmbWhat.TabIndex = 173;
            this.cmbWhat.SelectionChangeCommitted += new System.EventHandler(this.cmbWhat_SelectionChangeCommitted);
            // 
            // lblWhat
            // 
            this.lblWhat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhat.ForeColor = System.Drawing.Color.DimGray;
            this.lblWhat.Location = new System.Drawing.Point(3, 1);
            this.lblWhat.Name = "lblWhat";
            this.lblWhat.Size = new System.Drawing.Size(140, 30);
            this.lblWhat.TabIndex = 174;
            this.lblWhat.Text = "_What";
            this.lblWhat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlActionSilence
            // 
            this.pnlActionSilence.BackColor = System.Drawing.Color.Transparent;
            this.pnlActionSilence.Controls.Add(this.cmbActionSilence);
            this.pnlActionSilence.Controls.Add(this.lblActionSilence);
            this.pnlActionSilence.Location = new System.Drawing.Point(3, 122);
            this.pnlActionSilence.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlActionSilence.Name = "pnlActionSilence";
            this.pnlActionSilence.Size = new System.Drawing.Size(401, 32);
            this.pnlActionSilence.TabIndex = 207;
            this.pnlActionSilence.Visible = false;
            // 
            // cmbActionSilence
            // 
            this.cmbActionSilence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionSilence.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbActionSilence.ForeColor = System.Drawing.Color.DimGray;
            this.cmbActionSilence.FormattingEnabled = true;
            this.cmbActionSilence.Location = new System.Drawing.Point(146, 5);
            this.cmbActionSilence.Margin = new System.Windows.Forms.Padding(0);
            this.cmbActionSilence.Name = "cmbActionSilence";
            this.cmbActionSilence.Size = new System.Drawing.Size(231, 24);
            this.cmbActionSilence.TabIndex = 176;
            this.cmbActionSilence.SelectionChangeCommitted += new System.EventHandler(this.cmbActionSilence_SelectionChangeCommitted);
            // 
            // lblActionSilence
            // 
            this.lblActionSilence.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActionSilence.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionSilence.Location = new System.Drawing.Point(3, 1);
            this.lblActionSilence.Name = "lblActionSilence";
            this.lblActionSilence.Size = new System.Drawing.Size(140, 30);
            this.lblActionSilence.TabIndex = 175;
            this.lblActionSilence.Text = "_Action Silence";
            this.lblActionSilence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBlock
            // 
            this.pnlBlock.BackColor = System.Drawing.Color.Transparent;
            this.pnlBlock.Controls.Add(this.cmbBlock);
            this.pnlBlock.Controls.Add(this.lblBlock);
            this.pnlBlock.Location = new System.Drawing.Point(3, 154);
            this.pnlBlock.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBlock.Name = "pnlBlock";
            this.pnlBlock.Size = new System.Drawing.Size(401, 32);
            this.pnlBlock.TabIndex = 199;
            // 
            // cmbBlock
            // 
            this.cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlock.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbBlock.ForeColor = System.Drawing.Color.DimGray;
            this.cmbBlock.FormattingEnabled = true;
            this.cmbBlock.Location = new System.Drawing.Point(146, 5);
            this.cmbBlock.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new System.Drawing.Size(231, 24);
            this.cmbBlock.TabIndex = 125;
            this.cmbBlock.SelectionChangeCommitted += new System.EventHandler(this.cmbBlock_SelectionChangeCommitted);
            // 
            // lblBlock
            // 
            this.lblBlock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlock.ForeColor = System.Drawing.Color.DimGray;
            this.lblBlock.Location = new System.Drawing.Point(3, 1);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(140, 30);
            this.lblBlock.TabIndex = 124;
            this.lblBlock.Text = "_Block";
            this.lblBlock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlLoop
            // 
            this.pnlLoop.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoop.Controls.Add(this.cmbCommonLine);
            this.pnlLoop.Controls.Add(this.lblLoop);
            this.pnlLoop.Location = new System.Drawing.Point(3, 186);
            this.pnlLoop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlLoop.Name = "pnlLoop";
            this.pnlLoop.Size = new System.Drawing.Size(401, 32);
            this.pnlLoop.TabIndex = 198;
            this.pnlLoop.Visible = false;
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(146, 5);
            this.cmbCommonLine.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(231, 24);
            this.cmbCommonLine.TabIndex = 115;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // lblLoop
            // 
            this.lblLoop.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoop.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoop.Location = new System.Drawing.Point(3, 1);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(140, 30);
            this.lblLoop.TabIndex = 114;
            this.lblLoop.Text = "_Loop";
            this.lblLoop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPuntoStart
            // 
            this.pnlPuntoStart.BackColor = System.Drawing.Color.Transparent;
            this.pnlPuntoStart.Controls.Add(this.cmbPuntoStart);
            this.pnlPuntoStart.Controls.Add(this.lblPuntoStart);
            this.pnlPuntoStart.Location = new System.Drawing.Point(3, 218);
            this.pnlPuntoStart.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlPuntoStart.Name = "pnlPuntoStart";
            this.pnlPuntoStart.Size = new System.Drawing.Size(401, 32);
            this.pnlPuntoStart.TabIndex = 200;
            this.pnlPuntoStart.Visible = false;
            // 
            // cmbPuntoStart
            // 
            this.cmbPuntoStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPuntoStart.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            this.cmbPuntoStart.FormattingEnabled = true;
            this.cmbPuntoStart.Location = new System.Drawing.Point(146, 5);
            this.cmbPuntoStart.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPuntoStart.Name = "cmbPuntoStart";
            this.cmbPuntoStart.Size = new System.Drawing.Size(231, 24);
            this.cmbPuntoStart.TabIndex = 116;
            // 
            // lblPuntoStart
            // 
            this.lblPuntoStart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            this.lblPuntoStart.Location = new System.Drawing.Point(3, 1);
            this.lblPuntoStart.Name = "lblPuntoStart";
            this.lblPuntoStart.Size = new System.Drawing.Size(140, 30);
            this.lblPuntoStart.TabIndex = 117;
            this.lblPuntoStart.Text = "_Punto Start";
            this.lblPuntoStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlHow
            // 
            this.pnlHow.BackColor = System.Drawing.Color.Transparent;
            this.pnlHow.Controls.Add(this.cmbHow);
            this.pnlHow.Controls.Add(this.lblHow);
            this.pnlHow.Location = new System.Drawing.Point(3, 250);
            this.pnlHow.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlHow.Name = "pnlHow";
            this.pnlHow.Size = new System.Drawing.Size(401, 32);
            this.pnlHow.TabIndex = 201;
            this.pnlHow.Visible = false;
            // 
            // cmbHow
            // 
            this.cmbHow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHow.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbHow.ForeColor = System.Drawing.Color.DimGray;
            this.cmbHow.FormattingEnabled = true;
            this.cmbHow.Location = new System.Drawing.Point(146, 5);
            this.cmbHow.Margin = new System.Windows.Forms.Padding(0);
            this.cmbHow.Name = "cmbHow";
            this.cmbHow.Size = new System.Drawing.Size(231, 24);
            this.cmbHow.TabIndex = 127;
            this.cmbHow.SelectionChangeCommitted += new System.EventHandler(this.cmbHow_SelectionChangeCommitted);
            // 
            // lblHow
            // 
            this.lblHow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHow.ForeColor = System.Drawing.Color.DimGray;
            this.lblHow.Location = new System.Drawing.Point(3, 1);
            this.lblHow.Name = "lblHow";
            this.lblHow.Size = new System.Drawing.Size(140, 30);
            this.lblHow.TabIndex = 126;
            this.lblHow.Text = "_How";
            this.lblHow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlFor
            // 
            this.pnlFor.BackColor = System.Drawing.Color.Transparent;
            this.pnlFor.Controls.Add(this.cmbFor);
            this.pnlFor.Controls.Add(this.lblFor);
            this.pnlFor.Controls.Add(this.nudFor);
            this.pnlFor.Location = new System.Drawing.Point(3, 282);
            this.pnlFor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlFor.Name = "pnlFor";
            this.pnlFor.Size = new System.Drawing.Size(401, 32);
            this.pnlFor.TabIndex = 202;
            this.pnlFor.Visible = false;
            // 
            // cmbFor
            // 
            this.cmbFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFor.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbFor.ForeColor = System.Drawing.Color.DimGray;
            this.cmbFor.FormattingEnabled = true;
            this.cmbFor.Location = new System.Drawing.Point(146, 5);
            this.cmbFor.Margin = new System.Windows.Forms.Padding(0);
            this.cmbFor.Name = "cmbFor";
            this.cmbFor.Size = new System.Drawing.Size(176, 24);
            this.cmbFor.TabIndex = 131;
            this.cmbFor.SelectionChangeCommitted += new System.EventHandler(this.cmbFor_SelectionChangeCommitted_1);
            // 
            // lblFor
            // 
            this.lblFor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFor.ForeColor = System.Drawing.Color.DimGray;
            this.lblFor.Location = new System.Drawing.Point(3, 1);
            this.lblFor.Name = "lblFor";
            this.lblFor.Size = new System.Drawing.Size(140, 30);
            this.lblFor.TabIndex = 130;
            this.lblFor.Text = "_For";
            this.lblFor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudFor
            // 
            this.nudFor.BackColor = System.Drawing.Color.White;
            this.nudFor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudFor.Font = new System.Drawing.Font("Arial", 11F);
            this.nudFor.ForeColor = System.Drawing.Color.DimGray;
            this.nudFor.Location = new System.Drawing.Point(325, 5);
            this.nudFor.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.nudFor.Name = "nudFor";
            this.nudFor.Size = new System.Drawing.Size(52, 24);
            this.nudFor.TabIndex = 129;
            // 
            // pnlEventCode
            // 
            this.pnlEventCode.BackColor = System.Drawing.Color.Transparent;
            this.pnlEventCode.Controls.Add(this.cmbEventCode);
            this.pnlEventCode.Controls.Add(this.lblEventCode);
            this.pnlEventCode.Location = new System.Drawing.Point(3, 314);
            this.pnlEventCode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlEventCode.Name = "pnlEventCode";
            this.pnlEventCode.Size = new System.Drawing.Size(401, 32);
            this.pnlEventCode.TabIndex = 204;
            this.pnlEventCode.Visible = false;
            // 
            // cmbEventCode
            // 
            this.cmbEventCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventCode.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbEventCode.ForeColor = System.Drawing.Color.DimGray;
            this.cmbEventCode.FormattingEnabled = true;
            this.cmbEventCode.Location = new System.Drawing.Point(146, 5);
            this.cmbEventCode.Margin = new System.Windows.Forms.Padding(0);
            this.cmbEventCode.Name = "cmbEventCode";
            this.cmbEventCode.Size = new System.Drawing.Size(231, 24);
            this.cmbEventCode.TabIndex = 133;
            // 
            // lblEventCode
            // 
            this.lblEventCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEventCode.ForeColor = System.Drawing.Color.DimGray;
            this.lblEventCode.Location = new System.Drawing.Point(3, 1);
            this.lblEventCode.Name = "lblEventCode";
            this.lblEventCode.Size = new System.Drawing.Size(140, 30);
            this.lblEventCode.TabIndex = 132;
            this.lblEventCode.Text = "_Event Code";
            this.lblEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlChain
            // 
            this.pnlChain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlChain.Controls.Add(this.button4);
            this.pnlChain.Controls.Add(this.btnListOBJAction);
            this.pnlChain.Controls.Add(this.btnAvanti1);
            this.pnlChain.Controls.Add(this.btnIndietro1);
            this.pnlChain.Controls.Add(this.lblListAction);
            this.pnlChain.Controls.Add(this.lblListOBJAction);
            this.pnlChain.Controls.Add(this.dgAction);
            this.pnlChain.Controls.Add(this.pictureBox1);
            this.pnlChain.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlChain.Location = new System.Drawing.Point(13, 420);
            this.pnlChain.Name = "pnlChain";
            this.pnlChain.Size = new System.Drawing.Size(407, 221);
            this.pnlChain.TabIndex = 66;
            // 
            // button4
            // 
            this.button4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button4.BackColor = System.Drawing.Color.Crimson;
            this.button4.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.ImageIndex = 1;
            this.button4.Location = new System.Drawing.Point(347, 68);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(30, 30);
            this.button4.TabIndex = 187;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.btnListAction_Click_1);
            // 
            // btnListOBJAction
            // 
            this.btnListOBJAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnListOBJAction.BackColor = System.Drawing.Color.Crimson;
            this.btnListOBJAction.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.btnListOBJAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnListOBJAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListOBJAction.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnListOBJAction.ForeColor = System.Drawing.Color.White;
            this.btnListOBJAction.ImageIndex = 1;
            this.btnListOBJAction.Location = new System.Drawing.Point(347, 29);
            this.btnListOBJAction.Name = "btnListOBJAction";
            this.btnListOBJAction.Size = new System.Drawing.Size(30, 30);
            this.btnListOBJAction.TabIndex = 186;
            this.btnListOBJAction.UseVisualStyleBackColor = false;
            this.btnListOBJAction.Click += new System.EventHandler(this.btnListAction_Click);
            // 
            // btnAvanti1
            // 
            this.btnAvanti1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAvanti1.BackColor = System.Drawing.Color.Crimson;
            this.btnAvanti1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_chain_arrow_dx;
            this.btnAvanti1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAvanti1.FlatAppearance.BorderSize = 0;
            this.btnAvanti1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAvanti1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAvanti1.ForeColor = System.Drawing.Color.White;
            this.btnAvanti1.ImageIndex = 2;
            this.btnAvanti1.Location = new System.Drawing.Point(337, 116);
            this.btnAvanti1.Name = "btnAvanti1";
            this.btnAvanti1.Size = new System.Drawing.Size(40, 40);
            this.btnAvanti1.TabIndex = 185;
            this.btnAvanti1.UseVisualStyleBackColor = false;
            this.btnAvanti1.Click += new System.EventHandler(this.btnAvanti_Click);
            // 
            // btnIndietro1
            // 
            this.btnIndietro1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIndietro1.BackColor = System.Drawing.Color.Crimson;
            this.btnIndietro1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_chain_arrow_sx;
            this.btnIndietro1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnIndietro1.FlatAppearance.BorderSize = 0;
            this.btnIndietro1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIndietro1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIndietro1.ForeColor = System.Drawing.Color.White;
            this.btnIndietro1.ImageIndex = 3;
            this.btnIndietro1.Location = new System.Drawing.Point(24, 116);
            this.btnIndietro1.Name = "btnIndietro1";
            this.btnIndietro1.Size = new System.Drawing.Size(40, 40);
            this.btnIndietro1.TabIndex = 184;
            this.btnIndietro1.UseVisualStyleBackColor = false;
            this.btnIndietro1.Click += new System.EventHandler(this.btnIndietro_Click);
            // 
            // lblListAction
            // 
            this.lblListAction.Font = new System.Drawing.Font("Arial", 11F);
            this.lblListAction.ForeColor = System.Drawing.Color.DimGray;
            this.lblListAction.Location = new System.Drawing.Point(46, 64);
            this.lblListAction.Name = "lblListAction";
            this.lblListAction.Size = new System.Drawing.Size(295, 38);
            this.lblListAction.TabIndex = 183;
            this.lblListAction.Text = "_list of chained action";
            this.lblListAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblListOBJAction
            // 
            this.lblListOBJAction.Font = new System.Drawing.Font("Arial", 11F);
            this.lblListOBJAction.ForeColor = System.Drawing.Color.DimGray;
            this.lblListOBJAction.Location = new System.Drawing.Point(46, 25);
            this.lblListOBJAction.Name = "lblListOBJAction";
            this.lblListOBJAction.Size = new System.Drawing.Size(295, 38);
            this.lblListOBJAction.TabIndex = 181;
            this.lblListOBJAction.Text = "_list of items associated with the action";
            this.lblListOBJAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgAction
            // 
            this.dgAction.AllowUserToAddRows = false;
            this.dgAction.AllowUserToDeleteRows = false;
            this.dgAction.AllowUserToOrderColumns = true;
            this.dgAction.AllowUserToResizeColumns = false;
            this.dgAction.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.dgAction.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAction.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAction.BackgroundColor = System.Drawing.Color.White;
            this.dgAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAction.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgAction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Action,
            this.ID});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAction.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgAction.EnableHeadersVisualStyles = false;
            this.dgAction.GridColor = System.Drawing.Color.White;
            this.dgAction.Location = new System.Drawing.Point(62, 116);
            this.dgAction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgAction.MultiSelect = false;
            this.dgAction.Name = "dgAction";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAction.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgAction.RowHeadersVisible = false;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgAction.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgAction.RowTemplate.Height = 18;
            this.dgAction.RowTemplate.ReadOnly = true;
            this.dgAction.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAction.Size = new System.Drawing.Size(276, 40);
            this.dgAction.TabIndex = 180;
            this.dgAction.Visible = false;
            // 
            // Action
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.Action.DefaultCellStyle = dataGridViewCellStyle6;
            this.Action.HeaderText = "Next Action";
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            this.Action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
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
            this.btnNew.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(8, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(40, 40);
            this.btnNew.TabIndex = 182;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Visible = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnChain
            // 
            this.btnChain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChain.BackColor = System.Drawing.Color.Crimson;
            this.btnChain.BackgroundImage = global::PanelAnchise.Properties.Resources.button_chain;
            this.btnChain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChain.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChain.ForeColor = System.Drawing.Color.White;
            this.btnChain.ImageIndex = 0;
            this.btnChain.Location = new System.Drawing.Point(54, 8);
            this.btnChain.Name = "btnChain";
            this.btnChain.Size = new System.Drawing.Size(40, 40);
            this.btnChain.TabIndex = 183;
            this.btnChain.UseVisualStyleBackColor = false;
            this.btnChain.Click += new System.EventHandler(this.btnNext_Click);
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
            this.btnDelete.Location = new System.Drawing.Point(100, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 181;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "Chain_32.gif");
            this.imgButton.Images.SetKeyName(1, "show_32.gif");
            this.imgButton.Images.SetKeyName(2, "ChainDx_32.gif");
            this.imgButton.Images.SetKeyName(3, "ChainSx_32.gif");
            // 
            // ucAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "ucAction";
            this.Size = new System.Drawing.Size(900, 718);
            this.Load += new System.EventHandler(this.ucAction_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlZoneSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlCluster.ResumeLayout(false);
            this.pnlPanel.ResumeLayout(false);
            this.pnlWhat.ResumeLayout(false);
            this.pnlActionSilence.ResumeLayout(false);
            this.pnlBlock.ResumeLayout(false);
            this.pnlLoop.ResumeLayout(false);
            this.pnlPuntoStart.ResumeLayout(false);
            this.pnlHow.ResumeLayout(false);
            this.pnlFor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudFor)).EndInit();
            this.pnlEventCode.ResumeLayout(false);
            this.pnlChain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
