namespace PanelAnchise
{
	partial class ucLanCcom
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgAzioni = new System.Windows.Forms.DataGridView();
			this.panelAction = new System.Windows.Forms.Panel();
			this.cmbPreset2 = new System.Windows.Forms.ComboBox();
			this.cmbPreset = new System.Windows.Forms.ComboBox();
			this.cmbCamera = new System.Windows.Forms.ComboBox();
			this.ckbSnpshotSD = new System.Windows.Forms.CheckBox();
			this.textBox22 = new System.Windows.Forms.TextBox();
			this.textBox21 = new System.Windows.Forms.TextBox();
			this.lblPreset2 = new System.Windows.Forms.Label();
			this.lblPreset1 = new System.Windows.Forms.Label();
			this.lblCamera = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
			this.btnSerial = new System.Windows.Forms.Button();
			this.btnFrontTab = new System.Windows.Forms.Button();
			this.btnAddressTab = new System.Windows.Forms.Button();
			this.btnActionTab = new System.Windows.Forms.Button();
			this.btnActionCentraleTab = new System.Windows.Forms.Button();
			this.btnOnvifTab = new System.Windows.Forms.Button();
			this.btnBacnetTab = new System.Windows.Forms.Button();
			this.btnEvacTab = new System.Windows.Forms.Button();
			this.btnMapTab = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCaricaFileLic = new System.Windows.Forms.Button();
			this.btnActive = new System.Windows.Forms.Button();
			this.btnGmail = new System.Windows.Forms.Button();
			this.btnClearEspa444 = new System.Windows.Forms.Button();
			this.btnActionAdd = new System.Windows.Forms.Button();
			this.btnActionDel = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnReadOnvif = new System.Windows.Forms.Button();
			this.btnWriteOnvif = new System.Windows.Forms.Button();
			this.btnOnvifAdd = new System.Windows.Forms.Button();
			this.btnOnvifDel = new System.Windows.Forms.Button();
			this.btnNewMap = new System.Windows.Forms.Button();
			this.btnChangeImage = new System.Windows.Forms.Button();
			this.btnDeleteMaps = new System.Windows.Forms.Button();
			this.btnAddMarker = new System.Windows.Forms.Button();
			this.btnAddLink = new System.Windows.Forms.Button();
			this.btnAddAction = new System.Windows.Forms.Button();
			this.btnCloud = new System.Windows.Forms.Button();
			this.pnlFill = new System.Windows.Forms.Panel();
			this.pnlFrontTab = new System.Windows.Forms.Panel();
			this.pnlGeneral = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlSplitterBacnet = new System.Windows.Forms.Panel();
			this.lblBacnetTitle = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnAdvBacnet = new System.Windows.Forms.Button();
			this.pnlBacnet = new System.Windows.Forms.Panel();
			this.ckbBacnet = new MetroFramework.Controls.MetroCheckBox();
			this.lblBacnet = new System.Windows.Forms.Label();
			this.lblDeviceName = new System.Windows.Forms.Label();
			this.lblPassBacnet = new System.Windows.Forms.Label();
			this.txtPassBacnet = new System.Windows.Forms.TextBox();
			this.txtDeviceName = new System.Windows.Forms.TextBox();
			this.lblDeviceID = new System.Windows.Forms.Label();
			this.txtDeviceID = new System.Windows.Forms.TextBox();
			this.pnlSplitterMail = new System.Windows.Forms.Panel();
			this.lblMailSetting = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.btnAdvMail = new System.Windows.Forms.Button();
			this.pnlMail = new System.Windows.Forms.Panel();
			this.lblMit = new System.Windows.Forms.Label();
			this.btnShow = new System.Windows.Forms.Button();
			this.cmbAuthentication = new System.Windows.Forms.ComboBox();
			this.lblAutentication = new System.Windows.Forms.Label();
			this.lblSSL = new System.Windows.Forms.Label();
			this.cmbSSL = new System.Windows.Forms.ComboBox();
			this.lblSmtPort = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.txtSmtpPort = new System.Windows.Forms.TextBox();
			this.lblSender = new System.Windows.Forms.Label();
			this.lblSmtpServer = new System.Windows.Forms.Label();
			this.lblSubjct = new System.Windows.Forms.Label();
			this.txtSmtpServer = new System.Windows.Forms.TextBox();
			this.txtMittente = new System.Windows.Forms.TextBox();
			this.txtMailUser = new System.Windows.Forms.TextBox();
			this.lblMailPass = new System.Windows.Forms.Label();
			this.lblMailUser = new System.Windows.Forms.Label();
			this.txtMailPass = new System.Windows.Forms.TextBox();
			this.pnlSplitterDns = new System.Windows.Forms.Panel();
			this.lblDnsSetting = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.btnAdvDNS = new System.Windows.Forms.Button();
			this.pnlDns = new System.Windows.Forms.Panel();
			this.lblDns = new System.Windows.Forms.Label();
			this.lblRefresh = new System.Windows.Forms.Label();
			this.lblDomain = new System.Windows.Forms.Label();
			this.lblDnsPass = new System.Windows.Forms.Label();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.txtDnsPass = new System.Windows.Forms.TextBox();
			this.txtRefresh = new System.Windows.Forms.TextBox();
			this.lblDnsUser = new System.Windows.Forms.Label();
			this.txtDnsUser = new System.Windows.Forms.TextBox();
			this.cmbDns = new System.Windows.Forms.ComboBox();
			this.pnlSplitterNTP = new System.Windows.Forms.Panel();
			this.lblNtpSetting = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.btnAdvNtp = new System.Windows.Forms.Button();
			this.pnlNtp = new System.Windows.Forms.Panel();
			this.ckbNtpToPanelEnabled = new MetroFramework.Controls.MetroCheckBox();
			this.lblNtpToPanelEnabled = new System.Windows.Forms.Label();
			this.lblNtpServer = new System.Windows.Forms.Label();
			this.txtNtpServer = new System.Windows.Forms.TextBox();
			this.txtNtpRefresh = new System.Windows.Forms.TextBox();
			this.lblNtpRefresh = new System.Windows.Forms.Label();
			this.pnlSplitterSIA = new System.Windows.Forms.Panel();
			this.lblSIAIPSETTING = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.btnAdvSia = new System.Windows.Forms.Button();
			this.pnlSia = new System.Windows.Forms.Panel();
			this.lblUmKe = new System.Windows.Forms.Label();
			this.nudPeriodKE = new System.Windows.Forms.NumericUpDown();
			this.ckbSiaPointSet = new System.Windows.Forms.CheckBox();
			this.ckbPeriodKE = new System.Windows.Forms.CheckBox();
			this.ckbSiaPointlabel = new System.Windows.Forms.CheckBox();
			this.ckbSIA_ZoneSet = new System.Windows.Forms.CheckBox();
			this.ckbSiaZoneLabel = new System.Windows.Forms.CheckBox();
			this.ckbSIA_IP2RX_compatible = new System.Windows.Forms.CheckBox();
			this.ckbSiaBlockSet = new System.Windows.Forms.CheckBox();
			this.ckbSiaPanelLabel = new System.Windows.Forms.CheckBox();
			this.ckbSiaEventLabel = new System.Windows.Forms.CheckBox();
			this.pnlSplitterServer = new System.Windows.Forms.Panel();
			this.lblWebServerSetting = new System.Windows.Forms.Label();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.btnAdvServer = new System.Windows.Forms.Button();
			this.pnlServer = new System.Windows.Forms.Panel();
			this.lblVersionFrom = new System.Windows.Forms.Label();
			this.ckbAbilitaServer = new MetroFramework.Controls.MetroCheckBox();
			this.lblAbilitaServer = new System.Windows.Forms.Label();
			this.txtServerUser = new System.Windows.Forms.TextBox();
			this.lblServerPass = new System.Windows.Forms.Label();
			this.lblServerUser = new System.Windows.Forms.Label();
			this.txtServerPass = new System.Windows.Forms.TextBox();
			this.pnlSplitterEspa = new System.Windows.Forms.Panel();
			this.lblEspaSetting = new System.Windows.Forms.Label();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.btnAdvEspa = new System.Windows.Forms.Button();
			this.pnlEspa = new System.Windows.Forms.Panel();
			this.ckbLangCode = new MetroFramework.Controls.MetroCheckBox();
			this.lblLangCode = new System.Windows.Forms.Label();
			this.ckbAppendPointAddress = new MetroFramework.Controls.MetroCheckBox();
			this.lblAppendPointAddress = new System.Windows.Forms.Label();
			this.cmbSupervisionType = new System.Windows.Forms.ComboBox();
			this.lblSupervisionType = new System.Windows.Forms.Label();
			this.ckbDiscardEventLabel = new MetroFramework.Controls.MetroCheckBox();
			this.ckbIsMaster = new MetroFramework.Controls.MetroCheckBox();
			this.ckbAppendPanelLabel = new MetroFramework.Controls.MetroCheckBox();
			this.ckbAppendZoneLabel = new MetroFramework.Controls.MetroCheckBox();
			this.lblComm = new System.Windows.Forms.Label();
			this.lblDiscardEventLabel = new System.Windows.Forms.Label();
			this.cmbHandShake = new System.Windows.Forms.ComboBox();
			this.lblDataBit = new System.Windows.Forms.Label();
			this.lblBaudRate = new System.Windows.Forms.Label();
			this.lblHandShake = new System.Windows.Forms.Label();
			this.lblStopBit = new System.Windows.Forms.Label();
			this.cmbPagerAddress = new System.Windows.Forms.ComboBox();
			this.lblParita = new System.Windows.Forms.Label();
			this.cmbMyAddress = new System.Windows.Forms.ComboBox();
			this.lblMyAddress = new System.Windows.Forms.Label();
			this.cmbSeriale = new System.Windows.Forms.ComboBox();
			this.cmbParita = new System.Windows.Forms.ComboBox();
			this.lblIsMaster = new System.Windows.Forms.Label();
			this.cmbStopBit = new System.Windows.Forms.ComboBox();
			this.lblPagerAddress = new System.Windows.Forms.Label();
			this.cmbBaudRate = new System.Windows.Forms.ComboBox();
			this.lblAppendZoneLabel = new System.Windows.Forms.Label();
			this.cmbDataBit = new System.Windows.Forms.ComboBox();
			this.lblAppendPanelLabel = new System.Windows.Forms.Label();
			this.pnlSplitter485InGroups = new System.Windows.Forms.Panel();
			this.lbl485InGroups = new System.Windows.Forms.Label();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.btnAdv485InGroups = new System.Windows.Forms.Button();
			this.pnl485InGroups = new System.Windows.Forms.Panel();
			this.btnViewOutG6 = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnViewOutG5 = new System.Windows.Forms.Button();
			this.btnViewOutG4 = new System.Windows.Forms.Button();
			this.btnViewOutG3 = new System.Windows.Forms.Button();
			this.btnViewOutG2 = new System.Windows.Forms.Button();
			this.btnViewOutG = new System.Windows.Forms.Button();
			this.btnViewInG4 = new System.Windows.Forms.Button();
			this.btnViewInG3 = new System.Windows.Forms.Button();
			this.btnViewInG2 = new System.Windows.Forms.Button();
			this.btnViewInG = new System.Windows.Forms.Button();
			this.btn485Down = new System.Windows.Forms.Button();
			this.btn485Up = new System.Windows.Forms.Button();
			this.lbl485 = new System.Windows.Forms.Label();
			this.lblCurrent = new System.Windows.Forms.Label();
			this.lblNum485 = new System.Windows.Forms.Label();
			this.nudNum485 = new System.Windows.Forms.NumericUpDown();
			this.btnGroupOut6 = new System.Windows.Forms.Button();
			this.txtResetOutGroups = new System.Windows.Forms.TextBox();
			this.lblResetOutGroups = new System.Windows.Forms.Label();
			this.btnGroupOut5 = new System.Windows.Forms.Button();
			this.txtFaultOutGroups = new System.Windows.Forms.TextBox();
			this.lblFaultOutGroups = new System.Windows.Forms.Label();
			this.btnGroupOut4 = new System.Windows.Forms.Button();
			this.txtDialerOnOutGroups = new System.Windows.Forms.TextBox();
			this.lblDialerOnOutGroups = new System.Windows.Forms.Label();
			this.btnGroupOut3 = new System.Windows.Forms.Button();
			this.txtOffDialerOutGroups = new System.Windows.Forms.TextBox();
			this.lblOffDialerOutGroups = new System.Windows.Forms.Label();
			this.btnGroupOut2 = new System.Windows.Forms.Button();
			this.txtSilenceOutGroups = new System.Windows.Forms.TextBox();
			this.lblSilenceOutGroups = new System.Windows.Forms.Label();
			this.btnGroupOut = new System.Windows.Forms.Button();
			this.txtExtinguishmentOutGroups = new System.Windows.Forms.TextBox();
			this.lblExtinguishmentOutGroups = new System.Windows.Forms.Label();
			this.pnlOutTitle = new System.Windows.Forms.Panel();
			this.lblOutput = new System.Windows.Forms.Label();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.lblTestDialerInGroups = new System.Windows.Forms.Label();
			this.btnGroupIn4 = new System.Windows.Forms.Button();
			this.txtTestDialerInGroups = new System.Windows.Forms.TextBox();
			this.lblResetInGroups = new System.Windows.Forms.Label();
			this.btnGroupIn3 = new System.Windows.Forms.Button();
			this.txtResetInGroups = new System.Windows.Forms.TextBox();
			this.lblOffDIalerInGroups = new System.Windows.Forms.Label();
			this.btnGroupIn2 = new System.Windows.Forms.Button();
			this.txtOffDIalerInGroups = new System.Windows.Forms.TextBox();
			this.lblSilenceInGroups = new System.Windows.Forms.Label();
			this.btnGroupIn = new System.Windows.Forms.Button();
			this.txtSilenceInGroups = new System.Windows.Forms.TextBox();
			this.pnlInputTitle = new System.Windows.Forms.Panel();
			this.lblInput = new System.Windows.Forms.Label();
			this.pbInput = new System.Windows.Forms.PictureBox();
			this.pnlSplitterLogPrinter = new System.Windows.Forms.Panel();
			this.lblLogPrinter = new System.Windows.Forms.Label();
			this.pictureBox13 = new System.Windows.Forms.PictureBox();
			this.btnAdvLogPrinter = new System.Windows.Forms.Button();
			this.pnlLogPrinter = new System.Windows.Forms.Panel();
			this.ckbRts = new MetroFramework.Controls.MetroCheckBox();
			this.cmbFormat = new System.Windows.Forms.ComboBox();
			this.lblRts = new System.Windows.Forms.Label();
			this.lblFormat = new System.Windows.Forms.Label();
			this.pnlSmartLevel = new System.Windows.Forms.Panel();
			this.lblSmartLevel = new System.Windows.Forms.Label();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.btnAdvSmart = new System.Windows.Forms.Button();
			this.pnlSmartLevelAdd = new System.Windows.Forms.Panel();
			this.cmbCurrentSmartLevel = new System.Windows.Forms.ComboBox();
			this.lblCurrentSmartlevel = new System.Windows.Forms.Label();
			this.ckbSmartLAdd4 = new System.Windows.Forms.CheckBox();
			this.ckbSmartLAdd2 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.ckbSmartLAdd3 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.ckbSmartLAdd1 = new System.Windows.Forms.CheckBox();
			this.pnlOutput = new System.Windows.Forms.Panel();
			this.pnlOutputGroups = new System.Windows.Forms.Panel();
			this.btnGroupOutSmart = new System.Windows.Forms.Button();
			this.txtOutputGroups = new System.Windows.Forms.TextBox();
			this.btnViewOutGSmart = new System.Windows.Forms.Button();
			this.lblOutputGroups = new System.Windows.Forms.Label();
			this.ckbLogOutActivation = new MetroFramework.Controls.MetroToggle();
			this.lblLabel = new System.Windows.Forms.Label();
			this.lblLogOutActivation = new System.Windows.Forms.Label();
			this.ckbOutputLatched = new MetroFramework.Controls.MetroToggle();
			this.button1 = new System.Windows.Forms.Button();
			this.lblOutputLatched = new System.Windows.Forms.Label();
			this.ckbTacitabile = new MetroFramework.Controls.MetroToggle();
			this.lblTacitabile = new System.Windows.Forms.Label();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.pnlSettingsLeft = new System.Windows.Forms.Panel();
			this.pnlSerialCcom = new System.Windows.Forms.Panel();
			this.pcbSerial = new System.Windows.Forms.PictureBox();
			this.lblRS485_2 = new System.Windows.Forms.Label();
			this.cmbRS485_2 = new System.Windows.Forms.ComboBox();
			this.lblRS485_1 = new System.Windows.Forms.Label();
			this.cmbRS485_1 = new System.Windows.Forms.ComboBox();
			this.lblRS232_2 = new System.Windows.Forms.Label();
			this.cmbRS232_2 = new System.Windows.Forms.ComboBox();
			this.lblRS232_1 = new System.Windows.Forms.Label();
			this.cmbRS232_1 = new System.Windows.Forms.ComboBox();
			this.txtSn = new System.Windows.Forms.Label();
			this.lblSn = new System.Windows.Forms.Label();
			this.pnlNetwork = new System.Windows.Forms.Panel();
			this.lblModBusDaIP = new System.Windows.Forms.Label();
			this.ckbModBusDaIP = new MetroFramework.Controls.MetroCheckBox();
			this.ckbWebSilenceEnabled = new MetroFramework.Controls.MetroCheckBox();
			this.txtGateway1 = new System.Windows.Forms.TextBox();
			this.txtGateway2 = new System.Windows.Forms.TextBox();
			this.txtGateway3 = new System.Windows.Forms.TextBox();
			this.lblWebSilenceEnabled = new System.Windows.Forms.Label();
			this.txtGateway4 = new System.Windows.Forms.TextBox();
			this.txtNetMask1 = new System.Windows.Forms.TextBox();
			this.lblTimezone = new System.Windows.Forms.Label();
			this.txtNetMask2 = new System.Windows.Forms.TextBox();
			this.txtNetMask3 = new System.Windows.Forms.TextBox();
			this.cmbTimeZone = new System.Windows.Forms.ComboBox();
			this.txtNetMask4 = new System.Windows.Forms.TextBox();
			this.txtIP1 = new System.Windows.Forms.TextBox();
			this.txtIP2 = new System.Windows.Forms.TextBox();
			this.txtIP3 = new System.Windows.Forms.TextBox();
			this.ckbWebResetEnabled = new MetroFramework.Controls.MetroCheckBox();
			this.txtIP4 = new System.Windows.Forms.TextBox();
			this.lblWebResetEnabled = new System.Windows.Forms.Label();
			this.lblIp = new System.Windows.Forms.Label();
			this.lblWebPort = new System.Windows.Forms.Label();
			this.txtWebPort = new System.Windows.Forms.TextBox();
			this.txtGateway = new System.Windows.Forms.TextBox();
			this.lblGateway = new System.Windows.Forms.Label();
			this.lblCommPort = new System.Windows.Forms.Label();
			this.txtNetMask = new System.Windows.Forms.TextBox();
			this.txtDnsServer = new System.Windows.Forms.TextBox();
			this.txtCommPort = new System.Windows.Forms.TextBox();
			this.lblNetMask = new System.Windows.Forms.Label();
			this.lblDnsServer = new System.Windows.Forms.Label();
			this.txtSSLport = new System.Windows.Forms.TextBox();
			this.lblSSLport = new System.Windows.Forms.Label();
			this.txtIp = new System.Windows.Forms.TextBox();
			this.ckbDhcp = new MetroFramework.Controls.MetroCheckBox();
			this.ckbUPNP = new MetroFramework.Controls.MetroCheckBox();
			this.ckbSSL = new MetroFramework.Controls.MetroCheckBox();
			this.lblUpnc = new System.Windows.Forms.Label();
			this.lblDhcp = new System.Windows.Forms.Label();
			this.pcbCase = new System.Windows.Forms.PictureBox();
			this.pnlActionTab = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dgAzioniCentrale = new System.Windows.Forms.DataGridView();
			this.panel7 = new System.Windows.Forms.Panel();
			this.pnlActionNoSelect = new System.Windows.Forms.Panel();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.btnAddActionEmpty = new System.Windows.Forms.Button();
			this.btnActionFake = new System.Windows.Forms.Button();
			this.btnRefreshFake = new System.Windows.Forms.Button();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.lblAddNew = new System.Windows.Forms.Label();
			this.lblEmpty = new System.Windows.Forms.Label();
			this.pnlActionList = new System.Windows.Forms.Panel();
			this.pnlCloudTab = new System.Windows.Forms.Panel();
			this.pnlOnvifTab = new System.Windows.Forms.Panel();
			this.pnlBacnetTab = new System.Windows.Forms.Panel();
			this.pnlMapTab = new System.Windows.Forms.Panel();
			this.pnlEvacTab = new System.Windows.Forms.Panel();
			this.pnlRubrica = new System.Windows.Forms.Panel();
			this.dgRubrica = new System.Windows.Forms.DataGridView();
			this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlRubricaLeft = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlAddressTab = new System.Windows.Forms.Panel();
			this.flpAddressList = new System.Windows.Forms.FlowLayoutPanel();
			this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);

			((System.ComponentModel.ISupportInitialize)(this.dgAzioni)).BeginInit();
			this.panelAction.SuspendLayout();
			this.flpTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlFill.SuspendLayout();
			this.pnlFrontTab.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlSplitterBacnet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.pnlBacnet.SuspendLayout();
			this.pnlSplitterMail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.pnlMail.SuspendLayout();
			this.pnlSplitterDns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.pnlDns.SuspendLayout();
			this.pnlSplitterNTP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.pnlNtp.SuspendLayout();
			this.pnlSplitterSIA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.pnlSia.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPeriodKE)).BeginInit();
			this.pnlSplitterServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			this.pnlServer.SuspendLayout();
			this.pnlSplitterEspa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			this.pnlEspa.SuspendLayout();
			this.pnlSplitter485InGroups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			this.pnl485InGroups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNum485)).BeginInit();
			this.pnlOutTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
			this.pnlInputTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbInput)).BeginInit();
			this.pnlSplitterLogPrinter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
			this.pnlLogPrinter.SuspendLayout();
			this.pnlSmartLevel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
			this.pnlSmartLevelAdd.SuspendLayout();
			this.pnlOutput.SuspendLayout();
			this.pnlOutputGroups.SuspendLayout();
			this.pnlSettingsLeft.SuspendLayout();
			this.pnlSerialCcom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbSerial)).BeginInit();
			this.pnlNetwork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbCase)).BeginInit();
			this.pnlActionTab.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAzioniCentrale)).BeginInit();
			this.panel7.SuspendLayout();
			this.pnlActionNoSelect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
			this.pnlActionList.SuspendLayout();
			this.pnlRubrica.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgRubrica)).BeginInit();
			this.pnlRubricaLeft.SuspendLayout();
			this.pnlAddressTab.SuspendLayout();
			this.SuspendLayout();

			#region Action Panel

			// 
			// dgAzioni
			// 
			this.dgAzioni.AllowUserToAddRows = false;
			this.dgAzioni.AllowUserToDeleteRows = false;
			this.dgAzioni.AllowUserToResizeColumns = false;
			this.dgAzioni.AllowUserToResizeRows = false;
			this.dgAzioni.BackgroundColor = System.Drawing.Color.DimGray;
			this.dgAzioni.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgAzioni.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgAzioni.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgAzioni.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgAzioni.EnableHeadersVisualStyles = false;
			this.dgAzioni.GridColor = System.Drawing.Color.DimGray;
			this.dgAzioni.Location = new System.Drawing.Point(336, 20);
			this.dgAzioni.MultiSelect = false;
			this.dgAzioni.Name = "dgAzioni";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgAzioni.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgAzioni.RowHeadersVisible = false;
			this.dgAzioni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAzioni.Size = new System.Drawing.Size(1165, 745);
			this.dgAzioni.TabIndex = 19;
			this.dgAzioni.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgAzioni_CellPainting);
			this.dgAzioni.SelectionChanged += new System.EventHandler(this.dgAzioni_SelectionChanged);
			// 
			// panelAction
			// 
			this.panelAction.Controls.Add(this.cmbPreset2);
			this.panelAction.Controls.Add(this.cmbPreset);
			this.panelAction.Controls.Add(this.cmbCamera);
			this.panelAction.Controls.Add(this.ckbSnpshotSD);
			this.panelAction.Controls.Add(this.textBox22);
			this.panelAction.Controls.Add(this.textBox21);
			this.panelAction.Controls.Add(this.lblPreset2);
			this.panelAction.Controls.Add(this.lblPreset1);
			this.panelAction.Controls.Add(this.lblCamera);
			this.panelAction.Controls.Add(this.label29);
			this.panelAction.Controls.Add(this.label28);
			this.panelAction.Controls.Add(this.label27);
			this.panelAction.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelAction.Location = new System.Drawing.Point(0, 552);
			this.panelAction.Name = "panelAction";
			this.panelAction.Size = new System.Drawing.Size(316, 173);
			this.panelAction.TabIndex = 20;
			this.panelAction.Visible = false;
			// 
			// cmbPreset2
			// 
			this.cmbPreset2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPreset2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPreset2.ForeColor = System.Drawing.Color.DimGray;
			this.cmbPreset2.FormattingEnabled = true;
			this.cmbPreset2.Location = new System.Drawing.Point(32, 61);
			this.cmbPreset2.Name = "cmbPreset2";
			this.cmbPreset2.Size = new System.Drawing.Size(166, 23);
			this.cmbPreset2.TabIndex = 190;
			// 
			// cmbPreset
			// 
			this.cmbPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPreset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPreset.ForeColor = System.Drawing.Color.DimGray;
			this.cmbPreset.FormattingEnabled = true;
			this.cmbPreset.Location = new System.Drawing.Point(32, 34);
			this.cmbPreset.Name = "cmbPreset";
			this.cmbPreset.Size = new System.Drawing.Size(166, 23);
			this.cmbPreset.TabIndex = 189;
			// 
			// cmbCamera
			// 
			this.cmbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCamera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbCamera.ForeColor = System.Drawing.Color.DimGray;
			this.cmbCamera.FormattingEnabled = true;
			this.cmbCamera.Location = new System.Drawing.Point(32, 6);
			this.cmbCamera.Name = "cmbCamera";
			this.cmbCamera.Size = new System.Drawing.Size(166, 23);
			this.cmbCamera.TabIndex = 188;
			this.cmbCamera.SelectionChangeCommitted += new System.EventHandler(this.cmbCamera_SelectionChangeCommitted);
			// 
			// ckbSnpshotSD
			// 
			this.ckbSnpshotSD.AutoSize = true;
			this.ckbSnpshotSD.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ckbSnpshotSD.ForeColor = System.Drawing.Color.DimGray;
			this.ckbSnpshotSD.Location = new System.Drawing.Point(32, 92);
			this.ckbSnpshotSD.Name = "ckbSnpshotSD";
			this.ckbSnpshotSD.Size = new System.Drawing.Size(147, 19);
			this.ckbSnpshotSD.TabIndex = 16;
			this.ckbSnpshotSD.Text = "SnapShot su SD Card";
			this.ckbSnpshotSD.UseVisualStyleBackColor = true;
			// 
			// textBox22
			// 
			this.textBox22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox22.ForeColor = System.Drawing.Color.DimGray;
			this.textBox22.Location = new System.Drawing.Point(32, 117);
			this.textBox22.Name = "textBox22";
			this.textBox22.Size = new System.Drawing.Size(166, 21);
			this.textBox22.TabIndex = 10;
			this.textBox22.Visible = false;
			// 
			// textBox21
			// 
			this.textBox21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox21.ForeColor = System.Drawing.Color.DimGray;
			this.textBox21.Location = new System.Drawing.Point(32, 143);
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(166, 21);
			this.textBox21.TabIndex = 9;
			this.textBox21.Visible = false;
			// 
			// lblPreset2
			// 
			this.lblPreset2.AutoSize = true;
			this.lblPreset2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblPreset2.ForeColor = System.Drawing.Color.DimGray;
			this.lblPreset2.Location = new System.Drawing.Point(200, 61);
			this.lblPreset2.Name = "lblPreset2";
			this.lblPreset2.Size = new System.Drawing.Size(52, 15);
			this.lblPreset2.TabIndex = 7;
			this.lblPreset2.Text = "Preset2";
			// 
			// lblPreset1
			// 
			this.lblPreset1.AutoSize = true;
			this.lblPreset1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblPreset1.ForeColor = System.Drawing.Color.DimGray;
			this.lblPreset1.Location = new System.Drawing.Point(200, 35);
			this.lblPreset1.Name = "lblPreset1";
			this.lblPreset1.Size = new System.Drawing.Size(52, 15);
			this.lblPreset1.TabIndex = 6;
			this.lblPreset1.Text = "Preset1";
			// 
			// lblCamera
			// 
			this.lblCamera.AutoSize = true;
			this.lblCamera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblCamera.ForeColor = System.Drawing.Color.DimGray;
			this.lblCamera.Location = new System.Drawing.Point(200, 9);
			this.lblCamera.Name = "lblCamera";
			this.lblCamera.Size = new System.Drawing.Size(52, 15);
			this.lblCamera.TabIndex = 5;
			this.lblCamera.Text = "Camera";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label29.ForeColor = System.Drawing.Color.DimGray;
			this.label29.Location = new System.Drawing.Point(200, 92);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(52, 15);
			this.label29.TabIndex = 4;
			this.label29.Text = "Camera";
			this.label29.Visible = false;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label28.ForeColor = System.Drawing.Color.DimGray;
			this.label28.Location = new System.Drawing.Point(200, 146);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(100, 15);
			this.label28.TabIndex = 3;
			this.label28.Text = "Attach File (TBD)";
			this.label28.Visible = false;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label27.ForeColor = System.Drawing.Color.DimGray;
			this.label27.Location = new System.Drawing.Point(200, 120);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(96, 15);
			this.label27.TabIndex = 2;
			this.label27.Text = "Body Text (TBD)";
			this.label27.Visible = false;
			// 
			// flpTitle
			// 
			this.flpTitle.AutoScroll = true;
			this.flpTitle.BackColor = System.Drawing.Color.Transparent;
			this.flpTitle.Controls.Add(this.btnSerial);
			this.flpTitle.Controls.Add(this.btnFrontTab);
			this.flpTitle.Controls.Add(this.btnAddressTab);
			this.flpTitle.Controls.Add(this.btnActionTab);
			this.flpTitle.Controls.Add(this.btnActionCentraleTab);
			this.flpTitle.Controls.Add(this.btnOnvifTab);
			this.flpTitle.Controls.Add(this.btnBacnetTab);
			this.flpTitle.Controls.Add(this.btnEvacTab);
			this.flpTitle.Controls.Add(this.btnMapTab);
			this.flpTitle.Controls.Add(this.pictureBox1);
			this.flpTitle.Controls.Add(this.btnCaricaFileLic);
			this.flpTitle.Controls.Add(this.btnActive);
			this.flpTitle.Controls.Add(this.btnGmail);
			this.flpTitle.Controls.Add(this.btnClearEspa444);
			this.flpTitle.Controls.Add(this.btnActionAdd);
			this.flpTitle.Controls.Add(this.btnActionDel);
			this.flpTitle.Controls.Add(this.btnClear);
			this.flpTitle.Controls.Add(this.btnReadOnvif);
			this.flpTitle.Controls.Add(this.btnWriteOnvif);
			this.flpTitle.Controls.Add(this.btnOnvifAdd);
			this.flpTitle.Controls.Add(this.btnOnvifDel);
			this.flpTitle.Controls.Add(this.btnNewMap);
			this.flpTitle.Controls.Add(this.btnChangeImage);
			this.flpTitle.Controls.Add(this.btnDeleteMaps);
			this.flpTitle.Controls.Add(this.btnAddMarker);
			this.flpTitle.Controls.Add(this.btnAddLink);
			this.flpTitle.Controls.Add(this.btnAddAction);
			this.flpTitle.Controls.Add(this.btnCloud);
			this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.flpTitle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpTitle.Location = new System.Drawing.Point(0, 0);
			this.flpTitle.Name = "flpTitle";
			this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
			this.flpTitle.Size = new System.Drawing.Size(1501, 68);
			this.flpTitle.TabIndex = 220;
			// 
			// btnSerial
			// 
			this.btnSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnSerial.AutoSize = true;
			this.btnSerial.BackColor = System.Drawing.Color.PaleVioletRed;
			this.btnSerial.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_serial;
			this.btnSerial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSerial.FlatAppearance.BorderSize = 0;
			this.btnSerial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSerial.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSerial.ForeColor = System.Drawing.Color.White;
			this.btnSerial.Location = new System.Drawing.Point(8, 8);
			this.btnSerial.Name = "btnSerial";
			this.btnSerial.Size = new System.Drawing.Size(100, 40);
			this.btnSerial.TabIndex = 222;
			this.btnSerial.Tag = "_serial";
			this.btnSerial.Text = "_SERIAL";
			this.btnSerial.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnSerial.UseVisualStyleBackColor = false;
			this.btnSerial.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnFrontTab
			// 
			this.btnFrontTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnFrontTab.AutoSize = true;
			this.btnFrontTab.BackColor = System.Drawing.Color.Crimson;
			this.btnFrontTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_options;
			this.btnFrontTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnFrontTab.FlatAppearance.BorderSize = 0;
			this.btnFrontTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFrontTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnFrontTab.ForeColor = System.Drawing.Color.White;
			this.btnFrontTab.Location = new System.Drawing.Point(114, 8);
			this.btnFrontTab.Name = "btnFrontTab";
			this.btnFrontTab.Size = new System.Drawing.Size(100, 40);
			this.btnFrontTab.TabIndex = 177;
			this.btnFrontTab.Tag = "_front";
			this.btnFrontTab.Text = "_FRONT";
			this.btnFrontTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnFrontTab.UseVisualStyleBackColor = false;
			this.btnFrontTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnAddressTab
			// 
			this.btnAddressTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnAddressTab.AutoSize = true;
			this.btnAddressTab.BackColor = System.Drawing.Color.Crimson;
			this.btnAddressTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_contacts;
			this.btnAddressTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnAddressTab.FlatAppearance.BorderSize = 0;
			this.btnAddressTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddressTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddressTab.ForeColor = System.Drawing.Color.White;
			this.btnAddressTab.Location = new System.Drawing.Point(220, 8);
			this.btnAddressTab.Name = "btnAddressTab";
			this.btnAddressTab.Size = new System.Drawing.Size(100, 40);
			this.btnAddressTab.TabIndex = 179;
			this.btnAddressTab.Tag = "_address";
			this.btnAddressTab.Text = "_RUBRICA";
			this.btnAddressTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAddressTab.UseVisualStyleBackColor = false;
			this.btnAddressTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnActionTab
			// 
			this.btnActionTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnActionTab.AutoSize = true;
			this.btnActionTab.BackColor = System.Drawing.Color.Crimson;
			this.btnActionTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_action;
			this.btnActionTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnActionTab.FlatAppearance.BorderSize = 0;
			this.btnActionTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnActionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnActionTab.ForeColor = System.Drawing.Color.White;
			this.btnActionTab.Location = new System.Drawing.Point(326, 8);
			this.btnActionTab.Name = "btnActionTab";
			this.btnActionTab.Size = new System.Drawing.Size(100, 40);
			this.btnActionTab.TabIndex = 181;
			this.btnActionTab.Tag = "_action";
			this.btnActionTab.Text = "_AZIONI";
			this.btnActionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnActionTab.UseVisualStyleBackColor = false;
			this.btnActionTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnActionCentraleTab
			// 
			this.btnActionCentraleTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnActionCentraleTab.AutoSize = true;
			this.btnActionCentraleTab.BackColor = System.Drawing.Color.Crimson;
			this.btnActionCentraleTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_action;
			this.btnActionCentraleTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnActionCentraleTab.FlatAppearance.BorderSize = 0;
			this.btnActionCentraleTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnActionCentraleTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnActionCentraleTab.ForeColor = System.Drawing.Color.White;
			this.btnActionCentraleTab.Location = new System.Drawing.Point(432, 8);
			this.btnActionCentraleTab.Name = "btnActionCentraleTab";
			this.btnActionCentraleTab.Size = new System.Drawing.Size(100, 40);
			this.btnActionCentraleTab.TabIndex = 223;
			this.btnActionCentraleTab.Tag = "_actionCentrale";
			this.btnActionCentraleTab.Text = "_AZIONI";
			this.btnActionCentraleTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnActionCentraleTab.UseVisualStyleBackColor = false;
			this.btnActionCentraleTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnOnvifTab
			// 
			this.btnOnvifTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnOnvifTab.AutoSize = true;
			this.btnOnvifTab.BackColor = System.Drawing.Color.Crimson;
			this.btnOnvifTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_camera;
			this.btnOnvifTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOnvifTab.FlatAppearance.BorderSize = 0;
			this.btnOnvifTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOnvifTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOnvifTab.ForeColor = System.Drawing.Color.White;
			this.btnOnvifTab.Location = new System.Drawing.Point(538, 8);
			this.btnOnvifTab.Name = "btnOnvifTab";
			this.btnOnvifTab.Size = new System.Drawing.Size(100, 40);
			this.btnOnvifTab.TabIndex = 184;
			this.btnOnvifTab.Tag = "_onvif";
			this.btnOnvifTab.Text = "_ONVIF";
			this.btnOnvifTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnOnvifTab.UseVisualStyleBackColor = false;
			this.btnOnvifTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnBacnetTab
			// 
			this.btnBacnetTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnBacnetTab.AutoSize = true;
			this.btnBacnetTab.BackColor = System.Drawing.Color.Crimson;
			this.btnBacnetTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_bacnet;
			this.btnBacnetTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnBacnetTab.FlatAppearance.BorderSize = 0;
			this.btnBacnetTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBacnetTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBacnetTab.ForeColor = System.Drawing.Color.White;
			this.btnBacnetTab.Location = new System.Drawing.Point(644, 8);
			this.btnBacnetTab.Name = "btnBacnetTab";
			this.btnBacnetTab.Size = new System.Drawing.Size(101, 40);
			this.btnBacnetTab.TabIndex = 182;
			this.btnBacnetTab.Tag = "_bacnet";
			this.btnBacnetTab.Text = "_BACNET";
			this.btnBacnetTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnBacnetTab.UseVisualStyleBackColor = false;
			this.btnBacnetTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnEvacTab
			// 
			this.btnEvacTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnEvacTab.AutoSize = true;
			this.btnEvacTab.BackColor = System.Drawing.Color.Crimson;
			this.btnEvacTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_evac;
			this.btnEvacTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnEvacTab.FlatAppearance.BorderSize = 0;
			this.btnEvacTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEvacTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEvacTab.ForeColor = System.Drawing.Color.White;
			this.btnEvacTab.Location = new System.Drawing.Point(751, 8);
			this.btnEvacTab.Name = "btnEvacTab";
			this.btnEvacTab.Size = new System.Drawing.Size(100, 40);
			this.btnEvacTab.TabIndex = 185;
			this.btnEvacTab.Tag = "_evac";
			this.btnEvacTab.Text = "_EVAC ";
			this.btnEvacTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnEvacTab.UseVisualStyleBackColor = false;
			this.btnEvacTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// btnMapTab
			// 
			this.btnMapTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnMapTab.AutoSize = true;
			this.btnMapTab.BackColor = System.Drawing.Color.Crimson;
			this.btnMapTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_maps;
			this.btnMapTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnMapTab.FlatAppearance.BorderSize = 0;
			this.btnMapTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMapTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMapTab.ForeColor = System.Drawing.Color.White;
			this.btnMapTab.Location = new System.Drawing.Point(857, 8);
			this.btnMapTab.Name = "btnMapTab";
			this.btnMapTab.Size = new System.Drawing.Size(100, 40);
			this.btnMapTab.TabIndex = 204;
			this.btnMapTab.Tag = "_map";
			this.btnMapTab.Text = "_MAPPE";
			this.btnMapTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnMapTab.UseVisualStyleBackColor = false;
			this.btnMapTab.Click += new System.EventHandler(this.btnChangeTab_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(963, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(8, 40);
			this.pictureBox1.TabIndex = 183;
			this.pictureBox1.TabStop = false;
			// 
			// btnCaricaFileLic
			// 
			this.btnCaricaFileLic.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnCaricaFileLic.BackColor = System.Drawing.Color.Crimson;
			this.btnCaricaFileLic.BackgroundImage = PanelAnchise.Properties.Resources.button_license_open;
			this.btnCaricaFileLic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnCaricaFileLic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCaricaFileLic.ForeColor = System.Drawing.Color.White;
			this.btnCaricaFileLic.Location = new System.Drawing.Point(977, 8);
			this.btnCaricaFileLic.Name = "btnCaricaFileLic";
			this.btnCaricaFileLic.Size = new System.Drawing.Size(40, 40);
			this.btnCaricaFileLic.TabIndex = 219;
			this.btnCaricaFileLic.UseVisualStyleBackColor = false;
			this.btnCaricaFileLic.Click += new System.EventHandler(this.btnCaricaFileLic_Click);
			// 
			// btnActive
			// 
			this.btnActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnActive.BackColor = System.Drawing.Color.Crimson;
			this.btnActive.BackgroundImage = global::PanelAnchise.Properties.Resources.button_license_activate;
			this.btnActive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnActive.ForeColor = System.Drawing.Color.White;
			this.btnActive.Location = new System.Drawing.Point(1023, 8);
			this.btnActive.Name = "btnActive";
			this.btnActive.Size = new System.Drawing.Size(40, 40);
			this.btnActive.TabIndex = 218;
			this.btnActive.UseVisualStyleBackColor = false;
			this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
			// 
			// btnGmail
			// 
			this.btnGmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnGmail.BackColor = System.Drawing.Color.Crimson;
			this.btnGmail.BackgroundImage = PanelAnchise.Properties.Resources.button_gmail;
			this.btnGmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnGmail.Enabled = false;
			this.btnGmail.FlatAppearance.BorderSize = 0;
			this.btnGmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGmail.ForeColor = System.Drawing.Color.DimGray;
			this.btnGmail.Location = new System.Drawing.Point(1069, 8);
			this.btnGmail.Name = "btnGmail";
			this.btnGmail.Size = new System.Drawing.Size(40, 40);
			this.btnGmail.TabIndex = 192;
			this.btnGmail.Tag = "_front";
			this.btnGmail.UseVisualStyleBackColor = false;
			this.btnGmail.Click += new System.EventHandler(this.btnGmail_Click);
			// 
			// btnClearEspa444
			// 
			this.btnClearEspa444.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnClearEspa444.BackColor = System.Drawing.Color.Crimson;
			this.btnClearEspa444.BackgroundImage = PanelAnchise.Properties.Resources.button_clear;
			this.btnClearEspa444.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClearEspa444.FlatAppearance.BorderSize = 0;
			this.btnClearEspa444.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearEspa444.ForeColor = System.Drawing.Color.DimGray;
			this.btnClearEspa444.Location = new System.Drawing.Point(1115, 8);
			this.btnClearEspa444.Name = "btnClearEspa444";
			this.btnClearEspa444.Size = new System.Drawing.Size(40, 40);
			this.btnClearEspa444.TabIndex = 197;
			this.btnClearEspa444.Tag = "_front";
			this.btnClearEspa444.UseVisualStyleBackColor = false;
			this.btnClearEspa444.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnActionAdd
			// 
			this.btnActionAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnActionAdd.BackColor = System.Drawing.Color.Crimson;
			this.btnActionAdd.BackgroundImage = PanelAnchise.Properties.Resources.button_action_add_2;
			this.btnActionAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnActionAdd.FlatAppearance.BorderSize = 0;
			this.btnActionAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnActionAdd.ForeColor = System.Drawing.Color.DimGray;
			this.btnActionAdd.Location = new System.Drawing.Point(1161, 8);
			this.btnActionAdd.Name = "btnActionAdd";
			this.btnActionAdd.Size = new System.Drawing.Size(40, 40);
			this.btnActionAdd.TabIndex = 205;
			this.btnActionAdd.Tag = "_LOAD_BTN";
			this.btnActionAdd.UseVisualStyleBackColor = false;
			this.btnActionAdd.Click += new System.EventHandler(this.btnActionAdd_Click);
			// 
			// btnActionDel
			// 
			this.btnActionDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnActionDel.BackColor = System.Drawing.Color.Crimson;
			this.btnActionDel.BackgroundImage = PanelAnchise.Properties.Resources.button_action_del;
			this.btnActionDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnActionDel.FlatAppearance.BorderSize = 0;
			this.btnActionDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnActionDel.ForeColor = System.Drawing.Color.DimGray;
			this.btnActionDel.Location = new System.Drawing.Point(1207, 8);
			this.btnActionDel.Name = "btnActionDel";
			this.btnActionDel.Size = new System.Drawing.Size(40, 40);
			this.btnActionDel.TabIndex = 206;
			this.btnActionDel.Tag = "_LOAD_OUT";
			this.btnActionDel.UseVisualStyleBackColor = false;
			this.btnActionDel.Click += new System.EventHandler(this.btnActionDel_Click);
			// 
			// btnClear
			// 
			this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnClear.BackColor = System.Drawing.Color.Crimson;
			this.btnClear.BackgroundImage = PanelAnchise.Properties.Resources.button_action_clean;
			this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClear.FlatAppearance.BorderSize = 0;
			this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClear.ForeColor = System.Drawing.Color.White;
			this.btnClear.Location = new System.Drawing.Point(1253, 8);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(40, 40);
			this.btnClear.TabIndex = 207;
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnReadOnvif
			// 
			this.btnReadOnvif.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnReadOnvif.BackColor = System.Drawing.Color.Crimson;
			this.btnReadOnvif.BackgroundImage = PanelAnchise.Properties.Resources.button_onvif_read;
			this.btnReadOnvif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnReadOnvif.FlatAppearance.BorderSize = 0;
			this.btnReadOnvif.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReadOnvif.ForeColor = System.Drawing.Color.DimGray;
			this.btnReadOnvif.Location = new System.Drawing.Point(1299, 8);
			this.btnReadOnvif.Name = "btnReadOnvif";
			this.btnReadOnvif.Size = new System.Drawing.Size(40, 40);
			this.btnReadOnvif.TabIndex = 210;
			this.btnReadOnvif.Tag = "_LOAD_BTN";
			this.btnReadOnvif.UseVisualStyleBackColor = false;
			this.btnReadOnvif.Visible = false;
			this.btnReadOnvif.Click += new System.EventHandler(this.btnReadOnvif_Click);
			// 
			// btnWriteOnvif
			// 
			this.btnWriteOnvif.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnWriteOnvif.BackColor = System.Drawing.Color.Crimson;
			this.btnWriteOnvif.BackgroundImage = PanelAnchise.Properties.Resources.button_onvif_write;
			this.btnWriteOnvif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnWriteOnvif.FlatAppearance.BorderSize = 0;
			this.btnWriteOnvif.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWriteOnvif.ForeColor = System.Drawing.Color.DimGray;
			this.btnWriteOnvif.Location = new System.Drawing.Point(1345, 8);
			this.btnWriteOnvif.Name = "btnWriteOnvif";
			this.btnWriteOnvif.Size = new System.Drawing.Size(40, 40);
			this.btnWriteOnvif.TabIndex = 217;
			this.btnWriteOnvif.Tag = "_LOAD_BTN";
			this.btnWriteOnvif.UseVisualStyleBackColor = false;
			this.btnWriteOnvif.Visible = false;
			this.btnWriteOnvif.Click += new System.EventHandler(this.btnWriteOnvif_Click);
			// 
			// btnOnvifAdd
			// 
			this.btnOnvifAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnOnvifAdd.BackColor = System.Drawing.Color.Crimson;
			this.btnOnvifAdd.BackgroundImage = PanelAnchise.Properties.Resources.button_onvif_add;
			this.btnOnvifAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOnvifAdd.FlatAppearance.BorderSize = 0;
			this.btnOnvifAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOnvifAdd.ForeColor = System.Drawing.Color.DimGray;
			this.btnOnvifAdd.Location = new System.Drawing.Point(1391, 8);
			this.btnOnvifAdd.Name = "btnOnvifAdd";
			this.btnOnvifAdd.Size = new System.Drawing.Size(40, 40);
			this.btnOnvifAdd.TabIndex = 208;
			this.btnOnvifAdd.Tag = "_LOAD_BTN";
			this.btnOnvifAdd.UseVisualStyleBackColor = false;
			this.btnOnvifAdd.Click += new System.EventHandler(this.btnOnvifAdd_Click);
			// 
			// btnOnvifDel
			// 
			this.btnOnvifDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnOnvifDel.BackColor = System.Drawing.Color.Crimson;
			this.btnOnvifDel.BackgroundImage = PanelAnchise.Properties.Resources.button_onvif_del;
			this.btnOnvifDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOnvifDel.FlatAppearance.BorderSize = 0;
			this.btnOnvifDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOnvifDel.ForeColor = System.Drawing.Color.DimGray;
			this.btnOnvifDel.Location = new System.Drawing.Point(1437, 8);
			this.btnOnvifDel.Name = "btnOnvifDel";
			this.btnOnvifDel.Size = new System.Drawing.Size(40, 40);
			
			InitializeComponentPart2();
            InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
			#endregion
		}
	}
}
