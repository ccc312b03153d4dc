namespace PanelAnchise
{
    partial class ucZoneAudio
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

        private void InitAmpLabel(System.Windows.Forms.Label label, int number, int tabIndex)
        {
            label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.ForeColor = System.Drawing.Color.DimGray;
            label.Location = new System.Drawing.Point((number - 1) * 30, 0);
            label.Margin = new System.Windows.Forms.Padding(0);
            label.Name = "lblAmp" + number.ToString();
            label.Size = new System.Drawing.Size(30, 28);
            label.TabIndex = tabIndex;
            label.Text = number.ToString();
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Visible = false;
        }

        private void InitBoardButton(System.Windows.Forms.Button button, int number, System.Drawing.Point location, int tabIndex)
        {
            button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            button.Cursor = System.Windows.Forms.Cursors.Hand;
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button.ForeColor = System.Drawing.Color.White;
            button.Location = location;
            button.Margin = new System.Windows.Forms.Padding(0);
            button.Name = "btnBord" + number.ToString();
            button.Size = new System.Drawing.Size(30, 145);
            button.TabIndex = tabIndex;
            button.Tag = "0";
            button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            button.UseVisualStyleBackColor = false;
        }

        private void InitMessageCombo(System.Windows.Forms.ComboBox combo, string name, System.Drawing.Point location, int tabIndex)
        {
            combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            combo.ForeColor = System.Drawing.Color.DimGray;
            combo.FormattingEnabled = true;
            combo.ItemHeight = 16;
            combo.Location = location;
            combo.Margin = new System.Windows.Forms.Padding(0);
            combo.Name = name;
            combo.Size = new System.Drawing.Size(412, 24);
            combo.TabIndex = tabIndex;
        }

        private void InitFieldLabel(System.Windows.Forms.Label label, string name, System.Drawing.Point location, System.Drawing.Size size, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.ForeColor = System.Drawing.Color.Black;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        private void InitTitleLabel(System.Windows.Forms.Label label, string name, System.Drawing.Point location, System.Drawing.Size size, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.Cursor = System.Windows.Forms.Cursors.Hand;
            label.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            label.ForeColor = System.Drawing.Color.Crimson;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Tag = "0";
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        private void InitSplitter(System.Windows.Forms.PictureBox picture, string name, int tabIndex)
        {
            picture.Image = global::PanelAnchise.Properties.Resources.splitter__audio;
            picture.Location = new System.Drawing.Point(1, 1);
            picture.Name = name;
            picture.Size = new System.Drawing.Size(484, 20);
            picture.TabIndex = tabIndex;
            picture.TabStop = false;
        }

        private void InitScenarioButton(System.Windows.Forms.Button button, string name, System.Drawing.Color backColor, System.Drawing.Point location, int tabIndex, string tag, string text)
        {
            button.AutoSize = true;
            button.BackColor = backColor;
            button.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_evac;
            button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button.ForeColor = System.Drawing.Color.White;
            button.Location = location;
            button.Name = name;
            button.Size = new System.Drawing.Size(116, 40);
            button.TabIndex = tabIndex;
            button.Tag = tag;
            button.Text = text;
            button.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            button.UseVisualStyleBackColor = false;
            button.Click += new System.EventHandler(this.btnScenario1_Click);
        }

        private void InitStatePicture(System.Windows.Forms.PictureBox picture, string name, System.Drawing.Point location, int tabIndex)
        {
            picture.InitialImage = null;
            picture.Location = location;
            picture.Name = name;
            picture.Size = new System.Drawing.Size(25, 25);
            picture.TabIndex = tabIndex;
            picture.TabStop = false;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucZoneAudio));
            this.lblLegend = new System.Windows.Forms.Label();
            this.lblNumZone = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAmp1 = new System.Windows.Forms.Label();
            this.lblAmp2 = new System.Windows.Forms.Label();
            this.lblAmp3 = new System.Windows.Forms.Label();
            this.lblAmp4 = new System.Windows.Forms.Label();
            this.lblAmp5 = new System.Windows.Forms.Label();
            this.lblAmp6 = new System.Windows.Forms.Label();
            this.lblAmp7 = new System.Windows.Forms.Label();
            this.lblAmp8 = new System.Windows.Forms.Label();
            this.lblAmp9 = new System.Windows.Forms.Label();
            this.lblAmp10 = new System.Windows.Forms.Label();
            this.lblAmp11 = new System.Windows.Forms.Label();
            this.lblAmp12 = new System.Windows.Forms.Label();
            this.lblAmp13 = new System.Windows.Forms.Label();
            this.lblAmp14 = new System.Windows.Forms.Label();
            this.lblAmp15 = new System.Windows.Forms.Label();
            this.lblAmp16 = new System.Windows.Forms.Label();
            this.lblAmp17 = new System.Windows.Forms.Label();
            this.lblAmp18 = new System.Windows.Forms.Label();
            this.lblAmp19 = new System.Windows.Forms.Label();
            this.lblAmp20 = new System.Windows.Forms.Label();
            this.lblAmp21 = new System.Windows.Forms.Label();
            this.lblAmp22 = new System.Windows.Forms.Label();
            this.lblAmp23 = new System.Windows.Forms.Label();
            this.lblAmp24 = new System.Windows.Forms.Label();
            this.lblAmp25 = new System.Windows.Forms.Label();
            this.lblAmp26 = new System.Windows.Forms.Label();
            this.lblAmp27 = new System.Windows.Forms.Label();
            this.lblAmp28 = new System.Windows.Forms.Label();
            this.lblAmp29 = new System.Windows.Forms.Label();
            this.lblAmp30 = new System.Windows.Forms.Label();
            this.lblAmp31 = new System.Windows.Forms.Label();
            this.lblAmp32 = new System.Windows.Forms.Label();
            this.flwIfamap = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNoAmp = new System.Windows.Forms.Label();
            this.btnBord1 = new System.Windows.Forms.Button();
            this.btnBord2 = new System.Windows.Forms.Button();
            this.btnBord3 = new System.Windows.Forms.Button();
            this.btnBord4 = new System.Windows.Forms.Button();
            this.btnBord5 = new System.Windows.Forms.Button();
            this.btnBord6 = new System.Windows.Forms.Button();
            this.btnBord7 = new System.Windows.Forms.Button();
            this.btnBord8 = new System.Windows.Forms.Button();
            this.btnBord9 = new System.Windows.Forms.Button();
            this.btnBord10 = new System.Windows.Forms.Button();
            this.btnBord11 = new System.Windows.Forms.Button();
            this.btnBord12 = new System.Windows.Forms.Button();
            this.btnBord13 = new System.Windows.Forms.Button();
            this.btnBord14 = new System.Windows.Forms.Button();
            this.btnBord15 = new System.Windows.Forms.Button();
            this.btnBord16 = new System.Windows.Forms.Button();
            this.btnBord17 = new System.Windows.Forms.Button();
            this.btnBord18 = new System.Windows.Forms.Button();
            this.btnBord19 = new System.Windows.Forms.Button();
            this.btnBord20 = new System.Windows.Forms.Button();
            this.btnBord21 = new System.Windows.Forms.Button();
            this.btnBord22 = new System.Windows.Forms.Button();
            this.btnBord23 = new System.Windows.Forms.Button();
            this.btnBord24 = new System.Windows.Forms.Button();
            this.btnBord25 = new System.Windows.Forms.Button();
            this.btnBord26 = new System.Windows.Forms.Button();
            this.btnBord27 = new System.Windows.Forms.Button();
            this.btnBord28 = new System.Windows.Forms.Button();
            this.btnBord29 = new System.Windows.Forms.Button();
            this.btnBord30 = new System.Windows.Forms.Button();
            this.btnBord31 = new System.Windows.Forms.Button();
            this.btnBord32 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlZonaParam = new System.Windows.Forms.Panel();
            this.pcbStP = new System.Windows.Forms.PictureBox();
            this.pcbPrP = new System.Windows.Forms.PictureBox();
            this.pcbAlP = new System.Windows.Forms.PictureBox();
            this.pnlEndEmergency = new System.Windows.Forms.Panel();
            this.cmbPanelE = new System.Windows.Forms.ComboBox();
            this.lblEndEmergencyMsg = new System.Windows.Forms.Label();
            this.lblMessageE = new System.Windows.Forms.Label();
            this.cmbMsgE1 = new System.Windows.Forms.ComboBox();
            this.lblPanelE = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlPrealarm = new System.Windows.Forms.Panel();
            this.lblPrealarmMsg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbMsgP1 = new System.Windows.Forms.ComboBox();
            this.lblPanelP = new System.Windows.Forms.Label();
            this.cmbPanelP = new System.Windows.Forms.ComboBox();
            this.lblMessageP = new System.Windows.Forms.Label();
            this.lblNumZona = new System.Windows.Forms.Label();
            this.lblZona = new System.Windows.Forms.Label();
            this.btnScenario4 = new System.Windows.Forms.Button();
            this.btnScenario3 = new System.Windows.Forms.Button();
            this.btnScenario2 = new System.Windows.Forms.Button();
            this.btnScenario1 = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.lblAlertMsg = new System.Windows.Forms.Label();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblMessageA = new System.Windows.Forms.Label();
            this.cmbPanelA = new System.Windows.Forms.ComboBox();
            this.cmbMsgA1 = new System.Windows.Forms.ComboBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.contextMenuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPanelSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flwZone = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.lblAddressAmp = new System.Windows.Forms.Label();
            this.lblZoneAudio = new System.Windows.Forms.Label();
            this.btnZone = new System.Windows.Forms.Button();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.cmbNum = new System.Windows.Forms.NumericUpDown();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flwIfamap.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlZonaParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPrP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlP)).BeginInit();
            this.pnlEndEmergency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlPrealarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.contextMenuPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlSettingsLeft.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLegend
            // 
            this.lblLegend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLegend.AutoSize = true;
            this.lblLegend.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLegend.ForeColor = System.Drawing.Color.Crimson;
            this.lblLegend.Location = new System.Drawing.Point(424, 18);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(400, 19);
            this.lblLegend.TabIndex = 208;
            this.lblLegend.Text = "_The modify at Audio Zone must be written all Panel";
            this.lblLegend.Visible = false;
            // 
            // lblNumZone
            // 
            this.lblNumZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNumZone.AutoSize = true;
            this.lblNumZone.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNumZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumZone.Location = new System.Drawing.Point(60, 19);
            this.lblNumZone.Name = "lblNumZone";
            this.lblNumZone.Size = new System.Drawing.Size(249, 18);
            this.lblNumZone.TabIndex = 207;
            this.lblNumZone.Text = "_MAX NUMBER OF ZONE AUDIO";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.panel3);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Controls.Add(this.pnlSettingsLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1193, 650);
            this.pnlMain.TabIndex = 216;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.flwIfamap);
            this.panel1.Location = new System.Drawing.Point(208, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(963, 186);
            this.panel1.TabIndex = 218;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblAmp1);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp2);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp3);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp4);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp5);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp6);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp7);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp8);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp9);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp10);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp11);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp12);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp13);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp14);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp15);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp16);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp17);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp18);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp19);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp20);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp21);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp22);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp23);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp24);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp25);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp26);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp27);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp28);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp29);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp30);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp31);
            this.flowLayoutPanel1.Controls.Add(this.lblAmp32);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(963, 38);
            this.flowLayoutPanel1.TabIndex = 37;
            // 
            // lblAmp1 - lblAmp32
            // 
            InitAmpLabel(this.lblAmp1, 1, 0);
            InitAmpLabel(this.lblAmp2, 2, 1);
            InitAmpLabel(this.lblAmp3, 3, 2);
            InitAmpLabel(this.lblAmp4, 4, 3);
            InitAmpLabel(this.lblAmp5, 5, 4);
            InitAmpLabel(this.lblAmp6, 6, 5);
            InitAmpLabel(this.lblAmp7, 7, 6);
            InitAmpLabel(this.lblAmp8, 8, 7);
            InitAmpLabel(this.lblAmp9, 9, 8);
            InitAmpLabel(this.lblAmp10, 10, 9);
            InitAmpLabel(this.lblAmp11, 11, 10);
            InitAmpLabel(this.lblAmp12, 12, 11);
            InitAmpLabel(this.lblAmp13, 13, 12);
            InitAmpLabel(this.lblAmp14, 14, 13);
            InitAmpLabel(this.lblAmp15, 15, 14);
            InitAmpLabel(this.lblAmp16, 16, 15);
            InitAmpLabel(this.lblAmp17, 17, 16);
            InitAmpLabel(this.lblAmp18, 18, 17);
            InitAmpLabel(this.lblAmp19, 19, 18);
            InitAmpLabel(this.lblAmp20, 20, 29);
            InitAmpLabel(this.lblAmp21, 21, 19);
            InitAmpLabel(this.lblAmp22, 22, 20);
            InitAmpLabel(this.lblAmp23, 23, 21);
            InitAmpLabel(this.lblAmp24, 24, 22);
            InitAmpLabel(this.lblAmp25, 25, 23);
            InitAmpLabel(this.lblAmp26, 26, 24);
            InitAmpLabel(this.lblAmp27, 27, 25);
            InitAmpLabel(this.lblAmp28, 28, 26);
            InitAmpLabel(this.lblAmp29, 29, 27);
            InitAmpLabel(this.lblAmp30, 30, 28);
            InitAmpLabel(this.lblAmp31, 31, 30);
            InitAmpLabel(this.lblAmp32, 32, 31);
            // 
            // flwIfamap
            // 
            this.flwIfamap.Controls.Add(this.lblNoAmp);
            this.flwIfamap.Controls.Add(this.btnBord1);
            this.flwIfamap.Controls.Add(this.btnBord2);
            this.flwIfamap.Controls.Add(this.btnBord3);
            this.flwIfamap.Controls.Add(this.btnBord4);
            this.flwIfamap.Controls.Add(this.btnBord5);
            this.flwIfamap.Controls.Add(this.btnBord6);
            this.flwIfamap.Controls.Add(this.btnBord7);
            this.flwIfamap.Controls.Add(this.btnBord8);
            this.flwIfamap.Controls.Add(this.btnBord9);
            this.flwIfamap.Controls.Add(this.btnBord10);
            this.flwIfamap.Controls.Add(this.btnBord11);
            this.flwIfamap.Controls.Add(this.btnBord12);
            this.flwIfamap.Controls.Add(this.btnBord13);
            this.flwIfamap.Controls.Add(this.btnBord14);
            this.flwIfamap.Controls.Add(this.btnBord15);
            this.flwIfamap.Controls.Add(this.btnBord16);
            this.flwIfamap.Controls.Add(this.btnBord17);
            this.flwIfamap.Controls.Add(this.btnBord18);
            this.flwIfamap.Controls.Add(this.btnBord19);
            this.flwIfamap.Controls.Add(this.btnBord20);
            this.flwIfamap.Controls.Add(this.btnBord21);
            this.flwIfamap.Controls.Add(this.btnBord22);
            this.flwIfamap.Controls.Add(this.btnBord23);
            this.flwIfamap.Controls.Add(this.btnBord24);
            this.flwIfamap.Controls.Add(this.btnBord25);
            this.flwIfamap.Controls.Add(this.btnBord26);
            this.flwIfamap.Controls.Add(this.btnBord27);
            this.flwIfamap.Controls.Add(this.btnBord28);
            this.flwIfamap.Controls.Add(this.btnBord29);
            this.flwIfamap.Controls.Add(this.btnBord30);
            this.flwIfamap.Controls.Add(this.btnBord31);
            this.flwIfamap.Controls.Add(this.btnBord32);
            this.flwIfamap.Location = new System.Drawing.Point(0, 40);
            this.flwIfamap.Margin = new System.Windows.Forms.Padding(0);
            this.flwIfamap.Name = "flwIfamap";
            this.flwIfamap.Size = new System.Drawing.Size(963, 147);
            this.flwIfamap.TabIndex = 36;
            // 
            // lblNoAmp
            // 
            this.lblNoAmp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoAmp.ForeColor = System.Drawing.Color.DimGray;
            this.lblNoAmp.Location = new System.Drawing.Point(3, 0);
            this.lblNoAmp.Name = "lblNoAmp";
            this.lblNoAmp.Size = new System.Drawing.Size(207, 145);
            this.lblNoAmp.TabIndex = 73;
            this.lblNoAmp.Text = "_NO IFAMAMP IN CONFIGURATION";
            this.lblNoAmp.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnBord1 - btnBord32
            // 
            InitBoardButton(this.btnBord1, 1, new System.Drawing.Point(213, 0), 35);
            this.btnBord1.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_IFAMAMP_CAN_Verticale;
            InitBoardButton(this.btnBord2, 2, new System.Drawing.Point(243, 0), 37);
            InitBoardButton(this.btnBord3, 3, new System.Drawing.Point(273, 0), 38);
            InitBoardButton(this.btnBord4, 4, new System.Drawing.Point(303, 0), 39);
            InitBoardButton(this.btnBord5, 5, new System.Drawing.Point(333, 0), 40);
            InitBoardButton(this.btnBord6, 6, new System.Drawing.Point(363, 0), 41);
            InitBoardButton(this.btnBord7, 7, new System.Drawing.Point(393, 0), 42);
            InitBoardButton(this.btnBord8, 8, new System.Drawing.Point(423, 0), 43);
            InitBoardButton(this.btnBord9, 9, new System.Drawing.Point(453, 0), 44);
            InitBoardButton(this.btnBord10, 10, new System.Drawing.Point(483, 0), 45);
            InitBoardButton(this.btnBord11, 11, new System.Drawing.Point(513, 0), 46);
            InitBoardButton(this.btnBord12, 12, new System.Drawing.Point(543, 0), 47);
            InitBoardButton(this.btnBord13, 13, new System.Drawing.Point(573, 0), 48);
            InitBoardButton(this.btnBord14, 14, new System.Drawing.Point(603, 0), 49);
            InitBoardButton(this.btnBord15, 15, new System.Drawing.Point(633, 0), 50);
            InitBoardButton(this.btnBord16, 16, new System.Drawing.Point(663, 0), 51);
            InitBoardButton(this.btnBord17, 17, new System.Drawing.Point(693, 0), 52);
            InitBoardButton(this.btnBord18, 18, new System.Drawing.Point(723, 0), 53);
            InitBoardButton(this.btnBord19, 19, new System.Drawing.Point(753, 0), 54);
            InitBoardButton(this.btnBord20, 20, new System.Drawing.Point(783, 0), 55);
            InitBoardButton(this.btnBord21, 21, new System.Drawing.Point(813, 0), 66);
            InitBoardButton(this.btnBord22, 22, new System.Drawing.Point(843, 0), 67);
            InitBoardButton(this.btnBord23, 23, new System.Drawing.Point(873, 0), 68);
            InitBoardButton(this.btnBord24, 24, new System.Drawing.Point(903, 0), 69);
            InitBoardButton(this.btnBord25, 25, new System.Drawing.Point(933, 0), 70);
            InitBoardButton(this.btnBord26, 26, new System.Drawing.Point(0, 145), 57);
            InitBoardButton(this.btnBord27, 27, new System.Drawing.Point(30, 145), 58);
            InitBoardButton(this.btnBord28, 28, new System.Drawing.Point(60, 145), 59);
            InitBoardButton(this.btnBord29, 29, new System.Drawing.Point(90, 145), 60);
            InitBoardButton(this.btnBord30, 30, new System.Drawing.Point(120, 145), 61);
            InitBoardButton(this.btnBord31, 31, new System.Drawing.Point(150, 145), 62);
            InitBoardButton(this.btnBord32, 32, new System.Drawing.Point(180, 145), 64);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.pnlZonaParam);
            this.panel3.Controls.Add(this.dgZone);
            this.panel3.Location = new System.Drawing.Point(3, 245);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1187, 405);
            this.panel3.TabIndex = 217;
            // 
            // pnlZonaParam
            // 
            this.pnlZonaParam.BackColor = System.Drawing.Color.White;
            this.pnlZonaParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlZonaParam.Controls.Add(this.pcbStP);
            this.pnlZonaParam.Controls.Add(this.pcbPrP);
            this.pnlZonaParam.Controls.Add(this.pcbAlP);
            this.pnlZonaParam.Controls.Add(this.pnlEndEmergency);
            this.pnlZonaParam.Controls.Add(this.pnlPrealarm);
            this.pnlZonaParam.Controls.Add(this.lblNumZona);
            this.pnlZonaParam.Controls.Add(this.lblZona);
            this.pnlZonaParam.Controls.Add(this.btnScenario4);
            this.pnlZonaParam.Controls.Add(this.btnScenario3);
            this.pnlZonaParam.Controls.Add(this.btnScenario2);
            this.pnlZonaParam.Controls.Add(this.btnScenario1);
            this.pnlZonaParam.Controls.Add(this.btnEditName);
            this.pnlZonaParam.Controls.Add(this.txtDescrizione);
            this.pnlZonaParam.Controls.Add(this.btnCancel);
            this.pnlZonaParam.Controls.Add(this.btnOk);
            this.pnlZonaParam.Controls.Add(this.pnlAlert);
            this.pnlZonaParam.Location = new System.Drawing.Point(100, 16);
            this.pnlZonaParam.Name = "pnlZonaParam";
            this.pnlZonaParam.Size = new System.Drawing.Size(695, 369);
            this.pnlZonaParam.TabIndex = 191;
            this.pnlZonaParam.Visible = false;
            // 
            // pcbStP, pcbPrP, pcbAlP
            // 
            InitStatePicture(this.pcbStP, "pcbStP", new System.Drawing.Point(518, 292), 242);
            InitStatePicture(this.pcbPrP, "pcbPrP", new System.Drawing.Point(518, 201), 240);
            InitStatePicture(this.pcbAlP, "pcbAlP", new System.Drawing.Point(518, 116), 238);
            // 
            // pnlEndEmergency
            // 
            this.pnlEndEmergency.Controls.Add(this.cmbPanelE);
            this.pnlEndEmergency.Controls.Add(this.lblEndEmergencyMsg);
            this.pnlEndEmergency.Controls.Add(this.lblMessageE);
            this.pnlEndEmergency.Controls.Add(this.cmbMsgE1);
            this.pnlEndEmergency.Controls.Add(this.lblPanelE);
            this.pnlEndEmergency.Controls.Add(this.pictureBox2);
            this.pnlEndEmergency.Location = new System.Drawing.Point(26, 268);
            this.pnlEndEmergency.Name = "pnlEndEmergency";
            this.pnlEndEmergency.Size = new System.Drawing.Size(486, 80);
            this.pnlEndEmergency.TabIndex = 237;
            // 
            // cmbPanelE
            // 
            InitMessageCombo(this.cmbPanelE, "cmbPanelE", new System.Drawing.Point(73, 24), 228);
            this.cmbPanelE.Tag = "2";
            this.cmbPanelE.SelectionChangeCommitted += new System.EventHandler(this.cmbPanelA_SelectionChangeCommitted);
            // 
            // lblEndEmergencyMsg
            // 
            InitTitleLabel(this.lblEndEmergencyMsg, "lblEndEmergencyMsg", new System.Drawing.Point(34, 1), new System.Drawing.Size(150, 18), 211, "_StaffAlert Message");
            // 
            // lblMessageE
            // 
            InitFieldLabel(this.lblMessageE, "lblMessageE", new System.Drawing.Point(4, 56), new System.Drawing.Size(68, 16), 229, "_Message");
            // 
            // cmbMsgE1
            // 
            InitMessageCombo(this.cmbMsgE1, "cmbMsgE1", new System.Drawing.Point(73, 53), 226);
            this.cmbMsgE1.SelectionChangeCommitted += new System.EventHandler(this.cmbMsgE1_SelectionChangeCommitted);
            // 
            // lblPanelE
            // 
            InitFieldLabel(this.lblPanelE, "lblPanelE", new System.Drawing.Point(9, 27), new System.Drawing.Size(48, 16), 227, "_Panel");
            // 
            // pictureBox2
            // 
            InitSplitter(this.pictureBox2, "pictureBox2", 209);
            // 
            // pnlPrealarm
            // 
            this.pnlPrealarm.Controls.Add(this.lblPrealarmMsg);
            this.pnlPrealarm.Controls.Add(this.pictureBox1);
            this.pnlPrealarm.Controls.Add(this.cmbMsgP1);
            this.pnlPrealarm.Controls.Add(this.lblPanelP);
            this.pnlPrealarm.Controls.Add(this.cmbPanelP);
            this.pnlPrealarm.Controls.Add(this.lblMessageP);
            this.pnlPrealarm.Location = new System.Drawing.Point(28, 182);
            this.pnlPrealarm.Name = "pnlPrealarm";
            this.pnlPrealarm.Size = new System.Drawing.Size(486, 80);
            this.pnlPrealarm.TabIndex = 236;
            // 
            // lblPrealarmMsg
            // 
            InitTitleLabel(this.lblPrealarmMsg, "lblPrealarmMsg", new System.Drawing.Point(32, 2), new System.Drawing.Size(117, 18), 210, "_Alert Message");
            // 
            // pictureBox1
            // 
            InitSplitter(this.pictureBox1, "pictureBox1", 208);
            // 
            // cmbMsgP1
            // 
            InitMessageCombo(this.cmbMsgP1, "cmbMsgP1", new System.Drawing.Point(72, 49), 219);
            this.cmbMsgP1.SelectionChangeCommitted += new System.EventHandler(this.cmbMsgP1_SelectionChangeCommitted);
            // 
            // lblPanelP
            // 
            InitFieldLabel(this.lblPanelP, "lblPanelP", new System.Drawing.Point(7, 28), new System.Drawing.Size(48, 16), 220, "_Panel");
            // 
            // cmbPanelP
            // 
            InitMessageCombo(this.cmbPanelP, "cmbPanelP", new System.Drawing.Point(72, 20), 221);
            this.cmbPanelP.Tag = "1";
            this.cmbPanelP.SelectionChangeCommitted += new System.EventHandler(this.cmbPanelA_SelectionChangeCommitted);
            // 
            // lblMessageP
            // 
            InitFieldLabel(this.lblMessageP, "lblMessageP", new System.Drawing.Point(3, 57), new System.Drawing.Size(68, 16), 222, "_Message");
            // 
            // lblNumZona
            // 
            InitTitleLabel(this.lblNumZona, "lblNumZona", new System.Drawing.Point(382, 24), new System.Drawing.Size(16, 18), 234, "0");
            // 
            // lblZona
            // 
            InitTitleLabel(this.lblZona, "lblZona", new System.Drawing.Point(265, 24), new System.Drawing.Size(108, 18), 233, "_AUDIO ZONE");
            // 
            // btnScenario4 - btnScenario1
            // 
            InitScenarioButton(this.btnScenario4, "btnScenario4", System.Drawing.Color.Crimson, new System.Drawing.Point(396, 50), 205, "3", "_SCENARIO 4 ");
            InitScenarioButton(this.btnScenario3, "btnScenario3", System.Drawing.Color.Crimson, new System.Drawing.Point(272, 50), 204, "2", "_SCENARIO 3 ");
            InitScenarioButton(this.btnScenario2, "btnScenario2", System.Drawing.Color.Crimson, new System.Drawing.Point(150, 50), 203, "1", "_SCENARIO 2 ");
            InitScenarioButton(this.btnScenario1, "btnScenario1", System.Drawing.Color.PaleVioletRed, new System.Drawing.Point(28, 50), 202, "0", "_SCENARIO 1 ");
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(233, 18);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 201;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(28, 17);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(230, 26);
            this.txtDescrizione.TabIndex = 200;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(643, 3);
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
            this.btnOk.Location = new System.Drawing.Point(597, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 198;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlAlert
            // 
            this.pnlAlert.Controls.Add(this.lblAlertMsg);
            this.pnlAlert.Controls.Add(this.lblPanel);
            this.pnlAlert.Controls.Add(this.lblMessageA);
            this.pnlAlert.Controls.Add(this.cmbPanelA);
            this.pnlAlert.Controls.Add(this.cmbMsgA1);
            this.pnlAlert.Controls.Add(this.pictureBox7);
            this.pnlAlert.Location = new System.Drawing.Point(27, 96);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(486, 80);
            this.pnlAlert.TabIndex = 235;
            // 
            // lblAlertMsg
            // 
            InitTitleLabel(this.lblAlertMsg, "lblAlertMsg", new System.Drawing.Point(32, 1), new System.Drawing.Size(150, 18), 207, "_Evacuate Message");
            // 
            // lblPanel
            // 
            InitFieldLabel(this.lblPanel, "lblPanel", new System.Drawing.Point(8, 24), new System.Drawing.Size(48, 16), 213, "_Panel");
            // 
            // lblMessageA
            // 
            InitFieldLabel(this.lblMessageA, "lblMessageA", new System.Drawing.Point(3, 50), new System.Drawing.Size(68, 16), 215, "_Message");
            // 
            // cmbPanelA
            // 
            InitMessageCombo(this.cmbPanelA, "cmbPanelA", new System.Drawing.Point(73, 21), 212);
            this.cmbPanelA.Tag = "0";
            this.cmbPanelA.SelectionChangeCommitted += new System.EventHandler(this.cmbPanelA_SelectionChangeCommitted);
            // 
            // cmbMsgA1
            // 
            InitMessageCombo(this.cmbMsgA1, "cmbMsgA1", new System.Drawing.Point(73, 47), 214);
            this.cmbMsgA1.SelectionChangeCommitted += new System.EventHandler(this.cmbMsgA1_SelectionChangeCommitted);
            // 
            // pictureBox7
            // 
            InitSplitter(this.pictureBox7, "pictureBox7", 206);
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
            this.dgZone.ContextMenuStrip = this.contextMenuPanel;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(0, 0);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(1187, 405);
            this.dgZone.TabIndex = 16;
            this.dgZone.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatrix_CellContentClick);
            this.dgZone.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellEndEdit);
            // 
            // contextMenuPanel
            // 
            this.contextMenuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPanelSetting});
            this.contextMenuPanel.Name = "contextMenuExpressPanel";
            this.contextMenuPanel.Size = new System.Drawing.Size(171, 26);
            // 
            // tsmPanelSetting
            // 
            this.tsmPanelSetting.Name = "tsmPanelSetting";
            this.tsmPanelSetting.Size = new System.Drawing.Size(170, 22);
            this.tsmPanelSetting.Text = "_Multiprogramma";
            this.tsmPanelSetting.Click += new System.EventHandler(this.tsmPanelSetting_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.Controls.Add(this.flwZone);
            this.panel2.Location = new System.Drawing.Point(3, 245);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(199, 405);
            this.panel2.TabIndex = 216;
            // 
            // flwZone
            // 
            this.flwZone.AutoScroll = true;
            this.flwZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwZone.Location = new System.Drawing.Point(0, 0);
            this.flwZone.Name = "flwZone";
            this.flwZone.Size = new System.Drawing.Size(199, 405);
            this.flwZone.TabIndex = 0;
            // 
            // pnlSettingsLeft
            // 
            this.pnlSettingsLeft.Controls.Add(this.lblAddressAmp);
            this.pnlSettingsLeft.Controls.Add(this.lblZoneAudio);
            this.pnlSettingsLeft.Controls.Add(this.btnZone);
            this.pnlSettingsLeft.Location = new System.Drawing.Point(3, 54);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(199, 185);
            this.pnlSettingsLeft.TabIndex = 214;
            // 
            // lblAddressAmp
            // 
            this.lblAddressAmp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressAmp.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddressAmp.Location = new System.Drawing.Point(5, 0);
            this.lblAddressAmp.Name = "lblAddressAmp";
            this.lblAddressAmp.Size = new System.Drawing.Size(194, 28);
            this.lblAddressAmp.TabIndex = 73;
            this.lblAddressAmp.Text = "_ADDRESS IFMAMP";
            this.lblAddressAmp.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblAddressAmp.Visible = false;
            // 
            // lblZoneAudio
            // 
            this.lblZoneAudio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneAudio.ForeColor = System.Drawing.Color.DimGray;
            this.lblZoneAudio.Location = new System.Drawing.Point(2, 142);
            this.lblZoneAudio.Name = "lblZoneAudio";
            this.lblZoneAudio.Size = new System.Drawing.Size(194, 40);
            this.lblZoneAudio.TabIndex = 72;
            this.lblZoneAudio.Text = "_AUDIO ZONE";
            this.lblZoneAudio.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnZone
            // 
            this.btnZone.BackColor = System.Drawing.Color.Transparent;
            this.btnZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnZone.Location = new System.Drawing.Point(9, 134);
            this.btnZone.Margin = new System.Windows.Forms.Padding(0);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new System.Drawing.Size(172, 22);
            this.btnZone.TabIndex = 36;
            this.btnZone.Tag = "0";
            this.btnZone.Text = "Zone Audio 1";
            this.btnZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Visible = false;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnPrint);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.lblNumZone);
            this.flpTitle.Controls.Add(this.cmbNum);
            this.flpTitle.Controls.Add(this.lblLegend);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.flpTitle.Size = new System.Drawing.Size(1193, 54);
            this.flpTitle.TabIndex = 213;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnPrint.BackgroundImage = global::PanelAnchise.Properties.Resources.button_stampa;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnPrint.Location = new System.Drawing.Point(0, 8);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 179;
            this.btnPrint.Tag = "2";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(46, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // cmbNum
            // 
            this.cmbNum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNum.Location = new System.Drawing.Point(315, 8);
            this.cmbNum.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(103, 26);
            this.cmbNum.TabIndex = 209;
            this.cmbNum.ValueChanged += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            this.imgButton.Images.SetKeyName(2, "Edit.gif");
            // 
            // ucZoneAudio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucZoneAudio";
            this.Size = new System.Drawing.Size(1193, 650);
            this.Load += new System.EventHandler(this.ucMatriceEvac_Load);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flwIfamap.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlZonaParam.ResumeLayout(false);
            this.pnlZonaParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPrP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlP)).EndInit();
            this.pnlEndEmergency.ResumeLayout(false);
            this.pnlEndEmergency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlPrealarm.ResumeLayout(false);
            this.pnlPrealarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.contextMenuPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlSettingsLeft.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNum)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblNumZone;
        public System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.Panel pnlSettingsLeft;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flwIfamap;
        private System.Windows.Forms.Button btnBord1;
        private System.Windows.Forms.Button btnBord2;
        private System.Windows.Forms.Button btnBord3;
        private System.Windows.Forms.Button btnBord4;
        private System.Windows.Forms.Button btnBord5;
        private System.Windows.Forms.Button btnBord6;
        private System.Windows.Forms.Button btnBord7;
        private System.Windows.Forms.Button btnBord8;
        private System.Windows.Forms.Button btnBord9;
        private System.Windows.Forms.Button btnBord10;
        private System.Windows.Forms.Button btnBord11;
        private System.Windows.Forms.Button btnBord12;
        private System.Windows.Forms.Button btnBord13;
        private System.Windows.Forms.Button btnBord14;
        private System.Windows.Forms.Button btnBord15;
        private System.Windows.Forms.Button btnBord16;
        private System.Windows.Forms.Button btnBord17;
        private System.Windows.Forms.Button btnBord18;
        private System.Windows.Forms.Button btnBord19;
        private System.Windows.Forms.Button btnBord20;
        private System.Windows.Forms.Button btnZone;
        private System.Windows.Forms.FlowLayoutPanel flwZone;
        private System.Windows.Forms.Button btnBord26;
        private System.Windows.Forms.Button btnBord27;
        private System.Windows.Forms.Button btnBord28;
        private System.Windows.Forms.Button btnBord29;
        private System.Windows.Forms.Button btnBord30;
        private System.Windows.Forms.Button btnBord31;
        private System.Windows.Forms.Button btnBord32;
        private System.Windows.Forms.Button btnBord21;
        private System.Windows.Forms.Button btnBord22;
        private System.Windows.Forms.Button btnBord23;
        private System.Windows.Forms.Button btnBord24;
        private System.Windows.Forms.Button btnBord25;
        private System.Windows.Forms.Panel pnlZonaParam;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.Button btnScenario4;
        private System.Windows.Forms.Button btnScenario3;
        private System.Windows.Forms.Button btnScenario2;
        private System.Windows.Forms.Button btnScenario1;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label lblEndEmergencyMsg;
        private System.Windows.Forms.Label lblPrealarmMsg;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAlertMsg;
        private System.Windows.Forms.Label lblMessageE;
        private System.Windows.Forms.ComboBox cmbPanelE;
        private System.Windows.Forms.Label lblPanelE;
        private System.Windows.Forms.ComboBox cmbMsgE1;
        private System.Windows.Forms.Label lblMessageP;
        private System.Windows.Forms.ComboBox cmbPanelP;
        private System.Windows.Forms.Label lblPanelP;
        private System.Windows.Forms.ComboBox cmbMsgP1;
        private System.Windows.Forms.Label lblMessageA;
        private System.Windows.Forms.ComboBox cmbMsgA1;
        private System.Windows.Forms.Label lblPanel;
        private System.Windows.Forms.ComboBox cmbPanelA;
        private System.Windows.Forms.Label lblNumZona;
        private System.Windows.Forms.Label lblZona;
        private System.Windows.Forms.Label lblZoneAudio;
        private System.Windows.Forms.Label lblNoAmp;
        private System.Windows.Forms.NumericUpDown cmbNum;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblAmp1;
        private System.Windows.Forms.Label lblAmp2;
        private System.Windows.Forms.Label lblAmp3;
        private System.Windows.Forms.Label lblAmp4;
        private System.Windows.Forms.Label lblAmp5;
        private System.Windows.Forms.Label lblAmp6;
        private System.Windows.Forms.Label lblAmp7;
        private System.Windows.Forms.Label lblAmp8;
        private System.Windows.Forms.Label lblAmp9;
        private System.Windows.Forms.Label lblAmp10;
        private System.Windows.Forms.Label lblAmp11;
        private System.Windows.Forms.Label lblAmp12;
        private System.Windows.Forms.Label lblAmp13;
        private System.Windows.Forms.Label lblAmp14;
        private System.Windows.Forms.Label lblAmp15;
        private System.Windows.Forms.Label lblAmp16;
        private System.Windows.Forms.Label lblAmp17;
        private System.Windows.Forms.Label lblAmp18;
        private System.Windows.Forms.Label lblAmp19;
        private System.Windows.Forms.Label lblAmp20;
        private System.Windows.Forms.Label lblAmp21;
        private System.Windows.Forms.Label lblAmp22;
        private System.Windows.Forms.Label lblAmp23;
        private System.Windows.Forms.Label lblAmp24;
        private System.Windows.Forms.Label lblAmp25;
        private System.Windows.Forms.Label lblAmp26;
        private System.Windows.Forms.Label lblAmp27;
        private System.Windows.Forms.Label lblAmp28;
        private System.Windows.Forms.Label lblAmp29;
        private System.Windows.Forms.Label lblAmp30;
        private System.Windows.Forms.Label lblAmp31;
        private System.Windows.Forms.Label lblAmp32;
        private System.Windows.Forms.ContextMenuStrip contextMenuPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelSetting;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Label lblAddressAmp;
        private System.Windows.Forms.Panel pnlPrealarm;
        private System.Windows.Forms.Panel pnlAlert;
        private System.Windows.Forms.Panel pnlEndEmergency;
        private System.Windows.Forms.PictureBox pcbStP;
        private System.Windows.Forms.PictureBox pcbPrP;
        private System.Windows.Forms.PictureBox pcbAlP;
    }
}
