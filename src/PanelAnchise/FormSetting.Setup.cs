/*
 * Builds the connection and general settings dialog. The constructor stores the channel,
 * communication, global RAM and string data passed in by the main form, then localizes and styles
 * the controls and sets up the remote-assistance and IAS controls. On Load, the value of chimante
 * picks which panels, combos and tabs appear, so the caller must set it before the form is shown;
 * UsaCanaleIAS decides whether the secondary channel controls are used. The cluster and node
 * indices come from the main form's A array and address _Ram_Globale.LanCluster throughout. The
 * other helpers split and join dotted IP addresses across four text boxes, validate them, and find
 * the serial port of a USB device by matching its vendor and product IDs in the Windows registry
 * against the ports present now.
 */
using ClockControl;
using Ionic.Zip;
using MetroFramework.Controls;
using Microsoft.Win32;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class FormSetting : Form
    {



        #region Costruttore
        /// <summary>
        /// Order matters here: _DatiGlobali is assigned before ImpostaLingua because every label
        /// text is looked up in its string table. _Main is assigned only after ImpostaLingua and
        /// ImpostaGrafica, so those two must not use it.
        /// </summary>
        public FormSetting(ref AnchiseSerialTcpSetting Canale, ref AnchiseComm Comm, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, FormMain Main)
        {
            InitializeComponent();
            this._Canale = Canale;
            this._Comm = Comm;
            this._Ram_Globale = Ram_Globale;
            this._DatiGlobali = DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
            this._Main = Main;
            // _A is copied only after _Main is set. Throughout the form _A[0] selects the cluster
            // and _A[1] the node in _Ram_Globale.LanCluster.
            _A = _Main.A;
            this.Icon = _Ram_Globale.Icona;
            btnRemoteA.Visible = true;
            lblRemoteA.Visible = true;

            //27/03/2019
            if (!File.Exists(Application.StartupPath + "\\inimsupport.exe"))
            {
                // The remote-assistance button stays visible but is disabled when the helper
                // executable is missing from the startup folder.
                btnRemoteA.Enabled = false;
                lblRemoteA.Enabled = false;
            }

            // Outside IAS mode the FPMCPU channel checkbox starts hidden; FormSetting_Load shows
            // it again when UsaCanaleIAS returns true.
            if (!_Main.ModalitaIAS)
            {
                ckbFPMCPU_canale.Visible = false;
            }

            // Both IAS channel index controls follow the main form's IAS mode; the Load handler
            // hides them again for cluster editing outside that mode.
            lblIndexCanaleIAS.Visible = _Main.ModalitaIAS;
            cmbIndexCanaleIAS.Visible = _Main.ModalitaIAS;
        }
        #endregion

        #region Dichiarazioni
        /// <summary>
        /// Section identifiers passed to StringheFunct.CercaStringa; the second number in each call
        /// picks an entry within the section.
        /// </summary>
        private const int SEZ_SETTING = 130;
        private const int SEZ_SETTING_EXT = 304;
        private const int SEZ_UPDATE = 229;
        private const int SEZ_IAS = 512;
        /// <summary>
        /// USB vendor and product identifiers that FormSetting_Load formats as lowercase
        /// hexadecimal, e.g. 0x1FC9 becomes "1fc9", for the case-insensitive registry match in
        /// ComPortNames.
        /// </summary>
        private const int CPU_VID = 0x1FC9;
        private const int CPU_PID = 0x2047;

        public Color _Sfondo = Color.DimGray;
        public Color _Carattere = Color.White;
        public AnchiseSerialTcpSetting _Canale;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        /// <summary>
        /// Name of the calling control, which steers maskForm, the branches of FormSetting_Load and
        /// UsaCanaleIAS. If it is left empty, maskForm takes its final branch and shows only the
        /// communication and advanced panels.
        /// </summary>
        public string chimante = "";
        public AnchiseComm _Comm;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Cleared at the start of FormSetting_Load, before any control is filled.
        /// </summary>
        public bool LoadInt = true;
        public FormMain _Main;
        public bool ModifyInt = false;
        public bool ModifyImg = false;
        public bool ModifyLng = false;
        /// <summary>
        /// Secondary channel shown in the IAS communication panel; it can be null, which
        /// FormSetting_Load checks before reading its serial port.
        /// </summary>
        public AnchiseSerialTcpSetting _CanaleIAS;
        /// <summary>
        /// Process name that ImpostaLingua inserts into the localized update messages.
        /// </summary>
        private string processToEnd = "PREVIDIA-STUDIO";
        private string updater = Application.StartupPath + "\\Update\\update.exe";
        /// <summary>
        /// English defaults, which ImpostaLingua replaces with text from the update string section.
        /// </summary>
        private string updateSuccess = "PanelAnchise has been successfully updated";
        private string updateCurrent = "No updates available for PanelAnchise";
        private string updateInfoError = "Error in retrieving UpdateMe information";

        private IContainer components = null;
        private MetroComboBox cmbSeriale;
        private Label label1;
        private Panel pnlChar;
        private TextBox txtPort;
        private TextBox txtIP1;
        private Label lblPort;
        private MetroComboBox cmbSettingRW;
        private Label lblSetting;
        private MetroComboBox cmbIndexCanale;
        private Label lblIndexCanale;
        private MetroRadioButton rdbSeriale;
        private MetroRadioButton rdbIP;
        private MetroRadioButton rdbGateway;
        private Button btnCheckConnection;
        private Button btnWrite;
        private Label lblMsg;
        private MetroTabControl mtbImpostazioni;
        private MetroTabPage mtbSetting;
        private MetroTabPage mtbVarie;
        private TextBox txtInt5;
        private TextBox txtInt4;
        private TextBox txtInt3;
        private TextBox txtInt2;
        private TextBox txtInt1;
        private Label lblInt5;
        private Label lblInt4;
        private Label lblInt3;
        private Label lblInt2;
        private Label lblInt1;
        private PictureBox pcbImg;
        private Button btnLogo;
        private MetroComboBox cmbLingua;
        private Label lblLingua;
        private Panel pnlMain;
        private TextBox txtPacchettoLen;
        private TextBox txtTimeOutIp;
        private TextBox txtTimeOutSerial;
        private Label lblPacchettoLen;
        private Label lblTimeOutIp;
        private Label lblTimeOutSerial;
        private TabPage mtbUpdate;
        private Panel panel2;
        private FlowLayoutPanel flpMain;
        private Panel pnlCluster;
        private Panel pnlCom;
        private Panel pnlAdvanced;
        private Panel pnlMsg;
        private MetroComboBox cbComPort;
        private Label lblSerialPort;
        private Panel pnlSeriale;
        private Label lblParita;
        private Label lblStopBit;
        private Label lblBaudRate;
        private Label lblDataBit;
        private MetroComboBox cmbParita;
        private MetroComboBox cmbStopBit;
        private MetroComboBox cmbBaudRate;
        private MetroComboBox cmbDataBit;
        private TextBox txtIP4;
        private TextBox txtIP3;
        private TextBox txtIP2;
        private Panel panelHeader;
        private Button btnCancel;
        private Label lblTitle;
        private Label lblTipoConn;
        private Label lblTitleCLuster;
        private Panel pnlTitleCluster;
        private Panel pnlTipoCom;
        private Panel pnlAdvancedTitle;
        private Label lblTitleAdvanced;
        private Panel pnlSerial;
        private Label lblTitleSeriale;
        private FlowLayoutPanel flpVarie;
        private Panel pnlIntestazione;
        private Panel pnlLogo;
        private Label lblLogo;
        private Panel pnlAccess;
        private Panel pnlTitleAccess;
        private Label lblAccess;
        private Label lblIntestazioneInfo;
        private PictureBox pbUpdateLogo;
        private Panel panel9;
        private PictureBox pbPacket;
        private MetroCheckBox ckbAutoUpdate;
        private MetroCheckBox ckbRequestSaveDB;
        private TextBox versionfilename;
        private Label txtUpdateResult;
        private Label lblDownloadsurl;
        private Label lblVersion;
        private TextBox txtDownloadsurl;
        private Label label3;
        private Button btnUpdate;
        private TextBox txtVersion;
        private Button btnCheckForUpdate;
        private ImageList imageList1;
        private Button btnRemoteA;
        private Label lblRemoteA;
        private ImageList clusterStatus;
        private Panel pnlCloud;
        private Button btnCheckConnectionCloud;
        private Button btnLoginCloud;
        private Label lblPanelCloud;
        private Label lblUser;
        private Label lblPwd;
        private TextBox txtUser;
        private TextBox txtPwd;
        public MetroRadioButton rdbCloud;
        private MetroRadioButton rdbCan;
        private Label lblCan;
        private MetroRadioButton rdbTunneling;
        private Label lblTunneling;
        private PictureBox pictureBox2;
        private MetroComboBox cmbPanelCloud;
        private PictureBox pictureBox1;
        private Button btnAdvCloud;
        public DataGridView dgPanelCloud;
        private Panel pnlComIAS;
        private Panel panel4;
        private Label lblTipoComIAS;
        private TextBox txtIP1_IAS;
        private TextBox txtIP2_IAS;
        private TextBox txtIP3_IAS;
        private TextBox txtIP4_IAS;
        private TextBox txtPortIAS;
        private MetroRadioButton rdbGatewayIAS;
        private Button btnCheckConnIAS;
        private MetroRadioButton rdbSerialeIAS;
        private MetroRadioButton rdbIP_IAS;
        private MetroComboBox cmbSerialeIAS;
        private Label label9;
        private Button btnOk;
        private PictureBox pictureBox3;
        private CheckBox ckbFPMCPU_canale;
        private Label lblIndexCanaleIAS;
        private MetroComboBox cmbIndexCanaleIAS;
        private Label lblMaxTent;
        private TextBox txtMaxTent;
        #endregion

        #region Load
        /// <summary>
        /// The first tab is selected before any caller branch can remove a tab page. The header
        /// structure and the port combos are filled before CanaleToForm copies the channel into the
        /// controls, and maskForm runs after that to set visibility by caller.
        /// </summary>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            mtbImpostazioni.SelectedIndex = 0;
            LoadInt = false;
            //ini file in struttura
            StructToIntestazione();
            //Carica la combo con la porte sulle quali si puo lavorare

            CaricaCombo("PORT", ref this.cmbSeriale, -1);
            CaricaCombo("PORT", ref this.cmbSerialeIAS, -1);

            //tento di agganciarmi alla CPU
            string Porta = CheckComPort(Convert.ToString(CPU_VID, 16), Convert.ToString(CPU_PID, 16));
            // When a port for the CPU's VID and PID is present, both serial combos get the
            // channel's saved port name as their text. If no device is found, they are left
            // without a selection.
            if (Porta != "")
            {
                cmbSeriale.SelectedText = _Canale.SerialeLocale.NumPorta;
                // The IAS channel may be null, so its combo is set only when the channel exists.
                if (_CanaleIAS != null) cmbSerialeIAS.SelectedText = _CanaleIAS.SerialeLocale.NumPorta;
            }
            //la carico sempre anche nel caso del dialer
            RiempiComboLingua(ref this.cmbLingua);
            // The language combo is filled for every caller and preselects the main form's current
            // language file.
            this.cmbLingua.SelectedValue = _Main.FileLingua;
            //Canale entra anche nel caso non sia di un cluster
            CanaleToForm(_Canale);
            maskForm();
            // This runs after the constructor, so for callers accepted by UsaCanaleIAS the FPMCPU
            // checkbox shows even outside IAS mode.
            if (UsaCanaleIAS(chimante, 0)) ckbFPMCPU_canale.Visible = true; else ckbFPMCPU_canale.Visible = false;
            if (chimante == "ucImpianto")//se chimante è uc Impianto si sta configurando un cluster e carico le combo, altrimenti no (per praesidia)
            {

                // Only cluster editing loads the cluster, channel index and IAS index combos
                // before StructToFormImpiato fills them from the structure.
                RiempiComboCluster(ref this.cmbSettingRW);
                RiempiComboIndexCanale(ref cmbIndexCanale);
                RiempiComboIndexCanaleIAS(ref cmbIndexCanaleIAS);
                if (!_Main.ModalitaIAS)
                {
                    cmbIndexCanaleIAS.Visible = false;
                    lblIndexCanaleIAS.Visible = false;
                }
                StructToFormImpiato();
                // Image 0 marks a cluster with a selected channel index, and image 1 a cluster
                // without one.
                if (cmbIndexCanale.SelectedValue != null) this.pictureBox1.Image = this.clusterStatus.Images[0]; else pictureBox1.Image = clusterStatus.Images[1];

                //Canale Praesidia-Ultra
                if (UsaCanaleIAS(chimante, 0))
                {
                    // The secondary channel panel appears only when the node qualifies for it, and
                    // is then filled from _CanaleIAS.
                    lblTipoComIAS.Visible = true;
                    pnlComIAS.Visible = true;
                    CanaleToFormIAS(this._CanaleIAS);
                }

            }
            //28/03/2019
            else if (chimante == "ucDialer" || chimante == "CPUBCK" || chimante == "MODULOCAN")
            {
                // These callers use the separate COM port combo instead of the channel controls.
                CaricaCombo("PORT", ref this.cbComPort, -1);
            }
            //18/04/2019 Modificate form - ucNewPanel
            else if (chimante == "ucNewPanel" || chimante == "ucNewPanelUltra")
            {
                // The new-panel callers lose the first tab page entirely; the earlier
                // SelectedIndex of 0 was set before this removal.
                mtbImpostazioni.TabPages.RemoveAt(0);
            }
            //28/03/2019 Aggiunta visualizzazione canale comunicazione remoto per Praesidia-Ultra
            else if (chimante == "ucPanelUltra" || UsaCanaleIAS(chimante, 0))
            {
                //se FPMCPU non e' presente visualizzo canale comunicazione remota
                if (!_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present)
                {
                    // ucImpianto is handled first, so this branch covers the ultra panel and the
                    // other callers UsaCanaleIAS accepts. When the addressed node has no FPMCPU,
                    // the main connection type and its panel are hidden, leaving only the remote
                    // channel.
                    lblTipoConn.Visible = false;
                    pnlCom.Visible = false;
                    flpMain.Refresh();
                }
                //Canale Comunicazione Remota (CPU-FPMCPU)
                lblTipoComIAS.Visible = true;
                pnlComIAS.Visible = true;
                CanaleToFormIAS(this._CanaleIAS);
            }
            //Aggiungo impostazione per numero massimimo di tentativi di connessione con la CPU
            txtMaxTent.Text = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].MaxTent.ToString();
            // MaxTent above is read from the channel of node _A[1] in cluster _A[0] for every
            // caller, so those indices must be valid even outside cluster editing. The update
            // result text starts empty.
            txtUpdateResult.Text = "";

            string[] vstr = Application.ProductVersion.Split('.');
            this.txtVersion.Text = vstr[0].ToString() + "." + vstr[1] + "." + vstr[2] + "." + vstr[3];
        }
        /// <summary>
        /// The listed callers qualify unless NumSezione is 201. ucImpianto qualifies only in IAS
        /// mode and only when the addressed node's MODELLO equals the model string tested here;
        /// other callers do not qualify. Afterwards a node with that model and FPAM_present forces
        /// true, whatever the caller or section. Any exception, such as an out-of-range _A index,
        /// is swallowed and the value reached so far is returned.
        /// </summary>
        public Boolean UsaCanaleIAS(string CurrentUc, int NumSezione)
        {
            Boolean ret = false;
            try
            {
                switch (CurrentUc)
                {
                    case "ucIFAMAMP":
                    case "ucPanelUltra":
                    case "ucIFAMFFT":
                    case "ucIFAMEVAC":
                    case "ucZoneAudio":
                    case "ucRepeaterIAS":
                    case "ucPsu1000":
                    case "ucActionIAS":
                    case "ucTimerIAS":
                    case "ucEquationIAS":
                    case "ucGruppiIAS":
                    case "ucLoggerIAS":
                    case "ucCpuFPAMIAS":
                    case "ucIASAudioSector":
                    case "ucMixer":
                    case "ucCodeIAS":
                        {
                            ret = true;
                            // For example, ucTimerIAS with NumSezione 201 is false at this point,
                            // but the model check below can still turn it true.
                            if ((NumSezione == 201)) ret = false;
                            break;
                        }
                    default:
                        {
                            if (CurrentUc == "ucImpianto")
                            {
                                if (_Main.ModalitaIAS)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") ret = true; else ret = false;
                                }
                                else
                                    ret = false;
                            }
                            break;
                        }
                }
                // This check runs for every caller, including unknown names and an empty chimante,
                // and can only raise the result to true.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPAM_present) ret = true;
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// Called from the constructor before _Main is assigned, so it reads only _DatiGlobali.
        /// Each text is fetched by section and entry number, and some controls share one entry: the
        /// two port labels share one, and the IAS IP and serial buttons reuse the main ones.
        /// </summary>
        private void ImpostaLingua()//Baoard: Lingua
        {
            lblSetting.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 100, true);

            //*****Sezione Serial/Tcp/Gateway*/
            //sezioni comuni
            lblPort.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 104, true);
            lblSerialPort.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 104, true);
            lblTipoConn.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 105, true);
            rdbIP.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 106, true);
            rdbSeriale.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 107, true);
            rdbGateway.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 108, true);

            //parte solo per il seriale
            lblParita.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 110, true);
            lblStopBit.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 111, true);
            lblBaudRate.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 112, true);
            lblDataBit.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 113, true);

            //Sezione solo per il nodo
            lblIndexCanale.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 115, true);

            //Sezione Impianto -> Settings
            lblLingua.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 118, true);
            mtbSetting.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 116, true);
            mtbVarie.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 117, true);

            //Sezione varie -> impianto
            lblLogo.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 119, true);
            btnLogo.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 120, true);
            lblInt1.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 121, true);
            lblInt2.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 122, true);
            lblInt3.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 123, true);
            lblInt4.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 124, true);
            lblInt5.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 125, true);

            //Sezione Bottom
            btnWrite.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 129, true);

            //Varie
            ckbRequestSaveDB.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 134, true);
            ckbAutoUpdate.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 135, true);
            //Timeout Seriale
            lblTimeOutSerial.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 136, true);
            lblTimeOutIp.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 137, true);

            // The packet length label and the advanced section texts come from the extended
            // section, not the main settings section.
            lblPacchettoLen.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 100, true);

            //sezione Advanced
            lblTitle.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 101, true);
            lblTitleAdvanced.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 102, true);
            lblAccess.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 103, true);
            lblIntestazioneInfo.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 104, true);
            lblTitleCLuster.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 105, true);
            lblTitleSeriale.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 106, true);
            mtbUpdate.Text = StringheFunct.CercaStringa(SEZ_SETTING_EXT, _DatiGlobali.StringheGlobali, 107, true);

            // Each update message joins the process name with localized text, placed before or
            // after it.
            updateSuccess = processToEnd + " " + StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 105, true);
            updateCurrent = StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 106, true) + " " + processToEnd;
            updateInfoError = StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 107, true);
            lblDownloadsurl.Text = StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 102, true);
            lblVersion.Text = StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 103, true);

            btnCheckForUpdate.Text = StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 100, true);
            btnUpdate.Text = StringheFunct.CercaStringa(SEZ_UPDATE, _DatiGlobali.StringheGlobali, 101, true);
            lblRemoteA.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 139, true);

            rdbCloud.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 140, true);
            lblUser.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 141, true);
            lblPwd.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 142, true);
            lblPanelCloud.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 143, true);
            lblTunneling.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 144, true);
            lblCan.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 145, true);
            // The IAS-specific texts use their own section; the IAS IP, serial and port labels
            // below reuse entries of the main settings section.
            ckbFPMCPU_canale.Text = StringheFunct.CercaStringa(SEZ_IAS, _DatiGlobali.StringheGlobali, 100, true);

            lblTipoComIAS.Text = StringheFunct.CercaStringa(SEZ_IAS, _DatiGlobali.StringheGlobali, 101, true);
            rdbGatewayIAS.Text = StringheFunct.CercaStringa(SEZ_IAS, _DatiGlobali.StringheGlobali, 102, true);
            rdbIP_IAS.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 106, true);
            rdbSerialeIAS.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 107, true);
            label9.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 104, true);

            lblIndexCanaleIAS.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 155, true);
            lblMaxTent.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 156, true);

        }
        /// <summary>
        /// Form-wide default colours are applied first and per-control styles afterwards, so the
        /// button styles and title fonts override the defaults. Refresh and Invalidate then repaint
        /// with the new styling.
        /// </summary>
        private void ImpostaGrafica()//Baoard: Graphics
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRemoteA);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCheckConnection);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnWrite);
            AnchiseGraphics.SetDefaultCloudButtonStyle(btnLoginCloud);
            AnchiseGraphics.SetDefaultCloudButtonStyle(btnCheckConnectionCloud);

            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;

            lblTitleCLuster.Font = AnchiseGraphics.praesidia_font_style_m_b;
            lblTitleCLuster.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            lblTipoConn.Font = AnchiseGraphics.praesidia_font_style_m_b;
            lblTipoConn.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            lblTitleAdvanced.Font = AnchiseGraphics.praesidia_font_style_m_b;
            lblTitleAdvanced.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            lblTitleSeriale.Font = AnchiseGraphics.praesidia_font_style_m_b;
            lblTitleSeriale.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            AnchiseGraphics.SetDefaultTable(dgPanelCloud, false, false);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);

            //applico il refresh alla form
            this.Refresh();
            this.Invalidate();
        }

        //27/03/2019
        private void maskForm()
        {
            // Every optional panel is hidden first and only the ones the caller needs are shown
            // again, so the result does not depend on earlier visibility.
            pnlCluster.Visible = false;
            pnlCom.Visible = false;
            pnlAdvanced.Visible = false;
            pnlMsg.Visible = false;
            pnlSeriale.Visible = false;
            pictureBox1.Visible = false;
            if (chimante == "ucImpianto")
            {
                pnlCluster.Visible = true;
                pnlCom.Visible = true;
                pictureBox1.Visible = true;
                pnlAdvanced.Visible = true;

                //27/03/2019
                lblIndexCanale.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 115, true) + ": ";
                // Example: with _A[0] equal to 0 and a cluster labelled North, the label ends with
                // "North (1)", because the shown number is the zero-based index plus one.
                lblIndexCanale.Text += _Ram_Globale.LanCluster[_A[0]].Label + " (" + Convert.ToString(_A[0] + 1) + ")";
            }
            else if (chimante == "ucDialer" || chimante == "CPUBCK" || chimante == "MODULOCAN")
            {
                // Message-only callers see the message panel but not the language selector.
                pnlMsg.Visible = true;
                cmbLingua.Visible = false;
                lblLingua.Visible = false;
                if (chimante == "CPUBCK")
                {
                    lblMsg.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 130, true);
                }
                else if (chimante == "ucDialer")
                {
                    lblMsg.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 131, true);
                }
                else if (chimante == "MODULOCAN")
                {
                    // For MODULOCAN the message text is still set, but its panel stays hidden.
                    pnlMsg.Visible = false;
                    lblMsg.Text = StringheFunct.CercaStringa(SEZ_SETTING, _DatiGlobali.StringheGlobali, 132, true);
                }
            }
            else
            {
                //MIRIADE O PRAESIDIA
                pnlCom.Visible = true;
                // Any other caller, including an empty chimante, gets only the communication and
                // advanced panels.
                pnlAdvanced.Visible = true;
            }

        }
        #endregion

        #region Metodi

        /// <summary>
        /// Splits a dotted address into the four IP boxes. A null or empty string leaves the boxes
        /// unchanged, and parts beyond the fourth are ignored. With fewer than four parts, the
        /// boxes up to the last part are filled before the index exception, which is logged as a
        /// warning.
        /// </summary>
        private void stringToIP(string IP)
        {
            try
            {
                if (!string.IsNullOrEmpty(IP))
                {
                    string[] IPArr = IP.Split(new Char[] { '.' });
                    txtIP1.Text = IPArr[0];
                    txtIP2.Text = IPArr[1];
                    txtIP3.Text = IPArr[2];
                    txtIP4.Text = IPArr[3];
                }

            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }

        }
        /// <summary>
        /// Same as stringToIP, but for the IAS channel boxes.
        /// </summary>
        private void stringToIP_IAS(string IP)
        {
            try
            {
                if (!string.IsNullOrEmpty(IP))
                {
                    string[] IPArr = IP.Split(new Char[] { '.' });
                    txtIP1_IAS.Text = IPArr[0];
                    txtIP2_IAS.Text = IPArr[1];
                    txtIP3_IAS.Text = IPArr[2];
                    txtIP4_IAS.Text = IPArr[3];
                }

            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }

        }


        private string ipToString()
        {
            try
            {
                return (Convert.ToInt32(txtIP1.Text).ToString() + "." + Convert.ToInt32(txtIP2.Text).ToString() + "." + Convert.ToInt32(txtIP3.Text).ToString() + "." + Convert.ToInt32(txtIP4.Text).ToString());
            }
            catch (Exception)
            {
                return "0.0.0.0";
            }
        }
        /// <summary>
        /// Same as ipToString, but for the IAS channel boxes.
        /// </summary>
        private string ipToStringIAS()
        {
            try
            {
                return (Convert.ToInt32(txtIP1_IAS.Text).ToString() + "." + Convert.ToInt32(txtIP2_IAS.Text).ToString() + "." + Convert.ToInt32(txtIP3_IAS.Text).ToString() + "." + Convert.ToInt32(txtIP4_IAS.Text).ToString());
            }
            catch (Exception)
            {
                return "0.0.0.0";
            }
        }
        private bool validateIPAddress()
        {
            try
            {
                int ip1 = Convert.ToInt32(txtIP1.Text);
                int ip2 = Convert.ToInt32(txtIP2.Text);
                int ip3 = Convert.ToInt32(txtIP3.Text);
                int ip4 = Convert.ToInt32(txtIP4.Text);

                return ip1 > 0 && ip1 < 256 && ip2 >= 0 && ip2 < 256 && ip3 >= 0 && ip3 < 256 && ip4 >= 0 && ip4 < 256;
            }
            catch (Exception er)
            {
                logger.Warn(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Same rules as validateIPAddress, applied to the IAS channel boxes.
        /// </summary>
        private bool validateIPAddressIAS()
        {
            try
            {
                int ip1 = Convert.ToInt32(txtIP1_IAS.Text);
                int ip2 = Convert.ToInt32(txtIP2_IAS.Text);
                int ip3 = Convert.ToInt32(txtIP3_IAS.Text);
                int ip4 = Convert.ToInt32(txtIP4_IAS.Text);

                return ip1 > 0 && ip1 < 256 && ip2 >= 0 && ip2 < 256 && ip3 >= 0 && ip3 < 256 && ip4 >= 0 && ip4 < 256;
            }
            catch (Exception er)
            {
                logger.Warn(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Walks every enumerator under the device Enum key of the local machine and keeps device
        /// keys whose names start with VID_ and PID_ joined by any single character. It collects
        /// the PortName from each instance's Device Parameters key. The match is case-insensitive
        /// and by prefix, so VID_1FC9&amp;PID_2047&amp;MI_00 also matches lowercase input.
        /// </summary>
        public List<string> ComPortNames(string VID, string PID)
        {
            List<string> comPorts = new List<string>();
            try
            {

                string pattern = string.Format("^VID_{0}.PID_{1}", VID, PID);
                Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);

                RegistryKey rk1 = Registry.LocalMachine;
                RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
                foreach (String s3 in rk2.GetSubKeyNames())
                {
                    RegistryKey rk3 = rk2.OpenSubKey(s3);
                    foreach (String s in rk3.GetSubKeyNames())
                    {
                        if (_rx.Match(s).Success)
                        {
                            RegistryKey rk4 = rk3.OpenSubKey(s);
                            foreach (String s2 in rk4.GetSubKeyNames())
                            {
                                RegistryKey rk5 = rk4.OpenSubKey(s2);
                                RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                                // An instance without a PortName value adds null to the list. A
                                // missing Device Parameters key makes the call throw, which ends
                                // the whole walk and returns the names gathered so far.
                                comPorts.Add((string)rk6.GetValue("PortName"));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

            return comPorts;
        }

        /// <summary>
        /// Get the windows com port
        /// </summary>
        public string CheckComPort(string VID, string PID)
        {
            try
            {
                // The registry can list ports of devices that are not connected. Filtering by
                // SerialPort.GetPortNames keeps only ports present now, and the first match in
                // GetPortNames order wins; an empty string means no match or an error.
                List<string> comPorts = ComPortNames(VID, PID);

                if (comPorts.Count > 0)
                {
                    foreach (String s in SerialPort.GetPortNames())
                    {
                        if (comPorts.Contains(s))
                            return s;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

            return "";
        }
        //07/08/2015
        public void caricaPorte(ref MetroFramework.Controls.MetroComboBox cmb)
        {
            // Appends the system's port names without clearing the combo, so each repeated call
            // adds duplicates.
            string[] porte = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string s in porte)
            {
                cmb.Items.Add(s);
            }

        }
        //25/10/2015
        private void CreaFileImg(System.Drawing.Bitmap image, string ext)
        {
            // Round-trips the bitmap through a byte array encoded for the given extension, shows
            // the result, and keeps the extension in the picture box Tag.
            byte[] temp;
            temp = AnchiseFunction.imageToByteArray(image, ext);
            pcbImg.Image = AnchiseFunction.byteArrayToImage(temp);
            pcbImg.Tag = ext;
        }
        #endregion

    }
}
