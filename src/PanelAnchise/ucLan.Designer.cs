using MetroFramework.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace PanelAnchise
{
    partial class ucLan
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.btnFrontTab = new System.Windows.Forms.Button();
            this.btnAddressTab = new System.Windows.Forms.Button();
            this.btnActionTab = new System.Windows.Forms.Button();
            this.btnOnvifTab = new System.Windows.Forms.Button();
            this.btnBacnetTab = new System.Windows.Forms.Button();
            this.btnEvacTab = new System.Windows.Forms.Button();
            this.btnMapTab = new System.Windows.Forms.Button();
            this.btnCloudTab = new System.Windows.Forms.Button();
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
            this.panel3 = new System.Windows.Forms.Panel();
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
            this.cmbSiaType = new System.Windows.Forms.ComboBox();
            this.lblSiaType = new System.Windows.Forms.Label();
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
            this.pnlSplitterLog = new System.Windows.Forms.Panel();
            this.lblLogOnUartFormat = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.btnAdvLogOn = new System.Windows.Forms.Button();
            this.pnlLogOnUartFormat = new System.Windows.Forms.Panel();
            this.ckbLogOn = new MetroFramework.Controls.MetroCheckBox();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.pnlSplitterSmart = new System.Windows.Forms.Panel();
            this.lblSmart485Option = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.btnAdvSmart = new System.Windows.Forms.Button();
            this.pnlSmart = new System.Windows.Forms.Panel();
            this.lblSmart3 = new System.Windows.Forms.Label();
            this.lblSmart2 = new System.Windows.Forms.Label();
            this.lblSmart1 = new System.Windows.Forms.Label();
            this.ckbSmartBit3 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSmartBit2 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSmartBit1 = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSmart = new MetroFramework.Controls.MetroCheckBox();
            this.lblSmart = new System.Windows.Forms.Label();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.pnlNetwork = new System.Windows.Forms.Panel();
            this.lblModBusDaIP = new System.Windows.Forms.Label();
            this.ckbModBusDaIP = new MetroFramework.Controls.MetroCheckBox();
            this.ckbWebSilenceEnabled = new MetroFramework.Controls.MetroCheckBox();
            this.lblWebSilenceEnabled = new System.Windows.Forms.Label();
            this.lblTimezone = new System.Windows.Forms.Label();
            this.cmbTimeZone = new System.Windows.Forms.ComboBox();
            this.ckbWebResetEnabled = new MetroFramework.Controls.MetroCheckBox();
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
            this.pnlCloudTab = new System.Windows.Forms.Panel();
            this.pnlOnvifTab = new System.Windows.Forms.Panel();
            this.pnlBacnetTab = new System.Windows.Forms.Panel();
            this.pnlMapTab = new System.Windows.Forms.Panel();
            this.pnlEvacTab = new System.Windows.Forms.Panel();
            this.pnlAddressTab = new System.Windows.Forms.Panel();
            this.flpAddressList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlActionTab = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.ckbSIA_SendMac = new System.Windows.Forms.CheckBox();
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
            this.panel3.SuspendLayout();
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
            this.pnlSplitterLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.pnlLogOnUartFormat.SuspendLayout();
            this.pnlSplitterSmart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.pnlSmart.SuspendLayout();
            this.pnlSettingsLeft.SuspendLayout();
            this.pnlNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).BeginInit();
            this.pnlAddressTab.SuspendLayout();
            this.pnlActionTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlActionNoSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.pnlActionList.SuspendLayout();
            this.SuspendLayout();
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
            this.flpTitle.Controls.Add(this.btnFrontTab);
            this.flpTitle.Controls.Add(this.btnAddressTab);
            this.flpTitle.Controls.Add(this.btnActionTab);
            this.flpTitle.Controls.Add(this.btnOnvifTab);
            this.flpTitle.Controls.Add(this.btnBacnetTab);
            this.flpTitle.Controls.Add(this.btnEvacTab);
            this.flpTitle.Controls.Add(this.btnMapTab);
            this.flpTitle.Controls.Add(this.btnCloudTab);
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
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(1501, 68);
            this.flpTitle.TabIndex = 220;
            // 
            // btnFrontTab
            // 
            this.btnFrontTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFrontTab.AutoSize = true;
            this.btnFrontTab.BackColor = System.Drawing.Color.PaleVioletRed;
            this.btnFrontTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnFrontTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFrontTab.FlatAppearance.BorderSize = 0;
            this.btnFrontTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrontTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFrontTab.ForeColor = System.Drawing.Color.White;
            this.btnFrontTab.Location = new System.Drawing.Point(8, 8);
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
            this.btnAddressTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_contacts;
            this.btnAddressTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddressTab.FlatAppearance.BorderSize = 0;
            this.btnAddressTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddressTab.ForeColor = System.Drawing.Color.White;
            this.btnAddressTab.Location = new System.Drawing.Point(114, 8);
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
            this.btnActionTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_action;
            this.btnActionTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionTab.FlatAppearance.BorderSize = 0;
            this.btnActionTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActionTab.ForeColor = System.Drawing.Color.White;
            this.btnActionTab.Location = new System.Drawing.Point(220, 8);
            this.btnActionTab.Name = "btnActionTab";
            this.btnActionTab.Size = new System.Drawing.Size(100, 40);
            this.btnActionTab.TabIndex = 181;
            this.btnActionTab.Tag = "_action";
            this.btnActionTab.Text = "_AZIONI";
            this.btnActionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnActionTab.UseVisualStyleBackColor = false;
            this.btnActionTab.Click += new System.EventHandler(this.btnChangeTab_Click);
            // 
            // btnOnvifTab
            // 
            this.btnOnvifTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOnvifTab.AutoSize = true;
            this.btnOnvifTab.BackColor = System.Drawing.Color.Crimson;
            this.btnOnvifTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_camera;
            this.btnOnvifTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnvifTab.FlatAppearance.BorderSize = 0;
            this.btnOnvifTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnvifTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOnvifTab.ForeColor = System.Drawing.Color.White;
            this.btnOnvifTab.Location = new System.Drawing.Point(326, 8);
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
            this.btnBacnetTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_bacnet;
            this.btnBacnetTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBacnetTab.FlatAppearance.BorderSize = 0;
            this.btnBacnetTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBacnetTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBacnetTab.ForeColor = System.Drawing.Color.White;
            this.btnBacnetTab.Location = new System.Drawing.Point(432, 8);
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
            this.btnEvacTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_evac;
            this.btnEvacTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEvacTab.FlatAppearance.BorderSize = 0;
            this.btnEvacTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvacTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEvacTab.ForeColor = System.Drawing.Color.White;
            this.btnEvacTab.Location = new System.Drawing.Point(539, 8);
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
            this.btnMapTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_maps;
            this.btnMapTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMapTab.FlatAppearance.BorderSize = 0;
            this.btnMapTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMapTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMapTab.ForeColor = System.Drawing.Color.White;
            this.btnMapTab.Location = new System.Drawing.Point(645, 8);
            this.btnMapTab.Name = "btnMapTab";
            this.btnMapTab.Size = new System.Drawing.Size(100, 40);
            this.btnMapTab.TabIndex = 204;
            this.btnMapTab.Tag = "_map";
            this.btnMapTab.Text = "_MAPPE";
            this.btnMapTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnMapTab.UseVisualStyleBackColor = false;
            this.btnMapTab.Click += new System.EventHandler(this.btnChangeTab_Click);
            // 
            // btnCloudTab
            // 
            this.btnCloudTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCloudTab.AutoSize = true;
            this.btnCloudTab.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnCloudTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_cloud;
            this.btnCloudTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCloudTab.FlatAppearance.BorderSize = 0;
            this.btnCloudTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloudTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloudTab.ForeColor = System.Drawing.Color.White;
            this.btnCloudTab.Location = new System.Drawing.Point(751, 8);
            this.btnCloudTab.Name = "btnCloudTab";
            this.btnCloudTab.Size = new System.Drawing.Size(100, 40);
            this.btnCloudTab.TabIndex = 221;
            this.btnCloudTab.Tag = "_cloud";
            this.btnCloudTab.Text = "_CLOUD";
            this.btnCloudTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnCloudTab.UseVisualStyleBackColor = false;
            this.btnCloudTab.Click += new System.EventHandler(this.btnChangeTab_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(857, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // btnCaricaFileLic
            // 
            this.btnCaricaFileLic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCaricaFileLic.BackColor = System.Drawing.Color.Crimson;
            this.btnCaricaFileLic.BackgroundImage = global::PanelAnchise.Properties.Resources.button_license_open;
            this.btnCaricaFileLic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCaricaFileLic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCaricaFileLic.ForeColor = System.Drawing.Color.White;
            this.btnCaricaFileLic.Location = new System.Drawing.Point(871, 8);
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
            this.btnActive.Location = new System.Drawing.Point(917, 8);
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
            this.btnGmail.BackgroundImage = global::PanelAnchise.Properties.Resources.button_gmail;
            this.btnGmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGmail.Enabled = false;
            this.btnGmail.FlatAppearance.BorderSize = 0;
            this.btnGmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGmail.ForeColor = System.Drawing.Color.DimGray;
            this.btnGmail.Location = new System.Drawing.Point(963, 8);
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
            this.btnClearEspa444.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnClearEspa444.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearEspa444.FlatAppearance.BorderSize = 0;
            this.btnClearEspa444.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearEspa444.ForeColor = System.Drawing.Color.DimGray;
            this.btnClearEspa444.Location = new System.Drawing.Point(1009, 8);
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
            this.btnActionAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_add_2;
            this.btnActionAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionAdd.FlatAppearance.BorderSize = 0;
            this.btnActionAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnActionAdd.Location = new System.Drawing.Point(1055, 8);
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
            this.btnActionDel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_del;
            this.btnActionDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionDel.FlatAppearance.BorderSize = 0;
            this.btnActionDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionDel.ForeColor = System.Drawing.Color.DimGray;
            this.btnActionDel.Location = new System.Drawing.Point(1101, 8);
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
            this.btnClear.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_clean;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(1147, 8);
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
            this.btnReadOnvif.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_read;
            this.btnReadOnvif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReadOnvif.FlatAppearance.BorderSize = 0;
            this.btnReadOnvif.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadOnvif.ForeColor = System.Drawing.Color.DimGray;
            this.btnReadOnvif.Location = new System.Drawing.Point(1193, 8);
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
            this.btnWriteOnvif.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_write;
            this.btnWriteOnvif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWriteOnvif.FlatAppearance.BorderSize = 0;
            this.btnWriteOnvif.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteOnvif.ForeColor = System.Drawing.Color.DimGray;
            this.btnWriteOnvif.Location = new System.Drawing.Point(1239, 8);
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
            this.btnOnvifAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_add;
            this.btnOnvifAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnvifAdd.FlatAppearance.BorderSize = 0;
            this.btnOnvifAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnvifAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnOnvifAdd.Location = new System.Drawing.Point(1285, 8);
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
            this.btnOnvifDel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_del;
            this.btnOnvifDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnvifDel.FlatAppearance.BorderSize = 0;
            this.btnOnvifDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnvifDel.ForeColor = System.Drawing.Color.DimGray;
            this.btnOnvifDel.Location = new System.Drawing.Point(1331, 8);
            this.btnOnvifDel.Name = "btnOnvifDel";
            this.btnOnvifDel.Size = new System.Drawing.Size(40, 40);
            this.btnOnvifDel.TabIndex = 209;
            this.btnOnvifDel.Tag = "_LOAD_OUT";
            this.btnOnvifDel.UseVisualStyleBackColor = false;
            this.btnOnvifDel.Click += new System.EventHandler(this.btnOnvifDel_Click);
            // 
            // btnNewMap
            // 
            this.btnNewMap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewMap.BackColor = System.Drawing.Color.Crimson;
            this.btnNewMap.BackgroundImage = global::PanelAnchise.Properties.Resources.maps_add;
            this.btnNewMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNewMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewMap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewMap.ForeColor = System.Drawing.Color.White;
            this.btnNewMap.Location = new System.Drawing.Point(1377, 8);
            this.btnNewMap.Name = "btnNewMap";
            this.btnNewMap.Size = new System.Drawing.Size(40, 40);
            this.btnNewMap.TabIndex = 212;
            this.btnNewMap.UseVisualStyleBackColor = false;
            this.btnNewMap.Click += new System.EventHandler(this.btnNewMap_Click);
            // 
            // btnChangeImage
            // 
            this.btnChangeImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeImage.BackColor = System.Drawing.Color.Crimson;
            this.btnChangeImage.BackgroundImage = global::PanelAnchise.Properties.Resources.maps_change;
            this.btnChangeImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChangeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeImage.ForeColor = System.Drawing.Color.White;
            this.btnChangeImage.Location = new System.Drawing.Point(1423, 8);
            this.btnChangeImage.Name = "btnChangeImage";
            this.btnChangeImage.Size = new System.Drawing.Size(40, 40);
            this.btnChangeImage.TabIndex = 213;
            this.btnChangeImage.UseVisualStyleBackColor = false;
            this.btnChangeImage.Click += new System.EventHandler(this.btnChangeImage_Click);
            // 
            // btnDeleteMaps
            // 
            this.btnDeleteMaps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteMaps.BackColor = System.Drawing.Color.Crimson;
            this.btnDeleteMaps.BackgroundImage = global::PanelAnchise.Properties.Resources.maps_delete;
            this.btnDeleteMaps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeleteMaps.FlatAppearance.BorderSize = 0;
            this.btnDeleteMaps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteMaps.ForeColor = System.Drawing.Color.DimGray;
            this.btnDeleteMaps.Location = new System.Drawing.Point(1469, 8);
            this.btnDeleteMaps.Name = "btnDeleteMaps";
            this.btnDeleteMaps.Size = new System.Drawing.Size(40, 40);
            this.btnDeleteMaps.TabIndex = 211;
            this.btnDeleteMaps.Tag = "2";
            this.btnDeleteMaps.UseVisualStyleBackColor = false;
            this.btnDeleteMaps.Click += new System.EventHandler(this.btnDeleteMaps_Click);
            // 
            // btnAddMarker
            // 
            this.btnAddMarker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddMarker.BackColor = System.Drawing.Color.Crimson;
            this.btnAddMarker.BackgroundImage = global::PanelAnchise.Properties.Resources.maps_marker_point;
            this.btnAddMarker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddMarker.FlatAppearance.BorderSize = 0;
            this.btnAddMarker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddMarker.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddMarker.Location = new System.Drawing.Point(1515, 8);
            this.btnAddMarker.Name = "btnAddMarker";
            this.btnAddMarker.Size = new System.Drawing.Size(40, 40);
            this.btnAddMarker.TabIndex = 216;
            this.btnAddMarker.Tag = "2";
            this.btnAddMarker.UseVisualStyleBackColor = false;
            this.btnAddMarker.Visible = false;
            this.btnAddMarker.Click += new System.EventHandler(this.btnAddMarker_Click);
            // 
            // btnAddLink
            // 
            this.btnAddLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddLink.BackColor = System.Drawing.Color.Crimson;
            this.btnAddLink.BackgroundImage = global::PanelAnchise.Properties.Resources.maps_marker_link;
            this.btnAddLink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddLink.FlatAppearance.BorderSize = 0;
            this.btnAddLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLink.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddLink.Location = new System.Drawing.Point(1561, 8);
            this.btnAddLink.Name = "btnAddLink";
            this.btnAddLink.Size = new System.Drawing.Size(40, 40);
            this.btnAddLink.TabIndex = 214;
            this.btnAddLink.Tag = "2";
            this.btnAddLink.UseVisualStyleBackColor = false;
            this.btnAddLink.Click += new System.EventHandler(this.bntAddLink_Click);
            // 
            // btnAddAction
            // 
            this.btnAddAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddAction.BackColor = System.Drawing.Color.Crimson;
            this.btnAddAction.BackgroundImage = global::PanelAnchise.Properties.Resources.maps_marker_action;
            this.btnAddAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddAction.FlatAppearance.BorderSize = 0;
            this.btnAddAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAction.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddAction.Location = new System.Drawing.Point(1607, 8);
            this.btnAddAction.Name = "btnAddAction";
            this.btnAddAction.Size = new System.Drawing.Size(40, 40);
            this.btnAddAction.TabIndex = 215;
            this.btnAddAction.Tag = "2";
            this.btnAddAction.UseVisualStyleBackColor = false;
            this.btnAddAction.Click += new System.EventHandler(this.btnAddAction_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlFrontTab);
            this.pnlFill.Controls.Add(this.pnlCloudTab);
            this.pnlFill.Controls.Add(this.pnlOnvifTab);
            this.pnlFill.Controls.Add(this.pnlBacnetTab);
            this.pnlFill.Controls.Add(this.pnlMapTab);
            this.pnlFill.Controls.Add(this.pnlEvacTab);
            this.pnlFill.Controls.Add(this.pnlAddressTab);
            this.pnlFill.Controls.Add(this.pnlActionTab);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 68);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1501, 765);
            this.pnlFill.TabIndex = 221;
            // 
            // pnlFrontTab
            // 
            this.pnlFrontTab.Controls.Add(this.pnlGeneral);
            this.pnlFrontTab.Controls.Add(this.pnlSettingsLeft);
            this.pnlFrontTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrontTab.Location = new System.Drawing.Point(0, 0);
            this.pnlFrontTab.Name = "pnlFrontTab";
            this.pnlFrontTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlFrontTab.TabIndex = 0;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Controls.Add(this.pnlSplitterBacnet);
            this.pnlGeneral.Controls.Add(this.pnlBacnet);
            this.pnlGeneral.Controls.Add(this.pnlSplitterMail);
            this.pnlGeneral.Controls.Add(this.pnlMail);
            this.pnlGeneral.Controls.Add(this.panel3);
            this.pnlGeneral.Controls.Add(this.pnlDns);
            this.pnlGeneral.Controls.Add(this.pnlSplitterNTP);
            this.pnlGeneral.Controls.Add(this.pnlNtp);
            this.pnlGeneral.Controls.Add(this.pnlSplitterSIA);
            this.pnlGeneral.Controls.Add(this.pnlSia);
            this.pnlGeneral.Controls.Add(this.pnlSplitterServer);
            this.pnlGeneral.Controls.Add(this.pnlServer);
            this.pnlGeneral.Controls.Add(this.pnlSplitterEspa);
            this.pnlGeneral.Controls.Add(this.pnlEspa);
            this.pnlGeneral.Controls.Add(this.pnlSplitterLog);
            this.pnlGeneral.Controls.Add(this.pnlLogOnUartFormat);
            this.pnlGeneral.Controls.Add(this.pnlSplitterSmart);
            this.pnlGeneral.Controls.Add(this.pnlSmart);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneral.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlGeneral.ForeColor = System.Drawing.Color.DimGray;
            this.pnlGeneral.Location = new System.Drawing.Point(399, 0);
            this.pnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.pnlGeneral.Size = new System.Drawing.Size(1102, 765);
            this.pnlGeneral.TabIndex = 167;
            // 
            // pnlSplitterBacnet
            // 
            this.pnlSplitterBacnet.Controls.Add(this.lblBacnetTitle);
            this.pnlSplitterBacnet.Controls.Add(this.pictureBox2);
            this.pnlSplitterBacnet.Controls.Add(this.btnAdvBacnet);
            this.pnlSplitterBacnet.Location = new System.Drawing.Point(3, 28);
            this.pnlSplitterBacnet.Name = "pnlSplitterBacnet";
            this.pnlSplitterBacnet.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterBacnet.TabIndex = 208;
            // 
            // lblBacnetTitle
            // 
            this.lblBacnetTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBacnetTitle.AutoSize = true;
            this.lblBacnetTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBacnetTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblBacnetTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblBacnetTitle.Location = new System.Drawing.Point(39, 8);
            this.lblBacnetTitle.Name = "lblBacnetTitle";
            this.lblBacnetTitle.Size = new System.Drawing.Size(129, 18);
            this.lblBacnetTitle.TabIndex = 14;
            this.lblBacnetTitle.Tag = "0";
            this.lblBacnetTitle.Text = "_Bacnet Settings";
            this.lblBacnetTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox2.Location = new System.Drawing.Point(27, 7);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(291, 20);
            this.pictureBox2.TabIndex = 195;
            this.pictureBox2.TabStop = false;
            // 
            // btnAdvBacnet
            // 
            this.btnAdvBacnet.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvBacnet.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvBacnet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvBacnet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvBacnet.FlatAppearance.BorderSize = 0;
            this.btnAdvBacnet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvBacnet.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvBacnet.ForeColor = System.Drawing.Color.White;
            this.btnAdvBacnet.ImageIndex = 4;
            this.btnAdvBacnet.Location = new System.Drawing.Point(3, 7);
            this.btnAdvBacnet.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvBacnet.Name = "btnAdvBacnet";
            this.btnAdvBacnet.Size = new System.Drawing.Size(20, 20);
            this.btnAdvBacnet.TabIndex = 194;
            this.btnAdvBacnet.Tag = "_bacnet";
            this.btnAdvBacnet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvBacnet.UseVisualStyleBackColor = false;
            this.btnAdvBacnet.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlBacnet
            // 
            this.pnlBacnet.BackColor = System.Drawing.Color.Transparent;
            this.pnlBacnet.Controls.Add(this.ckbBacnet);
            this.pnlBacnet.Controls.Add(this.lblBacnet);
            this.pnlBacnet.Controls.Add(this.lblDeviceName);
            this.pnlBacnet.Controls.Add(this.lblPassBacnet);
            this.pnlBacnet.Controls.Add(this.txtPassBacnet);
            this.pnlBacnet.Controls.Add(this.txtDeviceName);
            this.pnlBacnet.Controls.Add(this.lblDeviceID);
            this.pnlBacnet.Controls.Add(this.txtDeviceID);
            this.pnlBacnet.Location = new System.Drawing.Point(3, 66);
            this.pnlBacnet.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBacnet.Name = "pnlBacnet";
            this.pnlBacnet.Size = new System.Drawing.Size(318, 141);
            this.pnlBacnet.TabIndex = 196;
            this.pnlBacnet.Visible = false;
            // 
            // ckbBacnet
            // 
            this.ckbBacnet.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbBacnet.ForeColor = System.Drawing.Color.Transparent;
            this.ckbBacnet.Location = new System.Drawing.Point(131, 2);
            this.ckbBacnet.Name = "ckbBacnet";
            this.ckbBacnet.Size = new System.Drawing.Size(22, 30);
            this.ckbBacnet.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbBacnet.TabIndex = 62;
            this.ckbBacnet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbBacnet.UseCustomBackColor = true;
            this.ckbBacnet.UseCustomForeColor = true;
            this.ckbBacnet.UseSelectable = true;
            this.ckbBacnet.CheckedChanged += new System.EventHandler(this.ckbBacnet_CheckedChanged);
            // 
            // lblBacnet
            // 
            this.lblBacnet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBacnet.ForeColor = System.Drawing.Color.DimGray;
            this.lblBacnet.Location = new System.Drawing.Point(150, 1);
            this.lblBacnet.Name = "lblBacnet";
            this.lblBacnet.Size = new System.Drawing.Size(165, 32);
            this.lblBacnet.TabIndex = 51;
            this.lblBacnet.Text = "_Bacnet Enabled ";
            this.lblBacnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.Enabled = false;
            this.lblDeviceName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceName.ForeColor = System.Drawing.Color.DimGray;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 34);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(128, 32);
            this.lblDeviceName.TabIndex = 54;
            this.lblDeviceName.Text = "_DeviceName";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassBacnet
            // 
            this.lblPassBacnet.Enabled = false;
            this.lblPassBacnet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassBacnet.ForeColor = System.Drawing.Color.DimGray;
            this.lblPassBacnet.Location = new System.Drawing.Point(3, 102);
            this.lblPassBacnet.Name = "lblPassBacnet";
            this.lblPassBacnet.Size = new System.Drawing.Size(128, 32);
            this.lblPassBacnet.TabIndex = 57;
            this.lblPassBacnet.Text = "_PassBacnet";
            this.lblPassBacnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassBacnet
            // 
            this.txtPassBacnet.Enabled = false;
            this.txtPassBacnet.Font = new System.Drawing.Font("Arial", 10F);
            this.txtPassBacnet.ForeColor = System.Drawing.Color.DimGray;
            this.txtPassBacnet.Location = new System.Drawing.Point(137, 107);
            this.txtPassBacnet.MaxLength = 20;
            this.txtPassBacnet.Name = "txtPassBacnet";
            this.txtPassBacnet.Size = new System.Drawing.Size(178, 23);
            this.txtPassBacnet.TabIndex = 13;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Enabled = false;
            this.txtDeviceName.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDeviceName.ForeColor = System.Drawing.Color.DimGray;
            this.txtDeviceName.Location = new System.Drawing.Point(137, 39);
            this.txtDeviceName.MaxLength = 32;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(178, 23);
            this.txtDeviceName.TabIndex = 11;
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.Enabled = false;
            this.lblDeviceID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceID.ForeColor = System.Drawing.Color.DimGray;
            this.lblDeviceID.Location = new System.Drawing.Point(3, 68);
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new System.Drawing.Size(128, 32);
            this.lblDeviceID.TabIndex = 55;
            this.lblDeviceID.Text = "_DeviceID";
            this.lblDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Enabled = false;
            this.txtDeviceID.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDeviceID.ForeColor = System.Drawing.Color.DimGray;
            this.txtDeviceID.Location = new System.Drawing.Point(137, 73);
            this.txtDeviceID.MaxLength = 7;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(178, 23);
            this.txtDeviceID.TabIndex = 12;
            // 
            // pnlSplitterMail
            // 
            this.pnlSplitterMail.Controls.Add(this.lblMailSetting);
            this.pnlSplitterMail.Controls.Add(this.pictureBox3);
            this.pnlSplitterMail.Controls.Add(this.btnAdvMail);
            this.pnlSplitterMail.Location = new System.Drawing.Point(3, 210);
            this.pnlSplitterMail.Name = "pnlSplitterMail";
            this.pnlSplitterMail.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterMail.TabIndex = 209;
            // 
            // lblMailSetting
            // 
            this.lblMailSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMailSetting.AutoSize = true;
            this.lblMailSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMailSetting.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblMailSetting.ForeColor = System.Drawing.Color.Crimson;
            this.lblMailSetting.Location = new System.Drawing.Point(39, 8);
            this.lblMailSetting.Name = "lblMailSetting";
            this.lblMailSetting.Size = new System.Drawing.Size(108, 18);
            this.lblMailSetting.TabIndex = 14;
            this.lblMailSetting.Tag = "0";
            this.lblMailSetting.Text = "_Mail Settings";
            this.lblMailSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox3.Location = new System.Drawing.Point(27, 7);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(291, 20);
            this.pictureBox3.TabIndex = 195;
            this.pictureBox3.TabStop = false;
            // 
            // btnAdvMail
            // 
            this.btnAdvMail.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvMail.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvMail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvMail.FlatAppearance.BorderSize = 0;
            this.btnAdvMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvMail.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvMail.ForeColor = System.Drawing.Color.White;
            this.btnAdvMail.ImageIndex = 4;
            this.btnAdvMail.Location = new System.Drawing.Point(3, 7);
            this.btnAdvMail.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvMail.Name = "btnAdvMail";
            this.btnAdvMail.Size = new System.Drawing.Size(20, 20);
            this.btnAdvMail.TabIndex = 194;
            this.btnAdvMail.Tag = "_mail";
            this.btnAdvMail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvMail.UseVisualStyleBackColor = false;
            this.btnAdvMail.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlMail
            // 
            this.pnlMail.BackColor = System.Drawing.Color.Transparent;
            this.pnlMail.Controls.Add(this.lblMit);
            this.pnlMail.Controls.Add(this.btnShow);
            this.pnlMail.Controls.Add(this.cmbAuthentication);
            this.pnlMail.Controls.Add(this.lblAutentication);
            this.pnlMail.Controls.Add(this.lblSSL);
            this.pnlMail.Controls.Add(this.cmbSSL);
            this.pnlMail.Controls.Add(this.lblSmtPort);
            this.pnlMail.Controls.Add(this.txtSubject);
            this.pnlMail.Controls.Add(this.txtSmtpPort);
            this.pnlMail.Controls.Add(this.lblSender);
            this.pnlMail.Controls.Add(this.lblSmtpServer);
            this.pnlMail.Controls.Add(this.lblSubjct);
            this.pnlMail.Controls.Add(this.txtSmtpServer);
            this.pnlMail.Controls.Add(this.txtMittente);
            this.pnlMail.Controls.Add(this.txtMailUser);
            this.pnlMail.Controls.Add(this.lblMailPass);
            this.pnlMail.Controls.Add(this.lblMailUser);
            this.pnlMail.Controls.Add(this.txtMailPass);
            this.pnlMail.Location = new System.Drawing.Point(3, 248);
            this.pnlMail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlMail.Name = "pnlMail";
            this.pnlMail.Size = new System.Drawing.Size(318, 266);
            this.pnlMail.TabIndex = 197;
            // 
            // lblMit
            // 
            this.lblMit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMit.ForeColor = System.Drawing.Color.DimGray;
            this.lblMit.Location = new System.Drawing.Point(3, -4);
            this.lblMit.Name = "lblMit";
            this.lblMit.Size = new System.Drawing.Size(128, 32);
            this.lblMit.TabIndex = 166;
            this.lblMit.Text = "_mittente";
            this.lblMit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.Crimson;
            this.btnShow.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.ForeColor = System.Drawing.Color.DimGray;
            this.btnShow.Location = new System.Drawing.Point(294, 171);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(19, 19);
            this.btnShow.TabIndex = 165;
            this.btnShow.Tag = "2";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // cmbAuthentication
            // 
            this.cmbAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthentication.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbAuthentication.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAuthentication.FormattingEnabled = true;
            this.cmbAuthentication.Items.AddRange(new object[] {
            "Nessuna",
            "Auto",
            "Plain",
            "Login"});
            this.cmbAuthentication.Location = new System.Drawing.Point(137, 236);
            this.cmbAuthentication.Name = "cmbAuthentication";
            this.cmbAuthentication.Size = new System.Drawing.Size(178, 24);
            this.cmbAuthentication.TabIndex = 18;
            // 
            // lblAutentication
            // 
            this.lblAutentication.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutentication.ForeColor = System.Drawing.Color.DimGray;
            this.lblAutentication.Location = new System.Drawing.Point(3, 232);
            this.lblAutentication.Name = "lblAutentication";
            this.lblAutentication.Size = new System.Drawing.Size(128, 32);
            this.lblAutentication.TabIndex = 57;
            this.lblAutentication.Text = "Autentication";
            this.lblAutentication.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSSL
            // 
            this.lblSSL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSL.ForeColor = System.Drawing.Color.DimGray;
            this.lblSSL.Location = new System.Drawing.Point(3, 198);
            this.lblSSL.Name = "lblSSL";
            this.lblSSL.Size = new System.Drawing.Size(128, 32);
            this.lblSSL.TabIndex = 55;
            this.lblSSL.Text = "SSL mode";
            this.lblSSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSSL
            // 
            this.cmbSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSL.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbSSL.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSSL.FormattingEnabled = true;
            this.cmbSSL.Items.AddRange(new object[] {
            "NO SSL",
            "START TLS",
            "SSL"});
            this.cmbSSL.Location = new System.Drawing.Point(137, 202);
            this.cmbSSL.Name = "cmbSSL";
            this.cmbSSL.Size = new System.Drawing.Size(178, 24);
            this.cmbSSL.TabIndex = 17;
            // 
            // lblSmtPort
            // 
            this.lblSmtPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmtPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblSmtPort.Location = new System.Drawing.Point(3, 96);
            this.lblSmtPort.Name = "lblSmtPort";
            this.lblSmtPort.Size = new System.Drawing.Size(128, 32);
            this.lblSmtPort.TabIndex = 45;
            this.lblSmtPort.Text = "SMTP Port";
            this.lblSmtPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Arial", 10F);
            this.txtSubject.ForeColor = System.Drawing.Color.DimGray;
            this.txtSubject.Location = new System.Drawing.Point(137, 33);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(178, 23);
            this.txtSubject.TabIndex = 12;
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Font = new System.Drawing.Font("Arial", 10F);
            this.txtSmtpPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtSmtpPort.Location = new System.Drawing.Point(137, 101);
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.Size = new System.Drawing.Size(178, 23);
            this.txtSmtpPort.TabIndex = 14;
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSender.ForeColor = System.Drawing.Color.DimGray;
            this.lblSender.Location = new System.Drawing.Point(-422, 442);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(49, 15);
            this.lblSender.TabIndex = 53;
            this.lblSender.Text = "Mittente";
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmtpServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblSmtpServer.Location = new System.Drawing.Point(3, 62);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Size = new System.Drawing.Size(128, 32);
            this.lblSmtpServer.TabIndex = 47;
            this.lblSmtpServer.Text = "SMTP Server";
            this.lblSmtpServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubjct
            // 
            this.lblSubjct.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjct.ForeColor = System.Drawing.Color.DimGray;
            this.lblSubjct.Location = new System.Drawing.Point(3, 28);
            this.lblSubjct.Name = "lblSubjct";
            this.lblSubjct.Size = new System.Drawing.Size(128, 32);
            this.lblSubjct.TabIndex = 73;
            this.lblSubjct.Text = "Subject";
            this.lblSubjct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Font = new System.Drawing.Font("Arial", 10F);
            this.txtSmtpServer.ForeColor = System.Drawing.Color.DimGray;
            this.txtSmtpServer.Location = new System.Drawing.Point(137, 67);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(178, 23);
            this.txtSmtpServer.TabIndex = 13;
            // 
            // txtMittente
            // 
            this.txtMittente.Font = new System.Drawing.Font("Arial", 10F);
            this.txtMittente.ForeColor = System.Drawing.Color.DimGray;
            this.txtMittente.Location = new System.Drawing.Point(137, 0);
            this.txtMittente.Name = "txtMittente";
            this.txtMittente.Size = new System.Drawing.Size(178, 23);
            this.txtMittente.TabIndex = 11;
            // 
            // txtMailUser
            // 
            this.txtMailUser.Font = new System.Drawing.Font("Arial", 10F);
            this.txtMailUser.ForeColor = System.Drawing.Color.DimGray;
            this.txtMailUser.Location = new System.Drawing.Point(137, 135);
            this.txtMailUser.Name = "txtMailUser";
            this.txtMailUser.Size = new System.Drawing.Size(178, 23);
            this.txtMailUser.TabIndex = 15;
            // 
            // lblMailPass
            // 
            this.lblMailPass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailPass.ForeColor = System.Drawing.Color.DimGray;
            this.lblMailPass.Location = new System.Drawing.Point(3, 164);
            this.lblMailPass.Name = "lblMailPass";
            this.lblMailPass.Size = new System.Drawing.Size(128, 32);
            this.lblMailPass.TabIndex = 51;
            this.lblMailPass.Text = "Password";
            this.lblMailPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMailUser
            // 
            this.lblMailUser.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailUser.ForeColor = System.Drawing.Color.DimGray;
            this.lblMailUser.Location = new System.Drawing.Point(3, 130);
            this.lblMailUser.Name = "lblMailUser";
            this.lblMailUser.Size = new System.Drawing.Size(128, 32);
            this.lblMailUser.TabIndex = 50;
            this.lblMailUser.Text = "User ID";
            this.lblMailUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMailPass
            // 
            this.txtMailPass.Font = new System.Drawing.Font("Arial", 10F);
            this.txtMailPass.ForeColor = System.Drawing.Color.DimGray;
            this.txtMailPass.Location = new System.Drawing.Point(138, 169);
            this.txtMailPass.Name = "txtMailPass";
            this.txtMailPass.Size = new System.Drawing.Size(177, 23);
            this.txtMailPass.TabIndex = 16;
            this.txtMailPass.UseSystemPasswordChar = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblDnsSetting);
            this.panel3.Controls.Add(this.pictureBox4);
            this.panel3.Controls.Add(this.btnAdvDNS);
            this.panel3.Location = new System.Drawing.Point(3, 517);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(318, 35);
            this.panel3.TabIndex = 210;
            // 
            // lblDnsSetting
            // 
            this.lblDnsSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDnsSetting.AutoSize = true;
            this.lblDnsSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDnsSetting.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblDnsSetting.ForeColor = System.Drawing.Color.Crimson;
            this.lblDnsSetting.Location = new System.Drawing.Point(39, 8);
            this.lblDnsSetting.Name = "lblDnsSetting";
            this.lblDnsSetting.Size = new System.Drawing.Size(111, 18);
            this.lblDnsSetting.TabIndex = 14;
            this.lblDnsSetting.Tag = "0";
            this.lblDnsSetting.Text = "_DNS Settings";
            this.lblDnsSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox4.Location = new System.Drawing.Point(27, 7);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(291, 20);
            this.pictureBox4.TabIndex = 195;
            this.pictureBox4.TabStop = false;
            // 
            // btnAdvDNS
            // 
            this.btnAdvDNS.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvDNS.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvDNS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvDNS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvDNS.FlatAppearance.BorderSize = 0;
            this.btnAdvDNS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvDNS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvDNS.ForeColor = System.Drawing.Color.White;
            this.btnAdvDNS.ImageIndex = 4;
            this.btnAdvDNS.Location = new System.Drawing.Point(3, 7);
            this.btnAdvDNS.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvDNS.Name = "btnAdvDNS";
            this.btnAdvDNS.Size = new System.Drawing.Size(20, 20);
            this.btnAdvDNS.TabIndex = 194;
            this.btnAdvDNS.Tag = "_dns";
            this.btnAdvDNS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvDNS.UseVisualStyleBackColor = false;
            this.btnAdvDNS.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlDns
            // 
            this.pnlDns.BackColor = System.Drawing.Color.Transparent;
            this.pnlDns.Controls.Add(this.lblDns);
            this.pnlDns.Controls.Add(this.lblRefresh);
            this.pnlDns.Controls.Add(this.lblDomain);
            this.pnlDns.Controls.Add(this.lblDnsPass);
            this.pnlDns.Controls.Add(this.txtDomain);
            this.pnlDns.Controls.Add(this.txtDnsPass);
            this.pnlDns.Controls.Add(this.txtRefresh);
            this.pnlDns.Controls.Add(this.lblDnsUser);
            this.pnlDns.Controls.Add(this.txtDnsUser);
            this.pnlDns.Controls.Add(this.cmbDns);
            this.pnlDns.Location = new System.Drawing.Point(3, 555);
            this.pnlDns.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlDns.Name = "pnlDns";
            this.pnlDns.Size = new System.Drawing.Size(318, 171);
            this.pnlDns.TabIndex = 207;
            this.pnlDns.Visible = false;
            // 
            // lblDns
            // 
            this.lblDns.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDns.ForeColor = System.Drawing.Color.DimGray;
            this.lblDns.Location = new System.Drawing.Point(3, 137);
            this.lblDns.Name = "lblDns";
            this.lblDns.Size = new System.Drawing.Size(128, 32);
            this.lblDns.TabIndex = 75;
            this.lblDns.Text = "DNS";
            this.lblDns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRefresh
            // 
            this.lblRefresh.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRefresh.Location = new System.Drawing.Point(3, 69);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(128, 32);
            this.lblRefresh.TabIndex = 60;
            this.lblRefresh.Text = "Refresh";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDomain
            // 
            this.lblDomain.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDomain.Location = new System.Drawing.Point(3, 103);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(128, 32);
            this.lblDomain.TabIndex = 62;
            this.lblDomain.Text = "Domain";
            this.lblDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDnsPass
            // 
            this.lblDnsPass.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDnsPass.Location = new System.Drawing.Point(3, 35);
            this.lblDnsPass.Name = "lblDnsPass";
            this.lblDnsPass.Size = new System.Drawing.Size(128, 32);
            this.lblDnsPass.TabIndex = 66;
            this.lblDnsPass.Text = "Password";
            this.lblDnsPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDomain
            // 
            this.txtDomain.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDomain.Location = new System.Drawing.Point(137, 108);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(152, 23);
            this.txtDomain.TabIndex = 22;
            // 
            // txtDnsPass
            // 
            this.txtDnsPass.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDnsPass.Location = new System.Drawing.Point(137, 40);
            this.txtDnsPass.Name = "txtDnsPass";
            this.txtDnsPass.Size = new System.Drawing.Size(152, 23);
            this.txtDnsPass.TabIndex = 20;
            // 
            // txtRefresh
            // 
            this.txtRefresh.Font = new System.Drawing.Font("Arial", 10F);
            this.txtRefresh.Location = new System.Drawing.Point(137, 74);
            this.txtRefresh.Name = "txtRefresh";
            this.txtRefresh.Size = new System.Drawing.Size(152, 23);
            this.txtRefresh.TabIndex = 21;
            // 
            // lblDnsUser
            // 
            this.lblDnsUser.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDnsUser.Location = new System.Drawing.Point(3, 1);
            this.lblDnsUser.Name = "lblDnsUser";
            this.lblDnsUser.Size = new System.Drawing.Size(128, 32);
            this.lblDnsUser.TabIndex = 65;
            this.lblDnsUser.Text = "User ID";
            this.lblDnsUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDnsUser
            // 
            this.txtDnsUser.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDnsUser.Location = new System.Drawing.Point(137, 6);
            this.txtDnsUser.Name = "txtDnsUser";
            this.txtDnsUser.Size = new System.Drawing.Size(152, 23);
            this.txtDnsUser.TabIndex = 19;
            // 
            // cmbDns
            // 
            this.cmbDns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDns.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbDns.ForeColor = System.Drawing.Color.DimGray;
            this.cmbDns.FormattingEnabled = true;
            this.cmbDns.Items.AddRange(new object[] {
            "DYN DNS",
            "FREE DNS",
            "NO-IP DNS",
            "TALMENEX DNS"});
            this.cmbDns.Location = new System.Drawing.Point(137, 142);
            this.cmbDns.Name = "cmbDns";
            this.cmbDns.Size = new System.Drawing.Size(152, 24);
            this.cmbDns.TabIndex = 23;
            // 
            // pnlSplitterNTP
            // 
            this.pnlSplitterNTP.Controls.Add(this.lblNtpSetting);
            this.pnlSplitterNTP.Controls.Add(this.pictureBox5);
            this.pnlSplitterNTP.Controls.Add(this.btnAdvNtp);
            this.pnlSplitterNTP.Location = new System.Drawing.Point(327, 28);
            this.pnlSplitterNTP.Name = "pnlSplitterNTP";
            this.pnlSplitterNTP.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterNTP.TabIndex = 211;
            // 
            // lblNtpSetting
            // 
            this.lblNtpSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNtpSetting.AutoSize = true;
            this.lblNtpSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNtpSetting.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblNtpSetting.ForeColor = System.Drawing.Color.Crimson;
            this.lblNtpSetting.Location = new System.Drawing.Point(39, 8);
            this.lblNtpSetting.Name = "lblNtpSetting";
            this.lblNtpSetting.Size = new System.Drawing.Size(110, 18);
            this.lblNtpSetting.TabIndex = 14;
            this.lblNtpSetting.Tag = "0";
            this.lblNtpSetting.Text = "_NTP Settings";
            this.lblNtpSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox5.Location = new System.Drawing.Point(27, 7);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(291, 20);
            this.pictureBox5.TabIndex = 195;
            this.pictureBox5.TabStop = false;
            // 
            // btnAdvNtp
            // 
            this.btnAdvNtp.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvNtp.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvNtp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvNtp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvNtp.FlatAppearance.BorderSize = 0;
            this.btnAdvNtp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvNtp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvNtp.ForeColor = System.Drawing.Color.White;
            this.btnAdvNtp.ImageIndex = 4;
            this.btnAdvNtp.Location = new System.Drawing.Point(3, 7);
            this.btnAdvNtp.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvNtp.Name = "btnAdvNtp";
            this.btnAdvNtp.Size = new System.Drawing.Size(20, 20);
            this.btnAdvNtp.TabIndex = 194;
            this.btnAdvNtp.Tag = "_ntp";
            this.btnAdvNtp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvNtp.UseVisualStyleBackColor = false;
            this.btnAdvNtp.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlNtp
            // 
            this.pnlNtp.BackColor = System.Drawing.Color.Transparent;
            this.pnlNtp.Controls.Add(this.ckbNtpToPanelEnabled);
            this.pnlNtp.Controls.Add(this.lblNtpToPanelEnabled);
            this.pnlNtp.Controls.Add(this.lblNtpServer);
            this.pnlNtp.Controls.Add(this.txtNtpServer);
            this.pnlNtp.Controls.Add(this.txtNtpRefresh);
            this.pnlNtp.Controls.Add(this.lblNtpRefresh);
            this.pnlNtp.Location = new System.Drawing.Point(327, 66);
            this.pnlNtp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNtp.Name = "pnlNtp";
            this.pnlNtp.Size = new System.Drawing.Size(318, 102);
            this.pnlNtp.TabIndex = 199;
            // 
            // ckbNtpToPanelEnabled
            // 
            this.ckbNtpToPanelEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbNtpToPanelEnabled.ForeColor = System.Drawing.Color.Transparent;
            this.ckbNtpToPanelEnabled.Location = new System.Drawing.Point(131, 70);
            this.ckbNtpToPanelEnabled.Name = "ckbNtpToPanelEnabled";
            this.ckbNtpToPanelEnabled.Size = new System.Drawing.Size(22, 30);
            this.ckbNtpToPanelEnabled.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbNtpToPanelEnabled.TabIndex = 74;
            this.ckbNtpToPanelEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbNtpToPanelEnabled.UseCustomBackColor = true;
            this.ckbNtpToPanelEnabled.UseCustomForeColor = true;
            this.ckbNtpToPanelEnabled.UseSelectable = true;
            // 
            // lblNtpToPanelEnabled
            // 
            this.lblNtpToPanelEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNtpToPanelEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblNtpToPanelEnabled.Location = new System.Drawing.Point(150, 69);
            this.lblNtpToPanelEnabled.Name = "lblNtpToPanelEnabled";
            this.lblNtpToPanelEnabled.Size = new System.Drawing.Size(165, 32);
            this.lblNtpToPanelEnabled.TabIndex = 73;
            this.lblNtpToPanelEnabled.Text = "_riporta l\'ora in centrale";
            this.lblNtpToPanelEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNtpServer
            // 
            this.lblNtpServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNtpServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblNtpServer.Location = new System.Drawing.Point(3, 36);
            this.lblNtpServer.Name = "lblNtpServer";
            this.lblNtpServer.Size = new System.Drawing.Size(128, 32);
            this.lblNtpServer.TabIndex = 71;
            this.lblNtpServer.Text = "Server";
            this.lblNtpServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNtpServer
            // 
            this.txtNtpServer.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNtpServer.ForeColor = System.Drawing.Color.DimGray;
            this.txtNtpServer.Location = new System.Drawing.Point(137, 41);
            this.txtNtpServer.Name = "txtNtpServer";
            this.txtNtpServer.Size = new System.Drawing.Size(152, 23);
            this.txtNtpServer.TabIndex = 25;
            // 
            // txtNtpRefresh
            // 
            this.txtNtpRefresh.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNtpRefresh.ForeColor = System.Drawing.Color.DimGray;
            this.txtNtpRefresh.Location = new System.Drawing.Point(137, 7);
            this.txtNtpRefresh.Name = "txtNtpRefresh";
            this.txtNtpRefresh.Size = new System.Drawing.Size(152, 23);
            this.txtNtpRefresh.TabIndex = 24;
            // 
            // lblNtpRefresh
            // 
            this.lblNtpRefresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNtpRefresh.ForeColor = System.Drawing.Color.DimGray;
            this.lblNtpRefresh.Location = new System.Drawing.Point(3, 2);
            this.lblNtpRefresh.Name = "lblNtpRefresh";
            this.lblNtpRefresh.Size = new System.Drawing.Size(128, 32);
            this.lblNtpRefresh.TabIndex = 69;
            this.lblNtpRefresh.Text = "Refresh";
            this.lblNtpRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSplitterSIA
            // 
            this.pnlSplitterSIA.Controls.Add(this.lblSIAIPSETTING);
            this.pnlSplitterSIA.Controls.Add(this.pictureBox6);
            this.pnlSplitterSIA.Controls.Add(this.btnAdvSia);
            this.pnlSplitterSIA.Location = new System.Drawing.Point(327, 171);
            this.pnlSplitterSIA.Name = "pnlSplitterSIA";
            this.pnlSplitterSIA.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterSIA.TabIndex = 215;
            // 
            // lblSIAIPSETTING
            // 
            this.lblSIAIPSETTING.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSIAIPSETTING.AutoSize = true;
            this.lblSIAIPSETTING.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSIAIPSETTING.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblSIAIPSETTING.ForeColor = System.Drawing.Color.Crimson;
            this.lblSIAIPSETTING.Location = new System.Drawing.Point(39, 8);
            this.lblSIAIPSETTING.Name = "lblSIAIPSETTING";
            this.lblSIAIPSETTING.Size = new System.Drawing.Size(101, 18);
            this.lblSIAIPSETTING.TabIndex = 14;
            this.lblSIAIPSETTING.Tag = "0";
            this.lblSIAIPSETTING.Text = "_SIA Settings";
            this.lblSIAIPSETTING.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox6.Location = new System.Drawing.Point(27, 7);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(291, 20);
            this.pictureBox6.TabIndex = 195;
            this.pictureBox6.TabStop = false;
            // 
            // btnAdvSia
            // 
            this.btnAdvSia.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvSia.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvSia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvSia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvSia.FlatAppearance.BorderSize = 0;
            this.btnAdvSia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvSia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvSia.ForeColor = System.Drawing.Color.White;
            this.btnAdvSia.ImageIndex = 4;
            this.btnAdvSia.Location = new System.Drawing.Point(3, 7);
            this.btnAdvSia.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvSia.Name = "btnAdvSia";
            this.btnAdvSia.Size = new System.Drawing.Size(20, 20);
            this.btnAdvSia.TabIndex = 194;
            this.btnAdvSia.Tag = "_sia";
            this.btnAdvSia.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvSia.UseVisualStyleBackColor = false;
            this.btnAdvSia.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlSia
            // 
            this.pnlSia.BackColor = System.Drawing.Color.Transparent;
            this.pnlSia.Controls.Add(this.ckbSIA_SendMac);
            this.pnlSia.Controls.Add(this.cmbSiaType);
            this.pnlSia.Controls.Add(this.lblSiaType);
            this.pnlSia.Controls.Add(this.lblUmKe);
            this.pnlSia.Controls.Add(this.nudPeriodKE);
            this.pnlSia.Controls.Add(this.ckbSiaPointSet);
            this.pnlSia.Controls.Add(this.ckbPeriodKE);
            this.pnlSia.Controls.Add(this.ckbSiaPointlabel);
            this.pnlSia.Controls.Add(this.ckbSIA_ZoneSet);
            this.pnlSia.Controls.Add(this.ckbSiaZoneLabel);
            this.pnlSia.Controls.Add(this.ckbSIA_IP2RX_compatible);
            this.pnlSia.Controls.Add(this.ckbSiaBlockSet);
            this.pnlSia.Controls.Add(this.ckbSiaPanelLabel);
            this.pnlSia.Controls.Add(this.ckbSiaEventLabel);
            this.pnlSia.Location = new System.Drawing.Point(327, 209);
            this.pnlSia.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlSia.Name = "pnlSia";
            this.pnlSia.Size = new System.Drawing.Size(318, 189);
            this.pnlSia.TabIndex = 212;
            // 
            // cmbSiaType
            // 
            this.cmbSiaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSiaType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSiaType.FormattingEnabled = true;
            this.cmbSiaType.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbSiaType.Location = new System.Drawing.Point(179, 131);
            this.cmbSiaType.Name = "cmbSiaType";
            this.cmbSiaType.Size = new System.Drawing.Size(136, 21);
            this.cmbSiaType.TabIndex = 200;
            // 
            // lblSiaType
            // 
            this.lblSiaType.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSiaType.ForeColor = System.Drawing.Color.DimGray;
            this.lblSiaType.Location = new System.Drawing.Point(32, 131);
            this.lblSiaType.Name = "lblSiaType";
            this.lblSiaType.Size = new System.Drawing.Size(124, 19);
            this.lblSiaType.TabIndex = 201;
            this.lblSiaType.Text = "_SIA Type";
            this.lblSiaType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUmKe
            // 
            this.lblUmKe.AutoSize = true;
            this.lblUmKe.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUmKe.ForeColor = System.Drawing.Color.DimGray;
            this.lblUmKe.Location = new System.Drawing.Point(247, 105);
            this.lblUmKe.Name = "lblUmKe";
            this.lblUmKe.Size = new System.Drawing.Size(48, 15);
            this.lblUmKe.TabIndex = 106;
            this.lblUmKe.Text = "_minuti";
            // 
            // nudPeriodKE
            // 
            this.nudPeriodKE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPeriodKE.ForeColor = System.Drawing.Color.DimGray;
            this.nudPeriodKE.Location = new System.Drawing.Point(181, 101);
            this.nudPeriodKE.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudPeriodKE.Name = "nudPeriodKE";
            this.nudPeriodKE.Size = new System.Drawing.Size(60, 21);
            this.nudPeriodKE.TabIndex = 86;
            // 
            // ckbSiaPointSet
            // 
            this.ckbSiaPointSet.AutoSize = true;
            this.ckbSiaPointSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSiaPointSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPointSet.Location = new System.Drawing.Point(181, 6);
            this.ckbSiaPointSet.Name = "ckbSiaPointSet";
            this.ckbSiaPointSet.Size = new System.Drawing.Size(95, 19);
            this.ckbSiaPointSet.TabIndex = 29;
            this.ckbSiaPointSet.Text = "SIA Point Set";
            this.ckbSiaPointSet.UseVisualStyleBackColor = true;
            // 
            // ckbPeriodKE
            // 
            this.ckbPeriodKE.AutoSize = true;
            this.ckbPeriodKE.Checked = true;
            this.ckbPeriodKE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPeriodKE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbPeriodKE.ForeColor = System.Drawing.Color.DimGray;
            this.ckbPeriodKE.Location = new System.Drawing.Point(25, 104);
            this.ckbPeriodKE.Name = "ckbPeriodKE";
            this.ckbPeriodKE.Size = new System.Drawing.Size(128, 19);
            this.ckbPeriodKE.TabIndex = 85;
            this.ckbPeriodKE.Text = "_Period Keep Alive";
            this.ckbPeriodKE.UseVisualStyleBackColor = true;
            this.ckbPeriodKE.CheckedChanged += new System.EventHandler(this.ckbPeriodKE_CheckedChanged);
            // 
            // ckbSiaPointlabel
            // 
            this.ckbSiaPointlabel.AutoSize = true;
            this.ckbSiaPointlabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSiaPointlabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPointlabel.Location = new System.Drawing.Point(25, 23);
            this.ckbSiaPointlabel.Name = "ckbSiaPointlabel";
            this.ckbSiaPointlabel.Size = new System.Drawing.Size(108, 19);
            this.ckbSiaPointlabel.TabIndex = 27;
            this.ckbSiaPointlabel.Text = "SIA Point Label";
            this.ckbSiaPointlabel.UseVisualStyleBackColor = true;
            // 
            // ckbSIA_ZoneSet
            // 
            this.ckbSIA_ZoneSet.AutoSize = true;
            this.ckbSIA_ZoneSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSIA_ZoneSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_ZoneSet.Location = new System.Drawing.Point(181, 23);
            this.ckbSIA_ZoneSet.Name = "ckbSIA_ZoneSet";
            this.ckbSIA_ZoneSet.Size = new System.Drawing.Size(104, 19);
            this.ckbSIA_ZoneSet.TabIndex = 84;
            this.ckbSIA_ZoneSet.Text = "_SIA_ZoneSet";
            this.ckbSIA_ZoneSet.UseVisualStyleBackColor = true;
            // 
            // ckbSiaZoneLabel
            // 
            this.ckbSiaZoneLabel.AutoSize = true;
            this.ckbSiaZoneLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSiaZoneLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaZoneLabel.Location = new System.Drawing.Point(25, 61);
            this.ckbSiaZoneLabel.Name = "ckbSiaZoneLabel";
            this.ckbSiaZoneLabel.Size = new System.Drawing.Size(108, 19);
            this.ckbSiaZoneLabel.TabIndex = 30;
            this.ckbSiaZoneLabel.Text = "SIA Zone Label";
            this.ckbSiaZoneLabel.UseVisualStyleBackColor = true;
            // 
            // ckbSIA_IP2RX_compatible
            // 
            this.ckbSIA_IP2RX_compatible.AutoSize = true;
            this.ckbSIA_IP2RX_compatible.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSIA_IP2RX_compatible.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_IP2RX_compatible.Location = new System.Drawing.Point(25, 80);
            this.ckbSIA_IP2RX_compatible.Name = "ckbSIA_IP2RX_compatible";
            this.ckbSIA_IP2RX_compatible.Size = new System.Drawing.Size(144, 19);
            this.ckbSIA_IP2RX_compatible.TabIndex = 83;
            this.ckbSIA_IP2RX_compatible.Text = "SIA IP2RX compatible";
            this.ckbSIA_IP2RX_compatible.UseVisualStyleBackColor = true;
            this.ckbSIA_IP2RX_compatible.CheckedChanged += new System.EventHandler(this.ckbSIA_IP2RX_compatible_CheckedChanged);
            // 
            // ckbSiaBlockSet
            // 
            this.ckbSiaBlockSet.AutoSize = true;
            this.ckbSiaBlockSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSiaBlockSet.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaBlockSet.Location = new System.Drawing.Point(181, 43);
            this.ckbSiaBlockSet.Name = "ckbSiaBlockSet";
            this.ckbSiaBlockSet.Size = new System.Drawing.Size(97, 19);
            this.ckbSiaBlockSet.TabIndex = 31;
            this.ckbSiaBlockSet.Text = "SIA Block Set";
            this.ckbSiaBlockSet.UseVisualStyleBackColor = true;
            // 
            // ckbSiaPanelLabel
            // 
            this.ckbSiaPanelLabel.AutoSize = true;
            this.ckbSiaPanelLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSiaPanelLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaPanelLabel.Location = new System.Drawing.Point(25, 42);
            this.ckbSiaPanelLabel.Name = "ckbSiaPanelLabel";
            this.ckbSiaPanelLabel.Size = new System.Drawing.Size(112, 19);
            this.ckbSiaPanelLabel.TabIndex = 28;
            this.ckbSiaPanelLabel.Text = "SIA Panel Label";
            this.ckbSiaPanelLabel.UseVisualStyleBackColor = true;
            // 
            // ckbSiaEventLabel
            // 
            this.ckbSiaEventLabel.AutoSize = true;
            this.ckbSiaEventLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSiaEventLabel.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSiaEventLabel.Location = new System.Drawing.Point(25, 6);
            this.ckbSiaEventLabel.Name = "ckbSiaEventLabel";
            this.ckbSiaEventLabel.Size = new System.Drawing.Size(111, 19);
            this.ckbSiaEventLabel.TabIndex = 26;
            this.ckbSiaEventLabel.Text = "Sia Event Label";
            this.ckbSiaEventLabel.UseVisualStyleBackColor = true;
            // 
            // pnlSplitterServer
            // 
            this.pnlSplitterServer.Controls.Add(this.lblWebServerSetting);
            this.pnlSplitterServer.Controls.Add(this.pictureBox7);
            this.pnlSplitterServer.Controls.Add(this.btnAdvServer);
            this.pnlSplitterServer.Location = new System.Drawing.Point(327, 401);
            this.pnlSplitterServer.Name = "pnlSplitterServer";
            this.pnlSplitterServer.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterServer.TabIndex = 216;
            // 
            // lblWebServerSetting
            // 
            this.lblWebServerSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblWebServerSetting.AutoSize = true;
            this.lblWebServerSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebServerSetting.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblWebServerSetting.ForeColor = System.Drawing.Color.Crimson;
            this.lblWebServerSetting.Location = new System.Drawing.Point(39, 8);
            this.lblWebServerSetting.Name = "lblWebServerSetting";
            this.lblWebServerSetting.Size = new System.Drawing.Size(128, 18);
            this.lblWebServerSetting.TabIndex = 14;
            this.lblWebServerSetting.Tag = "0";
            this.lblWebServerSetting.Text = "_Server Settings";
            this.lblWebServerSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox7.Location = new System.Drawing.Point(27, 7);
            this.pictureBox7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(291, 20);
            this.pictureBox7.TabIndex = 195;
            this.pictureBox7.TabStop = false;
            // 
            // btnAdvServer
            // 
            this.btnAdvServer.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvServer.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvServer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvServer.FlatAppearance.BorderSize = 0;
            this.btnAdvServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvServer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvServer.ForeColor = System.Drawing.Color.White;
            this.btnAdvServer.ImageIndex = 4;
            this.btnAdvServer.Location = new System.Drawing.Point(3, 7);
            this.btnAdvServer.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvServer.Name = "btnAdvServer";
            this.btnAdvServer.Size = new System.Drawing.Size(20, 20);
            this.btnAdvServer.TabIndex = 194;
            this.btnAdvServer.Tag = "_server";
            this.btnAdvServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvServer.UseVisualStyleBackColor = false;
            this.btnAdvServer.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlServer
            // 
            this.pnlServer.BackColor = System.Drawing.Color.Transparent;
            this.pnlServer.Controls.Add(this.lblVersionFrom);
            this.pnlServer.Controls.Add(this.ckbAbilitaServer);
            this.pnlServer.Controls.Add(this.lblAbilitaServer);
            this.pnlServer.Controls.Add(this.txtServerUser);
            this.pnlServer.Controls.Add(this.lblServerPass);
            this.pnlServer.Controls.Add(this.lblServerUser);
            this.pnlServer.Controls.Add(this.txtServerPass);
            this.pnlServer.Location = new System.Drawing.Point(327, 439);
            this.pnlServer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.Size = new System.Drawing.Size(318, 80);
            this.pnlServer.TabIndex = 213;
            // 
            // lblVersionFrom
            // 
            this.lblVersionFrom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionFrom.ForeColor = System.Drawing.Color.Crimson;
            this.lblVersionFrom.Location = new System.Drawing.Point(4, 3);
            this.lblVersionFrom.Name = "lblVersionFrom";
            this.lblVersionFrom.Size = new System.Drawing.Size(165, 15);
            this.lblVersionFrom.TabIndex = 170;
            this.lblVersionFrom.Text = "_from version f.w. 2.0.6";
            this.lblVersionFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbAbilitaServer
            // 
            this.ckbAbilitaServer.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAbilitaServer.ForeColor = System.Drawing.Color.Transparent;
            this.ckbAbilitaServer.Location = new System.Drawing.Point(132, 12);
            this.ckbAbilitaServer.Name = "ckbAbilitaServer";
            this.ckbAbilitaServer.Size = new System.Drawing.Size(22, 30);
            this.ckbAbilitaServer.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbAbilitaServer.TabIndex = 169;
            this.ckbAbilitaServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAbilitaServer.UseCustomBackColor = true;
            this.ckbAbilitaServer.UseCustomForeColor = true;
            this.ckbAbilitaServer.UseSelectable = true;
            this.ckbAbilitaServer.CheckedChanged += new System.EventHandler(this.ckbAbilitaServer_CheckedChanged);
            // 
            // lblAbilitaServer
            // 
            this.lblAbilitaServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbilitaServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblAbilitaServer.Location = new System.Drawing.Point(151, 10);
            this.lblAbilitaServer.Name = "lblAbilitaServer";
            this.lblAbilitaServer.Size = new System.Drawing.Size(144, 32);
            this.lblAbilitaServer.TabIndex = 168;
            this.lblAbilitaServer.Text = "_Abilita";
            this.lblAbilitaServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtServerUser
            // 
            this.txtServerUser.Font = new System.Drawing.Font("Arial", 10F);
            this.txtServerUser.ForeColor = System.Drawing.Color.DimGray;
            this.txtServerUser.Location = new System.Drawing.Point(137, 8);
            this.txtServerUser.Name = "txtServerUser";
            this.txtServerUser.Size = new System.Drawing.Size(152, 23);
            this.txtServerUser.TabIndex = 32;
            this.txtServerUser.Visible = false;
            // 
            // lblServerPass
            // 
            this.lblServerPass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerPass.ForeColor = System.Drawing.Color.DimGray;
            this.lblServerPass.Location = new System.Drawing.Point(3, 40);
            this.lblServerPass.Name = "lblServerPass";
            this.lblServerPass.Size = new System.Drawing.Size(128, 32);
            this.lblServerPass.TabIndex = 42;
            this.lblServerPass.Text = "Password";
            this.lblServerPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblServerPass.Visible = false;
            // 
            // lblServerUser
            // 
            this.lblServerUser.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerUser.ForeColor = System.Drawing.Color.DimGray;
            this.lblServerUser.Location = new System.Drawing.Point(3, 3);
            this.lblServerUser.Name = "lblServerUser";
            this.lblServerUser.Size = new System.Drawing.Size(128, 32);
            this.lblServerUser.TabIndex = 41;
            this.lblServerUser.Text = "User ID";
            this.lblServerUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblServerUser.Visible = false;
            // 
            // txtServerPass
            // 
            this.txtServerPass.Font = new System.Drawing.Font("Arial", 10F);
            this.txtServerPass.ForeColor = System.Drawing.Color.DimGray;
            this.txtServerPass.Location = new System.Drawing.Point(137, 45);
            this.txtServerPass.Name = "txtServerPass";
            this.txtServerPass.Size = new System.Drawing.Size(152, 23);
            this.txtServerPass.TabIndex = 33;
            this.txtServerPass.Visible = false;
            // 
            // pnlSplitterEspa
            // 
            this.pnlSplitterEspa.Controls.Add(this.lblEspaSetting);
            this.pnlSplitterEspa.Controls.Add(this.pictureBox8);
            this.pnlSplitterEspa.Controls.Add(this.btnAdvEspa);
            this.pnlSplitterEspa.Location = new System.Drawing.Point(327, 522);
            this.pnlSplitterEspa.Name = "pnlSplitterEspa";
            this.pnlSplitterEspa.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterEspa.TabIndex = 218;
            // 
            // lblEspaSetting
            // 
            this.lblEspaSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblEspaSetting.AutoSize = true;
            this.lblEspaSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEspaSetting.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblEspaSetting.ForeColor = System.Drawing.Color.Crimson;
            this.lblEspaSetting.Location = new System.Drawing.Point(39, 8);
            this.lblEspaSetting.Name = "lblEspaSetting";
            this.lblEspaSetting.Size = new System.Drawing.Size(149, 18);
            this.lblEspaSetting.TabIndex = 14;
            this.lblEspaSetting.Tag = "0";
            this.lblEspaSetting.Text = "_ESPA4444 Settings";
            this.lblEspaSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox8.Location = new System.Drawing.Point(27, 7);
            this.pictureBox8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(291, 20);
            this.pictureBox8.TabIndex = 195;
            this.pictureBox8.TabStop = false;
            // 
            // btnAdvEspa
            // 
            this.btnAdvEspa.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvEspa.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvEspa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvEspa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvEspa.FlatAppearance.BorderSize = 0;
            this.btnAdvEspa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvEspa.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvEspa.ForeColor = System.Drawing.Color.White;
            this.btnAdvEspa.ImageIndex = 4;
            this.btnAdvEspa.Location = new System.Drawing.Point(3, 7);
            this.btnAdvEspa.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvEspa.Name = "btnAdvEspa";
            this.btnAdvEspa.Size = new System.Drawing.Size(20, 20);
            this.btnAdvEspa.TabIndex = 194;
            this.btnAdvEspa.Tag = "_espa";
            this.btnAdvEspa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvEspa.UseVisualStyleBackColor = false;
            this.btnAdvEspa.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlEspa
            // 
            this.pnlEspa.BackColor = System.Drawing.Color.Transparent;
            this.pnlEspa.Controls.Add(this.ckbLangCode);
            this.pnlEspa.Controls.Add(this.lblLangCode);
            this.pnlEspa.Controls.Add(this.ckbAppendPointAddress);
            this.pnlEspa.Controls.Add(this.lblAppendPointAddress);
            this.pnlEspa.Controls.Add(this.cmbSupervisionType);
            this.pnlEspa.Controls.Add(this.lblSupervisionType);
            this.pnlEspa.Controls.Add(this.ckbDiscardEventLabel);
            this.pnlEspa.Controls.Add(this.ckbIsMaster);
            this.pnlEspa.Controls.Add(this.ckbAppendPanelLabel);
            this.pnlEspa.Controls.Add(this.ckbAppendZoneLabel);
            this.pnlEspa.Controls.Add(this.lblComm);
            this.pnlEspa.Controls.Add(this.lblDiscardEventLabel);
            this.pnlEspa.Controls.Add(this.cmbHandShake);
            this.pnlEspa.Controls.Add(this.lblDataBit);
            this.pnlEspa.Controls.Add(this.lblBaudRate);
            this.pnlEspa.Controls.Add(this.lblHandShake);
            this.pnlEspa.Controls.Add(this.lblStopBit);
            this.pnlEspa.Controls.Add(this.cmbPagerAddress);
            this.pnlEspa.Controls.Add(this.lblParita);
            this.pnlEspa.Controls.Add(this.cmbMyAddress);
            this.pnlEspa.Controls.Add(this.lblMyAddress);
            this.pnlEspa.Controls.Add(this.cmbSeriale);
            this.pnlEspa.Controls.Add(this.cmbParita);
            this.pnlEspa.Controls.Add(this.lblIsMaster);
            this.pnlEspa.Controls.Add(this.cmbStopBit);
            this.pnlEspa.Controls.Add(this.lblPagerAddress);
            this.pnlEspa.Controls.Add(this.cmbBaudRate);
            this.pnlEspa.Controls.Add(this.lblAppendZoneLabel);
            this.pnlEspa.Controls.Add(this.cmbDataBit);
            this.pnlEspa.Controls.Add(this.lblAppendPanelLabel);
            this.pnlEspa.Location = new System.Drawing.Point(651, 25);
            this.pnlEspa.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlEspa.Name = "pnlEspa";
            this.pnlEspa.Size = new System.Drawing.Size(318, 448);
            this.pnlEspa.TabIndex = 217;
            // 
            // ckbLangCode
            // 
            this.ckbLangCode.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLangCode.ForeColor = System.Drawing.Color.Transparent;
            this.ckbLangCode.Location = new System.Drawing.Point(131, 392);
            this.ckbLangCode.Name = "ckbLangCode";
            this.ckbLangCode.Size = new System.Drawing.Size(22, 17);
            this.ckbLangCode.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbLangCode.TabIndex = 180;
            this.ckbLangCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLangCode.UseCustomBackColor = true;
            this.ckbLangCode.UseCustomForeColor = true;
            this.ckbLangCode.UseSelectable = true;
            // 
            // lblLangCode
            // 
            this.lblLangCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLangCode.ForeColor = System.Drawing.Color.DimGray;
            this.lblLangCode.Location = new System.Drawing.Point(150, 387);
            this.lblLangCode.Name = "lblLangCode";
            this.lblLangCode.Size = new System.Drawing.Size(146, 23);
            this.lblLangCode.TabIndex = 179;
            this.lblLangCode.Text = "_LangCode";
            this.lblLangCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbAppendPointAddress
            // 
            this.ckbAppendPointAddress.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAppendPointAddress.ForeColor = System.Drawing.Color.Transparent;
            this.ckbAppendPointAddress.Location = new System.Drawing.Point(131, 366);
            this.ckbAppendPointAddress.Name = "ckbAppendPointAddress";
            this.ckbAppendPointAddress.Size = new System.Drawing.Size(22, 17);
            this.ckbAppendPointAddress.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbAppendPointAddress.TabIndex = 174;
            this.ckbAppendPointAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAppendPointAddress.UseCustomBackColor = true;
            this.ckbAppendPointAddress.UseCustomForeColor = true;
            this.ckbAppendPointAddress.UseSelectable = true;
            // 
            // lblAppendPointAddress
            // 
            this.lblAppendPointAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppendPointAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAppendPointAddress.Location = new System.Drawing.Point(150, 364);
            this.lblAppendPointAddress.Name = "lblAppendPointAddress";
            this.lblAppendPointAddress.Size = new System.Drawing.Size(165, 23);
            this.lblAppendPointAddress.TabIndex = 173;
            this.lblAppendPointAddress.Text = "_AppendPointAddress";
            this.lblAppendPointAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSupervisionType
            // 
            this.cmbSupervisionType.BackColor = System.Drawing.Color.White;
            this.cmbSupervisionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupervisionType.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbSupervisionType.ForeColor = System.Drawing.Color.Black;
            this.cmbSupervisionType.FormattingEnabled = true;
            this.cmbSupervisionType.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbSupervisionType.Location = new System.Drawing.Point(137, 412);
            this.cmbSupervisionType.Name = "cmbSupervisionType";
            this.cmbSupervisionType.Size = new System.Drawing.Size(152, 24);
            this.cmbSupervisionType.TabIndex = 172;
            // 
            // lblSupervisionType
            // 
            this.lblSupervisionType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupervisionType.ForeColor = System.Drawing.Color.DimGray;
            this.lblSupervisionType.Location = new System.Drawing.Point(3, 408);
            this.lblSupervisionType.Name = "lblSupervisionType";
            this.lblSupervisionType.Size = new System.Drawing.Size(128, 32);
            this.lblSupervisionType.TabIndex = 171;
            this.lblSupervisionType.Text = "_SupervisionType";
            this.lblSupervisionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbDiscardEventLabel
            // 
            this.ckbDiscardEventLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDiscardEventLabel.ForeColor = System.Drawing.Color.Transparent;
            this.ckbDiscardEventLabel.Location = new System.Drawing.Point(131, 340);
            this.ckbDiscardEventLabel.Name = "ckbDiscardEventLabel";
            this.ckbDiscardEventLabel.Size = new System.Drawing.Size(22, 17);
            this.ckbDiscardEventLabel.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbDiscardEventLabel.TabIndex = 168;
            this.ckbDiscardEventLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDiscardEventLabel.UseCustomBackColor = true;
            this.ckbDiscardEventLabel.UseCustomForeColor = true;
            this.ckbDiscardEventLabel.UseSelectable = true;
            // 
            // ckbIsMaster
            // 
            this.ckbIsMaster.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbIsMaster.ForeColor = System.Drawing.Color.Transparent;
            this.ckbIsMaster.Location = new System.Drawing.Point(131, 314);
            this.ckbIsMaster.Name = "ckbIsMaster";
            this.ckbIsMaster.Size = new System.Drawing.Size(22, 17);
            this.ckbIsMaster.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbIsMaster.TabIndex = 167;
            this.ckbIsMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbIsMaster.UseCustomBackColor = true;
            this.ckbIsMaster.UseCustomForeColor = true;
            this.ckbIsMaster.UseSelectable = true;
            // 
            // ckbAppendPanelLabel
            // 
            this.ckbAppendPanelLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAppendPanelLabel.ForeColor = System.Drawing.Color.Transparent;
            this.ckbAppendPanelLabel.Location = new System.Drawing.Point(131, 288);
            this.ckbAppendPanelLabel.Name = "ckbAppendPanelLabel";
            this.ckbAppendPanelLabel.Size = new System.Drawing.Size(22, 17);
            this.ckbAppendPanelLabel.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbAppendPanelLabel.TabIndex = 166;
            this.ckbAppendPanelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAppendPanelLabel.UseCustomBackColor = true;
            this.ckbAppendPanelLabel.UseCustomForeColor = true;
            this.ckbAppendPanelLabel.UseSelectable = true;
            // 
            // ckbAppendZoneLabel
            // 
            this.ckbAppendZoneLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAppendZoneLabel.ForeColor = System.Drawing.Color.Transparent;
            this.ckbAppendZoneLabel.Location = new System.Drawing.Point(131, 261);
            this.ckbAppendZoneLabel.Name = "ckbAppendZoneLabel";
            this.ckbAppendZoneLabel.Size = new System.Drawing.Size(22, 17);
            this.ckbAppendZoneLabel.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbAppendZoneLabel.TabIndex = 165;
            this.ckbAppendZoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAppendZoneLabel.UseCustomBackColor = true;
            this.ckbAppendZoneLabel.UseCustomForeColor = true;
            this.ckbAppendZoneLabel.UseSelectable = true;
            // 
            // lblComm
            // 
            this.lblComm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComm.ForeColor = System.Drawing.Color.DimGray;
            this.lblComm.Location = new System.Drawing.Point(3, 2);
            this.lblComm.Name = "lblComm";
            this.lblComm.Size = new System.Drawing.Size(128, 32);
            this.lblComm.TabIndex = 48;
            this.lblComm.Text = "_Port";
            this.lblComm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscardEventLabel
            // 
            this.lblDiscardEventLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscardEventLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblDiscardEventLabel.Location = new System.Drawing.Point(150, 338);
            this.lblDiscardEventLabel.Name = "lblDiscardEventLabel";
            this.lblDiscardEventLabel.Size = new System.Drawing.Size(165, 23);
            this.lblDiscardEventLabel.TabIndex = 163;
            this.lblDiscardEventLabel.Text = "_DiscardEventLabel";
            this.lblDiscardEventLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbHandShake
            // 
            this.cmbHandShake.BackColor = System.Drawing.Color.White;
            this.cmbHandShake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHandShake.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbHandShake.ForeColor = System.Drawing.Color.Black;
            this.cmbHandShake.FormattingEnabled = true;
            this.cmbHandShake.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbHandShake.Location = new System.Drawing.Point(137, 229);
            this.cmbHandShake.Name = "cmbHandShake";
            this.cmbHandShake.Size = new System.Drawing.Size(152, 24);
            this.cmbHandShake.TabIndex = 60;
            // 
            // lblDataBit
            // 
            this.lblDataBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataBit.ForeColor = System.Drawing.Color.DimGray;
            this.lblDataBit.Location = new System.Drawing.Point(3, 98);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new System.Drawing.Size(128, 32);
            this.lblDataBit.TabIndex = 22;
            this.lblDataBit.Text = "_Bit dati";
            this.lblDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaudRate.ForeColor = System.Drawing.Color.DimGray;
            this.lblBaudRate.Location = new System.Drawing.Point(3, 130);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(128, 32);
            this.lblBaudRate.TabIndex = 21;
            this.lblBaudRate.Text = "_Baud rate";
            this.lblBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHandShake
            // 
            this.lblHandShake.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHandShake.ForeColor = System.Drawing.Color.DimGray;
            this.lblHandShake.Location = new System.Drawing.Point(3, 225);
            this.lblHandShake.Name = "lblHandShake";
            this.lblHandShake.Size = new System.Drawing.Size(128, 32);
            this.lblHandShake.TabIndex = 59;
            this.lblHandShake.Text = "_HandShake";
            this.lblHandShake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStopBit
            // 
            this.lblStopBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopBit.ForeColor = System.Drawing.Color.DimGray;
            this.lblStopBit.Location = new System.Drawing.Point(3, 66);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(128, 32);
            this.lblStopBit.TabIndex = 20;
            this.lblStopBit.Text = "_Bit di stop";
            this.lblStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPagerAddress
            // 
            this.cmbPagerAddress.BackColor = System.Drawing.Color.White;
            this.cmbPagerAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPagerAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbPagerAddress.ForeColor = System.Drawing.Color.Black;
            this.cmbPagerAddress.FormattingEnabled = true;
            this.cmbPagerAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbPagerAddress.Location = new System.Drawing.Point(137, 197);
            this.cmbPagerAddress.Name = "cmbPagerAddress";
            this.cmbPagerAddress.Size = new System.Drawing.Size(152, 24);
            this.cmbPagerAddress.TabIndex = 51;
            // 
            // lblParita
            // 
            this.lblParita.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParita.ForeColor = System.Drawing.Color.DimGray;
            this.lblParita.Location = new System.Drawing.Point(3, 34);
            this.lblParita.Name = "lblParita";
            this.lblParita.Size = new System.Drawing.Size(128, 32);
            this.lblParita.TabIndex = 19;
            this.lblParita.Text = "_Parità";
            this.lblParita.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMyAddress
            // 
            this.cmbMyAddress.BackColor = System.Drawing.Color.White;
            this.cmbMyAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbMyAddress.ForeColor = System.Drawing.Color.Black;
            this.cmbMyAddress.FormattingEnabled = true;
            this.cmbMyAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbMyAddress.Location = new System.Drawing.Point(137, 166);
            this.cmbMyAddress.Name = "cmbMyAddress";
            this.cmbMyAddress.Size = new System.Drawing.Size(152, 24);
            this.cmbMyAddress.TabIndex = 52;
            // 
            // lblMyAddress
            // 
            this.lblMyAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMyAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblMyAddress.Location = new System.Drawing.Point(3, 162);
            this.lblMyAddress.Name = "lblMyAddress";
            this.lblMyAddress.Size = new System.Drawing.Size(128, 32);
            this.lblMyAddress.TabIndex = 50;
            this.lblMyAddress.Text = "_MyAddress";
            this.lblMyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSeriale
            // 
            this.cmbSeriale.BackColor = System.Drawing.Color.White;
            this.cmbSeriale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeriale.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbSeriale.ForeColor = System.Drawing.Color.Black;
            this.cmbSeriale.FormattingEnabled = true;
            this.cmbSeriale.Location = new System.Drawing.Point(137, 6);
            this.cmbSeriale.Name = "cmbSeriale";
            this.cmbSeriale.Size = new System.Drawing.Size(152, 24);
            this.cmbSeriale.TabIndex = 1;
            // 
            // cmbParita
            // 
            this.cmbParita.BackColor = System.Drawing.Color.White;
            this.cmbParita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParita.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbParita.ForeColor = System.Drawing.Color.Black;
            this.cmbParita.FormattingEnabled = true;
            this.cmbParita.Location = new System.Drawing.Point(137, 38);
            this.cmbParita.Name = "cmbParita";
            this.cmbParita.Size = new System.Drawing.Size(152, 24);
            this.cmbParita.TabIndex = 23;
            // 
            // lblIsMaster
            // 
            this.lblIsMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIsMaster.ForeColor = System.Drawing.Color.DimGray;
            this.lblIsMaster.Location = new System.Drawing.Point(150, 312);
            this.lblIsMaster.Name = "lblIsMaster";
            this.lblIsMaster.Size = new System.Drawing.Size(165, 23);
            this.lblIsMaster.TabIndex = 57;
            this.lblIsMaster.Text = "_IsMaster";
            this.lblIsMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.BackColor = System.Drawing.Color.White;
            this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBit.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbStopBit.ForeColor = System.Drawing.Color.Black;
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.Location = new System.Drawing.Point(137, 70);
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.Size = new System.Drawing.Size(152, 24);
            this.cmbStopBit.TabIndex = 24;
            // 
            // lblPagerAddress
            // 
            this.lblPagerAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagerAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblPagerAddress.Location = new System.Drawing.Point(3, 193);
            this.lblPagerAddress.Name = "lblPagerAddress";
            this.lblPagerAddress.Size = new System.Drawing.Size(128, 32);
            this.lblPagerAddress.TabIndex = 49;
            this.lblPagerAddress.Text = "_PagerAddress";
            this.lblPagerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.BackColor = System.Drawing.Color.White;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbBaudRate.ForeColor = System.Drawing.Color.Black;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Location = new System.Drawing.Point(137, 134);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(152, 24);
            this.cmbBaudRate.TabIndex = 25;
            // 
            // lblAppendZoneLabel
            // 
            this.lblAppendZoneLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppendZoneLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblAppendZoneLabel.Location = new System.Drawing.Point(150, 259);
            this.lblAppendZoneLabel.Name = "lblAppendZoneLabel";
            this.lblAppendZoneLabel.Size = new System.Drawing.Size(165, 23);
            this.lblAppendZoneLabel.TabIndex = 54;
            this.lblAppendZoneLabel.Text = "_AppendZoneLabel";
            this.lblAppendZoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDataBit
            // 
            this.cmbDataBit.BackColor = System.Drawing.Color.White;
            this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBit.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbDataBit.ForeColor = System.Drawing.Color.Black;
            this.cmbDataBit.FormattingEnabled = true;
            this.cmbDataBit.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbDataBit.Location = new System.Drawing.Point(137, 102);
            this.cmbDataBit.Name = "cmbDataBit";
            this.cmbDataBit.Size = new System.Drawing.Size(152, 24);
            this.cmbDataBit.TabIndex = 26;
            // 
            // lblAppendPanelLabel
            // 
            this.lblAppendPanelLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppendPanelLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblAppendPanelLabel.Location = new System.Drawing.Point(150, 286);
            this.lblAppendPanelLabel.Name = "lblAppendPanelLabel";
            this.lblAppendPanelLabel.Size = new System.Drawing.Size(165, 23);
            this.lblAppendPanelLabel.TabIndex = 53;
            this.lblAppendPanelLabel.Text = "_AppendPanelLabel";
            this.lblAppendPanelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSplitterLog
            // 
            this.pnlSplitterLog.Controls.Add(this.lblLogOnUartFormat);
            this.pnlSplitterLog.Controls.Add(this.pictureBox9);
            this.pnlSplitterLog.Controls.Add(this.btnAdvLogOn);
            this.pnlSplitterLog.Location = new System.Drawing.Point(651, 476);
            this.pnlSplitterLog.Name = "pnlSplitterLog";
            this.pnlSplitterLog.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterLog.TabIndex = 219;
            // 
            // lblLogOnUartFormat
            // 
            this.lblLogOnUartFormat.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLogOnUartFormat.AutoSize = true;
            this.lblLogOnUartFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLogOnUartFormat.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblLogOnUartFormat.ForeColor = System.Drawing.Color.Crimson;
            this.lblLogOnUartFormat.Location = new System.Drawing.Point(39, 8);
            this.lblLogOnUartFormat.Name = "lblLogOnUartFormat";
            this.lblLogOnUartFormat.Size = new System.Drawing.Size(143, 18);
            this.lblLogOnUartFormat.TabIndex = 14;
            this.lblLogOnUartFormat.Tag = "0";
            this.lblLogOnUartFormat.Text = "_LogOnUartFormat";
            this.lblLogOnUartFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox9.Location = new System.Drawing.Point(27, 7);
            this.pictureBox9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(291, 20);
            this.pictureBox9.TabIndex = 195;
            this.pictureBox9.TabStop = false;
            // 
            // btnAdvLogOn
            // 
            this.btnAdvLogOn.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvLogOn.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvLogOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvLogOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvLogOn.FlatAppearance.BorderSize = 0;
            this.btnAdvLogOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvLogOn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvLogOn.ForeColor = System.Drawing.Color.White;
            this.btnAdvLogOn.ImageIndex = 4;
            this.btnAdvLogOn.Location = new System.Drawing.Point(3, 7);
            this.btnAdvLogOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvLogOn.Name = "btnAdvLogOn";
            this.btnAdvLogOn.Size = new System.Drawing.Size(20, 20);
            this.btnAdvLogOn.TabIndex = 194;
            this.btnAdvLogOn.Tag = "_LogOn";
            this.btnAdvLogOn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvLogOn.UseVisualStyleBackColor = false;
            this.btnAdvLogOn.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlLogOnUartFormat
            // 
            this.pnlLogOnUartFormat.Controls.Add(this.ckbLogOn);
            this.pnlLogOnUartFormat.Controls.Add(this.lblLogOn);
            this.pnlLogOnUartFormat.Location = new System.Drawing.Point(651, 517);
            this.pnlLogOnUartFormat.Name = "pnlLogOnUartFormat";
            this.pnlLogOnUartFormat.Size = new System.Drawing.Size(318, 35);
            this.pnlLogOnUartFormat.TabIndex = 220;
            // 
            // ckbLogOn
            // 
            this.ckbLogOn.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLogOn.ForeColor = System.Drawing.Color.Transparent;
            this.ckbLogOn.Location = new System.Drawing.Point(20, -1);
            this.ckbLogOn.Name = "ckbLogOn";
            this.ckbLogOn.Size = new System.Drawing.Size(22, 30);
            this.ckbLogOn.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbLogOn.TabIndex = 171;
            this.ckbLogOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLogOn.UseCustomBackColor = true;
            this.ckbLogOn.UseCustomForeColor = true;
            this.ckbLogOn.UseSelectable = true;
            // 
            // lblLogOn
            // 
            this.lblLogOn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogOn.ForeColor = System.Drawing.Color.DimGray;
            this.lblLogOn.Location = new System.Drawing.Point(39, -3);
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Size = new System.Drawing.Size(144, 32);
            this.lblLogOn.TabIndex = 170;
            this.lblLogOn.Text = "_Abilita";
            this.lblLogOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSplitterSmart
            // 
            this.pnlSplitterSmart.Controls.Add(this.lblSmart485Option);
            this.pnlSplitterSmart.Controls.Add(this.pictureBox13);
            this.pnlSplitterSmart.Controls.Add(this.btnAdvSmart);
            this.pnlSplitterSmart.Location = new System.Drawing.Point(651, 558);
            this.pnlSplitterSmart.Name = "pnlSplitterSmart";
            this.pnlSplitterSmart.Size = new System.Drawing.Size(318, 35);
            this.pnlSplitterSmart.TabIndex = 221;
            // 
            // lblSmart485Option
            // 
            this.lblSmart485Option.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSmart485Option.AutoSize = true;
            this.lblSmart485Option.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSmart485Option.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblSmart485Option.ForeColor = System.Drawing.Color.Crimson;
            this.lblSmart485Option.Location = new System.Drawing.Point(39, 8);
            this.lblSmart485Option.Name = "lblSmart485Option";
            this.lblSmart485Option.Size = new System.Drawing.Size(129, 18);
            this.lblSmart485Option.TabIndex = 14;
            this.lblSmart485Option.Tag = "0";
            this.lblSmart485Option.Text = "_Smart485Option";
            this.lblSmart485Option.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox13.Location = new System.Drawing.Point(27, 7);
            this.pictureBox13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(291, 20);
            this.pictureBox13.TabIndex = 195;
            this.pictureBox13.TabStop = false;
            // 
            // btnAdvSmart
            // 
            this.btnAdvSmart.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvSmart.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvSmart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAdvSmart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvSmart.FlatAppearance.BorderSize = 0;
            this.btnAdvSmart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvSmart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvSmart.ForeColor = System.Drawing.Color.White;
            this.btnAdvSmart.ImageIndex = 4;
            this.btnAdvSmart.Location = new System.Drawing.Point(3, 7);
            this.btnAdvSmart.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdvSmart.Name = "btnAdvSmart";
            this.btnAdvSmart.Size = new System.Drawing.Size(20, 20);
            this.btnAdvSmart.TabIndex = 194;
            this.btnAdvSmart.Tag = "_Smart";
            this.btnAdvSmart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdvSmart.UseVisualStyleBackColor = false;
            this.btnAdvSmart.Click += new System.EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlSmart
            // 
            this.pnlSmart.Controls.Add(this.lblSmart3);
            this.pnlSmart.Controls.Add(this.lblSmart2);
            this.pnlSmart.Controls.Add(this.lblSmart1);
            this.pnlSmart.Controls.Add(this.ckbSmartBit3);
            this.pnlSmart.Controls.Add(this.ckbSmartBit2);
            this.pnlSmart.Controls.Add(this.ckbSmartBit1);
            this.pnlSmart.Controls.Add(this.ckbSmart);
            this.pnlSmart.Controls.Add(this.lblSmart);
            this.pnlSmart.Location = new System.Drawing.Point(651, 599);
            this.pnlSmart.Name = "pnlSmart";
            this.pnlSmart.Size = new System.Drawing.Size(318, 132);
            this.pnlSmart.TabIndex = 222;
            // 
            // lblSmart3
            // 
            this.lblSmart3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmart3.ForeColor = System.Drawing.Color.DimGray;
            this.lblSmart3.Location = new System.Drawing.Point(39, 97);
            this.lblSmart3.Name = "lblSmart3";
            this.lblSmart3.Size = new System.Drawing.Size(144, 32);
            this.lblSmart3.TabIndex = 178;
            this.lblSmart3.Text = "_Smart485 4";
            this.lblSmart3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSmart2
            // 
            this.lblSmart2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmart2.ForeColor = System.Drawing.Color.DimGray;
            this.lblSmart2.Location = new System.Drawing.Point(39, 63);
            this.lblSmart2.Name = "lblSmart2";
            this.lblSmart2.Size = new System.Drawing.Size(144, 32);
            this.lblSmart2.TabIndex = 177;
            this.lblSmart2.Text = "_Smart485 3";
            this.lblSmart2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSmart1
            // 
            this.lblSmart1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmart1.ForeColor = System.Drawing.Color.DimGray;
            this.lblSmart1.Location = new System.Drawing.Point(39, 32);
            this.lblSmart1.Name = "lblSmart1";
            this.lblSmart1.Size = new System.Drawing.Size(144, 32);
            this.lblSmart1.TabIndex = 176;
            this.lblSmart1.Text = "_Smart485 2";
            this.lblSmart1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbSmartBit3
            // 
            this.ckbSmartBit3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmartBit3.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSmartBit3.Location = new System.Drawing.Point(20, 97);
            this.ckbSmartBit3.Name = "ckbSmartBit3";
            this.ckbSmartBit3.Size = new System.Drawing.Size(22, 30);
            this.ckbSmartBit3.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbSmartBit3.TabIndex = 175;
            this.ckbSmartBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmartBit3.UseCustomBackColor = true;
            this.ckbSmartBit3.UseCustomForeColor = true;
            this.ckbSmartBit3.UseSelectable = true;
            // 
            // ckbSmartBit2
            // 
            this.ckbSmartBit2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmartBit2.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSmartBit2.Location = new System.Drawing.Point(20, 65);
            this.ckbSmartBit2.Name = "ckbSmartBit2";
            this.ckbSmartBit2.Size = new System.Drawing.Size(22, 30);
            this.ckbSmartBit2.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbSmartBit2.TabIndex = 174;
            this.ckbSmartBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmartBit2.UseCustomBackColor = true;
            this.ckbSmartBit2.UseCustomForeColor = true;
            this.ckbSmartBit2.UseSelectable = true;
            // 
            // ckbSmartBit1
            // 
            this.ckbSmartBit1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmartBit1.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSmartBit1.Location = new System.Drawing.Point(20, 34);
            this.ckbSmartBit1.Name = "ckbSmartBit1";
            this.ckbSmartBit1.Size = new System.Drawing.Size(22, 30);
            this.ckbSmartBit1.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbSmartBit1.TabIndex = 173;
            this.ckbSmartBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmartBit1.UseCustomBackColor = true;
            this.ckbSmartBit1.UseCustomForeColor = true;
            this.ckbSmartBit1.UseSelectable = true;
            // 
            // ckbSmart
            // 
            this.ckbSmart.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmart.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSmart.Location = new System.Drawing.Point(20, 4);
            this.ckbSmart.Name = "ckbSmart";
            this.ckbSmart.Size = new System.Drawing.Size(22, 30);
            this.ckbSmart.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbSmart.TabIndex = 171;
            this.ckbSmart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSmart.UseCustomBackColor = true;
            this.ckbSmart.UseCustomForeColor = true;
            this.ckbSmart.UseSelectable = true;
            // 
            // lblSmart
            // 
            this.lblSmart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmart.ForeColor = System.Drawing.Color.DimGray;
            this.lblSmart.Location = new System.Drawing.Point(39, 2);
            this.lblSmart.Name = "lblSmart";
            this.lblSmart.Size = new System.Drawing.Size(144, 32);
            this.lblSmart.TabIndex = 170;
            this.lblSmart.Text = "_Smart485 1";
            this.lblSmart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSettingsLeft
            // 
            this.pnlSettingsLeft.AutoScroll = true;
            this.pnlSettingsLeft.Controls.Add(this.txtSn);
            this.pnlSettingsLeft.Controls.Add(this.lblSn);
            this.pnlSettingsLeft.Controls.Add(this.pnlNetwork);
            this.pnlSettingsLeft.Controls.Add(this.pcbCase);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(399, 765);
            this.pnlSettingsLeft.TabIndex = 206;
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(185, 5);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(174, 32);
            this.txtSn.TabIndex = 36;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(25, 5);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(149, 32);
            this.lblSn.TabIndex = 35;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlNetwork
            // 
            this.pnlNetwork.BackColor = System.Drawing.Color.Transparent;
            this.pnlNetwork.Controls.Add(this.lblModBusDaIP);
            this.pnlNetwork.Controls.Add(this.ckbModBusDaIP);
            this.pnlNetwork.Controls.Add(this.ckbWebSilenceEnabled);
            this.pnlNetwork.Controls.Add(this.lblWebSilenceEnabled);
            this.pnlNetwork.Controls.Add(this.lblTimezone);
            this.pnlNetwork.Controls.Add(this.cmbTimeZone);
            this.pnlNetwork.Controls.Add(this.ckbWebResetEnabled);
            this.pnlNetwork.Controls.Add(this.lblWebResetEnabled);
            this.pnlNetwork.Controls.Add(this.lblIp);
            this.pnlNetwork.Controls.Add(this.lblWebPort);
            this.pnlNetwork.Controls.Add(this.txtWebPort);
            this.pnlNetwork.Controls.Add(this.txtGateway);
            this.pnlNetwork.Controls.Add(this.lblGateway);
            this.pnlNetwork.Controls.Add(this.lblCommPort);
            this.pnlNetwork.Controls.Add(this.txtNetMask);
            this.pnlNetwork.Controls.Add(this.txtDnsServer);
            this.pnlNetwork.Controls.Add(this.txtCommPort);
            this.pnlNetwork.Controls.Add(this.lblNetMask);
            this.pnlNetwork.Controls.Add(this.lblDnsServer);
            this.pnlNetwork.Controls.Add(this.txtSSLport);
            this.pnlNetwork.Controls.Add(this.lblSSLport);
            this.pnlNetwork.Controls.Add(this.txtIp);
            this.pnlNetwork.Controls.Add(this.ckbDhcp);
            this.pnlNetwork.Controls.Add(this.ckbUPNP);
            this.pnlNetwork.Controls.Add(this.ckbSSL);
            this.pnlNetwork.Controls.Add(this.lblUpnc);
            this.pnlNetwork.Controls.Add(this.lblDhcp);
            this.pnlNetwork.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNetwork.Location = new System.Drawing.Point(0, 187);
            this.pnlNetwork.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNetwork.Name = "pnlNetwork";
            this.pnlNetwork.Size = new System.Drawing.Size(383, 588);
            this.pnlNetwork.TabIndex = 195;
            // 
            // lblModBusDaIP
            // 
            this.lblModBusDaIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModBusDaIP.ForeColor = System.Drawing.Color.DimGray;
            this.lblModBusDaIP.Location = new System.Drawing.Point(3, 376);
            this.lblModBusDaIP.Name = "lblModBusDaIP";
            this.lblModBusDaIP.Size = new System.Drawing.Size(166, 32);
            this.lblModBusDaIP.TabIndex = 67;
            this.lblModBusDaIP.Text = "_Leggi stato centrale da IP";
            this.lblModBusDaIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbModBusDaIP
            // 
            this.ckbModBusDaIP.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbModBusDaIP.ForeColor = System.Drawing.Color.Transparent;
            this.ckbModBusDaIP.Location = new System.Drawing.Point(166, 378);
            this.ckbModBusDaIP.Name = "ckbModBusDaIP";
            this.ckbModBusDaIP.Size = new System.Drawing.Size(22, 30);
            this.ckbModBusDaIP.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbModBusDaIP.TabIndex = 68;
            this.ckbModBusDaIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbModBusDaIP.UseCustomBackColor = true;
            this.ckbModBusDaIP.UseCustomForeColor = true;
            this.ckbModBusDaIP.UseSelectable = true;
            // 
            // ckbWebSilenceEnabled
            // 
            this.ckbWebSilenceEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebSilenceEnabled.ForeColor = System.Drawing.Color.Transparent;
            this.ckbWebSilenceEnabled.Location = new System.Drawing.Point(166, 235);
            this.ckbWebSilenceEnabled.Name = "ckbWebSilenceEnabled";
            this.ckbWebSilenceEnabled.Size = new System.Drawing.Size(22, 30);
            this.ckbWebSilenceEnabled.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbWebSilenceEnabled.TabIndex = 64;
            this.ckbWebSilenceEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebSilenceEnabled.UseCustomBackColor = true;
            this.ckbWebSilenceEnabled.UseCustomForeColor = true;
            this.ckbWebSilenceEnabled.UseSelectable = true;
            this.ckbWebSilenceEnabled.CheckedChanged += new System.EventHandler(this.ckbWebSilenceEnabled_CheckedChanged);
            // 
            // lblWebSilenceEnabled
            // 
            this.lblWebSilenceEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebSilenceEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblWebSilenceEnabled.Location = new System.Drawing.Point(23, 234);
            this.lblWebSilenceEnabled.Name = "lblWebSilenceEnabled";
            this.lblWebSilenceEnabled.Size = new System.Drawing.Size(146, 32);
            this.lblWebSilenceEnabled.TabIndex = 61;
            this.lblWebSilenceEnabled.Text = "_WebSilenceEnabled";
            this.lblWebSilenceEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimezone
            // 
            this.lblTimezone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimezone.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimezone.Location = new System.Drawing.Point(3, 193);
            this.lblTimezone.Name = "lblTimezone";
            this.lblTimezone.Size = new System.Drawing.Size(101, 32);
            this.lblTimezone.TabIndex = 49;
            this.lblTimezone.Text = "Timezone";
            this.lblTimezone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.DropDownWidth = 1000;
            this.cmbTimeZone.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbTimeZone.ForeColor = System.Drawing.Color.DimGray;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.Location = new System.Drawing.Point(111, 193);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(208, 24);
            this.cmbTimeZone.TabIndex = 14;
            // 
            // ckbWebResetEnabled
            // 
            this.ckbWebResetEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebResetEnabled.ForeColor = System.Drawing.Color.Transparent;
            this.ckbWebResetEnabled.Location = new System.Drawing.Point(192, 235);
            this.ckbWebResetEnabled.Name = "ckbWebResetEnabled";
            this.ckbWebResetEnabled.Size = new System.Drawing.Size(22, 30);
            this.ckbWebResetEnabled.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbWebResetEnabled.TabIndex = 63;
            this.ckbWebResetEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbWebResetEnabled.UseCustomBackColor = true;
            this.ckbWebResetEnabled.UseCustomForeColor = true;
            this.ckbWebResetEnabled.UseSelectable = true;
            this.ckbWebResetEnabled.CheckedChanged += new System.EventHandler(this.ckbWebResetEnabled_CheckedChanged);
            // 
            // lblWebResetEnabled
            // 
            this.lblWebResetEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebResetEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.lblWebResetEnabled.Location = new System.Drawing.Point(212, 234);
            this.lblWebResetEnabled.Name = "lblWebResetEnabled";
            this.lblWebResetEnabled.Size = new System.Drawing.Size(158, 32);
            this.lblWebResetEnabled.TabIndex = 60;
            this.lblWebResetEnabled.Text = "_WebResetEnabled";
            this.lblWebResetEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIp
            // 
            this.lblIp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIp.ForeColor = System.Drawing.Color.DimGray;
            this.lblIp.Location = new System.Drawing.Point(3, 1);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(101, 32);
            this.lblIp.TabIndex = 19;
            this.lblIp.Text = "_IP";
            this.lblIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWebPort
            // 
            this.lblWebPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblWebPort.Location = new System.Drawing.Point(8, 343);
            this.lblWebPort.Name = "lblWebPort";
            this.lblWebPort.Size = new System.Drawing.Size(174, 32);
            this.lblWebPort.TabIndex = 29;
            this.lblWebPort.Text = "_Web server Port";
            this.lblWebPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWebPort
            // 
            this.txtWebPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWebPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtWebPort.Location = new System.Drawing.Point(195, 351);
            this.txtWebPort.Name = "txtWebPort";
            this.txtWebPort.Size = new System.Drawing.Size(54, 22);
            this.txtWebPort.TabIndex = 6;
            // 
            // txtGateway
            // 
            this.txtGateway.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway.Location = new System.Drawing.Point(110, 102);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(209, 23);
            this.txtGateway.TabIndex = 3;
            // 
            // lblGateway
            // 
            this.lblGateway.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGateway.ForeColor = System.Drawing.Color.DimGray;
            this.lblGateway.Location = new System.Drawing.Point(3, 97);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(101, 32);
            this.lblGateway.TabIndex = 23;
            this.lblGateway.Text = "_Gateway";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCommPort
            // 
            this.lblCommPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommPort.Location = new System.Drawing.Point(8, 304);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(175, 32);
            this.lblCommPort.TabIndex = 27;
            this.lblCommPort.Text = "_Communication Port";
            this.lblCommPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNetMask
            // 
            this.txtNetMask.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask.Location = new System.Drawing.Point(110, 54);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(209, 23);
            this.txtNetMask.TabIndex = 2;
            // 
            // txtDnsServer
            // 
            this.txtDnsServer.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDnsServer.ForeColor = System.Drawing.Color.DimGray;
            this.txtDnsServer.Location = new System.Drawing.Point(110, 151);
            this.txtDnsServer.Name = "txtDnsServer";
            this.txtDnsServer.Size = new System.Drawing.Size(209, 23);
            this.txtDnsServer.TabIndex = 4;
            // 
            // txtCommPort
            // 
            this.txtCommPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCommPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtCommPort.Location = new System.Drawing.Point(196, 310);
            this.txtCommPort.Name = "txtCommPort";
            this.txtCommPort.Size = new System.Drawing.Size(53, 22);
            this.txtCommPort.TabIndex = 5;
            // 
            // lblNetMask
            // 
            this.lblNetMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetMask.ForeColor = System.Drawing.Color.DimGray;
            this.lblNetMask.Location = new System.Drawing.Point(3, 49);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(101, 32);
            this.lblNetMask.TabIndex = 21;
            this.lblNetMask.Text = "_NetMask";
            this.lblNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDnsServer
            // 
            this.lblDnsServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDnsServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblDnsServer.Location = new System.Drawing.Point(3, 145);
            this.lblDnsServer.Name = "lblDnsServer";
            this.lblDnsServer.Size = new System.Drawing.Size(101, 32);
            this.lblDnsServer.TabIndex = 25;
            this.lblDnsServer.Text = "_DNS Server";
            this.lblDnsServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSLport
            // 
            this.txtSSLport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSLport.ForeColor = System.Drawing.Color.DimGray;
            this.txtSSLport.Location = new System.Drawing.Point(196, 271);
            this.txtSSLport.Name = "txtSSLport";
            this.txtSSLport.Size = new System.Drawing.Size(54, 22);
            this.txtSSLport.TabIndex = 7;
            this.txtSSLport.Visible = false;
            // 
            // lblSSLport
            // 
            this.lblSSLport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSLport.ForeColor = System.Drawing.Color.DimGray;
            this.lblSSLport.Location = new System.Drawing.Point(16, 265);
            this.lblSSLport.Name = "lblSSLport";
            this.lblSSLport.Size = new System.Drawing.Size(153, 32);
            this.lblSSLport.TabIndex = 31;
            this.lblSSLport.Text = "_SSL Port";
            this.lblSSLport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIp
            // 
            this.txtIp.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIp.ForeColor = System.Drawing.Color.DimGray;
            this.txtIp.Location = new System.Drawing.Point(110, 6);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(209, 23);
            this.txtIp.TabIndex = 60;
            // 
            // ckbDhcp
            // 
            this.ckbDhcp.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDhcp.ForeColor = System.Drawing.Color.Transparent;
            this.ckbDhcp.Location = new System.Drawing.Point(192, 460);
            this.ckbDhcp.Name = "ckbDhcp";
            this.ckbDhcp.Size = new System.Drawing.Size(22, 30);
            this.ckbDhcp.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbDhcp.TabIndex = 63;
            this.ckbDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDhcp.UseCustomBackColor = true;
            this.ckbDhcp.UseCustomForeColor = true;
            this.ckbDhcp.UseSelectable = true;
            this.ckbDhcp.Visible = false;
            // 
            // ckbUPNP
            // 
            this.ckbUPNP.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbUPNP.ForeColor = System.Drawing.Color.Transparent;
            this.ckbUPNP.Location = new System.Drawing.Point(192, 429);
            this.ckbUPNP.Name = "ckbUPNP";
            this.ckbUPNP.Size = new System.Drawing.Size(22, 30);
            this.ckbUPNP.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbUPNP.TabIndex = 62;
            this.ckbUPNP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbUPNP.UseCustomBackColor = true;
            this.ckbUPNP.UseCustomForeColor = true;
            this.ckbUPNP.UseSelectable = true;
            this.ckbUPNP.Visible = false;
            // 
            // ckbSSL
            // 
            this.ckbSSL.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSSL.ForeColor = System.Drawing.Color.Transparent;
            this.ckbSSL.Location = new System.Drawing.Point(166, 266);
            this.ckbSSL.Name = "ckbSSL";
            this.ckbSSL.Size = new System.Drawing.Size(22, 30);
            this.ckbSSL.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbSSL.TabIndex = 61;
            this.ckbSSL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSSL.UseCustomBackColor = true;
            this.ckbSSL.UseCustomForeColor = true;
            this.ckbSSL.UseSelectable = true;
            this.ckbSSL.CheckedChanged += new System.EventHandler(this.ckbSSL_CheckedChanged);
            // 
            // lblUpnc
            // 
            this.lblUpnc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpnc.ForeColor = System.Drawing.Color.DimGray;
            this.lblUpnc.Location = new System.Drawing.Point(18, 428);
            this.lblUpnc.Name = "lblUpnc";
            this.lblUpnc.Size = new System.Drawing.Size(158, 32);
            this.lblUpnc.TabIndex = 46;
            this.lblUpnc.Text = "_UPNP Enabled";
            this.lblUpnc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpnc.Visible = false;
            // 
            // lblDhcp
            // 
            this.lblDhcp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDhcp.ForeColor = System.Drawing.Color.DimGray;
            this.lblDhcp.Location = new System.Drawing.Point(25, 459);
            this.lblDhcp.Name = "lblDhcp";
            this.lblDhcp.Size = new System.Drawing.Size(158, 32);
            this.lblDhcp.TabIndex = 47;
            this.lblDhcp.Text = "_DHCP Enabled ";
            this.lblDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDhcp.Visible = false;
            // 
            // pcbCase
            // 
            this.pcbCase.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_lan;
            this.pcbCase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbCase.Location = new System.Drawing.Point(10, 16);
            this.pcbCase.Name = "pcbCase";
            this.pcbCase.Size = new System.Drawing.Size(373, 171);
            this.pcbCase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCase.TabIndex = 34;
            this.pcbCase.TabStop = false;
            // 
            // pnlCloudTab
            // 
            this.pnlCloudTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCloudTab.Location = new System.Drawing.Point(0, 0);
            this.pnlCloudTab.Name = "pnlCloudTab";
            this.pnlCloudTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlCloudTab.TabIndex = 202;
            // 
            // pnlOnvifTab
            // 
            this.pnlOnvifTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOnvifTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOnvifTab.Name = "pnlOnvifTab";
            this.pnlOnvifTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlOnvifTab.TabIndex = 199;
            // 
            // pnlBacnetTab
            // 
            this.pnlBacnetTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBacnetTab.Location = new System.Drawing.Point(0, 0);
            this.pnlBacnetTab.Name = "pnlBacnetTab";
            this.pnlBacnetTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlBacnetTab.TabIndex = 199;
            // 
            // pnlMapTab
            // 
            this.pnlMapTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMapTab.Location = new System.Drawing.Point(0, 0);
            this.pnlMapTab.Name = "pnlMapTab";
            this.pnlMapTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlMapTab.TabIndex = 201;
            // 
            // pnlEvacTab
            // 
            this.pnlEvacTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvacTab.Location = new System.Drawing.Point(0, 0);
            this.pnlEvacTab.Name = "pnlEvacTab";
            this.pnlEvacTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlEvacTab.TabIndex = 200;
            // 
            // pnlAddressTab
            // 
            this.pnlAddressTab.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddressTab.Controls.Add(this.flpAddressList);
            this.pnlAddressTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddressTab.Location = new System.Drawing.Point(0, 0);
            this.pnlAddressTab.Name = "pnlAddressTab";
            this.pnlAddressTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlAddressTab.TabIndex = 197;
            // 
            // flpAddressList
            // 
            this.flpAddressList.AutoScroll = true;
            this.flpAddressList.BackColor = System.Drawing.Color.Transparent;
            this.flpAddressList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAddressList.Location = new System.Drawing.Point(0, 0);
            this.flpAddressList.Name = "flpAddressList";
            this.flpAddressList.Size = new System.Drawing.Size(1501, 765);
            this.flpAddressList.TabIndex = 1;
            // 
            // pnlActionTab
            // 
            this.pnlActionTab.Controls.Add(this.panel1);
            this.pnlActionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlActionTab.Name = "pnlActionTab";
            this.pnlActionTab.Size = new System.Drawing.Size(1501, 765);
            this.pnlActionTab.TabIndex = 198;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgAzioni);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panel1.Size = new System.Drawing.Size(1501, 765);
            this.panel1.TabIndex = 22;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pnlActionNoSelect);
            this.panel7.Controls.Add(this.pnlActionList);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 20);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(10);
            this.panel7.Size = new System.Drawing.Size(336, 745);
            this.panel7.TabIndex = 59;
            // 
            // pnlActionNoSelect
            // 
            this.pnlActionNoSelect.Controls.Add(this.pictureBox10);
            this.pnlActionNoSelect.Controls.Add(this.panel8);
            this.pnlActionNoSelect.Controls.Add(this.lblEmpty);
            this.pnlActionNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlActionNoSelect.Name = "pnlActionNoSelect";
            this.pnlActionNoSelect.Size = new System.Drawing.Size(316, 725);
            this.pnlActionNoSelect.TabIndex = 1;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackgroundImage = global::PanelAnchise.Properties.Resources.dialer_action_empty;
            this.pictureBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox10.Location = new System.Drawing.Point(18, 88);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(280, 215);
            this.pictureBox10.TabIndex = 7;
            this.pictureBox10.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel8.Controls.Add(this.btnAddActionEmpty);
            this.panel8.Controls.Add(this.btnActionFake);
            this.panel8.Controls.Add(this.btnRefreshFake);
            this.panel8.Controls.Add(this.pictureBox11);
            this.panel8.Controls.Add(this.lblAddNew);
            this.panel8.Location = new System.Drawing.Point(3, 315);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(303, 256);
            this.panel8.TabIndex = 6;
            // 
            // btnAddActionEmpty
            // 
            this.btnAddActionEmpty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddActionEmpty.BackColor = System.Drawing.Color.Crimson;
            this.btnAddActionEmpty.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_add_2;
            this.btnAddActionEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddActionEmpty.FlatAppearance.BorderSize = 0;
            this.btnAddActionEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddActionEmpty.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddActionEmpty.Location = new System.Drawing.Point(28, 69);
            this.btnAddActionEmpty.Name = "btnAddActionEmpty";
            this.btnAddActionEmpty.Size = new System.Drawing.Size(40, 40);
            this.btnAddActionEmpty.TabIndex = 199;
            this.btnAddActionEmpty.Tag = "_LOAD_BTN";
            this.btnAddActionEmpty.UseVisualStyleBackColor = false;
            this.btnAddActionEmpty.Click += new System.EventHandler(this.btnActionAdd_Click);
            // 
            // btnActionFake
            // 
            this.btnActionFake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActionFake.BackColor = System.Drawing.Color.Crimson;
            this.btnActionFake.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_del;
            this.btnActionFake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnActionFake.FlatAppearance.BorderSize = 0;
            this.btnActionFake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionFake.ForeColor = System.Drawing.Color.DimGray;
            this.btnActionFake.Location = new System.Drawing.Point(74, 69);
            this.btnActionFake.Name = "btnActionFake";
            this.btnActionFake.Size = new System.Drawing.Size(40, 40);
            this.btnActionFake.TabIndex = 200;
            this.btnActionFake.Tag = "_LOAD_OUT";
            this.btnActionFake.UseVisualStyleBackColor = false;
            // 
            // btnRefreshFake
            // 
            this.btnRefreshFake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefreshFake.BackColor = System.Drawing.Color.Crimson;
            this.btnRefreshFake.BackgroundImage = global::PanelAnchise.Properties.Resources.button_action_clean;
            this.btnRefreshFake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefreshFake.FlatAppearance.BorderSize = 0;
            this.btnRefreshFake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshFake.ForeColor = System.Drawing.Color.White;
            this.btnRefreshFake.Location = new System.Drawing.Point(120, 69);
            this.btnRefreshFake.Name = "btnRefreshFake";
            this.btnRefreshFake.Size = new System.Drawing.Size(40, 40);
            this.btnRefreshFake.TabIndex = 201;
            this.btnRefreshFake.UseVisualStyleBackColor = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_dclick;
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox11.Location = new System.Drawing.Point(21, 119);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(82, 114);
            this.pictureBox11.TabIndex = 4;
            this.pictureBox11.TabStop = false;
            // 
            // lblAddNew
            // 
            this.lblAddNew.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddNew.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddNew.Location = new System.Drawing.Point(109, 127);
            this.lblAddNew.Name = "lblAddNew";
            this.lblAddNew.Size = new System.Drawing.Size(177, 100);
            this.lblAddNew.TabIndex = 3;
            this.lblAddNew.Text = "_edit action on command bar";
            this.lblAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmpty
            // 
            this.lblEmpty.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpty.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmpty.Location = new System.Drawing.Point(6, 4);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(302, 91);
            this.lblEmpty.TabIndex = 1;
            this.lblEmpty.Text = "_empty action";
            this.lblEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlActionList
            // 
            this.pnlActionList.AutoScroll = true;
            this.pnlActionList.Controls.Add(this.panelAction);
            this.pnlActionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionList.Location = new System.Drawing.Point(10, 10);
            this.pnlActionList.Name = "pnlActionList";
            this.pnlActionList.Size = new System.Drawing.Size(316, 725);
            this.pnlActionList.TabIndex = 15;
            // 
            // ckbSIA_SendMac
            // 
            this.ckbSIA_SendMac.AutoSize = true;
            this.ckbSIA_SendMac.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSIA_SendMac.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA_SendMac.Location = new System.Drawing.Point(25, 158);
            this.ckbSIA_SendMac.Name = "ckbSIA_SendMac";
            this.ckbSIA_SendMac.Size = new System.Drawing.Size(118, 19);
            this.ckbSIA_SendMac.TabIndex = 202;
            this.ckbSIA_SendMac.Text = "_SIA_SendMac   ";
            this.ckbSIA_SendMac.UseVisualStyleBackColor = true;
            // 
            // ucLan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.flpTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucLan";
            this.Size = new System.Drawing.Size(1501, 833);
            this.Load += new System.EventHandler(this.ucLan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAzioni)).EndInit();
            this.panelAction.ResumeLayout(false);
            this.panelAction.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFill.ResumeLayout(false);
            this.pnlFrontTab.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlSplitterBacnet.ResumeLayout(false);
            this.pnlSplitterBacnet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlBacnet.ResumeLayout(false);
            this.pnlBacnet.PerformLayout();
            this.pnlSplitterMail.ResumeLayout(false);
            this.pnlSplitterMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlMail.ResumeLayout(false);
            this.pnlMail.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlDns.ResumeLayout(false);
            this.pnlDns.PerformLayout();
            this.pnlSplitterNTP.ResumeLayout(false);
            this.pnlSplitterNTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlNtp.ResumeLayout(false);
            this.pnlNtp.PerformLayout();
            this.pnlSplitterSIA.ResumeLayout(false);
            this.pnlSplitterSIA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlSia.ResumeLayout(false);
            this.pnlSia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodKE)).EndInit();
            this.pnlSplitterServer.ResumeLayout(false);
            this.pnlSplitterServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlServer.ResumeLayout(false);
            this.pnlServer.PerformLayout();
            this.pnlSplitterEspa.ResumeLayout(false);
            this.pnlSplitterEspa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.pnlEspa.ResumeLayout(false);
            this.pnlSplitterLog.ResumeLayout(false);
            this.pnlSplitterLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.pnlLogOnUartFormat.ResumeLayout(false);
            this.pnlSplitterSmart.ResumeLayout(false);
            this.pnlSplitterSmart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.pnlSmart.ResumeLayout(false);
            this.pnlSettingsLeft.ResumeLayout(false);
            this.pnlNetwork.ResumeLayout(false);
            this.pnlNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCase)).EndInit();
            this.pnlAddressTab.ResumeLayout(false);
            this.pnlActionTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.pnlActionNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.pnlActionList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
