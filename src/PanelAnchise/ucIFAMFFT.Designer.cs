namespace PanelAnchise
{
    partial class ucIFAMFFT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIFAMFFT));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlOptionTab = new System.Windows.Forms.Panel();
            this.pnlMontante = new System.Windows.Forms.Panel();
            this.lblLoopWired = new System.Windows.Forms.Label();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.ckbLoopWired = new MetroFramework.Controls.MetroToggle();
            this.nudOffHookThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblOpenThreshold = new System.Windows.Forms.Label();
            this.nudOpenThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblOffHookThreshold = new System.Windows.Forms.Label();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.pnlBoard = new System.Windows.Forms.Panel();
            this.pcbRiserPrg3 = new System.Windows.Forms.PictureBox();
            this.pcbRiserPrg2 = new System.Windows.Forms.PictureBox();
            this.pcbRiserPrg1 = new System.Windows.Forms.PictureBox();
            this.pcbRiserPrg0 = new System.Windows.Forms.PictureBox();
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbIP = new MetroFramework.Controls.MetroCheckBox();
            this.ckbPSTN = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGprs = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGSM = new MetroFramework.Controls.MetroCheckBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOptionTab = new System.Windows.Forms.Button();
            this.btnAddressTab = new System.Windows.Forms.Button();
            this.btnVocalTab = new System.Windows.Forms.Button();
            this.btnActionTab = new System.Windows.Forms.Button();
            this.btnMsgTab = new System.Windows.Forms.Button();
            this.btnSmsTab = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnFormatta = new System.Windows.Forms.Button();
            this.btnLoadFrom = new System.Windows.Forms.Button();
            this.btnTextToSpech = new System.Windows.Forms.Button();
            this.btnRecFrom = new System.Windows.Forms.Button();
            this.btnActionAdd = new System.Windows.Forms.Button();
            this.btnActionDel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnFormatSms = new System.Windows.Forms.Button();
            this.btnNewSms = new System.Windows.Forms.Button();
            this.btnEliminSms = new System.Windows.Forms.Button();
            this.btnSaveSms = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.cmbLoopWired = new System.Windows.Forms.ComboBox();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlOptionTab.SuspendLayout();
            this.pnlMontante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffHookThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpenThreshold)).BeginInit();
            this.pnlSettingsLeft.SuspendLayout();
            this.pnlBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg0)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "wav";
            this.saveFileDialog1.Filter = "wav files|*.wav";
            this.saveFileDialog1.Title = "Export wav file...";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "voice_empty.gif");
            this.imageList1.Images.SetKeyName(1, "voice_fill.gif");
            this.imageList1.Images.SetKeyName(2, "sms_fill.png");
            this.imageList1.Images.SetKeyName(3, "sms_empty.gif");
            this.imageList1.Images.SetKeyName(4, "voice_empty_selected.gif");
            this.imageList1.Images.SetKeyName(5, "voice_fill_selected.gif");
            this.imageList1.Images.SetKeyName(6, "sms_fill_selected.gif");
            this.imageList1.Images.SetKeyName(7, "sms_empty_selected.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1287, 650);
            this.pnlMain.TabIndex = 220;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlOptionTab);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 78);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1287, 572);
            this.pnlFill.TabIndex = 218;
            // 
            // pnlOptionTab
            // 
            this.pnlOptionTab.Controls.Add(this.pnlMontante);
            this.pnlOptionTab.Controls.Add(this.pnlSettingsLeft);
            this.pnlOptionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOptionTab.Name = "pnlOptionTab";
            this.pnlOptionTab.Size = new System.Drawing.Size(1287, 572);
            this.pnlOptionTab.TabIndex = 0;
            // 
            // pnlMontante
            // 
            this.pnlMontante.Controls.Add(this.cmbLoopWired);
            this.pnlMontante.Controls.Add(this.lblLoopWired);
            this.pnlMontante.Controls.Add(this.lblEnrolled);
            this.pnlMontante.Controls.Add(this.ckbEnrolled);
            this.pnlMontante.Controls.Add(this.ckbLoopWired);
            this.pnlMontante.Controls.Add(this.nudOffHookThreshold);
            this.pnlMontante.Controls.Add(this.lblOpenThreshold);
            this.pnlMontante.Controls.Add(this.nudOpenThreshold);
            this.pnlMontante.Controls.Add(this.lblOffHookThreshold);
            this.pnlMontante.Controls.Add(this.btnEditName);
            this.pnlMontante.Controls.Add(this.txtDescrizione);
            this.pnlMontante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMontante.Location = new System.Drawing.Point(381, 0);
            this.pnlMontante.Name = "pnlMontante";
            this.pnlMontante.Size = new System.Drawing.Size(906, 572);
            this.pnlMontante.TabIndex = 74;
            // 
            // lblLoopWired
            // 
            this.lblLoopWired.AutoSize = true;
            this.lblLoopWired.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoopWired.ForeColor = System.Drawing.Color.Black;
            this.lblLoopWired.Location = new System.Drawing.Point(15, 215);
            this.lblLoopWired.Name = "lblLoopWired";
            this.lblLoopWired.Size = new System.Drawing.Size(81, 16);
            this.lblLoopWired.TabIndex = 218;
            this.lblLoopWired.Text = "_Loop Wired";
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.AutoSize = true;
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnrolled.ForeColor = System.Drawing.Color.Black;
            this.lblEnrolled.Location = new System.Drawing.Point(15, 75);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new System.Drawing.Size(62, 16);
            this.lblEnrolled.TabIndex = 217;
            this.lblEnrolled.Text = "_Enrolled";
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.BackColor = System.Drawing.Color.White;
            this.ckbEnrolled.Location = new System.Drawing.Point(160, 56);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(66, 35);
            this.ckbEnrolled.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEnrolled.TabIndex = 216;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseCustomBackColor = true;
            this.ckbEnrolled.UseSelectable = true;
            // 
            // ckbLoopWired
            // 
            this.ckbLoopWired.BackColor = System.Drawing.Color.White;
            this.ckbLoopWired.Location = new System.Drawing.Point(160, 196);
            this.ckbLoopWired.Name = "ckbLoopWired";
            this.ckbLoopWired.Size = new System.Drawing.Size(66, 35);
            this.ckbLoopWired.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbLoopWired.TabIndex = 215;
            this.ckbLoopWired.Text = "Off";
            this.ckbLoopWired.UseCustomBackColor = true;
            this.ckbLoopWired.UseSelectable = true;
            // 
            // nudOffHookThreshold
            // 
            this.nudOffHookThreshold.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudOffHookThreshold.Location = new System.Drawing.Point(18, 150);
            this.nudOffHookThreshold.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudOffHookThreshold.Name = "nudOffHookThreshold";
            this.nudOffHookThreshold.Size = new System.Drawing.Size(64, 26);
            this.nudOffHookThreshold.TabIndex = 214;
            // 
            // lblOpenThreshold
            // 
            this.lblOpenThreshold.AutoSize = true;
            this.lblOpenThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenThreshold.ForeColor = System.Drawing.Color.Black;
            this.lblOpenThreshold.Location = new System.Drawing.Point(97, 121);
            this.lblOpenThreshold.Name = "lblOpenThreshold";
            this.lblOpenThreshold.Size = new System.Drawing.Size(139, 16);
            this.lblOpenThreshold.TabIndex = 213;
            this.lblOpenThreshold.Text = "_OpenThreshold (ohm)";
            // 
            // nudOpenThreshold
            // 
            this.nudOpenThreshold.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudOpenThreshold.Location = new System.Drawing.Point(18, 117);
            this.nudOpenThreshold.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudOpenThreshold.Name = "nudOpenThreshold";
            this.nudOpenThreshold.Size = new System.Drawing.Size(64, 26);
            this.nudOpenThreshold.TabIndex = 212;
            // 
            // lblOffHookThreshold
            // 
            this.lblOffHookThreshold.AutoSize = true;
            this.lblOffHookThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffHookThreshold.ForeColor = System.Drawing.Color.Black;
            this.lblOffHookThreshold.Location = new System.Drawing.Point(97, 154);
            this.lblOffHookThreshold.Name = "lblOffHookThreshold";
            this.lblOffHookThreshold.Size = new System.Drawing.Size(149, 16);
            this.lblOffHookThreshold.TabIndex = 211;
            this.lblOffHookThreshold.Text = "_OffHookThreshold (mA)";
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(223, 10);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 23);
            this.btnEditName.TabIndex = 171;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(18, 9);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(230, 26);
            this.txtDescrizione.TabIndex = 72;
            // 
            // pnlSettingsLeft
            // 
            this.pnlSettingsLeft.Controls.Add(this.pnlBoard);
            this.pnlSettingsLeft.Controls.Add(this.txtSn);
            this.pnlSettingsLeft.Controls.Add(this.lblSn);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(381, 572);
            this.pnlSettingsLeft.TabIndex = 73;
            // 
            // pnlBoard
            // 
            this.pnlBoard.BackColor = System.Drawing.Color.Transparent;
            this.pnlBoard.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_IFAMFFT;
            this.pnlBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBoard.Controls.Add(this.pcbRiserPrg3);
            this.pnlBoard.Controls.Add(this.pcbRiserPrg2);
            this.pnlBoard.Controls.Add(this.pcbRiserPrg1);
            this.pnlBoard.Controls.Add(this.pcbRiserPrg0);
            this.pnlBoard.ForeColor = System.Drawing.Color.Transparent;
            this.pnlBoard.Location = new System.Drawing.Point(0, 75);
            this.pnlBoard.Name = "pnlBoard";
            this.pnlBoard.Size = new System.Drawing.Size(381, 184);
            this.pnlBoard.TabIndex = 172;
            // 
            // pcbRiserPrg3
            // 
            this.pcbRiserPrg3.BackColor = System.Drawing.Color.Transparent;
            this.pcbRiserPrg3.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbRiserPrg3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRiserPrg3.Location = new System.Drawing.Point(127, 93);
            this.pcbRiserPrg3.Name = "pcbRiserPrg3";
            this.pcbRiserPrg3.Size = new System.Drawing.Size(33, 37);
            this.pcbRiserPrg3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbRiserPrg3.TabIndex = 15;
            this.pcbRiserPrg3.TabStop = false;
            this.pcbRiserPrg3.Tag = "3";
            this.ttMenuButton.SetToolTip(this.pcbRiserPrg3, "Point 4");
            this.pcbRiserPrg3.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbRiserPrg3.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbRiserPrg3.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbRiserPrg2
            // 
            this.pcbRiserPrg2.BackColor = System.Drawing.Color.Transparent;
            this.pcbRiserPrg2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbRiserPrg2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRiserPrg2.Location = new System.Drawing.Point(127, 46);
            this.pcbRiserPrg2.Name = "pcbRiserPrg2";
            this.pcbRiserPrg2.Size = new System.Drawing.Size(33, 37);
            this.pcbRiserPrg2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbRiserPrg2.TabIndex = 13;
            this.pcbRiserPrg2.TabStop = false;
            this.pcbRiserPrg2.Tag = "2";
            this.ttMenuButton.SetToolTip(this.pcbRiserPrg2, "Point 3");
            this.pcbRiserPrg2.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbRiserPrg2.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbRiserPrg2.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbRiserPrg1
            // 
            this.pcbRiserPrg1.BackColor = System.Drawing.Color.Transparent;
            this.pcbRiserPrg1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbRiserPrg1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRiserPrg1.Location = new System.Drawing.Point(220, 93);
            this.pcbRiserPrg1.Name = "pcbRiserPrg1";
            this.pcbRiserPrg1.Size = new System.Drawing.Size(33, 37);
            this.pcbRiserPrg1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbRiserPrg1.TabIndex = 9;
            this.pcbRiserPrg1.TabStop = false;
            this.pcbRiserPrg1.Tag = "1";
            this.ttMenuButton.SetToolTip(this.pcbRiserPrg1, "Point 2");
            this.pcbRiserPrg1.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbRiserPrg1.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbRiserPrg1.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbRiserPrg0
            // 
            this.pcbRiserPrg0.BackColor = System.Drawing.Color.Transparent;
            this.pcbRiserPrg0.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbRiserPrg0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbRiserPrg0.Location = new System.Drawing.Point(220, 46);
            this.pcbRiserPrg0.Name = "pcbRiserPrg0";
            this.pcbRiserPrg0.Size = new System.Drawing.Size(33, 37);
            this.pcbRiserPrg0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbRiserPrg0.TabIndex = 6;
            this.pcbRiserPrg0.TabStop = false;
            this.pcbRiserPrg0.Tag = "0";
            this.ttMenuButton.SetToolTip(this.pcbRiserPrg0, "Point 1");
            this.pcbRiserPrg0.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbRiserPrg0.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbRiserPrg0.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(178, 3);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(174, 32);
            this.txtSn.TabIndex = 71;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(18, 3);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(149, 32);
            this.lblSn.TabIndex = 70;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckbIP);
            this.flowLayoutPanel1.Controls.Add(this.ckbPSTN);
            this.flowLayoutPanel1.Controls.Add(this.ckbGprs);
            this.flowLayoutPanel1.Controls.Add(this.ckbGSM);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1287, 24);
            this.flowLayoutPanel1.TabIndex = 220;
            this.flowLayoutPanel1.Visible = false;
            // 
            // ckbIP
            // 
            this.ckbIP.AutoSize = true;
            this.ckbIP.ForeColor = System.Drawing.Color.DimGray;
            this.ckbIP.Location = new System.Drawing.Point(13, 3);
            this.ckbIP.Name = "ckbIP";
            this.ckbIP.Size = new System.Drawing.Size(38, 15);
            this.ckbIP.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbIP.TabIndex = 75;
            this.ckbIP.Tag = "1";
            this.ckbIP.Text = "_IP";
            this.ckbIP.UseCustomBackColor = true;
            this.ckbIP.UseCustomForeColor = true;
            this.ckbIP.UseSelectable = true;
            // 
            // ckbPSTN
            // 
            this.ckbPSTN.AutoSize = true;
            this.ckbPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.ckbPSTN.Location = new System.Drawing.Point(57, 3);
            this.ckbPSTN.Name = "ckbPSTN";
            this.ckbPSTN.Size = new System.Drawing.Size(56, 15);
            this.ckbPSTN.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbPSTN.TabIndex = 74;
            this.ckbPSTN.Tag = "0";
            this.ckbPSTN.Text = "_PSTN";
            this.ckbPSTN.UseCustomBackColor = true;
            this.ckbPSTN.UseCustomForeColor = true;
            this.ckbPSTN.UseSelectable = true;
            // 
            // ckbGprs
            // 
            this.ckbGprs.AutoSize = true;
            this.ckbGprs.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGprs.Location = new System.Drawing.Point(119, 3);
            this.ckbGprs.Name = "ckbGprs";
            this.ckbGprs.Size = new System.Drawing.Size(56, 15);
            this.ckbGprs.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbGprs.TabIndex = 76;
            this.ckbGprs.Tag = "2";
            this.ckbGprs.Text = "_GPRS";
            this.ckbGprs.UseCustomBackColor = true;
            this.ckbGprs.UseCustomForeColor = true;
            this.ckbGprs.UseSelectable = true;
            // 
            // ckbGSM
            // 
            this.ckbGSM.AutoSize = true;
            this.ckbGSM.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGSM.Location = new System.Drawing.Point(181, 3);
            this.ckbGSM.Name = "ckbGSM";
            this.ckbGSM.Size = new System.Drawing.Size(53, 15);
            this.ckbGSM.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbGSM.TabIndex = 77;
            this.ckbGSM.Tag = "3";
            this.ckbGSM.Text = "_GSM";
            this.ckbGSM.UseCustomBackColor = true;
            this.ckbGSM.UseCustomForeColor = true;
            this.ckbGSM.UseSelectable = true;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnOptionTab);
            this.flpTitle.Controls.Add(this.btnAddressTab);
            this.flpTitle.Controls.Add(this.btnVocalTab);
            this.flpTitle.Controls.Add(this.btnActionTab);
            this.flpTitle.Controls.Add(this.btnMsgTab);
            this.flpTitle.Controls.Add(this.btnSmsTab);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnFormatta);
            this.flpTitle.Controls.Add(this.btnLoadFrom);
            this.flpTitle.Controls.Add(this.btnTextToSpech);
            this.flpTitle.Controls.Add(this.btnRecFrom);
            this.flpTitle.Controls.Add(this.btnActionAdd);
            this.flpTitle.Controls.Add(this.btnActionDel);
            this.flpTitle.Controls.Add(this.btnClear);
            this.flpTitle.Controls.Add(this.btnFormatSms);
            this.flpTitle.Controls.Add(this.btnNewSms);
            this.flpTitle.Controls.Add(this.btnEliminSms);
            this.flpTitle.Controls.Add(this.btnSaveSms);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(1287, 54);
            this.flpTitle.TabIndex = 219;
            // 
            // btnOptionTab
            // 
            this.btnOptionTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOptionTab.AutoSize = true;
            this.btnOptionTab.BackColor = System.Drawing.Color.Crimson;
            this.btnOptionTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnOptionTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOptionTab.FlatAppearance.BorderSize = 0;
            this.btnOptionTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptionTab.ForeColor = System.Drawing.Color.White;
            this.btnOptionTab.Location = new System.Drawing.Point(8, 8);
            this.btnOptionTab.Name = "btnOptionTab";
            this.btnOptionTab.Size = new System.Drawing.Size(109, 40);
            this.btnOptionTab.TabIndex = 184;
            this.btnOptionTab.Tag = "_option";
            this.btnOptionTab.Text = "_OPZIONI";
            this.btnOptionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnOptionTab.UseVisualStyleBackColor = false;
            this.btnOptionTab.Visible = false;
            // 
            // btnAddressTab
            // 
            this.btnAddressTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddressTab.AutoSize = true;
            this.btnAddressTab.BackColor = System.Drawing.Color.PaleVioletRed;
            this.btnAddressTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_contacts;
            this.btnAddressTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddressTab.FlatAppearance.BorderSize = 0;
            this.btnAddressTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddressTab.ForeColor = System.Drawing.Color.White;
            this.btnAddressTab.Location = new System.Drawing.Point(123, 8);
            this.btnAddressTab.Name = "btnAddressTab";
            this.btnAddressTab.Size = new System.Drawing.Size(111, 40);
            this.btnAddressTab.TabIndex = 177;
            this.btnAddressTab.Tag = "_address";
            this.btnAddressTab.Text = "_RUBRICA";
            this.btnAddressTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnAddressTab.UseVisualStyleBackColor = false;
            this.btnAddressTab.Visible = false;
            // 
            // btnVocalTab
            // 
            this.btnVocalTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnVocalTab.AutoSize = true;
            this.btnVocalTab.BackColor = System.Drawing.Color.Crimson;
            this.btnVocalTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_vocal;
            this.btnVocalTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnVocalTab.FlatAppearance.BorderSize = 0;
            this.btnVocalTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVocalTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVocalTab.ForeColor = System.Drawing.Color.White;
            this.btnVocalTab.Location = new System.Drawing.Point(240, 8);
            this.btnVocalTab.Name = "btnVocalTab";
            this.btnVocalTab.Size = new System.Drawing.Size(167, 40);
            this.btnVocalTab.TabIndex = 179;
            this.btnVocalTab.Tag = "_vocal";
            this.btnVocalTab.Text = "_MESSAGGI VOCALI";
            this.btnVocalTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnVocalTab.UseVisualStyleBackColor = false;
            this.btnVocalTab.Visible = false;
            // 
            // btnActionTab
            // 
            this.btnActionTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActionTab.AutoSize = true;
            this.btnActionTab.BackColor = System.Drawing.Color.Crimson;
            this.btnActionTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_action;
            this.btnActionTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionTab.FlatAppearance.BorderSize = 0;
            this.btnActionTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActionTab.ForeColor = System.Drawing.Color.White;
            this.btnActionTab.Location = new System.Drawing.Point(413, 8);
            this.btnActionTab.Name = "btnActionTab";
            this.btnActionTab.Size = new System.Drawing.Size(100, 40);
            this.btnActionTab.TabIndex = 181;
            this.btnActionTab.Tag = "_action";
            this.btnActionTab.Text = "_AZIONI";
            this.btnActionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnActionTab.UseVisualStyleBackColor = false;
            this.btnActionTab.Visible = false;
            // 
            // btnMsgTab
            // 
            this.btnMsgTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMsgTab.AutoSize = true;
            this.btnMsgTab.BackColor = System.Drawing.Color.Crimson;
            this.btnMsgTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_sms;
            this.btnMsgTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMsgTab.FlatAppearance.BorderSize = 0;
            this.btnMsgTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMsgTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMsgTab.ForeColor = System.Drawing.Color.White;
            this.btnMsgTab.Location = new System.Drawing.Point(519, 8);
            this.btnMsgTab.Name = "btnMsgTab";
            this.btnMsgTab.Size = new System.Drawing.Size(127, 40);
            this.btnMsgTab.TabIndex = 182;
            this.btnMsgTab.Tag = "_msg";
            this.btnMsgTab.Text = "_MESSAGGI";
            this.btnMsgTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnMsgTab.UseVisualStyleBackColor = false;
            this.btnMsgTab.Visible = false;
            // 
            // btnSmsTab
            // 
            this.btnSmsTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSmsTab.AutoSize = true;
            this.btnSmsTab.BackColor = System.Drawing.Color.Crimson;
            this.btnSmsTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_sms;
            this.btnSmsTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmsTab.FlatAppearance.BorderSize = 0;
            this.btnSmsTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSmsTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSmsTab.ForeColor = System.Drawing.Color.White;
            this.btnSmsTab.Location = new System.Drawing.Point(652, 8);
            this.btnSmsTab.Name = "btnSmsTab";
            this.btnSmsTab.Size = new System.Drawing.Size(119, 40);
            this.btnSmsTab.TabIndex = 185;
            this.btnSmsTab.Tag = "_sms";
            this.btnSmsTab.Text = "_SMS COM";
            this.btnSmsTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnSmsTab.UseVisualStyleBackColor = false;
            this.btnSmsTab.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(777, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // btnFormatta
            // 
            this.btnFormatta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFormatta.BackColor = System.Drawing.Color.Crimson;
            this.btnFormatta.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnFormatta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFormatta.FlatAppearance.BorderSize = 0;
            this.btnFormatta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormatta.ForeColor = System.Drawing.Color.DimGray;
            this.btnFormatta.Location = new System.Drawing.Point(791, 8);
            this.btnFormatta.Name = "btnFormatta";
            this.btnFormatta.Size = new System.Drawing.Size(40, 40);
            this.btnFormatta.TabIndex = 197;
            this.btnFormatta.Tag = "_LOAD_OUT";
            this.btnFormatta.UseVisualStyleBackColor = false;
            // 
            // btnLoadFrom
            // 
            this.btnLoadFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadFrom.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadFrom.BackgroundImage = global::PanelAnchise.Properties.Resources.button_open_rec;
            this.btnLoadFrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadFrom.Enabled = false;
            this.btnLoadFrom.FlatAppearance.BorderSize = 0;
            this.btnLoadFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadFrom.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadFrom.Location = new System.Drawing.Point(837, 8);
            this.btnLoadFrom.Name = "btnLoadFrom";
            this.btnLoadFrom.Size = new System.Drawing.Size(40, 40);
            this.btnLoadFrom.TabIndex = 192;
            this.btnLoadFrom.Tag = "_LOAD_EQ";
            this.btnLoadFrom.UseVisualStyleBackColor = false;
            // 
            // btnTextToSpech
            // 
            this.btnTextToSpech.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTextToSpech.BackColor = System.Drawing.Color.Crimson;
            this.btnTextToSpech.BackgroundImage = global::PanelAnchise.Properties.Resources.button_TTS;
            this.btnTextToSpech.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTextToSpech.Enabled = false;
            this.btnTextToSpech.FlatAppearance.BorderSize = 0;
            this.btnTextToSpech.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextToSpech.ForeColor = System.Drawing.Color.DimGray;
            this.btnTextToSpech.Location = new System.Drawing.Point(883, 8);
            this.btnTextToSpech.Name = "btnTextToSpech";
            this.btnTextToSpech.Size = new System.Drawing.Size(40, 40);
            this.btnTextToSpech.TabIndex = 193;
            this.btnTextToSpech.Tag = "_LOAD_BTN";
            this.btnTextToSpech.UseVisualStyleBackColor = false;
            // 
            // btnRecFrom
            // 
            this.btnRecFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRecFrom.BackColor = System.Drawing.Color.Crimson;
            this.btnRecFrom.BackgroundImage = global::PanelAnchise.Properties.Resources.button_rec;
            this.btnRecFrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRecFrom.Enabled = false;
            this.btnRecFrom.FlatAppearance.BorderSize = 0;
            this.btnRecFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecFrom.ForeColor = System.Drawing.Color.DimGray;
            this.btnRecFrom.Location = new System.Drawing.Point(929, 8);
            this.btnRecFrom.Name = "btnRecFrom";
            this.btnRecFrom.Size = new System.Drawing.Size(40, 40);
            this.btnRecFrom.TabIndex = 194;
            this.btnRecFrom.Tag = "_LOAD_OUT";
            this.btnRecFrom.UseVisualStyleBackColor = false;
            // 
            // btnActionAdd
            // 
            this.btnActionAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActionAdd.BackColor = System.Drawing.Color.Crimson;
            this.btnActionAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_add_2;
            this.btnActionAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionAdd.FlatAppearance.BorderSize = 0;
            this.btnActionAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnActionAdd.Location = new System.Drawing.Point(975, 8);
            this.btnActionAdd.Name = "btnActionAdd";
            this.btnActionAdd.Size = new System.Drawing.Size(40, 40);
            this.btnActionAdd.TabIndex = 195;
            this.btnActionAdd.Tag = "_LOAD_BTN";
            this.btnActionAdd.UseVisualStyleBackColor = false;
            // 
            // btnActionDel
            // 
            this.btnActionDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActionDel.BackColor = System.Drawing.Color.Crimson;
            this.btnActionDel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_del;
            this.btnActionDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionDel.FlatAppearance.BorderSize = 0;
            this.btnActionDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionDel.ForeColor = System.Drawing.Color.DimGray;
            this.btnActionDel.Location = new System.Drawing.Point(1021, 8);
            this.btnActionDel.Name = "btnActionDel";
            this.btnActionDel.Size = new System.Drawing.Size(40, 40);
            this.btnActionDel.TabIndex = 196;
            this.btnActionDel.Tag = "_LOAD_OUT";
            this.btnActionDel.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.BackColor = System.Drawing.Color.Crimson;
            this.btnClear.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_clean;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(1067, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(40, 40);
            this.btnClear.TabIndex = 198;
            this.btnClear.UseVisualStyleBackColor = false;
            // 
            // btnFormatSms
            // 
            this.btnFormatSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFormatSms.BackColor = System.Drawing.Color.Crimson;
            this.btnFormatSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnFormatSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFormatSms.FlatAppearance.BorderSize = 0;
            this.btnFormatSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormatSms.ForeColor = System.Drawing.Color.DimGray;
            this.btnFormatSms.Location = new System.Drawing.Point(1113, 8);
            this.btnFormatSms.Name = "btnFormatSms";
            this.btnFormatSms.Size = new System.Drawing.Size(40, 40);
            this.btnFormatSms.TabIndex = 203;
            this.btnFormatSms.Tag = "_LOAD_OUT";
            this.btnFormatSms.UseVisualStyleBackColor = false;
            // 
            // btnNewSms
            // 
            this.btnNewSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewSms.BackColor = System.Drawing.Color.Crimson;
            this.btnNewSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sms_add;
            this.btnNewSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNewSms.Enabled = false;
            this.btnNewSms.FlatAppearance.BorderSize = 0;
            this.btnNewSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewSms.ForeColor = System.Drawing.Color.DimGray;
            this.btnNewSms.Location = new System.Drawing.Point(1159, 8);
            this.btnNewSms.Name = "btnNewSms";
            this.btnNewSms.Size = new System.Drawing.Size(40, 40);
            this.btnNewSms.TabIndex = 199;
            this.btnNewSms.Tag = "_LOAD_OUT";
            this.btnNewSms.UseVisualStyleBackColor = false;
            this.btnNewSms.Visible = false;
            // 
            // btnEliminSms
            // 
            this.btnEliminSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEliminSms.BackColor = System.Drawing.Color.Crimson;
            this.btnEliminSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sms_clear;
            this.btnEliminSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEliminSms.FlatAppearance.BorderSize = 0;
            this.btnEliminSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminSms.ForeColor = System.Drawing.Color.White;
            this.btnEliminSms.Location = new System.Drawing.Point(1205, 8);
            this.btnEliminSms.Name = "btnEliminSms";
            this.btnEliminSms.Size = new System.Drawing.Size(40, 40);
            this.btnEliminSms.TabIndex = 202;
            this.btnEliminSms.UseVisualStyleBackColor = false;
            this.btnEliminSms.Visible = false;
            // 
            // btnSaveSms
            // 
            this.btnSaveSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSaveSms.BackColor = System.Drawing.Color.Crimson;
            this.btnSaveSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sms_save;
            this.btnSaveSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveSms.FlatAppearance.BorderSize = 0;
            this.btnSaveSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSms.ForeColor = System.Drawing.Color.DimGray;
            this.btnSaveSms.Location = new System.Drawing.Point(8, 54);
            this.btnSaveSms.Name = "btnSaveSms";
            this.btnSaveSms.Size = new System.Drawing.Size(40, 40);
            this.btnSaveSms.TabIndex = 200;
            this.btnSaveSms.Tag = "_LOAD_BTN";
            this.btnSaveSms.UseVisualStyleBackColor = false;
            this.btnSaveSms.Visible = false;
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_play.png");
            this.buttonImgList.Images.SetKeyName(1, "button_delete_1.png");
            this.buttonImgList.Images.SetKeyName(2, "button_delete_all.png");
            this.buttonImgList.Images.SetKeyName(3, "button_action_add_2.png");
            // 
            // cmbLoopWired
            // 
            this.cmbLoopWired.BackColor = System.Drawing.Color.White;
            this.cmbLoopWired.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoopWired.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLoopWired.ForeColor = System.Drawing.Color.DimGray;
            this.cmbLoopWired.FormattingEnabled = true;
            this.cmbLoopWired.Location = new System.Drawing.Point(18, 237);
            this.cmbLoopWired.Name = "cmbLoopWired";
            this.cmbLoopWired.Size = new System.Drawing.Size(212, 24);
            this.cmbLoopWired.TabIndex = 219;
            this.cmbLoopWired.SelectionChangeCommitted += new System.EventHandler(this.cmbLoopWired_SelectionChangeCommitted);
            // 
            // ucIFAMFFT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucIFAMFFT";
            this.Size = new System.Drawing.Size(1287, 650);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlOptionTab.ResumeLayout(false);
            this.pnlMontante.ResumeLayout(false);
            this.pnlMontante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffHookThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpenThreshold)).EndInit();
            this.pnlSettingsLeft.ResumeLayout(false);
            this.pnlBoard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRiserPrg0)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlOptionTab;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnAddressTab;
        private System.Windows.Forms.Button btnVocalTab;
        private System.Windows.Forms.Button btnActionTab;
        private System.Windows.Forms.Button btnOptionTab;
        private System.Windows.Forms.Button btnMsgTab;
        private System.Windows.Forms.Button btnSmsTab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnFormatta;
        private System.Windows.Forms.Button btnLoadFrom;
        private System.Windows.Forms.Button btnTextToSpech;
        private System.Windows.Forms.Button btnRecFrom;
        private System.Windows.Forms.Button btnActionAdd;
        private System.Windows.Forms.Button btnActionDel;
        public System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNewSms;
        public System.Windows.Forms.Button btnEliminSms;
        private System.Windows.Forms.Button btnSaveSms;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList buttonImgList;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Button btnFormatSms;
        private System.Windows.Forms.Panel pnlSettingsLeft;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MetroFramework.Controls.MetroCheckBox ckbIP;
        private MetroFramework.Controls.MetroCheckBox ckbPSTN;
        private MetroFramework.Controls.MetroCheckBox ckbGprs;
        private MetroFramework.Controls.MetroCheckBox ckbGSM;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.Panel pnlBoard;
        private System.Windows.Forms.PictureBox pcbRiserPrg3;
        private System.Windows.Forms.PictureBox pcbRiserPrg2;
        private System.Windows.Forms.PictureBox pcbRiserPrg1;
        private System.Windows.Forms.PictureBox pcbRiserPrg0;
        private System.Windows.Forms.Panel pnlMontante;
        private System.Windows.Forms.NumericUpDown nudOffHookThreshold;
        private System.Windows.Forms.Label lblOpenThreshold;
        private System.Windows.Forms.NumericUpDown nudOpenThreshold;
        private System.Windows.Forms.Label lblOffHookThreshold;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private MetroFramework.Controls.MetroToggle ckbLoopWired;
        private System.Windows.Forms.Label lblLoopWired;
        private System.Windows.Forms.Label lblEnrolled;
        private System.Windows.Forms.ComboBox cmbLoopWired;
    }
}
