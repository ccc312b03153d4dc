namespace PanelAnchise
{
    partial class ucAction
    {
#if false
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
#endif

#if false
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
#endif

        #region Codice generato da Progettazione componenti

#if false
        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAction));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlGeneral = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblN = new System.Windows.Forms.Label();
            this.btnEditName = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlChain = new System.Windows.Forms.Panel();
            this.btnChain = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.cmbActionSilence = new System.Windows.Forms.ComboBox();
            this.pnlActionSilence = new System.Windows.Forms.Panel();
            this.lblActionSilence = new System.Windows.Forms.Label();
            this.cmbWhat = new System.Windows.Forms.ComboBox();
            this.pnlWhat = new System.Windows.Forms.Panel();
            this.lblWhat = new System.Windows.Forms.Label();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.lblPanel = new System.Windows.Forms.Label();
            this.cmbPuntoStart = new System.Windows.Forms.ComboBox();
            this.pnlPuntoStart = new System.Windows.Forms.Panel();
            this.lblPuntoStart = new System.Windows.Forms.Label();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.pnlLoop = new System.Windows.Forms.Panel();
            this.lblLoop = new System.Windows.Forms.Label();
            this.cmbBlock = new System.Windows.Forms.ComboBox();
            this.pnlBlock = new System.Windows.Forms.Panel();
            this.lblBlock = new System.Windows.Forms.Label();
            this.cmbHow = new System.Windows.Forms.ComboBox();
            this.pnlHow = new System.Windows.Forms.Panel();
            this.lblHow = new System.Windows.Forms.Label();
            this.nudFor = new System.Windows.Forms.NumericUpDown();
            this.cmbFor = new System.Windows.Forms.ComboBox();
            this.pnlFor = new System.Windows.Forms.Panel();
            this.lblFor = new System.Windows.Forms.Label();
            this.cmbEventCode = new System.Windows.Forms.ComboBox();
            this.pnlEventCode = new System.Windows.Forms.Panel();
            this.lblEventCode = new System.Windows.Forms.Label();
            this.cmbCluster = new System.Windows.Forms.ComboBox();
            this.pnlCluster = new System.Windows.Forms.Panel();
            this.lblCluster = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlZoneSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.lblListOBJAction = new System.Windows.Forms.Label();
            this.btnAvanti1 = new System.Windows.Forms.Button();
            this.btnIndietro1 = new System.Windows.Forms.Button();
            this.btnListOBJAction = new System.Windows.Forms.Button();
            this.dgAction = new System.Windows.Forms.DataGridView();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.lblListAction = new System.Windows.Forms.Label();
            this.listAction = new System.Windows.Forms.ListView();
            this.pnlMain.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlChain.SuspendLayout();
            this.pnlActionSilence.SuspendLayout();
            this.pnlWhat.SuspendLayout();
            this.pnlPanel.SuspendLayout();
            this.pnlPuntoStart.SuspendLayout();
            this.pnlLoop.SuspendLayout();
            this.pnlBlock.SuspendLayout();
            this.pnlHow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFor)).BeginInit();
            this.pnlFor.SuspendLayout();
            this.pnlEventCode.SuspendLayout();
            this.pnlCluster.SuspendLayout();
            this.pnlZoneSettings.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAction)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlGeneral);
            this.pnlMain.Controls.Add(this.pnlZoneSettings);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Size = new System.Drawing.Size(1049, 557);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.Visible = false;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Controls.Add(this.pnlLabel);
            this.pnlGeneral.Controls.Add(this.pnlChain);
            this.pnlGeneral.Controls.Add(this.pnlActionSilence);
            this.pnlGeneral.Controls.Add(this.pnlWhat);
            this.pnlGeneral.Controls.Add(this.pnlPanel);
            this.pnlGeneral.Controls.Add(this.pnlPuntoStart);
            this.pnlGeneral.Controls.Add(this.pnlLoop);
            this.pnlGeneral.Controls.Add(this.pnlBlock);
            this.pnlGeneral.Controls.Add(this.pnlHow);
            this.pnlGeneral.Controls.Add(this.pnlFor);
            this.pnlGeneral.Controls.Add(this.pnlEventCode);
            this.pnlGeneral.Controls.Add(this.pnlCluster);
            this.pnlGeneral.Controls.Add(this.button4);
            this.pnlGeneral.Controls.Add(this.button1);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneral.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlGeneral.Location = new System.Drawing.Point(394, 10);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Padding = new System.Windows.Forms.Padding(10);
            this.pnlGeneral.Size = new System.Drawing.Size(523, 537);
            this.pnlGeneral.TabIndex = 0;
            this.pnlGeneral.WrapContents = false;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Controls.Add(this.lblN);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.pictureBox3);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Controls.Add(this.pictureBox2);
            this.pnlLabel.Location = new System.Drawing.Point(13, 13);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(451, 50);
            this.pnlLabel.TabIndex = 5;
            // 
            // lblN
            // 
            this.lblN.AutoSize = true;
            this.lblN.Location = new System.Drawing.Point(151, 33);
            this.lblN.Name = "lblN";
            this.lblN.Size = new System.Drawing.Size(441, 13);
            this.lblN.TabIndex = 26;
            this.lblN.Text = "La label di ogni Azione deve essere unica in quanto serve per identificare l\'azione" +
    " nella \'Lista Azioni\'";
            // 
            // btnEditName
            // 
            this.btnEditName.Image = ((System.Drawing.Image)(resources.GetObject("btnEditName.Image")));
            this.btnEditName.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditName.ImageIndex = 0;
            this.btnEditName.ImageList = this.imageList1;
            this.btnEditName.Location = new System.Drawing.Point(415, 2);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(30, 26);
            this.btnEditName.TabIndex = 2;
            this.btnEditName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEditName.UseCompatibleTextRendering = true;
            this.btnEditName.UseVisualStyleBackColor = true;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "100.png");
            this.imageList1.Images.SetKeyName(1, "116.png");
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(149, 6);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(244, 20);
            this.txtLabel.TabIndex = 1;
            this.txtLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLabel_KeyDown);
            this.txtLabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLabel_KeyPress);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(3, -1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(43, 23);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblLabel.Location = new System.Drawing.Point(44, 3);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(101, 20);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "Label Azione";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(149, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(296, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pnlChain
            // 
            this.pnlChain.BackColor = System.Drawing.Color.Transparent;
            this.pnlChain.Controls.Add(this.btnChain);
            this.pnlChain.Location = new System.Drawing.Point(469, 69);
            this.pnlChain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 50);
            this.pnlChain.Name = "pnlChain";
            this.pnlChain.Size = new System.Drawing.Size(37, 42);
            this.pnlChain.TabIndex = 30;
            // 
            // btnChain
            // 
            this.btnChain.Image = ((System.Drawing.Image)(resources.GetObject("btnChain.Image")));
            this.btnChain.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChain.ImageIndex = 0;
            this.btnChain.ImageList = this.imgButton;
            this.btnChain.Location = new System.Drawing.Point(2, 3);
            this.btnChain.Name = "btnChain";
            this.btnChain.Size = new System.Drawing.Size(30, 30);
            this.btnChain.TabIndex = 4;
            this.btnChain.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChain.UseCompatibleTextRendering = true;
            this.btnChain.UseVisualStyleBackColor = true;
            this.btnChain.Click += new System.EventHandler(this.btnChain_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "continuous_active00.png");
            this.imgButton.Images.SetKeyName(1, "continuous_active01.png");
            this.imgButton.Images.SetKeyName(2, "continuous_off00.png");
            this.imgButton.Images.SetKeyName(3, "continuous_off01.png");
            this.imgButton.Images.SetKeyName(4, "restart_active00.png");
            this.imgButton.Images.SetKeyName(5, "restart_active01.png");
            this.imgButton.Images.SetKeyName(6, "restart_off00.png");
            this.imgButton.Images.SetKeyName(7, "restart_off01.png");
            // 
            // cmbActionSilence
            // 
            this.cmbActionSilence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionSilence.FormattingEnabled = true;
            this.cmbActionSilence.Items.AddRange(new object[] {
            "",
            "<Nessuna>"});
            this.cmbActionSilence.Location = new System.Drawing.Point(3, 22);
            this.cmbActionSilence.Name = "cmbActionSilence";
            this.cmbActionSilence.Size = new System.Drawing.Size(120, 21);
            this.cmbActionSilence.TabIndex = 1;
            // 
            // pnlActionSilence
            // 
            this.pnlActionSilence.Controls.Add(this.lblActionSilence);
            this.pnlActionSilence.Controls.Add(this.cmbActionSilence);
            this.pnlActionSilence.Location = new System.Drawing.Point(347, 69);
            this.pnlActionSilence.Name = "pnlActionSilence";
            this.pnlActionSilence.Size = new System.Drawing.Size(126, 42);
            this.pnlActionSilence.TabIndex = 31;
            // 
            // lblActionSilence
            // 
            this.lblActionSilence.AutoSize = true;
            this.lblActionSilence.Location = new System.Drawing.Point(4, 6);
            this.lblActionSilence.Name = "lblActionSilence";
            this.lblActionSilence.Size = new System.Drawing.Size(66, 13);
            this.lblActionSilence.TabIndex = 8;
            this.lblActionSilence.Text = "ActionSilence";
            // 
            // cmbWhat
            // 
            this.cmbWhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhat.FormattingEnabled = true;
            this.cmbWhat.Location = new System.Drawing.Point(3, 22);
            this.cmbWhat.Name = "cmbWhat";
            this.cmbWhat.Size = new System.Drawing.Size(120, 21);
            this.cmbWhat.TabIndex = 1;
            // 
            // pnlWhat
            // 
            this.pnlWhat.Controls.Add(this.lblWhat);
            this.pnlWhat.Controls.Add(this.cmbWhat);
            this.pnlWhat.Location = new System.Drawing.Point(347, 122);
            this.pnlWhat.Name = "pnlWhat";
            this.pnlWhat.Size = new System.Drawing.Size(126, 42);
            this.pnlWhat.TabIndex = 32;
            // 
            // lblWhat
            // 
            this.lblWhat.AutoSize = true;
            this.lblWhat.Location = new System.Drawing.Point(4, 6);
            this.lblWhat.Name = "lblWhat";
            this.lblWhat.Size = new System.Drawing.Size(31, 13);
            this.lblWhat.TabIndex = 7;
            this.lblWhat.Text = "What";
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Location = new System.Drawing.Point(3, 22);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(120, 21);
            this.cmbPanel.TabIndex = 1;
            this.cmbPanel.SelectedIndexChanged += new System.EventHandler(this.cmbPanel_SelectedIndexChanged);
            // 
            // pnlPanel
            // 
            this.pnlPanel.Controls.Add(this.lblPanel);
            this.pnlPanel.Controls.Add(this.cmbPanel);
            this.pnlPanel.Location = new System.Drawing.Point(215, 69);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(126, 42);
            this.pnlPanel.TabIndex = 34;
            // 
            // lblPanel
            // 
            this.lblPanel.AutoSize = true;
            this.lblPanel.Location = new System.Drawing.Point(4, 6);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(33, 13);
            this.lblPanel.TabIndex = 8;
            this.lblPanel.Text = "Panel";
            // 
            // cmbPuntoStart
            // 
            this.cmbPuntoStart.Items.AddRange(new object[] {
            "",
            "<Nessuno>"});
            this.cmbPuntoStart.FormattingEnabled = true;
            this.cmbPuntoStart.Location = new System.Drawing.Point(3, 22);
            this.cmbPuntoStart.Name = "cmbPuntoStart";
            this.cmbPuntoStart.Size = new System.Drawing.Size(120, 21);
            this.cmbPuntoStart.TabIndex = 1;
            // 
            // pnlPuntoStart
            // 
            this.pnlPuntoStart.Controls.Add(this.lblPuntoStart);
            this.pnlPuntoStart.Controls.Add(this.cmbPuntoStart);
            this.pnlPuntoStart.Location = new System.Drawing.Point(83, 122);
            this.pnlPuntoStart.Name = "pnlPuntoStart";
            this.pnlPuntoStart.Size = new System.Drawing.Size(126, 42);
            this.pnlPuntoStart.TabIndex = 35;
            // 
            // lblPuntoStart
            // 
            this.lblPuntoStart.AutoSize = true;
            this.lblPuntoStart.Location = new System.Drawing.Point(4, 6);
            this.lblPuntoStart.Name = "lblPuntoStart";
            this.lblPuntoStart.Size = new System.Drawing.Size(62, 13);
            this.lblPuntoStart.TabIndex = 8;
            this.lblPuntoStart.Text = "CommonLine";
            this.lblPuntoStart.UseCompatibleTextRendering = true;
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.Items.AddRange(new object[] {
            "",
            "<Nessuno>",
            "<Qualsiasi>"});
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(3, 22);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(120, 21);
            this.cmbCommonLine.TabIndex = 1;
            // 
            // pnlLoop
            // 
            this.pnlLoop.Controls.Add(this.lblLoop);
            this.pnlLoop.Controls.Add(this.cmbCommonLine);
            this.pnlLoop.Location = new System.Drawing.Point(215, 122);
            this.pnlLoop.Name = "pnlLoop";
            this.pnlLoop.Size = new System.Drawing.Size(126, 42);
            this.pnlLoop.TabIndex = 36;
            // 
            // lblLoop
            // 
            this.lblLoop.AutoSize = true;
            this.lblLoop.Location = new System.Drawing.Point(4, 6);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(27, 13);
            this.lblLoop.TabIndex = 9;
            this.lblLoop.Text = "Loop";
            // 
            // cmbBlock
            // 
            this.cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlock.Enabled = false;
            this.cmbBlock.FormattingEnabled = true;
            this.cmbBlock.Location = new System.Drawing.Point(3, 22);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new System.Drawing.Size(120, 21);
            this.cmbBlock.TabIndex = 1;
            // 
            // pnlBlock
            // 
            this.pnlBlock.Controls.Add(this.lblBlock);
            this.pnlBlock.Controls.Add(this.cmbBlock);
            this.pnlBlock.Location = new System.Drawing.Point(83, 69);
            this.pnlBlock.Name = "pnlBlock";
            this.pnlBlock.Size = new System.Drawing.Size(126, 42);
            this.pnlBlock.TabIndex = 37;
            // 
            // lblBlock
            // 
            this.lblBlock.AutoSize = true;
            this.lblBlock.Location = new System.Drawing.Point(4, 6);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(34, 13);
            this.lblBlock.TabIndex = 2;
            this.lblBlock.Text = "Block";
            // 
            // cmbHow
            // 
            this.cmbHow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHow.FormattingEnabled = true;
            this.cmbHow.Location = new System.Drawing.Point(3, 22);
            this.cmbHow.Name = "cmbHow";
            this.cmbHow.Size = new System.Drawing.Size(120, 21);
            this.cmbHow.TabIndex = 1;
            // 
            // pnlHow
            // 
            this.pnlHow.Controls.Add(this.lblHow);
            this.pnlHow.Controls.Add(this.cmbHow);
            this.pnlHow.Location = new System.Drawing.Point(3, 175);
            this.pnlHow.Name = "pnlHow";
            this.pnlHow.Size = new System.Drawing.Size(126, 42);
            this.pnlHow.TabIndex = 38;
            // 
            // lblHow
            // 
            this.lblHow.AutoSize = true;
            this.lblHow.Location = new System.Drawing.Point(4, 6);
            this.lblHow.Name = "lblHow";
            this.lblHow.Size = new System.Drawing.Size(26, 13);
            this.lblHow.TabIndex = 2;
            this.lblHow.Text = "How";
            // 
            // nudFor
            // 
            this.nudFor.Location = new System.Drawing.Point(3, 25);
            this.nudFor.Name = "nudFor";
            this.nudFor.Size = new System.Drawing.Size(120, 20);
            this.nudFor.TabIndex = 2;
            // 
            // cmbFor
            // 
            this.cmbFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFor.FormattingEnabled = true;
            this.cmbFor.Location = new System.Drawing.Point(3, 49);
            this.cmbFor.Name = "cmbFor";
            this.cmbFor.Size = new System.Drawing.Size(120, 21);
            this.cmbFor.TabIndex = 3;
            // 
            // pnlFor
            // 
            this.pnlFor.Controls.Add(this.lblFor);
            this.pnlFor.Controls.Add(this.nudFor);
            this.pnlFor.Controls.Add(this.cmbFor);
            this.pnlFor.Location = new System.Drawing.Point(135, 175);
            this.pnlFor.Name = "pnlFor";
            this.pnlFor.Size = new System.Drawing.Size(126, 76);
            this.pnlFor.TabIndex = 39;
            // 
            // lblFor
            // 
            this.lblFor.AutoSize = true;
            this.lblFor.Location = new System.Drawing.Point(4, 6);
            this.lblFor.Name = "lblFor";
            this.lblFor.Size = new System.Drawing.Size(20, 13);
            this.lblFor.TabIndex = 3;
            this.lblFor.Text = "For";
            // 
            // cmbEventCode
            // 
            this.cmbEventCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventCode.FormattingEnabled = true;
            this.cmbEventCode.Location = new System.Drawing.Point(3, 22);
            this.cmbEventCode.Name = "cmbEventCode";
            this.cmbEventCode.Size = new System.Drawing.Size(120, 21);
            this.cmbEventCode.TabIndex = 1;
            // 
            // pnlEventCode
            // 
            this.pnlEventCode.Controls.Add(this.lblEventCode);
            this.pnlEventCode.Controls.Add(this.cmbEventCode);
            this.pnlEventCode.Location = new System.Drawing.Point(267, 175);
            this.pnlEventCode.Name = "pnlEventCode";
            this.pnlEventCode.Size = new System.Drawing.Size(146, 51);
            this.pnlEventCode.TabIndex = 40;
            // 
            // lblEventCode
            // 
            this.lblEventCode.AutoSize = true;
            this.lblEventCode.Location = new System.Drawing.Point(4, 6);
            this.lblEventCode.Name = "lblEventCode";
            this.lblEventCode.Size = new System.Drawing.Size(65, 13);
            this.lblEventCode.TabIndex = 3;
            this.lblEventCode.Text = "Event Code";
            // 
            // cmbCluster
            // 
            this.cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCluster.FormattingEnabled = true;
            this.cmbCluster.Location = new System.Drawing.Point(3, 22);
            this.cmbCluster.Name = "cmbCluster";
            this.cmbCluster.Size = new System.Drawing.Size(120, 21);
            this.cmbCluster.TabIndex = 9;
            this.cmbCluster.SelectedIndexChanged += new System.EventHandler(this.cmbCluster_SelectedIndexChanged);
            // 
            // pnlCluster
            // 
            this.pnlCluster.Controls.Add(this.lblCluster);
            this.pnlCluster.Controls.Add(this.cmbCluster);
            this.pnlCluster.Location = new System.Drawing.Point(82, 228);
            this.pnlCluster.Name = "pnlCluster";
            this.pnlCluster.Size = new System.Drawing.Size(126, 42);
            this.pnlCluster.TabIndex = 33;
            // 
            // lblCluster
            // 
            this.lblCluster.AutoSize = true;
            this.lblCluster.Location = new System.Drawing.Point(4, 6);
            this.lblCluster.Name = "lblCluster";
            this.lblCluster.Size = new System.Drawing.Size(40, 13);
            this.lblCluster.TabIndex = 8;
            this.lblCluster.Text = "Cluster";
            // 
            // button4
            // 
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button4.Location = new System.Drawing.Point(482, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(26, 26);
            this.button4.TabIndex = 7;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(482, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(26, 26);
            this.button1.TabIndex = 6;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // pnlZoneSettings
            // 
            this.pnlZoneSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlZoneSettings.Controls.Add(this.flpTitle);
            this.pnlZoneSettings.Controls.Add(this.dgAction);
            this.pnlZoneSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlZoneSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlZoneSettings.Location = new System.Drawing.Point(193, 10);
            this.pnlZoneSettings.Name = "pnlZoneSettings";
            this.pnlZoneSettings.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlZoneSettings.Size = new System.Drawing.Size(201, 537);
            this.pnlZoneSettings.TabIndex = 1;
            this.pnlZoneSettings.WrapContents = false;
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.lblListOBJAction);
            this.flpTitle.Controls.Add(this.btnAvanti1);
            this.flpTitle.Controls.Add(this.btnIndietro1);
            this.flpTitle.Controls.Add(this.btnListOBJAction);
            this.flpTitle.Location = new System.Drawing.Point(16, 13);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Size = new System.Drawing.Size(167, 30);
            this.flpTitle.TabIndex = 7;
            // 
            // lblListOBJAction
            // 
            this.lblListOBJAction.AutoSize = true;
            this.lblListOBJAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblListOBJAction.Location = new System.Drawing.Point(3, 5);
            this.lblListOBJAction.Name = "lblListOBJAction";
            this.lblListOBJAction.Size = new System.Drawing.Size(64, 20);
            this.lblListOBJAction.TabIndex = 1;
            this.lblListOBJAction.Text = "ListOBJ";
            // 
            // btnAvanti1
            // 
            this.btnAvanti1.BackColor = System.Drawing.Color.Transparent;
            this.btnAvanti1.Image = ((System.Drawing.Image)(resources.GetObject("btnAvanti1.Image")));
            this.btnAvanti1.Location = new System.Drawing.Point(73, 3);
            this.btnAvanti1.Name = "btnAvanti1";
            this.btnAvanti1.Size = new System.Drawing.Size(25, 25);
            this.btnAvanti1.TabIndex = 5;
            this.btnAvanti1.UseVisualStyleBackColor = false;
            this.btnAvanti1.Click += new System.EventHandler(this.btnAvanti1_Click);
            // 
            // btnIndietro1
            // 
            this.btnIndietro1.BackColor = System.Drawing.Color.Transparent;
            this.btnIndietro1.Image = ((System.Drawing.Image)(resources.GetObject("btnIndietro1.Image")));
            this.btnIndietro1.Location = new System.Drawing.Point(104, 3);
            this.btnIndietro1.Name = "btnIndietro1";
            this.btnIndietro1.Size = new System.Drawing.Size(25, 25);
            this.btnIndietro1.TabIndex = 4;
            this.btnIndietro1.UseVisualStyleBackColor = false;
            this.btnIndietro1.Click += new System.EventHandler(this.btnIndietro1_Click);
            // 
            // btnListOBJAction
            // 
            this.btnListOBJAction.Location = new System.Drawing.Point(135, 3);
            this.btnListOBJAction.Name = "btnListOBJAction";
            this.btnListOBJAction.Size = new System.Drawing.Size(29, 23);
            this.btnListOBJAction.TabIndex = 9;
            this.btnListOBJAction.UseCompatibleTextRendering = true;
            this.btnListOBJAction.UseVisualStyleBackColor = true;
            this.btnListOBJAction.Visible = false;
            this.btnListOBJAction.Click += new System.EventHandler(this.btnListOBJAction_Click);
            // 
            // dgAction
            // 
            this.dgAction.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgAction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Action,
            this.ID});
            this.dgAction.Location = new System.Drawing.Point(16, 46);
            this.dgAction.Name = "dgAction";
            this.dgAction.Size = new System.Drawing.Size(167, 488);
            this.dgAction.TabIndex = 4;
            this.dgAction.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAction_CellClick);
            // 
            // Action
            // 
            this.Action.HeaderText = "Funzioni";
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pictureBox1);
            this.pnlLeft.Controls.Add(this.btnNew);
            this.pnlLeft.Controls.Add(this.btnDelete);
            this.pnlLeft.Controls.Add(this.sp01);
            this.pnlLeft.Controls.Add(this.sp02);
            this.pnlLeft.Controls.Add(this.lblListAction);
            this.pnlLeft.Controls.Add(this.listAction);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(10, 10);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(183, 537);
            this.pnlLeft.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(20, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(43, 23);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(59, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(26, 26);
            this.btnNew.TabIndex = 7;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(89, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(26, 26);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.Image = ((System.Drawing.Image)(resources.GetObject("sp01.Image")));
            this.sp01.Location = new System.Drawing.Point(59, 26);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(26, 20);
            this.sp01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sp01.TabIndex = 4;
            this.sp01.TabStop = false;
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.Image = ((System.Drawing.Image)(resources.GetObject("sp02.Image")));
            this.sp02.Location = new System.Drawing.Point(89, 26);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(32, 20);
            this.sp02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sp02.TabIndex = 5;
            this.sp02.TabStop = false;
            // 
            // lblListAction
            // 
            this.lblListAction.AutoSize = true;
            this.lblListAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblListAction.Location = new System.Drawing.Point(0, 5);
            this.lblListAction.Name = "lblListAction";
            this.lblListAction.Size = new System.Drawing.Size(55, 20);
            this.lblListAction.TabIndex = 1;
            this.lblListAction.Text = "Azioni";
            // 
            // listAction
            // 
            this.listAction.HideSelection = false;
            this.listAction.Location = new System.Drawing.Point(0, 48);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(177, 485);
            this.listAction.TabIndex = 0;
            this.listAction.SelectedIndexChanged += new System.EventHandler(this.listAction_SelectedIndexChanged);
            // 
            // ucAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucAction";
            this.Size = new System.Drawing.Size(1049, 557);
            this.Load += new System.EventHandler(this.ucEasylooping_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlChain.ResumeLayout(false);
            this.pnlActionSilence.ResumeLayout(false);
            this.pnlActionSilence.PerformLayout();
            this.pnlWhat.ResumeLayout(false);
            this.pnlWhat.PerformLayout();
            this.pnlPanel.ResumeLayout(false);
            this.pnlPanel.PerformLayout();
            this.pnlPuntoStart.ResumeLayout(false);
            this.pnlPuntoStart.PerformLayout();
            this.pnlLoop.ResumeLayout(false);
            this.pnlLoop.PerformLayout();
            this.pnlBlock.ResumeLayout(false);
            this.pnlBlock.PerformLayout();
            this.pnlHow.ResumeLayout(false);
            this.pnlHow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFor)).EndInit();
            this.pnlFor.ResumeLayout(false);
            this.pnlFor.PerformLayout();
            this.pnlEventCode.ResumeLayout(false);
            this.pnlEventCode.PerformLayout();
            this.pnlCluster.ResumeLayout(false);
            this.pnlCluster.PerformLayout();
            this.pnlZoneSettings.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAction)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            this.ResumeLayout(false);

        }
#endif

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        public System.Windows.Forms.FlowLayoutPanel pnlGeneral;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlChain;
        public System.Windows.Forms.ListView listAction;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbActionSilence;
        private System.Windows.Forms.FlowLayoutPanel pnlZoneSettings;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.PictureBox sp02;
        private System.Windows.Forms.ComboBox cmbCluster;
        private System.Windows.Forms.ComboBox cmbEventCode;
        private System.Windows.Forms.Label lblEventCode;
        private System.Windows.Forms.ComboBox cmbFor;
        private System.Windows.Forms.Label lblFor;
        private System.Windows.Forms.NumericUpDown nudFor;
        private System.Windows.Forms.ComboBox cmbHow;
        private System.Windows.Forms.Label lblHow;
        private System.Windows.Forms.Label lblBlock;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.ComboBox cmbCommonLine;
        private System.Windows.Forms.Label lblPuntoStart;
        private System.Windows.Forms.ComboBox cmbBlock;
        private System.Windows.Forms.ComboBox cmbPuntoStart;
        private System.Windows.Forms.Label lblPanel;
        private System.Windows.Forms.ComboBox cmbPanel;
        private System.Windows.Forms.Label lblWhat;
        private System.Windows.Forms.ComboBox cmbWhat;
        private System.Windows.Forms.Label lblActionSilence;
        private System.Windows.Forms.Panel pnlActionSilence;
        private System.Windows.Forms.Panel pnlWhat;
        private System.Windows.Forms.Panel pnlPanel;
        private System.Windows.Forms.Panel pnlPuntoStart;
        private System.Windows.Forms.Panel pnlLoop;
        private System.Windows.Forms.Panel pnlBlock;
        private System.Windows.Forms.Panel pnlHow;
        private System.Windows.Forms.Panel pnlFor;
        private System.Windows.Forms.Panel pnlEventCode;
        private System.Windows.Forms.Label lblCluster;
        private System.Windows.Forms.Panel pnlCluster;
        private System.Windows.Forms.Label lblListAction;
        private System.Windows.Forms.Label lblListOBJAction;
        private System.Windows.Forms.DataGridView dgAction;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnChain;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.Button btnListOBJAction;
        private System.Windows.Forms.Button btnAvanti1;
        private System.Windows.Forms.Button btnIndietro1;
        private System.Windows.Forms.Label lblN;
    }
}
