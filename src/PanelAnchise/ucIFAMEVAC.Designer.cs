namespace PanelAnchise
{
    public partial class ucIFAMEVAC : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIFAMEVAC));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlOptionTab = new System.Windows.Forms.Panel();
            this.pnlSorgente = new System.Windows.Forms.Panel();
            this.pnlExtSorgente = new System.Windows.Forms.Panel();
            this.pnlIntSorgente = new System.Windows.Forms.Panel();
            this.pnlPredefEq = new System.Windows.Forms.Panel();
            this.lblPredefEq = new System.Windows.Forms.Label();
            this.ckbPredefEq = new MetroFramework.Controls.MetroToggle();
            this.lblVolumeVal = new System.Windows.Forms.Label();
            this.vuMeterLED4 = new Gary.Perkin.UserControls.vuMeterLED();
            this.trcVolume = new ColorSlider.ColorSlider();
            this.vuMeterLED3 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED1 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED2 = new Gary.Perkin.UserControls.vuMeterLED();
            this.trcToneHig = new ColorSlider.ColorSlider();
            this.trcToneMid = new ColorSlider.ColorSlider();
            this.trcToneLow = new ColorSlider.ColorSlider();
            this.btnMicroTab = new System.Windows.Forms.Button();
            this.lblSorgente = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.btnEditName = new System.Windows.Forms.Button();
            this.lblMid = new System.Windows.Forms.Label();
            this.btnOptionTab = new System.Windows.Forms.Button();
            this.lblLow = new System.Windows.Forms.Label();
            this.btnTriggerTab = new System.Windows.Forms.Button();
            this.lblToneHigVal = new System.Windows.Forms.Label();
            this.lblToneMidVal = new System.Windows.Forms.Label();
            this.btnChimeTab = new System.Windows.Forms.Button();
            this.lblToneLowVal = new System.Windows.Forms.Label();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.txtPriorty = new System.Windows.Forms.TextBox();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblPriorty = new System.Windows.Forms.Label();
            this.lblTone = new System.Windows.Forms.Label();
            this.pnlCmpMsg = new System.Windows.Forms.Panel();
            this.pnlMsg8 = new System.Windows.Forms.Panel();
            this.txtPauseC8 = new System.Windows.Forms.TextBox();
            this.cmbRep8 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC8 = new System.Windows.Forms.ComboBox();
            this.cmbCRep8 = new System.Windows.Forms.ComboBox();
            this.cmbType8 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM8 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.cmbMsg84 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg8 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbMsg83 = new System.Windows.Forms.ComboBox();
            this.cmbMsg81 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbMsg82 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM8 = new System.Windows.Forms.Label();
            this.lblChimeRepCM8 = new System.Windows.Forms.Label();
            this.lblRepetionCM8 = new System.Windows.Forms.Label();
            this.lblPauseCM8 = new System.Windows.Forms.Label();
            this.pnlMsg7 = new System.Windows.Forms.Panel();
            this.txtPauseC7 = new System.Windows.Forms.TextBox();
            this.cmbRep7 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC7 = new System.Windows.Forms.ComboBox();
            this.cmbCRep7 = new System.Windows.Forms.ComboBox();
            this.cmbType7 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM7 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.cmbMsg74 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg7 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbMsg73 = new System.Windows.Forms.ComboBox();
            this.cmbMsg71 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbMsg72 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM7 = new System.Windows.Forms.Label();
            this.lblChimeRepCM7 = new System.Windows.Forms.Label();
            this.lblRepetionCM7 = new System.Windows.Forms.Label();
            this.lblPauseCM7 = new System.Windows.Forms.Label();
            this.pnlMsg6 = new System.Windows.Forms.Panel();
            this.txtPauseC6 = new System.Windows.Forms.TextBox();
            this.cmbRep6 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC6 = new System.Windows.Forms.ComboBox();
            this.cmbCRep6 = new System.Windows.Forms.ComboBox();
            this.cmbType6 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM6 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.cmbMsg64 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg6 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbMsg63 = new System.Windows.Forms.ComboBox();
            this.cmbMsg61 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbMsg62 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM6 = new System.Windows.Forms.Label();
            this.lblChimeRepCM6 = new System.Windows.Forms.Label();
            this.lblRepetionCM6 = new System.Windows.Forms.Label();
            this.lblPauseCM6 = new System.Windows.Forms.Label();
            this.pnlMsg5 = new System.Windows.Forms.Panel();
            this.txtPauseC5 = new System.Windows.Forms.TextBox();
            this.cmbRep5 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC5 = new System.Windows.Forms.ComboBox();
            this.cmbCRep5 = new System.Windows.Forms.ComboBox();
            this.cmbType5 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM5 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.cmbMsg54 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg5 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbMsg53 = new System.Windows.Forms.ComboBox();
            this.cmbMsg51 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbMsg52 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM5 = new System.Windows.Forms.Label();
            this.lblChimeRepCM5 = new System.Windows.Forms.Label();
            this.lblRepetionCM5 = new System.Windows.Forms.Label();
            this.lblPauseCM5 = new System.Windows.Forms.Label();
            this.pnlMsg4 = new System.Windows.Forms.Panel();
            this.txtPauseC4 = new System.Windows.Forms.TextBox();
            this.cmbRep4 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC4 = new System.Windows.Forms.ComboBox();
            this.cmbCRep4 = new System.Windows.Forms.ComboBox();
            this.cmbType4 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM4 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.cmbMsg44 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbMsg43 = new System.Windows.Forms.ComboBox();
            this.cmbMsg41 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbMsg42 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM4 = new System.Windows.Forms.Label();
            this.lblChimeRepCM4 = new System.Windows.Forms.Label();
            this.lblRepetionCM4 = new System.Windows.Forms.Label();
            this.lblPauseCM4 = new System.Windows.Forms.Label();
            this.pnlMsg3 = new System.Windows.Forms.Panel();
            this.txtPauseC3 = new System.Windows.Forms.TextBox();
            this.cmbRep3 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC3 = new System.Windows.Forms.ComboBox();
            this.cmbCRep3 = new System.Windows.Forms.ComboBox();
            this.cmbType3 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.cmbMsg34 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbMsg33 = new System.Windows.Forms.ComboBox();
            this.cmbMsg31 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMsg32 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM3 = new System.Windows.Forms.Label();
            this.lblChimeRepCM3 = new System.Windows.Forms.Label();
            this.lblRepetionCM3 = new System.Windows.Forms.Label();
            this.lblPauseCM3 = new System.Windows.Forms.Label();
            this.pnlMsg2 = new System.Windows.Forms.Panel();
            this.txtPauseC2 = new System.Windows.Forms.TextBox();
            this.cmbRep2 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC2 = new System.Windows.Forms.ComboBox();
            this.cmbCRep2 = new System.Windows.Forms.ComboBox();
            this.cmbType2 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM2 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.cmbMsg24 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbMsg23 = new System.Windows.Forms.ComboBox();
            this.cmbMsg21 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbMsg22 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM2 = new System.Windows.Forms.Label();
            this.lblChimeRepCM2 = new System.Windows.Forms.Label();
            this.lblRepetionCM2 = new System.Windows.Forms.Label();
            this.lblPauseCM2 = new System.Windows.Forms.Label();
            this.pnlMsg1 = new System.Windows.Forms.Panel();
            this.txtPauseC1 = new System.Windows.Forms.TextBox();
            this.cmbRep1 = new System.Windows.Forms.ComboBox();
            this.cmbChimeC1 = new System.Windows.Forms.ComboBox();
            this.cmbCRep1 = new System.Windows.Forms.ComboBox();
            this.cmbType1 = new System.Windows.Forms.ComboBox();
            this.lblTypeCM1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.cmbMsg14 = new System.Windows.Forms.ComboBox();
            this.txtLabelMsg1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMsg13 = new System.Windows.Forms.ComboBox();
            this.cmbMsg11 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMsg12 = new System.Windows.Forms.ComboBox();
            this.lblChimeCM1 = new System.Windows.Forms.Label();
            this.lblChimeRepCM1 = new System.Windows.Forms.Label();
            this.lblRepetionCM1 = new System.Windows.Forms.Label();
            this.lblPauseCM1 = new System.Windows.Forms.Label();
            this.pnlTrigger = new System.Windows.Forms.Panel();
            this.txtAuxPriority = new System.Windows.Forms.TextBox();
            this.lblAuxPriority = new System.Windows.Forms.Label();
            this.nudLevelTriggered = new KnobControl.KnobControl();
            this.nudLevelTriggered2 = new System.Windows.Forms.NumericUpDown();
            this.ckbLevelTriggered = new System.Windows.Forms.TrackBar();
            this.ckbLocalSource = new System.Windows.Forms.TrackBar();
            this.lblActiveAlways = new System.Windows.Forms.Label();
            this.lblLevelTriggered2 = new System.Windows.Forms.Label();
            this.lblUsaInPr = new System.Windows.Forms.Label();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.lblSelectAllZone = new System.Windows.Forms.Label();
            this.rdbNormallyOpen = new System.Windows.Forms.RadioButton();
            this.rdbNormallyClosed = new System.Windows.Forms.RadioButton();
            this.lblLevelTriggered1 = new System.Windows.Forms.Label();
            this.btnSelectAllZone = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.pnlChime = new System.Windows.Forms.Panel();
            this.cmbChimeRepetition = new System.Windows.Forms.ComboBox();
            this.lblChimeRepetition = new System.Windows.Forms.Label();
            this.cmbRepetition = new System.Windows.Forms.ComboBox();
            this.lblPause = new System.Windows.Forms.Label();
            this.txtPause = new System.Windows.Forms.TextBox();
            this.lblRepetition = new System.Windows.Forms.Label();
            this.cmbChime = new System.Windows.Forms.ComboBox();
            this.lblChime = new System.Windows.Forms.Label();
            this.pnlSdCard = new System.Windows.Forms.Panel();
            this.dgSdAudioFile = new System.Windows.Forms.DataGridView();
            this.pnlAudioFile = new System.Windows.Forms.Panel();
            this.dgAudioFile = new System.Windows.Forms.DataGridView();
            this.contextMenuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPanelSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlPriority = new System.Windows.Forms.Panel();
            this.dgPriority = new System.Windows.Forms.DataGridView();
            this.pnlAudioServer = new System.Windows.Forms.Panel();
            this.lblMaxStreamPriority = new System.Windows.Forms.Label();
            this.txtMaxStreamPriority = new System.Windows.Forms.TextBox();
            this.lblUseList = new System.Windows.Forms.Label();
            this.ckbUseList = new MetroFramework.Controls.MetroToggle();
            this.lblEnrolledAudioServer = new System.Windows.Forms.Label();
            this.ckbEnrolledAudioServer = new MetroFramework.Controls.MetroToggle();
            this.lblIpAudioServer = new System.Windows.Forms.Label();
            this.txtIpAudioServer = new System.Windows.Forms.TextBox();
            this.lsvAudioServer = new System.Windows.Forms.ListView();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtAudioServerPortTx = new System.Windows.Forms.TextBox();
            this.lblAudioPortTx = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.lblNetMask = new System.Windows.Forms.Label();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.lblIp = new System.Windows.Forms.Label();
            this.txtCommPort = new System.Windows.Forms.TextBox();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.txtAudioServerPortRx = new System.Windows.Forms.TextBox();
            this.lblAudioPortRx = new System.Windows.Forms.Label();
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.pnlBoard = new System.Windows.Forms.Panel();
            this.pcbFFT = new System.Windows.Forms.PictureBox();
            this.pcbSPEAKERMONITOR = new System.Windows.Forms.PictureBox();
            this.pcbMUSIC2 = new System.Windows.Forms.PictureBox();
            this.pcbAUX2 = new System.Windows.Forms.PictureBox();
            this.pcbPTT = new System.Windows.Forms.PictureBox();
            this.pcbEMPAGER = new System.Windows.Forms.PictureBox();
            this.pcbMUSIC1 = new System.Windows.Forms.PictureBox();
            this.pcbAUX1 = new System.Windows.Forms.PictureBox();
            this.pcbPAGER = new System.Windows.Forms.PictureBox();
            this.flwMenuAudioFiles = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLeggi = new System.Windows.Forms.Button();
            this.btnScrivi = new System.Windows.Forms.Button();
            this.btnLeggiSD = new System.Windows.Forms.Button();
            this.btnLeggiDescittore = new System.Windows.Forms.Button();
            this.btnScriviDescittore = new System.Windows.Forms.Button();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnMusicAdd = new System.Windows.Forms.Button();
            this.btnMusicDel = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStipa = new System.Windows.Forms.Button();
            this.btnSDClock = new System.Windows.Forms.Button();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnAudioSource = new System.Windows.Forms.Button();
            this.btnAudioServerTab = new System.Windows.Forms.Button();
            this.btnPriorityTab = new System.Windows.Forms.Button();
            this.btnSpiTab = new System.Windows.Forms.Button();
            this.btnSDcardTab = new System.Windows.Forms.Button();
            this.btnComposedMsg = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnFormatSms = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlOptionTab.SuspendLayout();
            this.pnlSorgente.SuspendLayout();
            this.pnlExtSorgente.SuspendLayout();
            this.pnlIntSorgente.SuspendLayout();
            this.pnlPredefEq.SuspendLayout();
            this.pnlCmpMsg.SuspendLayout();
            this.pnlMsg8.SuspendLayout();
            this.pnlMsg7.SuspendLayout();
            this.pnlMsg6.SuspendLayout();
            this.pnlMsg5.SuspendLayout();
            this.pnlMsg4.SuspendLayout();
            this.pnlMsg3.SuspendLayout();
            this.pnlMsg2.SuspendLayout();
            this.pnlMsg1.SuspendLayout();
            this.pnlTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLevelTriggered2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbLevelTriggered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbLocalSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlChime.SuspendLayout();
            this.pnlSdCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSdAudioFile)).BeginInit();
            this.pnlAudioFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAudioFile)).BeginInit();
            this.contextMenuPanel.SuspendLayout();
            this.pnlPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPriority)).BeginInit();
            this.pnlAudioServer.SuspendLayout();
            this.pnlSettingsLeft.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSPEAKERMONITOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbMUSIC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAUX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPTT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEMPAGER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbMUSIC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAUX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPAGER)).BeginInit();
            this.flwMenuAudioFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "bin";
            this.saveFileDialog1.Filter = "binary files|*.bin";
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
            this.imageList1.Images.SetKeyName(0, "AudioServerEmpty.png");
            this.imageList1.Images.SetKeyName(1, "AudioServerFill.png");
            this.imageList1.Images.SetKeyName(2, "AudioServerSelect.png");
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.flwMenuAudioFiles);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1287, 650);
            this.pnlMain.TabIndex = 220;
            // 
            // pnlFill
            // 
            this.pnlFill.AutoScroll = true;
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlOptionTab);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 108);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1287, 542);
            this.pnlFill.TabIndex = 218;
            // 
            // pnlOptionTab
            // 
            this.pnlOptionTab.AutoScroll = true;
            this.pnlOptionTab.Controls.Add(this.pnlSorgente);
            this.pnlOptionTab.Controls.Add(this.pnlCmpMsg);
            this.pnlOptionTab.Controls.Add(this.pnlTrigger);
            this.pnlOptionTab.Controls.Add(this.pnlChime);
            this.pnlOptionTab.Controls.Add(this.pnlSdCard);
            this.pnlOptionTab.Controls.Add(this.pnlAudioFile);
            this.pnlOptionTab.Controls.Add(this.pnlPriority);
            this.pnlOptionTab.Controls.Add(this.pnlAudioServer);
            this.pnlOptionTab.Controls.Add(this.pnlSettingsLeft);
            this.pnlOptionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOptionTab.Name = "pnlOptionTab";
            this.pnlOptionTab.Size = new System.Drawing.Size(1287, 542);
            this.pnlOptionTab.TabIndex = 0;
            // 
            // pnlSorgente
            // 
            this.pnlSorgente.Controls.Add(this.pnlExtSorgente);
            this.pnlSorgente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSorgente.Font = new System.Drawing.Font("Arial", 9F);
            this.pnlSorgente.Location = new System.Drawing.Point(381, 0);
            this.pnlSorgente.Name = "pnlSorgente";
            this.pnlSorgente.Size = new System.Drawing.Size(906, 542);
            this.pnlSorgente.TabIndex = 12;
            this.pnlSorgente.Visible = false;
            // 
            // pnlExtSorgente
            // 
            this.pnlExtSorgente.BackColor = System.Drawing.Color.Crimson;
            this.pnlExtSorgente.Controls.Add(this.pnlIntSorgente);
            this.pnlExtSorgente.Location = new System.Drawing.Point(0, 0);
            this.pnlExtSorgente.Name = "pnlExtSorgente";
            this.pnlExtSorgente.Size = new System.Drawing.Size(548, 530);
            this.pnlExtSorgente.TabIndex = 207;
            // 
            // pnlIntSorgente
            // 
            this.pnlIntSorgente.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlIntSorgente.Controls.Add(this.pnlPredefEq);
            this.pnlIntSorgente.Controls.Add(this.lblVolumeVal);
            this.pnlIntSorgente.Controls.Add(this.vuMeterLED4);
            this.pnlIntSorgente.Controls.Add(this.trcVolume);
            this.pnlIntSorgente.Controls.Add(this.vuMeterLED3);
            this.pnlIntSorgente.Controls.Add(this.vuMeterLED1);
            this.pnlIntSorgente.Controls.Add(this.vuMeterLED2);
            this.pnlIntSorgente.Controls.Add(this.trcToneHig);
            this.pnlIntSorgente.Controls.Add(this.trcToneMid);
            this.pnlIntSorgente.Controls.Add(this.trcToneLow);
            this.pnlIntSorgente.Controls.Add(this.btnMicroTab);
            this.pnlIntSorgente.Controls.Add(this.lblSorgente);
            this.pnlIntSorgente.Controls.Add(this.lblHigh);
            this.pnlIntSorgente.Controls.Add(this.btnEditName);
            this.pnlIntSorgente.Controls.Add(this.lblMid);
            this.pnlIntSorgente.Controls.Add(this.btnOptionTab);
            this.pnlIntSorgente.Controls.Add(this.lblLow);
            this.pnlIntSorgente.Controls.Add(this.btnTriggerTab);
            this.pnlIntSorgente.Controls.Add(this.lblToneHigVal);
            this.pnlIntSorgente.Controls.Add(this.lblToneMidVal);
            this.pnlIntSorgente.Controls.Add(this.btnChimeTab);
            this.pnlIntSorgente.Controls.Add(this.lblToneLowVal);
            this.pnlIntSorgente.Controls.Add(this.txtDescrizione);
            this.pnlIntSorgente.Controls.Add(this.txtPriorty);
            this.pnlIntSorgente.Controls.Add(this.lblVolume);
            this.pnlIntSorgente.Controls.Add(this.lblPriorty);
            this.pnlIntSorgente.Controls.Add(this.lblTone);
            this.pnlIntSorgente.Location = new System.Drawing.Point(3, 3);
            this.pnlIntSorgente.Name = "pnlIntSorgente";
            this.pnlIntSorgente.Size = new System.Drawing.Size(542, 524);
            this.pnlIntSorgente.TabIndex = 0;
            // 
            // pnlPredefEq
            // 
            this.pnlPredefEq.BackColor = System.Drawing.Color.Transparent;
            this.pnlPredefEq.Controls.Add(this.lblPredefEq);
            this.pnlPredefEq.Controls.Add(this.ckbPredefEq);
            this.pnlPredefEq.Location = new System.Drawing.Point(6, 471);
            this.pnlPredefEq.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlPredefEq.Name = "pnlPredefEq";
            this.pnlPredefEq.Size = new System.Drawing.Size(318, 32);
            this.pnlPredefEq.TabIndex = 330;
            this.pnlPredefEq.Visible = false;
            // 
            // lblPredefEq
            // 
            this.lblPredefEq.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPredefEq.ForeColor = System.Drawing.Color.DimGray;
            this.lblPredefEq.Location = new System.Drawing.Point(86, 1);
            this.lblPredefEq.Name = "lblPredefEq";
            this.lblPredefEq.Size = new System.Drawing.Size(219, 30);
            this.lblPredefEq.TabIndex = 63;
            this.lblPredefEq.Text = "_PredefEq";
            this.lblPredefEq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbPredefEq
            // 
            this.ckbPredefEq.BackColor = System.Drawing.Color.White;
            this.ckbPredefEq.Location = new System.Drawing.Point(27, 7);
            this.ckbPredefEq.Name = "ckbPredefEq";
            this.ckbPredefEq.Size = new System.Drawing.Size(53, 16);
            this.ckbPredefEq.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbPredefEq.TabIndex = 39;
            this.ckbPredefEq.Text = "Off";
            this.ckbPredefEq.UseCustomBackColor = true;
            this.ckbPredefEq.UseSelectable = true;
            this.ckbPredefEq.CheckedChanged += new System.EventHandler(this.ckbPredefEq_CheckedChanged);
            // 
            // lblVolumeVal
            // 
            this.lblVolumeVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeVal.Location = new System.Drawing.Point(253, 435);
            this.lblVolumeVal.Name = "lblVolumeVal";
            this.lblVolumeVal.Size = new System.Drawing.Size(41, 32);
            this.lblVolumeVal.TabIndex = 200;
            this.lblVolumeVal.Tag = "1";
            this.lblVolumeVal.Text = "0";
            this.lblVolumeVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vuMeterLED4
            // 
            this.vuMeterLED4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED4.Location = new System.Drawing.Point(268, 217);
            this.vuMeterLED4.Name = "vuMeterLED4";
            this.vuMeterLED4.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED4.TabIndex = 324;
            this.vuMeterLED4.Volume = 0;
            // 
            // trcVolume
            // 
            this.trcVolume.BackColor = System.Drawing.Color.Transparent;
            this.trcVolume.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trcVolume.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trcVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcVolume.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcVolume.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trcVolume.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trcVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trcVolume.ForeColor = System.Drawing.Color.DimGray;
            this.trcVolume.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcVolume.Location = new System.Drawing.Point(230, 226);
            this.trcVolume.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcVolume.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcVolume.Name = "trcVolume";
            this.trcVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcVolume.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcVolume.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcVolume.ShowDivisionsText = false;
            this.trcVolume.ShowSmallScale = false;
            this.trcVolume.Size = new System.Drawing.Size(48, 206);
            this.trcVolume.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcVolume.TabIndex = 329;
            this.trcVolume.Tag = "1";
            this.trcVolume.Text = "colorSlider1";
            this.trcVolume.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcVolume.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcVolume.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcVolume.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcVolume.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcVolume.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcVolume.TickAdd = 0F;
            this.trcVolume.TickColor = System.Drawing.Color.DimGray;
            this.trcVolume.TickDivide = 0F;
            this.trcVolume.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trcVolume.ValueChanged += new System.EventHandler(this.trcVolume_Scroll);
            // 
            // vuMeterLED3
            // 
            this.vuMeterLED3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED3.Location = new System.Drawing.Point(42, 217);
            this.vuMeterLED3.Name = "vuMeterLED3";
            this.vuMeterLED3.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED3.TabIndex = 323;
            this.vuMeterLED3.Volume = 0;
            // 
            // vuMeterLED1
            // 
            this.vuMeterLED1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED1.Location = new System.Drawing.Point(185, 217);
            this.vuMeterLED1.Name = "vuMeterLED1";
            this.vuMeterLED1.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED1.TabIndex = 321;
            this.vuMeterLED1.Volume = 0;
            // 
            // vuMeterLED2
            // 
            this.vuMeterLED2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED2.Location = new System.Drawing.Point(115, 217);
            this.vuMeterLED2.Name = "vuMeterLED2";
            this.vuMeterLED2.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED2.TabIndex = 322;
            this.vuMeterLED2.Volume = 0;
            // 
            // trcToneHig
            // 
            this.trcToneHig.BackColor = System.Drawing.Color.Transparent;
            this.trcToneHig.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trcToneHig.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trcToneHig.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcToneHig.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcToneHig.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trcToneHig.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trcToneHig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trcToneHig.ForeColor = System.Drawing.Color.DimGray;
            this.trcToneHig.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcToneHig.Location = new System.Drawing.Point(150, 226);
            this.trcToneHig.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcToneHig.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcToneHig.Name = "trcToneHig";
            this.trcToneHig.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcToneHig.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcToneHig.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcToneHig.ShowDivisionsText = false;
            this.trcToneHig.ShowSmallScale = false;
            this.trcToneHig.Size = new System.Drawing.Size(48, 206);
            this.trcToneHig.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcToneHig.TabIndex = 326;
            this.trcToneHig.Tag = "4";
            this.trcToneHig.Text = "colorSlider1";
            this.trcToneHig.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcToneHig.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcToneHig.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcToneHig.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcToneHig.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcToneHig.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcToneHig.TickAdd = 0F;
            this.trcToneHig.TickColor = System.Drawing.Color.DimGray;
            this.trcToneHig.TickDivide = 0F;
            this.trcToneHig.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trcToneHig.ValueChanged += new System.EventHandler(this.trcVolume_Scroll);
            // 
            // trcToneMid
            // 
            this.trcToneMid.BackColor = System.Drawing.Color.Transparent;
            this.trcToneMid.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trcToneMid.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trcToneMid.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcToneMid.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcToneMid.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trcToneMid.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trcToneMid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trcToneMid.ForeColor = System.Drawing.Color.DimGray;
            this.trcToneMid.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcToneMid.Location = new System.Drawing.Point(78, 226);
            this.trcToneMid.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcToneMid.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcToneMid.Name = "trcToneMid";
            this.trcToneMid.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcToneMid.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcToneMid.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcToneMid.ShowDivisionsText = false;
            this.trcToneMid.ShowSmallScale = false;
            this.trcToneMid.Size = new System.Drawing.Size(48, 206);
            this.trcToneMid.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcToneMid.TabIndex = 327;
            this.trcToneMid.Tag = "3";
            this.trcToneMid.Text = "colorSlider1";
            this.trcToneMid.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcToneMid.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcToneMid.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcToneMid.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcToneMid.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcToneMid.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcToneMid.TickAdd = 0F;
            this.trcToneMid.TickColor = System.Drawing.Color.DimGray;
            this.trcToneMid.TickDivide = 0F;
            this.trcToneMid.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trcToneMid.ValueChanged += new System.EventHandler(this.trcVolume_Scroll);
            // 
            // trcToneLow
            // 
            this.trcToneLow.BackColor = System.Drawing.Color.Transparent;
            this.trcToneLow.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trcToneLow.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trcToneLow.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcToneLow.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcToneLow.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trcToneLow.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trcToneLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trcToneLow.ForeColor = System.Drawing.Color.DimGray;
            this.trcToneLow.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcToneLow.Location = new System.Drawing.Point(7, 226);
            this.trcToneLow.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trcToneLow.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trcToneLow.Name = "trcToneLow";
            this.trcToneLow.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcToneLow.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trcToneLow.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trcToneLow.ShowDivisionsText = false;
            this.trcToneLow.ShowSmallScale = false;
            this.trcToneLow.Size = new System.Drawing.Size(48, 206);
            this.trcToneLow.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trcToneLow.TabIndex = 328;
            this.trcToneLow.Tag = "2";
            this.trcToneLow.Text = "colorSlider1";
            this.trcToneLow.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcToneLow.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcToneLow.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcToneLow.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcToneLow.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcToneLow.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcToneLow.TickAdd = 0F;
            this.trcToneLow.TickColor = System.Drawing.Color.DimGray;
            this.trcToneLow.TickDivide = 0F;
            this.trcToneLow.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trcToneLow.ValueChanged += new System.EventHandler(this.trcVolume_Scroll);
            // 
            // btnMicroTab
            // 
            this.btnMicroTab.AutoSize = true;
            this.btnMicroTab.BackColor = System.Drawing.Color.Crimson;
            this.btnMicroTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_microphone;
            this.btnMicroTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMicroTab.FlatAppearance.BorderSize = 0;
            this.btnMicroTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMicroTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMicroTab.ForeColor = System.Drawing.Color.White;
            this.btnMicroTab.Location = new System.Drawing.Point(389, 8);
            this.btnMicroTab.Name = "btnMicroTab";
            this.btnMicroTab.Size = new System.Drawing.Size(109, 40);
            this.btnMicroTab.TabIndex = 211;
            this.btnMicroTab.Tag = "_micro";
            this.btnMicroTab.Text = "_LINEA A";
            this.btnMicroTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnMicroTab.UseVisualStyleBackColor = false;
            this.btnMicroTab.Click += new System.EventHandler(this.btnMicroTab_Click);
            // 
            // lblSorgente
            // 
            this.lblSorgente.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSorgente.ForeColor = System.Drawing.Color.DimGray;
            this.lblSorgente.Location = new System.Drawing.Point(4, 59);
            this.lblSorgente.Name = "lblSorgente";
            this.lblSorgente.Size = new System.Drawing.Size(373, 40);
            this.lblSorgente.TabIndex = 71;
            this.lblSorgente.Text = "_Sorgente";
            this.lblSorgente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHigh
            // 
            this.lblHigh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHigh.ForeColor = System.Drawing.Color.DimGray;
            this.lblHigh.Location = new System.Drawing.Point(166, 178);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(41, 32);
            this.lblHigh.TabIndex = 206;
            this.lblHigh.Text = "_High";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(210, 108);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 171;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // lblMid
            // 
            this.lblMid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMid.ForeColor = System.Drawing.Color.DimGray;
            this.lblMid.Location = new System.Drawing.Point(94, 180);
            this.lblMid.Name = "lblMid";
            this.lblMid.Size = new System.Drawing.Size(41, 32);
            this.lblMid.TabIndex = 205;
            this.lblMid.Text = "_Mid";
            this.lblMid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOptionTab
            // 
            this.btnOptionTab.AutoSize = true;
            this.btnOptionTab.BackColor = System.Drawing.Color.Crimson;
            this.btnOptionTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnOptionTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOptionTab.FlatAppearance.BorderSize = 0;
            this.btnOptionTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptionTab.ForeColor = System.Drawing.Color.White;
            this.btnOptionTab.Location = new System.Drawing.Point(6, 8);
            this.btnOptionTab.Name = "btnOptionTab";
            this.btnOptionTab.Size = new System.Drawing.Size(148, 40);
            this.btnOptionTab.TabIndex = 210;
            this.btnOptionTab.Tag = "_AUDIO SETTINGS";
            this.btnOptionTab.Text = "_AUDIO SETTINGS";
            this.btnOptionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnOptionTab.UseVisualStyleBackColor = false;
            this.btnOptionTab.Click += new System.EventHandler(this.btnTriggerTab_Click);
            // 
            // lblLow
            // 
            this.lblLow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLow.ForeColor = System.Drawing.Color.DimGray;
            this.lblLow.Location = new System.Drawing.Point(26, 180);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(41, 32);
            this.lblLow.TabIndex = 204;
            this.lblLow.Text = "_Low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTriggerTab
            // 
            this.btnTriggerTab.AutoSize = true;
            this.btnTriggerTab.BackColor = System.Drawing.Color.Crimson;
            this.btnTriggerTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnTriggerTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTriggerTab.FlatAppearance.BorderSize = 0;
            this.btnTriggerTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTriggerTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTriggerTab.ForeColor = System.Drawing.Color.White;
            this.btnTriggerTab.Location = new System.Drawing.Point(274, 8);
            this.btnTriggerTab.Name = "btnTriggerTab";
            this.btnTriggerTab.Size = new System.Drawing.Size(109, 40);
            this.btnTriggerTab.TabIndex = 179;
            this.btnTriggerTab.Tag = "_trigger";
            this.btnTriggerTab.Text = "_TRIGGER";
            this.btnTriggerTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnTriggerTab.UseVisualStyleBackColor = false;
            this.btnTriggerTab.Click += new System.EventHandler(this.btnTriggerTab_Click);
            // 
            // lblToneHigVal
            // 
            this.lblToneHigVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToneHigVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneHigVal.Location = new System.Drawing.Point(170, 435);
            this.lblToneHigVal.Name = "lblToneHigVal";
            this.lblToneHigVal.Size = new System.Drawing.Size(41, 32);
            this.lblToneHigVal.TabIndex = 203;
            this.lblToneHigVal.Tag = "4";
            this.lblToneHigVal.Text = "0";
            this.lblToneHigVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneMidVal
            // 
            this.lblToneMidVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToneMidVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneMidVal.Location = new System.Drawing.Point(94, 435);
            this.lblToneMidVal.Name = "lblToneMidVal";
            this.lblToneMidVal.Size = new System.Drawing.Size(41, 32);
            this.lblToneMidVal.TabIndex = 202;
            this.lblToneMidVal.Tag = "3";
            this.lblToneMidVal.Text = "0";
            this.lblToneMidVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChimeTab
            // 
            this.btnChimeTab.AutoSize = true;
            this.btnChimeTab.BackColor = System.Drawing.Color.Crimson;
            this.btnChimeTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_vocal;
            this.btnChimeTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChimeTab.FlatAppearance.BorderSize = 0;
            this.btnChimeTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChimeTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimeTab.ForeColor = System.Drawing.Color.White;
            this.btnChimeTab.Location = new System.Drawing.Point(159, 8);
            this.btnChimeTab.Name = "btnChimeTab";
            this.btnChimeTab.Size = new System.Drawing.Size(109, 40);
            this.btnChimeTab.TabIndex = 184;
            this.btnChimeTab.Tag = "_chime";
            this.btnChimeTab.Text = "_CHIME";
            this.btnChimeTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnChimeTab.UseVisualStyleBackColor = false;
            this.btnChimeTab.Click += new System.EventHandler(this.btnTriggerTab_Click);
            // 
            // lblToneLowVal
            // 
            this.lblToneLowVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToneLowVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneLowVal.Location = new System.Drawing.Point(26, 435);
            this.lblToneLowVal.Name = "lblToneLowVal";
            this.lblToneLowVal.Size = new System.Drawing.Size(41, 32);
            this.lblToneLowVal.TabIndex = 201;
            this.lblToneLowVal.Tag = "2";
            this.lblToneLowVal.Text = "0";
            this.lblToneLowVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(5, 107);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(230, 26);
            this.txtDescrizione.TabIndex = 72;
            // 
            // txtPriorty
            // 
            this.txtPriorty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriorty.ForeColor = System.Drawing.Color.DimGray;
            this.txtPriorty.Location = new System.Drawing.Point(394, 100);
            this.txtPriorty.Name = "txtPriorty";
            this.txtPriorty.Size = new System.Drawing.Size(53, 22);
            this.txtPriorty.TabIndex = 194;
            this.txtPriorty.Visible = false;
            // 
            // lblVolume
            // 
            this.lblVolume.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.ForeColor = System.Drawing.Color.Crimson;
            this.lblVolume.Location = new System.Drawing.Point(250, 141);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(99, 32);
            this.lblVolume.TabIndex = 197;
            this.lblVolume.Text = "_Volume";
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriorty
            // 
            this.lblPriorty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriorty.ForeColor = System.Drawing.Color.DimGray;
            this.lblPriorty.Location = new System.Drawing.Point(386, 65);
            this.lblPriorty.Name = "lblPriorty";
            this.lblPriorty.Size = new System.Drawing.Size(99, 32);
            this.lblPriorty.TabIndex = 195;
            this.lblPriorty.Text = "_Priorty";
            this.lblPriorty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPriorty.Visible = false;
            // 
            // lblTone
            // 
            this.lblTone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTone.ForeColor = System.Drawing.Color.Crimson;
            this.lblTone.Location = new System.Drawing.Point(27, 141);
            this.lblTone.Name = "lblTone";
            this.lblTone.Size = new System.Drawing.Size(99, 32);
            this.lblTone.TabIndex = 196;
            this.lblTone.Text = "_Tone";
            this.lblTone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCmpMsg
            // 
            this.pnlCmpMsg.AutoScroll = true;
            this.pnlCmpMsg.Controls.Add(this.pnlMsg8);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg7);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg6);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg5);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg4);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg3);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg2);
            this.pnlCmpMsg.Controls.Add(this.pnlMsg1);
            this.pnlCmpMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCmpMsg.Location = new System.Drawing.Point(381, 0);
            this.pnlCmpMsg.Name = "pnlCmpMsg";
            this.pnlCmpMsg.Size = new System.Drawing.Size(906, 542);
            this.pnlCmpMsg.TabIndex = 209;
            this.pnlCmpMsg.Visible = false;
            // 
            // pnlMsg8
            // 
            this.pnlMsg8.AutoScroll = true;
            this.pnlMsg8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg8.Controls.Add(this.txtPauseC8);
            this.pnlMsg8.Controls.Add(this.cmbRep8);
            this.pnlMsg8.Controls.Add(this.cmbChimeC8);
            this.pnlMsg8.Controls.Add(this.cmbCRep8);
            this.pnlMsg8.Controls.Add(this.cmbType8);
            this.pnlMsg8.Controls.Add(this.lblTypeCM8);
            this.pnlMsg8.Controls.Add(this.button9);
            this.pnlMsg8.Controls.Add(this.cmbMsg84);
            this.pnlMsg8.Controls.Add(this.txtLabelMsg8);
            this.pnlMsg8.Controls.Add(this.label22);
            this.pnlMsg8.Controls.Add(this.cmbMsg83);
            this.pnlMsg8.Controls.Add(this.cmbMsg81);
            this.pnlMsg8.Controls.Add(this.label23);
            this.pnlMsg8.Controls.Add(this.label24);
            this.pnlMsg8.Controls.Add(this.cmbMsg82);
            this.pnlMsg8.Controls.Add(this.lblChimeCM8);
            this.pnlMsg8.Controls.Add(this.lblChimeRepCM8);
            this.pnlMsg8.Controls.Add(this.lblRepetionCM8);
            this.pnlMsg8.Controls.Add(this.lblPauseCM8);
            this.pnlMsg8.Location = new System.Drawing.Point(4, 844);
            this.pnlMsg8.Name = "pnlMsg8";
            this.pnlMsg8.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg8.TabIndex = 235;
            // 
            // txtPauseC8
            // 
            this.txtPauseC8.BackColor = System.Drawing.Color.White;
            this.txtPauseC8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC8.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC8.Location = new System.Drawing.Point(672, 90);
            this.txtPauseC8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC8.MaxLength = 20;
            this.txtPauseC8.Name = "txtPauseC8";
            this.txtPauseC8.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC8.TabIndex = 257;
            this.txtPauseC8.Text = "0";
            // 
            // cmbRep8
            // 
            this.cmbRep8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep8.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep8.FormattingEnabled = true;
            this.cmbRep8.ItemHeight = 16;
            this.cmbRep8.Location = new System.Drawing.Point(450, 92);
            this.cmbRep8.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep8.Name = "cmbRep8";
            this.cmbRep8.Size = new System.Drawing.Size(193, 24);
            this.cmbRep8.TabIndex = 256;
            this.cmbRep8.Tag = "3";
            // 
            // cmbChimeC8
            // 
            this.cmbChimeC8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC8.ForeColor = System.Drawing.Color.DimGray;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
