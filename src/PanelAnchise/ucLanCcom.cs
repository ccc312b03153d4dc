/*
 * A Windows Forms user control that edits the settings of one node, picked by `_A[0]` (cluster)
 * and `_A[1]` (node) out of the shared RAM image `_Ram_Globale`. The constructor stores the main
 * form, that RAM image and the index pair before running designer setup, language and graphics
 * setup and `LoadForm`, so all of them can reach the node. It then opens the "_serial" panel. If
 * bit 0 of the node's CCCom presence word is not reported as set, it hides every tab button and
 * opens "_map" instead. `initDgAzioniCentrale` builds an action grid from the same node's dialer
 * data: 32 contact columns, four message columns, an SMS column, and a hidden column that maps
 * each row back to its action slot.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLanCcom : System.Windows.Forms.UserControl
    {
        public bool AggiornaStruttura = true;

        /// <summary>
        /// Main form that owns this control; the constructor copies its `_DatiGlobali` into this
        /// control, so it must not be null when the control is built.
        /// </summary>
        public FormMain _Main;

        #region Localizzazione
        /// <summary>
        /// The instance created here is replaced in the constructor by the main form's
        /// `_DatiGlobali`, so after construction both forms read the same localized string tables.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Starts false, and nothing in the constructor sets it before the check, so the
        /// constructor calls `LoadForm` unless `InitializeComponent`, `ImpostaLingua` or
        /// `ImpostaGrafica` set it to true first.
        /// </summary>
        public bool loadForm = false;
        #endregion

        #region Proprietà

        /// <summary>
        /// Shared configuration image; every node lookup in this control goes through
        /// `LanCluster[_A[0]].Nodo[_A[1]]` on this value.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Index pair that picks the node: `_A[0]` is the position in `LanCluster` and `_A[1]` the
        /// position in `Nodo`. It needs at least two elements in range, or the constructor's
        /// presence check fails on its first access.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Per-section flags; only the network section starts as true, and every other section
        /// starts as false.
        /// </summary>
        private bool network_visible = true;
        private bool bacnet_visible = false;
        private bool mail_visible = false;
        private bool dns_visible = false;
        private bool ntp_visible = false;
        private bool sia_visible = false;
        private bool server_visible = false;
        private bool espa_visible = false;
        private bool in485_visible = false;
        private bool logPrinter_visible = false;
        private bool smartlevel_visible = false;
        /// <summary>
        /// These row trackers start at -1, which is below any valid grid row index, so no real row
        /// can match them at start.
        /// </summary>
        private int oldRow = -1;
        private int oldRowActionCentrale = -1;
        private bool onLoad = true;
        private bool updateOnChange = true;

        public bool changeLabel = false;

        #endregion

        public ucConfOnvif pnl_onvif;
        public ucBacnet pnl_bacnet;
        public ucEvac pnl_evac;
        public ucLanMap pnl_map;
        public ucCloud pnl_cloud;
        private ucContact uc_contact;

        public int oldRowContacts = -1;

        /// <summary>
        /// Key of the current panel, in the same "_name" form that `SwitchToPanel` takes. It starts
        /// empty, and the constructor sets it to "_map" only on the path where the tab buttons are
        /// hidden.
        /// </summary>
        public string _Tab = "";

        public int oldRowOutput = -1;

        #region Controlli

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These designer fields have no initializers, so each stays null until
        /// `InitializeComponent` assigns it. The constructor calls that before it touches any
        /// control, such as the tab buttons it may hide.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnAddressTab;
        private System.Windows.Forms.Button btnActionTab;
        private System.Windows.Forms.Button btnOnvifTab;
        private System.Windows.Forms.Button btnBacnetTab;
        private System.Windows.Forms.Button btnEvacTab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClearEspa444;
        private System.Windows.Forms.Button btnGmail;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlFrontTab;
        private System.Windows.Forms.Panel pnlAddressTab;
        public System.Windows.Forms.FlowLayoutPanel pnlGeneral;
        public System.Windows.Forms.Panel pnlSplitterBacnet;
        private System.Windows.Forms.Label lblBacnetTitle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnAdvBacnet;
        private System.Windows.Forms.Panel pnlBacnet;
        private MetroFramework.Controls.MetroCheckBox ckbWebSilenceEnabled;
        private MetroFramework.Controls.MetroCheckBox ckbBacnet;
        private System.Windows.Forms.Label lblBacnet;
        private System.Windows.Forms.Label lblWebSilenceEnabled;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label lblTimezone;
        private System.Windows.Forms.Label lblPassBacnet;
        private System.Windows.Forms.ComboBox cmbTimeZone;
        private System.Windows.Forms.TextBox txtPassBacnet;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label lblDeviceID;
        private System.Windows.Forms.TextBox txtDeviceID;
        private MetroFramework.Controls.MetroCheckBox ckbWebResetEnabled;
        private System.Windows.Forms.Label lblWebResetEnabled;
        public System.Windows.Forms.Panel pnlSplitterMail;
        private System.Windows.Forms.Label lblMailSetting;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnAdvMail;
        private System.Windows.Forms.Panel pnlMail;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.ComboBox cmbAuthentication;
        private System.Windows.Forms.Label lblAutentication;
        private System.Windows.Forms.Label lblSSL;
        private System.Windows.Forms.ComboBox cmbSSL;
        private System.Windows.Forms.Label lblSmtPort;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtSmtpPort;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.Label lblSmtpServer;
        private System.Windows.Forms.Label lblSubjct;
        private System.Windows.Forms.TextBox txtSmtpServer;
        private System.Windows.Forms.TextBox txtMittente;
        private System.Windows.Forms.TextBox txtMailUser;
        private System.Windows.Forms.Label lblMailPass;
        private System.Windows.Forms.Label lblMailUser;
        private System.Windows.Forms.TextBox txtMailPass;
        public System.Windows.Forms.Panel pnlSplitterDns;
        private System.Windows.Forms.Label lblDnsSetting;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnAdvDNS;
        private System.Windows.Forms.Panel pnlDns;
        private System.Windows.Forms.Label lblDns;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.Label lblDnsPass;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.TextBox txtDnsPass;
        private System.Windows.Forms.TextBox txtRefresh;
        private System.Windows.Forms.Label lblDnsUser;
        private System.Windows.Forms.TextBox txtDnsUser;
        private System.Windows.Forms.ComboBox cmbDns;
        private System.Windows.Forms.Panel pnlSplitterNTP;
        private System.Windows.Forms.Label lblNtpSetting;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Button btnAdvNtp;
        private System.Windows.Forms.Panel pnlNtp;
        private MetroFramework.Controls.MetroCheckBox ckbNtpToPanelEnabled;
        private System.Windows.Forms.Label lblNtpToPanelEnabled;
        private System.Windows.Forms.Label lblNtpServer;
        private System.Windows.Forms.TextBox txtNtpServer;
        private System.Windows.Forms.TextBox txtNtpRefresh;
        private System.Windows.Forms.Label lblNtpRefresh;
        private System.Windows.Forms.Panel pnlSplitterSIA;
        private System.Windows.Forms.Label lblSIAIPSETTING;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button btnAdvSia;
        private System.Windows.Forms.Panel pnlSia;
        private System.Windows.Forms.Label lblUmKe;
        private System.Windows.Forms.NumericUpDown nudPeriodKE;
        private System.Windows.Forms.CheckBox ckbSiaPointSet;
        private System.Windows.Forms.CheckBox ckbPeriodKE;
        private System.Windows.Forms.CheckBox ckbSiaPointlabel;
        private System.Windows.Forms.CheckBox ckbSIA_ZoneSet;
        private System.Windows.Forms.CheckBox ckbSiaZoneLabel;
        private System.Windows.Forms.CheckBox ckbSIA_IP2RX_compatible;
        private System.Windows.Forms.CheckBox ckbSiaBlockSet;
        private System.Windows.Forms.CheckBox ckbSiaPanelLabel;
        private System.Windows.Forms.CheckBox ckbSiaEventLabel;
        private System.Windows.Forms.Panel pnlSplitterServer;
        private System.Windows.Forms.Label lblWebServerSetting;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Button btnAdvServer;
        private System.Windows.Forms.Panel pnlServer;
        private System.Windows.Forms.TextBox txtServerUser;
        private System.Windows.Forms.Label lblServerPass;
        private System.Windows.Forms.Label lblServerUser;
        private System.Windows.Forms.TextBox txtServerPass;
        private System.Windows.Forms.Panel pnlSplitterEspa;
        private System.Windows.Forms.Label lblEspaSetting;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Button btnAdvEspa;
        private System.Windows.Forms.Panel pnlEspa;
        private MetroFramework.Controls.MetroCheckBox ckbDiscardEventLabel;
        private MetroFramework.Controls.MetroCheckBox ckbIsMaster;
        private MetroFramework.Controls.MetroCheckBox ckbAppendPanelLabel;
        private MetroFramework.Controls.MetroCheckBox ckbAppendZoneLabel;
        private System.Windows.Forms.Label lblComm;
        private System.Windows.Forms.Label lblDiscardEventLabel;
        private System.Windows.Forms.ComboBox cmbHandShake;
        private System.Windows.Forms.Label lblDataBit;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblHandShake;
        private System.Windows.Forms.Label lblStopBit;
        private System.Windows.Forms.ComboBox cmbPagerAddress;
        private System.Windows.Forms.Label lblParita;
        private System.Windows.Forms.ComboBox cmbMyAddress;
        private System.Windows.Forms.Label lblMyAddress;
        private System.Windows.Forms.ComboBox cmbSeriale;
        private System.Windows.Forms.ComboBox cmbParita;
        private System.Windows.Forms.Label lblIsMaster;
        private System.Windows.Forms.ComboBox cmbStopBit;
        private System.Windows.Forms.Label lblPagerAddress;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblAppendZoneLabel;
        private System.Windows.Forms.ComboBox cmbDataBit;
        private System.Windows.Forms.Label lblAppendPanelLabel;
        private System.Windows.Forms.Panel pnlSettingsLeft;
        private System.Windows.Forms.Label txtSn;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Panel pnlNetwork;
        private System.Windows.Forms.TextBox txtGateway1;
        private System.Windows.Forms.TextBox txtGateway2;
        private System.Windows.Forms.TextBox txtGateway3;
        private System.Windows.Forms.TextBox txtGateway4;
        private System.Windows.Forms.TextBox txtNetMask1;
        private System.Windows.Forms.TextBox txtNetMask2;
        private System.Windows.Forms.TextBox txtNetMask3;
        private System.Windows.Forms.TextBox txtNetMask4;
        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.TextBox txtIP4;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.Label lblWebPort;
        private System.Windows.Forms.TextBox txtWebPort;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.TextBox txtDnsServer;
        private System.Windows.Forms.TextBox txtCommPort;
        private System.Windows.Forms.Label lblNetMask;
        private System.Windows.Forms.Label lblDnsServer;
        private System.Windows.Forms.TextBox txtSSLport;
        private System.Windows.Forms.Label lblSSLport;
        private System.Windows.Forms.Label lblUpnc;
        private System.Windows.Forms.Label lblDhcp;
        private System.Windows.Forms.TextBox txtIp;
        private MetroFramework.Controls.MetroCheckBox ckbDhcp;
        private MetroFramework.Controls.MetroCheckBox ckbUPNP;
        private MetroFramework.Controls.MetroCheckBox ckbSSL;
        private System.Windows.Forms.PictureBox pcbCase;
        private System.Windows.Forms.DataGridView dgAzioni;
        public System.Windows.Forms.Panel panelAction;
        private System.Windows.Forms.ComboBox cmbPreset2;
        private System.Windows.Forms.ComboBox cmbPreset;
        private System.Windows.Forms.ComboBox cmbCamera;
        private System.Windows.Forms.CheckBox ckbSnpshotSD;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Label lblPreset2;
        private System.Windows.Forms.Label lblPreset1;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnMapTab;
        private System.Windows.Forms.Panel pnlBacnetTab;
        public System.Windows.Forms.Panel pnlMapTab;
        public System.Windows.Forms.Panel pnlEvacTab;
        public System.Windows.Forms.Panel pnlOnvifTab;
        public System.Windows.Forms.Panel pnlActionTab;
        private System.Windows.Forms.Button btnFrontTab;
        private System.Windows.Forms.FlowLayoutPanel flpAddressList;
        private System.Windows.Forms.Button btnActionAdd;
        private System.Windows.Forms.Button btnActionDel;
        public System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        public System.Windows.Forms.Panel pnlActionList;
        private System.Windows.Forms.Panel pnlActionNoSelect;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnAddActionEmpty;
        private System.Windows.Forms.Button btnActionFake;
        public System.Windows.Forms.Button btnRefreshFake;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label lblAddNew;
        private System.Windows.Forms.Label lblEmpty;
        private System.Windows.Forms.Button btnOnvifAdd;
        private System.Windows.Forms.Button btnOnvifDel;
        private System.Windows.Forms.Button btnReadOnvif;
        private System.Windows.Forms.Button btnNewMap;
        private System.Windows.Forms.Button btnChangeImage;
        private System.Windows.Forms.Button btnDeleteMaps;
        private System.Windows.Forms.Button btnAddLink;
        private System.Windows.Forms.Button btnAddAction;
        private System.Windows.Forms.Button btnAddMarker;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Button btnWriteOnvif;
        private System.Windows.Forms.Button btnCaricaFileLic;
        private System.Windows.Forms.Button btnActive;
        public System.Windows.Forms.Panel pnlCloudTab;
        private System.Windows.Forms.Label lblMit;
        public System.Windows.Forms.Panel pnlRubrica;
        private System.Windows.Forms.DataGridView dgRubrica;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.Panel pnlRubricaLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblRS232_2;
        private System.Windows.Forms.ComboBox cmbRS232_2;
        private System.Windows.Forms.Label lblRS232_1;
        private System.Windows.Forms.ComboBox cmbRS232_1;
        private System.Windows.Forms.Label lblRS485_2;
        private System.Windows.Forms.ComboBox cmbRS485_2;
        private System.Windows.Forms.Label lblRS485_1;
        private System.Windows.Forms.ComboBox cmbRS485_1;
        private System.Windows.Forms.Button btnSerial;
        private System.Windows.Forms.Panel pnlSerialCcom;
        private System.Windows.Forms.PictureBox pcbSerial;
        private System.Windows.Forms.Panel pnlSplitter485InGroups;
        private System.Windows.Forms.Label lbl485InGroups;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Button btnAdv485InGroups;
        private System.Windows.Forms.Panel pnl485InGroups;
        private System.Windows.Forms.Panel pnlInputTitle;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.PictureBox pbInput;
        private System.Windows.Forms.Label lblSilenceInGroups;
        private System.Windows.Forms.Button btnViewInG;
        private System.Windows.Forms.Button btnGroupIn;
        private System.Windows.Forms.TextBox txtSilenceInGroups;
        private System.Windows.Forms.Label lblTestDialerInGroups;
        private System.Windows.Forms.Button btnViewInG4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnGroupIn4;
        private System.Windows.Forms.TextBox txtTestDialerInGroups;
        private System.Windows.Forms.Label lblResetInGroups;
        private System.Windows.Forms.Button btnViewInG3;
        private System.Windows.Forms.Button btnGroupIn3;
        private System.Windows.Forms.TextBox txtResetInGroups;
        private System.Windows.Forms.Label lblOffDIalerInGroups;
        private System.Windows.Forms.Button btnViewInG2;
        private System.Windows.Forms.Button btnGroupIn2;
        private System.Windows.Forms.TextBox txtOffDIalerInGroups;
        private System.Windows.Forms.Panel pnlOutTitle;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Button btnGroupOut6;
        private System.Windows.Forms.TextBox txtResetOutGroups;
        private System.Windows.Forms.Button btnViewOutG6;
        private System.Windows.Forms.Label lblResetOutGroups;
        private System.Windows.Forms.Button btnGroupOut5;
        private System.Windows.Forms.TextBox txtFaultOutGroups;
        private System.Windows.Forms.Button btnViewOutG5;
        private System.Windows.Forms.Label lblFaultOutGroups;
        private System.Windows.Forms.Button btnGroupOut4;
        private System.Windows.Forms.TextBox txtDialerOnOutGroups;
        private System.Windows.Forms.Button btnViewOutG4;
        private System.Windows.Forms.Label lblDialerOnOutGroups;
        private System.Windows.Forms.Button btnGroupOut3;
        private System.Windows.Forms.TextBox txtOffDialerOutGroups;
        private System.Windows.Forms.Button btnViewOutG3;
        private System.Windows.Forms.Label lblOffDialerOutGroups;
        private System.Windows.Forms.Button btnGroupOut2;
        private System.Windows.Forms.TextBox txtSilenceOutGroups;
        private System.Windows.Forms.Button btnViewOutG2;
        private System.Windows.Forms.Label lblSilenceOutGroups;
        private System.Windows.Forms.Button btnGroupOut;
        private System.Windows.Forms.TextBox txtExtinguishmentOutGroups;
        private System.Windows.Forms.Button btnViewOutG;
        private System.Windows.Forms.Label lblExtinguishmentOutGroups;
        private System.Windows.Forms.Panel pnlSplitterLogPrinter;
        private System.Windows.Forms.Label lblLogPrinter;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Button btnAdvLogPrinter;
        private System.Windows.Forms.Panel pnlLogPrinter;
        private System.Windows.Forms.Label lblRts;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private MetroFramework.Controls.MetroCheckBox ckbRts;
        private System.Windows.Forms.Label lblNum485;
        private System.Windows.Forms.NumericUpDown nudNum485;
        private System.Windows.Forms.Button btn485Down;
        private System.Windows.Forms.Button btn485Up;
        private System.Windows.Forms.Label lbl485;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblModBusDaIP;
        private MetroFramework.Controls.MetroCheckBox ckbModBusDaIP;
        private System.Windows.Forms.Button btnActionCentraleTab;
        public System.Windows.Forms.DataGridView dgAzioniCentrale;
        private MetroFramework.Controls.MetroCheckBox ckbAbilitaServer;
        private System.Windows.Forms.Label lblAbilitaServer;
        private System.Windows.Forms.Label lblVersionFrom;
        private System.Windows.Forms.Button btnCloud;
        private System.Windows.Forms.ComboBox cmbSupervisionType;
        private System.Windows.Forms.Label lblSupervisionType;
        private System.Windows.Forms.Panel pnlSmartLevel;
        private System.Windows.Forms.Label lblSmartLevel;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Button btnAdvSmart;
        private System.Windows.Forms.Panel pnlSmartLevelAdd;
        private System.Windows.Forms.CheckBox ckbSmartLAdd4;
        private System.Windows.Forms.CheckBox ckbSmartLAdd2;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox ckbSmartLAdd3;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox ckbSmartLAdd1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.ComboBox cmbCurrentSmartLevel;
        private System.Windows.Forms.Label lblCurrentSmartlevel;
        private System.Windows.Forms.Label lblTacitabile;
        private MetroFramework.Controls.MetroToggle ckbTacitabile;
        private MetroFramework.Controls.MetroToggle ckbOutputLatched;
        private System.Windows.Forms.Label lblOutputLatched;
        private MetroFramework.Controls.MetroToggle ckbLogOutActivation;
        private System.Windows.Forms.Label lblLogOutActivation;
        private System.Windows.Forms.Panel pnlOutput;
        private MetroFramework.Controls.MetroCheckBox ckbAppendPointAddress;
        private System.Windows.Forms.Label lblAppendPointAddress;
        private System.Windows.Forms.Panel pnlOutputGroups;
        private System.Windows.Forms.Button btnGroupOutSmart;
        private System.Windows.Forms.TextBox txtOutputGroups;
        private System.Windows.Forms.Button btnViewOutGSmart;
        private System.Windows.Forms.Label lblOutputGroups;
        private MetroFramework.Controls.MetroCheckBox ckbLangCode;
        private System.Windows.Forms.Label lblLangCode;

        #endregion

        #region Costruttore

        /// <summary>
        /// `Main` and `Ram_Globale` come in by ref, but only their current values are stored in
        /// fields. `A` must index an existing cluster and node, because the presence check at the
        /// end of the constructor reads through it.
        /// </summary>
        public ucLanCcom(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;

            // Fields are set before this point so the designer code and the setup calls below can
            // use `_Main`, `_Ram_Globale`, `_A` and `_DatiGlobali`. The order is designer, then
            // language, then graphics, then `LoadForm`, because the later steps act on controls
            // created by the earlier ones.
            InitializeComponent();
            ImpostaLingua();
            ImpostaGrafica();

            // Guard on `loadForm`, so `LoadForm` is skipped if the flag is already true at this
            // point.
            if (!loadForm)
                LoadForm();

            // The serial panel is opened first as the default; the branch below can then replace
            // it with the map.
            SwitchToPanel("_serial");

            // Reads bit 0 of `CCOMLocalPrg.Presence` through `IsBitSet`. For example, Presence = 6
            // (binary 110) leaves bit 0 clear, so the branch runs and only the map view stays
            // reachable. Presence = 5 (binary 101) has bit 0 set, so the serial panel stays open
            // with all tab buttons visible.
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 0))
            {
                // `_Tab` is set before the switch, so code that later reads `_Tab` sees "_map" on
                // this path.
                _Tab = "_map";

                // All nine tab buttons are hidden, including the map tab button itself. The map
                // panel is then shown directly by the call below, and the user cannot switch to
                // any other panel.
                btnSerial.Visible = false;
                btnFrontTab.Visible = false;
                btnAddressTab.Visible = false;
                btnActionTab.Visible = false;
                btnOnvifTab.Visible = false;
                btnBacnetTab.Visible = false;
                btnEvacTab.Visible = false;
                btnMapTab.Visible = false;
                btnActionCentraleTab.Visible = false;
                // Replaces the "_serial" panel chosen above. This works because `SwitchToPanel` is
                // called again after the buttons are hidden.
                SwitchToPanel("_map");
            }
        }

        #endregion

        #region Metodi

        #region Inizializzazione

        /// <summary>
        /// The parameter `dgAzioni` hides the field of the same name, so everything in this method
        /// acts on the grid passed by the caller, not on the field. Column layout after the call: 0
        /// = action label, 1 to 32 = contacts 0 to 31, 33 to 36 = dialer messages 1 to 4, 37 = SMS,
        /// 38 = hidden "IndiceAction".
        /// </summary>
        public void initDgAzioniCentrale(ref System.Windows.Forms.DataGridView dgAzioni)
        {
            // Rows are cleared before columns, so the grid is empty when its columns are rebuilt.
            // Calling the method again gives a fresh grid with no leftover rows or columns.
            dgAzioni.Rows.Clear();
            dgAzioni.Columns.Clear();
            // First column, named "Action", holds the action label. Its header text comes from
            // string table 228, entry 102.
            dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true));
            // One checkbox column for each of the 32 phone book entries in `DialerCompact.NumTel`.
            // The count matches the 32 bits of `MaskNumeri` that the row loop at the end scans.
            DataGridViewCheckBoxColumn[] contact = new DataGridViewCheckBoxColumn[32];

            for (int i = 0; i < 32; i++)
            {
                contact[i] = new DataGridViewCheckBoxColumn();
                // The header is the contact's own label. An empty label gives an empty header,
                // because no fallback text is used here.
                contact[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label;
                contact[i].Width = 20;
                // Column names are the bare indices "0" to "31", so contact i can be reached as
                // `Columns[i.ToString()]`; its position in the grid is i + 1, because the action
                // label column comes first.
                contact[i].Name = i.ToString();
                dgAzioni.Columns.Add(contact[i]);
            }

            // Colonna Msg1
            DataGridViewComboBoxColumn cmbMsgDialer1 = new DataGridViewComboBoxColumn();
            // The four dialer message columns share header text entry 157 and differ only by the
            // trailing digit 1 to 4.
            cmbMsgDialer1.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "1";
            cmbMsgDialer1.Name = "cmbMsg1";
            cmbMsgDialer1.Width = 105;
            cmbMsgDialer1.FlatStyle = FlatStyle.Flat;

            DataGridViewComboBoxColumn cmbMsgDialer2 = new DataGridViewComboBoxColumn();
            cmbMsgDialer2.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "2";
            cmbMsgDialer2.Name = "cmbMsg1";
            cmbMsgDialer2.Width = 105;
            cmbMsgDialer2.FlatStyle = FlatStyle.Flat;

            DataGridViewComboBoxColumn cmbMsgDialer3 = new DataGridViewComboBoxColumn();
            cmbMsgDialer3.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "3";
            cmbMsgDialer3.Name = "cmbMsg1";
            cmbMsgDialer3.Width = 105;
            cmbMsgDialer3.FlatStyle = FlatStyle.Flat;

            DataGridViewComboBoxColumn cmbMsgDialer4 = new DataGridViewComboBoxColumn();
            cmbMsgDialer4.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "4";
            cmbMsgDialer4.Name = "cmbMsg1";
            cmbMsgDialer4.Width = 105;
            cmbMsgDialer4.FlatStyle = FlatStyle.Flat;

            DataGridViewComboBoxColumn cmbMsgSms = new DataGridViewComboBoxColumn();
            // The SMS column header uses entry 104, the same text that the SMS list below uses as
            // fallback for unnamed messages.
            cmbMsgSms.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            cmbMsgSms.Name = "cmbSms";
            cmbMsgSms.Width = 105;
            cmbMsgSms.FlatStyle = FlatStyle.Flat;

            // A single table feeds all four dialer message columns: "Indice" is the value stored
            // in a cell, and "Descrizione" is the text shown in the drop-down.
            DataSet dsMsgTextDialer = new DataSet();
            dsMsgTextDialer.Tables.Add();
            // Both columns are typed as String, so the integer indices added below are converted
            // and stored as text, for example "255" and "0". Cell values therefore match these
            // strings, not ints.
            DataColumn dcMsgCode = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcMsgText = new DataColumn("Descrizione", Type.GetType("System.String"));

            dsMsgTextDialer.Tables[0].Columns.Add(dcMsgCode);
            dsMsgTextDialer.Tables[0].Columns.Add(dcMsgText);
            // The first entry has index 255, which sits apart from the message indices 0 to 99
            // that follow. Its text is string table entry 129.
            var newRowMsgTextDialer = new object[] { 255, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true) };
            dsMsgTextDialer.Tables[0].Rows.Add(newRowMsgTextDialer);
            // Adds one entry for each of the 100 slots in `Message_Head`, with `Indice` equal to
            // the slot number.
            for (int i = 0; i < 100; i++)
            {
                var nuova_riga = new object[2];
                int y = i + 1;

                nuova_riga[0] = i;
                // Only an exact empty string gets the fallback name, built from entry 101 plus the
                // 1-based slot number padded to three digits. For example, i = 0 gives "<entry
                // 101> 001" and i = 99 gives "<entry 101> 100". A non-empty label is shown as it
                // is.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].Label == "")
                    nuova_riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true) + " " + y.ToString("000");
                else
                    nuova_riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Message_Head[i].Label;
                dsMsgTextDialer.Tables[0].Rows.Add(nuova_riga);
            }

            // The four message columns are bound to the same `DataTable`, so all four drop-downs
            // list the same 101 entries.
            cmbMsgDialer1.DataSource = dsMsgTextDialer.Tables[0];
            cmbMsgDialer1.DisplayMember = "Descrizione";
            cmbMsgDialer1.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsgDialer1);

            cmbMsgDialer2.DataSource = dsMsgTextDialer.Tables[0];
            cmbMsgDialer2.DisplayMember = "Descrizione";
            cmbMsgDialer2.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsgDialer2);

            cmbMsgDialer3.DataSource = dsMsgTextDialer.Tables[0];
            cmbMsgDialer3.DisplayMember = "Descrizione";
            cmbMsgDialer3.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsgDialer3);

            cmbMsgDialer4.DataSource = dsMsgTextDialer.Tables[0];
            cmbMsgDialer4.DisplayMember = "Descrizione";
            cmbMsgDialer4.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsgDialer4);

            // Colonna Msg SMS
            DataSet dsMsgTextSms = new DataSet();
            // Separate table for the SMS column, with the same two String columns, so its values
            // are also stored as text.
            dsMsgTextSms.Tables.Add();
            DataColumn dcMsgCodeSms = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcMsgTextSms = new DataColumn("Descrizione", Type.GetType("System.String"));

            dsMsgTextSms.Tables[0].Columns.Add(dcMsgCodeSms);
            dsMsgTextSms.Tables[0].Columns.Add(dcMsgTextSms);
            // As in the dialer list, the first entry has index 255, here with text entry 178. It
            // comes before the SMS slots 0 to 31.
            var newRowMsgTextSms = new object[] { 255, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 178, true) };
            dsMsgTextSms.Tables[0].Rows.Add(newRowMsgTextSms);
            // 32 SMS slots, numbered and named in the same way as the dialer messages. An empty
            // label becomes, for example, "<entry 104> 001" for slot 0.
            for (int i = 0; i < 32; i++)
            {
                var nuova_riga = new object[2];
                int y = i + 1;

                nuova_riga[0] = i;
                // Same rule as for dialer messages: only an empty `Sms[i].Label` gets the
                // generated name.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].Label == "")
                    nuova_riga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true) + " " + y.ToString("000");
                else
                    nuova_riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Sms[i].Label;

                dsMsgTextSms.Tables[0].Rows.Add(nuova_riga);
            }

            // Binding the SMS list before adding the column means the drop-down is already
            // populated when the column joins the grid.
            cmbMsgSms.DataSource = dsMsgTextSms.Tables[0];
            cmbMsgSms.DisplayMember = "Descrizione";
            cmbMsgSms.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsgSms);
            // Hidden helper column that holds the action slot number for each row. It is needed
            // because rows are added only for some slots, so a row's index can differ from its
            // action index.
            dgAzioni.Columns.Add("IndiceAction", "IndiceAction");

            // Goes through the 32 action slots of `DialerCompact.Action` and decides, one slot at
            // a time, whether it gets a row.
            for (int i = 0; i < 32; i++)
            {
                bool addAction = false;
                for (int x = 0; x < 32; x++)
                {
                    // Tests each of the 32 low bits of `MaskNumeri` and stops at the first one
                    // set, so any assigned contact qualifies the action. For example, a mask of 4
                    // matches at x = 2, while a mask of 0 never matches.
                    if (((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[i].MaskNumeri & (1 << x)) != 0))
                    {
                        addAction = true;
                        break;
                    }
                }

                // Slots 0 and 1 always get a row, even when no contact is assigned to them.
                if (i < 2)
                    addAction = true;

                if (addAction)
                {
                    // The new row gets false in its first cell, which the next line overwrites
                    // with the action label. The contact and message cells keep their defaults,
                    // because this method does not read them from the mask.
                    dgAzioni.Rows.Add(new object[]
                {
                                    false
                });

                    // `Rows.Count - 1` addresses the row just added. Column 0 takes
                    // `ActionLabel[i]` for the slot being visited.
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.ActionLabel[i];
                    // Stores the slot number. For example, if only slots 0, 1 and 5 qualify, rows
                    // 0, 1 and 2 hold `IndiceAction` 0, 1 and 5, and code that maps a row back to
                    // its action must read this cell rather than use the row index.
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["IndiceAction"].Value = i;
                }
            }
            // Hidden only after all rows are filled; the column stays in the grid, so its cells
            // can still be read by the name "IndiceAction".
            dgAzioni.Columns["IndiceAction"].Visible = false;
        }
        #endregion

        #endregion
    }
}
