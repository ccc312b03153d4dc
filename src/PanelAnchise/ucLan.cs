/*
 * A Windows Forms user control that edits the LAN module settings of one panel node, which it
 * reaches in the shared RAM structure as LanCluster[_A[0]].Nodo[_A[1]]. The constructor keeps
 * references to the main form, the RAM structure and the index path, then builds the controls and
 * runs LoadForm once. LoadForm fills the combo boxes and creates the address list and action grid
 * through InitLan. It then hosts the BACnet, evacuation, map, cloud and ONVIF child controls in
 * their tab panels and loads the first programmed action into the editor. The loadForm flag makes
 * the constructor and the Load event share a single run of LoadForm.
 */
using static PanelAnchise.AnchiseGeneral;
using Newtonsoft.Json;
using PanelAnchise.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLan : UserControl
    {
        /// <summary>
        /// Owning form; the constructor copies its _DatiGlobali, so the localized string table
        /// comes from it.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared configuration structure; every read in this control goes through
        /// LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path: _A[0] selects the cluster and _A[1] the node. Both are converted to Byte in
        /// LoadForm, so a value above 255 throws there.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Child editors are created in LoadForm; if loading stops early with an exception, the
        /// ones not yet reached stay null.
        /// </summary>
        public ucConfOnvif pnl_onvif;
        public ucBacnet pnl_bacnet;
        public ucEvac pnl_evac;
        public ucLanMap pnl_map;
        public ucCloud pnl_cloud;
        private FlowLayoutPanel flpTitle;
        private Button btnAddressTab;
        public Button btnActionTab;
        public Button btnOnvifTab;
        public Button btnBacnetTab;
        private Button btnEvacTab;
        private PictureBox pictureBox1;
        private Button btnClearEspa444;
        private Button btnGmail;
        private Panel pnlFill;
        private Panel pnlFrontTab;
        public Panel pnlAddressTab;
        public FlowLayoutPanel pnlGeneral;
        private Panel pnlSplitterBacnet;
        private Label lblBacnetTitle;
        private PictureBox pictureBox2;
        private Button btnAdvBacnet;
        public Panel pnlBacnet;
        private MetroFramework.Controls.MetroCheckBox ckbWebSilenceEnabled;
        public MetroFramework.Controls.MetroCheckBox ckbBacnet;
        private Label lblBacnet;
        private Label lblWebSilenceEnabled;
        private Label lblDeviceName;
        private Label lblTimezone;
        private Label lblPassBacnet;
        private ComboBox cmbTimeZone;
        private TextBox txtPassBacnet;
        private TextBox txtDeviceName;
        private Label lblDeviceID;
        private TextBox txtDeviceID;
        private MetroFramework.Controls.MetroCheckBox ckbWebResetEnabled;
        private Label lblWebResetEnabled;
        private Panel pnlSplitterMail;
        private Label lblMailSetting;
        private PictureBox pictureBox3;
        private Button btnAdvMail;
        private Panel pnlMail;
        private Button btnShow;
        private ComboBox cmbAuthentication;
        private Label lblAutentication;
        private Label lblSSL;
        private ComboBox cmbSSL;
        private Label lblSmtPort;
        private TextBox txtSubject;
        private TextBox txtSmtpPort;
        private Label lblSender;
        private Label lblSmtpServer;
        private Label lblSubjct;
        private TextBox txtSmtpServer;
        private TextBox txtMittente;
        private TextBox txtMailUser;
        private Label lblMailPass;
        private Label lblMailUser;
        private TextBox txtMailPass;
        private Panel panel3;
        private Label lblDnsSetting;
        private PictureBox pictureBox4;
        private Button btnAdvDNS;
        private Panel pnlDns;
        private Label lblDns;
        private Label lblRefresh;
        private Label lblDomain;
        private Label lblDnsPass;
        private TextBox txtDomain;
        private TextBox txtDnsPass;
        private TextBox txtRefresh;
        private Label lblDnsUser;
        private TextBox txtDnsUser;
        private ComboBox cmbDns;
        private Panel pnlSplitterNTP;
        private Label lblNtpSetting;
        private PictureBox pictureBox5;
        private Button btnAdvNtp;
        private Panel pnlNtp;
        private MetroFramework.Controls.MetroCheckBox ckbNtpToPanelEnabled;
        private Label lblNtpToPanelEnabled;
        private Label lblNtpServer;
        private TextBox txtNtpServer;
        private TextBox txtNtpRefresh;
        private Label lblNtpRefresh;
        private Panel pnlSplitterSIA;
        private Label lblSIAIPSETTING;
        private PictureBox pictureBox6;
        private Button btnAdvSia;
        private Panel pnlSia;
        private Label lblUmKe;
        private NumericUpDown nudPeriodKE;
        private CheckBox ckbSiaPointSet;
        private CheckBox ckbPeriodKE;
        private CheckBox ckbSiaPointlabel;
        private CheckBox ckbSIA_ZoneSet;
        private CheckBox ckbSiaZoneLabel;
        private CheckBox ckbSIA_IP2RX_compatible;
        private CheckBox ckbSiaBlockSet;
        private CheckBox ckbSiaPanelLabel;
        private CheckBox ckbSiaEventLabel;
        private Panel pnlSplitterServer;
        private Label lblWebServerSetting;
        private PictureBox pictureBox7;
        private Button btnAdvServer;
        private Panel pnlServer;
        private TextBox txtServerUser;
        private Label lblServerPass;
        private Label lblServerUser;
        private TextBox txtServerPass;
        private Panel pnlSplitterEspa;
        private Label lblEspaSetting;
        private PictureBox pictureBox8;
        private Button btnAdvEspa;
        private Panel pnlEspa;
        private MetroFramework.Controls.MetroCheckBox ckbDiscardEventLabel;
        private MetroFramework.Controls.MetroCheckBox ckbIsMaster;
        private MetroFramework.Controls.MetroCheckBox ckbAppendPanelLabel;
        private MetroFramework.Controls.MetroCheckBox ckbAppendZoneLabel;
        private Label lblComm;
        private Label lblDiscardEventLabel;
        private ComboBox cmbHandShake;
        private Label lblDataBit;
        private Label lblBaudRate;
        private Label lblHandShake;
        private Label lblStopBit;
        private ComboBox cmbPagerAddress;
        private Label lblParita;
        private ComboBox cmbMyAddress;
        private Label lblMyAddress;
        private ComboBox cmbSeriale;
        private ComboBox cmbParita;
        private Label lblIsMaster;
        private ComboBox cmbStopBit;
        private Label lblPagerAddress;
        private ComboBox cmbBaudRate;
        private Label lblAppendZoneLabel;
        private ComboBox cmbDataBit;
        private Label lblAppendPanelLabel;
        private Panel pnlSettingsLeft;
        private Label txtSn;
        private Label lblSn;
        private Panel pnlNetwork;
        private Label lblIp;
        private Label lblWebPort;
        private TextBox txtWebPort;
        private TextBox txtGateway;
        private Label lblGateway;
        private Label lblCommPort;
        private TextBox txtNetMask;
        private TextBox txtDnsServer;
        private TextBox txtCommPort;
        private Label lblNetMask;
        private Label lblDnsServer;
        private TextBox txtSSLport;
        private Label lblSSLport;
        private Label lblUpnc;
        private Label lblDhcp;
        private TextBox txtIp;
        private MetroFramework.Controls.MetroCheckBox ckbDhcp;
        private MetroFramework.Controls.MetroCheckBox ckbUPNP;
        private MetroFramework.Controls.MetroCheckBox ckbSSL;
        private PictureBox pcbCase;
        private DataGridView dgAzioni;
        private Panel panelAction;
        private ComboBox cmbPreset2;
        private ComboBox cmbPreset;
        private ComboBox cmbCamera;
        private CheckBox ckbSnpshotSD;
        private TextBox textBox22;
        private TextBox textBox21;
        private Label lblPreset2;
        private Label lblPreset1;
        private Label lblCamera;
        private Label label29;
        private Label label28;
        private Label label27;
        public Button btnMapTab;
        public Panel pnlBacnetTab;
        public Panel pnlMapTab;
        public Panel pnlEvacTab;
        public Panel pnlOnvifTab;
        public Panel pnlActionTab;
        private Button btnFrontTab;
        private FlowLayoutPanel flpAddressList;
        private Button btnActionAdd;
        private Button btnActionDel;
        public Button btnClear;
        private Panel panel1;
        private Panel panel7;
        public Panel pnlActionList;
        private Panel pnlActionNoSelect;
        private PictureBox pictureBox10;
        private Panel panel8;
        private Button btnAddActionEmpty;
        private Button btnActionFake;
        public Button btnRefreshFake;
        private PictureBox pictureBox11;
        private Label lblAddNew;
        private Label lblEmpty;
        private Button btnOnvifAdd;
        private Button btnOnvifDel;
        private Button btnReadOnvif;
        private Button btnNewMap;
        private Button btnChangeImage;
        private Button btnDeleteMaps;
        private Button btnAddLink;
        private Button btnAddAction;
        private Button btnAddMarker;
        private ToolTip ttMenuButton;
        private Button btnWriteOnvif;
        private Button btnCaricaFileLic;
        private Button btnActive;
        private Button btnCloudTab;
        public Panel pnlCloudTab;
        private Label lblMit;
        private Label lblModBusDaIP;
        private MetroFramework.Controls.MetroCheckBox ckbModBusDaIP;
        private MetroFramework.Controls.MetroCheckBox ckbAbilitaServer;
        private Label lblAbilitaServer;
        private Label lblVersionFrom;
        private Panel pnlSplitterLog;
        private Label lblLogOnUartFormat;
        private PictureBox pictureBox9;
        private Button btnAdvLogOn;
        private Panel pnlLogOnUartFormat;
        private MetroFramework.Controls.MetroCheckBox ckbLogOn;
        private Label lblLogOn;
        private Panel pnlSplitterSmart;
        private Label lblSmart485Option;
        private PictureBox pictureBox13;
        private Button btnAdvSmart;
        private Panel pnlSmart;
        private MetroFramework.Controls.MetroCheckBox ckbSmart;
        private Label lblSmart;
        private ComboBox cmbSupervisionType;
        private Label lblSupervisionType;
        private MetroFramework.Controls.MetroCheckBox ckbSmartBit3;
        private MetroFramework.Controls.MetroCheckBox ckbSmartBit2;
        private MetroFramework.Controls.MetroCheckBox ckbSmartBit1;
        private Label lblSmart3;
        private Label lblSmart2;
        private Label lblSmart1;
        private MetroFramework.Controls.MetroCheckBox ckbAppendPointAddress;
        private Label lblAppendPointAddress;
        private MetroFramework.Controls.MetroCheckBox ckbLangCode;
        private Label lblLangCode;
        public ComboBox cmbSiaType;
        private Label lblSiaType;
        private CheckBox ckbSIA_SendMac;
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the instance from _Main, so this initial object is
        /// discarded.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Becomes true on the first LoadForm run even when it fails, so later calls from the
        /// constructor or the Load event do nothing.
        /// </summary>
        public bool loadForm = false;
        /// <summary>
        /// Expanded state of each collapsible settings section: only the network section starts
        /// open.
        /// </summary>
        private bool network_visible = true;
        private bool bacnet_visible = false;
        private bool mail_visible = false;
        private bool dns_visible = false;
        private bool ntp_visible = false;
        private bool sia_visible = false;
        private bool server_visible = false;
        private bool espa_visible = false;
        private bool LogOn_visible = false;
        private bool Smart_visible = false;
        /// <summary>
        /// Grid slot of the action currently shown in the editor; -1 means none, and LoadForm sets
        /// it to the first row's slot.
        /// </summary>
        private int oldRow = -1;
        /// <summary>
        /// Stays true until the child controls are created in LoadForm, and stays true if loading
        /// throws before that point.
        /// </summary>
        private bool onLoad = true;
        private IContainer components = null;


        /// <summary>
        /// The order matters: _DatiGlobali must be assigned before LoadForm, because
        /// RiempiComboSiaType and InitLan read its string table.
        /// </summary>
        public ucLan(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            _DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();

            ImpostaLingua();
            ImpostaGrafica();

            // On a new instance loadForm is false, so loading always happens here and the later
            // Load event skips it.
            if (!loadForm) LoadForm();

            // The control opens on the front view, not on one of the tabs.
            SwitchToPanel("_front");


        }
        /// <summary>
        /// Builds a one-table DataSet with columns Indice and Descrizione, adds four rows for
        /// values 0 to 3 with localized texts from CercaStringa, and binds it to the combo. The
        /// Indice column is typed String, so the integers are stored as text and SelectedValue
        /// returns "0" to "3", not an int.
        /// </summary>
        public void RiempiComboSiaType(ref ComboBox cmb)
        {
            TimeZoneInfo tzi = TimeZoneInfo.Local;

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(Indice);
            ds.Tables[0].Columns.Add(Descrizione);
            object[] datarow;
            datarow = new object[2];
            datarow = new object[] { 0, StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 156, true) };
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow = new object[] { 1, StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 157, true) };
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow = new object[] { 2, StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 158, true) };
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow = new object[] { 3, StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 159, true) };
            ds.Tables[0].Rows.Add(datarow);
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fills the combos, moves the stored settings into the controls, builds the lists and
        /// child editors, then selects the first action. A failing step stops the rest of the
        /// sequence; only the ONVIF tab insertion has its own try.
        /// </summary>
        private void LoadForm()
        {
            try
            {
                RiempiComboSiaType(ref cmbSiaType);
                CaricaCombo("PORT", ref cmbSeriale, -1);
                CaricaCombo("PARI", ref cmbParita, -1);
                CaricaCombo("STBT", ref cmbStopBit, -1);
                CaricaCombo("DataBit", ref cmbDataBit, -1);
                CaricaCombo("BaudRate", ref cmbBaudRate, -1);
                CaricaCombo("HandShake", ref cmbHandShake, -1);
                // The activation button is usable only when the license file exists under the
                // application's startup folder.
                String Path = Application.StartupPath + "\\appLicenza\\blf_new";
                btnActive.Enabled = File.Exists(Path);
                RiempiComboSupervisionType(ref cmbSupervisionType);
                // The ESPA 444 settings are pushed into the controls before InitLan and ShowPrg
                // fill the rest of the form.
                StructToEspa444(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Espa444);
                // Set before InitLan, which appends controls and grid columns, so an exception
                // from here on cannot lead to a second run that would add them again.
                loadForm = true;
                InitLan(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
                // The stored serial number is passed to ConvertAny2Any with bases 10 and 16, then
                // left-padded with zeros to 8 characters. For example, a 6-character result
                // "1A2B3C" is shown as "001A2B3C".
                String SN = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SerialNumber.ToString(), 10, 16);
                SN = SN.PadLeft(8, '0');
                txtSn.Text = SN;
                RiempiComboTimeZone(ref cmbTimeZone);
                // Unlike the other child editors, the BACnet panel gets no Dock setting here.
                pnl_bacnet = new ucBacnet(ref _Main, ref _Ram_Globale, _A, 0);
                pnlBacnetTab.Controls.Add(pnl_bacnet);
                pnl_evac = new ucEvac(ref _Main, ref _Ram_Globale, _A);
                pnl_evac.Dock = DockStyle.Fill;
                pnlEvacTab.Controls.Add(pnl_evac);
                pnl_map = new ucLanMap(ref _Main, ref _Ram_Globale, _A);
                pnl_map.Dock = DockStyle.Fill;
                pnlMapTab.Controls.Add(pnl_map);
                pnl_cloud = new ucCloud(ref _Main, ref _Ram_Globale, _A);
                pnl_cloud.Dock = DockStyle.Fill;
                pnlCloudTab.Controls.Add(pnl_cloud);
                ShowPrg(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
                // Read after ShowPrg has filled the controls, so the BACnet tab button follows the
                // checkbox state shown at load.
                btnBacnetTab.Visible = ckbBacnet.Checked;
                pnl_bacnet.abilitBacnet();

                // Convert.ToByte throws OverflowException for indexes above 255; the outer catch
                // then logs a warning and skips the remaining steps.
                Byte ClI = Convert.ToByte(_A[0]);
                Byte NoI = Convert.ToByte(_A[1]);
                RiempiComboCamera(ref cmbCamera, ClI, NoI, 0);
                // Created here but only added to its tab further down, inside its own try block.
                pnl_onvif = new ucConfOnvif(ref _Ram_Globale, _DatiGlobali, _A);
                pnl_onvif.Dock = DockStyle.Fill;

                onLoad = false;


                //************Action

                if (dgAzioni.RowCount > 0)
                {
                    int Index = Convert.ToByte(dgAzioni.Rows[0].Cells["Index"].Value);
                    StructToUnBodyAction(Index);
                    StructToAction(Index);
                    oldRow = Index;
                }
                try
                {

                    // A failure while adding the ONVIF panel is logged as an error, and loading
                    // still goes on to ShowAdvanced.
                    pnlOnvifTab.Controls.Add(pnl_onvif);

                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message);
                }
                loadForm = true;
                ShowAdvanced();
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                loadForm = true;
            }
        }

       

        /// <summary>
        /// After the constructor has run LoadForm, this handler finds loadForm already true and
        /// does nothing.
        /// </summary>
        public void ucLan_Load(object sender, EventArgs e)
        {
            if (!loadForm) LoadForm();
        }

        /// <summary>
        /// Creates the 32 recipient address entries and the action grid. The grid has a read-only
        /// label column, one checkbox column per recipient and a hidden Index column. It gets one
        /// row per action slot whose MaskIP is non-zero. It is meant to run once, since it only
        /// appends controls, columns and rows.
        /// </summary>
        public void InitLan(ref AnchiseGeneral.T_LanPrg LanPrg)
        {
            bool ModVideo = false;
            // With Enrolled above 1, each address entry is created in the mode that, per the
            // comment below, shows only video evacuators and no phone number.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled > 1)
                ModVideo = true;    //indica se mostrare solo i videoevacuatori, e non il numero di telefono
            else
                ModVideo = false;

            Control UC; //Controllo IPModuleAddress

            // Each entry is tagged with its position 0 to 31, and its child named label5 shows
            // that same number.
            for (int i = 0; i < 32; i++)
            {
                UC = new IPModuleAddress(_DatiGlobali, ModVideo, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.NumTel);
                UC.Tag = i;
                flpAddressList.Controls.Add(UC);

                foreach (Control item in UC.Controls)
                {
                    switch (item.Name)
                    {
                        case "label5":
                            (item as Label).Text = i.ToString();
                            break;
                    }
                }
            }

            DataGridViewCheckBoxColumn[] dgvcb = new DataGridViewCheckBoxColumn[100];
            // Column 0 holds the action label; it is made read-only after the rows are added.
            dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 141, true));
            dgAzioni.Columns[0].Width = 100;

            // Creates 32 checkbox columns named "0" to "31", one per address book recipient. The
            // shown header ends up as the recipient's label, or the zero-based index when the
            // label is empty, so recipient 0 without a label shows "0".
            for (int i = 0; i < 32; i++)
            {
                dgvcb[i] = new DataGridViewCheckBoxColumn();
                dgvcb[i].HeaderText = (i + 1).ToString();
                dgvcb[i].Name = i.ToString();
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[i].Label != "")
                {
                    dgvcb[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[i].Label;
                }
                else
                {
                    dgvcb[i].HeaderText = i.ToString();
                }
                dgAzioni.Columns.Add(dgvcb[i]);
            }

            // Rows skip unused slots, so this hidden column maps each row back to its slot. For
            // example, with only slots 0 and 5 used, row 1 holds Index 5.
            dgAzioni.Columns.Add("Index", "Index");
            dgAzioni.Columns["Index"].Visible = false;

            for (int i = 0; i < 100; i++)
            {
                // Slots with MaskIP 0 count as unused and get no row. A new row is created with
                // only its first cell set, and the label then replaces that first cell's value.
                if (LanPrg.LanActionPrg[i].MaskIP != 0)
                {
                    dgAzioni.Rows.Add(new object[] { false });
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["Index"].Value = i;
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Label;
                }
            }
            // Only the label column is locked; the recipient checkboxes stay editable.
            dgAzioni.Columns[0].ReadOnly = true;
        }
    }
}
