/*
 * A Windows Forms user control for editing one node inside the shared RAM structure. The node is
 * picked by _A[0] (the LanCluster index) and _A[1] (the Nodo index). The constructor stores the
 * shared references and fills every chime, repetition, audio-file and type combo from that node's
 * AudioFile and SdAudioFile tables. It then calls StructToForm, selects a panel, fills the grids
 * and marks the priority tab when two priority entries share a value. Each combo helper builds a
 * DataTable with the columns Indice and Descrizione. The first row is a 255 "none" entry, flash
 * files get value i+80 and SD files get value i+10.
 */
using static PanelAnchise.AnchiseGeneral;
using Gary.Perkin.UserControls;
using MetroFramework;
using MetroFramework.Controls;
using NAudio.Midi;
using NAudio.Wave;
using NLog;
using NLog.Fluent;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using Button = System.Windows.Forms.Button;
using ColorSlider;
using KnobControl;


namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {
        #region Controls

        /// <summary>
        /// InitializeComponent assigns the control fields in this region. The constructor calls it
        /// before any of them are used, so they are null only before that call.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Panel pnlMain;
        private Panel pnlFill;
        private Panel pnlOptionTab;
        private FlowLayoutPanel flpTitle;
        private Button btnTriggerTab;
        private Button btnAudioServerTab;
        private Button btnChimeTab;
        private PictureBox pictureBox1;
        private Button btnMusicAdd;
        private Button btnMusicDel;
        public Button btnClear;
        private ImageList imageList1;
        private ImageList buttonImgList;
        private ToolTip ttMenuButton;
        private Panel pnlSorgente;
        private Button btnFormatSms;
        private Panel pnlSettingsLeft;
        private Panel pnlBoard;
        private FlowLayoutPanel flwMenuAudioFiles;
        private Label txtSn;
        private Label lblSn;
        private TextBox txtDescrizione;
        private Button btnEditName;
        private Label lblIp;
        private TextBox txtGateway;
        private Label lblGateway;
        private TextBox txtNetMask;
        private Label lblNetMask;
        public TextBox txtIp;
        private Label lblAudioPortRx;
        private TextBox txtAudioServerPortRx;
        private Label lblCommPort;
        public TextBox txtCommPort;
        private PictureBox pcbPTT;
        private PictureBox pcbMUSIC2;
        private PictureBox pcbAUX2;
        private PictureBox pcbEMPAGER;
        private PictureBox pcbMUSIC1;
        private PictureBox pcbAUX1;
        private PictureBox pcbPAGER;
        private PictureBox pcbSPEAKERMONITOR;
        private Label lblSorgente;
        private PictureBox pictureBox2;
        private Label lblPriorty;
        private TextBox txtPriorty;
        private Label lblVolume;
        private Label lblTone;
        private Panel pnlTrigger;
        private Label lblLevelTriggered1;
        private RadioButton rdbNormallyOpen;
        private RadioButton rdbNormallyClosed;
        private ImageList imgButton;
        public DataGridView dgZone;
        private Label lblSelectAllZone;
        private Button btnSelectAllZone;
        private Panel pnlChime;
        public Panel pnlAudioServer;
        private ListView lsvAudioServer;
        private Label lblIpAudioServer;
        private TextBox txtIpAudioServer;
        private Label lblMaxStreamPriority;
        private TextBox txtMaxStreamPriority;
        private Label lblUseList;
        private MetroToggle ckbUseList;
        private Label lblEnrolledAudioServer;
        private MetroToggle ckbEnrolledAudioServer;
        private Button btnPriorityTab;
        public Panel pnlPriority;
        private Button btnSpiTab;
        private Button btnSDcardTab;
        public Panel pnlAudioFile;
        public Panel pnlSdCard;
        public DataGridView dgAudioFile;
        private Panel panel1;
        private TextBox txtAudioServerPortTx;
        private Label lblAudioPortTx;
        private PictureBox pcbFFT;
        private Button btnLeggi;
        private Button btnScrivi;
        private Button btnLeggiDescittore;
        private Button btnAudioSource;
        private ComboBox cmbChimeRepetition;
        private Label lblChimeRepetition;
        private ComboBox cmbRepetition;
        private Label lblPause;
        private TextBox txtPause;
        private Label lblRepetition;
        private ComboBox cmbChime;
        private Label lblChime;
        public DataGridView dgSdAudioFile;
        public DataGridView dgPriority;
        private Button btnPlay;
        private Button btnScriviDescittore;
        private TextBox txtAuxPriority;
        private Label lblAuxPriority;
        private Label lblHigh;
        private Label lblMid;
        private Label lblLow;
        private Label lblToneHigVal;
        private Label lblToneMidVal;
        private Label lblToneLowVal;
        private Label lblVolumeVal;
        private Panel pnlExtSorgente;
        private Panel pnlIntSorgente;
        private Button btnOptionTab;
        private PictureBox pictureBox3;
        private Label lblUsaInPr;
        private Button btnLeggiSD;
        private Button btnComposedMsg;
        public Panel pnlCmpMsg;
        private ComboBox cmbMsg14;
        private Label label3;
        private ComboBox cmbMsg13;
        private Label label2;
        private ComboBox cmbMsg12;
        private Label label1;
        private ComboBox cmbMsg11;
        private Button button2;
        private TextBox txtLabelMsg1;
        private Panel pnlMsg5;
        private Button button6;
        private ComboBox cmbMsg54;
        private TextBox txtLabelMsg5;
        private Label label13;
        private ComboBox cmbMsg53;
        private ComboBox cmbMsg51;
        private Label label14;
        private Label label15;
        private ComboBox cmbMsg52;
        private Panel pnlMsg4;
        private Button button5;
        private ComboBox cmbMsg44;
        private TextBox txtLabelMsg4;
        private Label label10;
        private ComboBox cmbMsg43;
        private ComboBox cmbMsg41;
        private Label label11;
        private Label label12;
        private ComboBox cmbMsg42;
        private Panel pnlMsg3;
        private Button button4;
        private ComboBox cmbMsg34;
        private TextBox txtLabelMsg3;
        private Label label7;
        private ComboBox cmbMsg33;
        private ComboBox cmbMsg31;
        private Label label8;
        private Label label9;
        private ComboBox cmbMsg32;
        private Panel pnlMsg2;
        private Button button3;
        private ComboBox cmbMsg24;
        private TextBox txtLabelMsg2;
        private Label label4;
        private ComboBox cmbMsg23;
        private ComboBox cmbMsg21;
        private Label label5;
        private Label label6;
        private ComboBox cmbMsg22;
        private Panel pnlMsg1;
        private Panel pnlMsg6;
        private Button button7;
        private ComboBox cmbMsg64;
        private TextBox txtLabelMsg6;
        private Label label16;
        private ComboBox cmbMsg63;
        private ComboBox cmbMsg61;
        private Label label17;
        private Label label18;
        private ComboBox cmbMsg62;
        private Panel pnlMsg8;
        private Button button9;
        private ComboBox cmbMsg84;
        private TextBox txtLabelMsg8;
        private Label label22;
        private ComboBox cmbMsg83;
        private ComboBox cmbMsg81;
        private Label label23;
        private Label label24;
        private ComboBox cmbMsg82;
        private Panel pnlMsg7;
        private Button button8;
        private ComboBox cmbMsg74;
        private TextBox txtLabelMsg7;
        private Label label19;
        private ComboBox cmbMsg73;
        private ComboBox cmbMsg71;
        private Label label20;
        private Label label21;
        private ComboBox cmbMsg72;
        private ComboBox cmbType8;
        private Label lblTypeCM8;
        private ComboBox cmbType7;
        private Label lblTypeCM7;
        private ComboBox cmbType6;
        private Label lblTypeCM6;
        private ComboBox cmbType5;
        private Label lblTypeCM5;
        private ComboBox cmbType4;
        private Label lblTypeCM4;
        private ComboBox cmbType3;
        private Label lblTypeCM3;
        private ComboBox cmbType2;
        private Label lblTypeCM2;
        private ComboBox cmbType1;
        private Label lblTypeCM1;
        private Label lblLevelTriggered2;
        private TrackBar ckbLocalSource;
        private Label lblActiveAlways;
        private TrackBar ckbLevelTriggered;
        private Button btnMicroTab;
        private Button btnLoadImage;
        private Button btnSaveImage;
        private TextBox txtPauseC2;
        private ComboBox cmbRep2;
        private ComboBox cmbChimeC2;
        private ComboBox cmbCRep2;
        private TextBox txtPauseC1;
        private ComboBox cmbRep1;
        private ComboBox cmbChimeC1;
        private ComboBox cmbCRep1;
        private TextBox txtPauseC5;
        private ComboBox cmbRep5;
        private ComboBox cmbChimeC5;
        private ComboBox cmbCRep5;
        private TextBox txtPauseC4;
        private ComboBox cmbRep4;
        private ComboBox cmbChimeC4;
        private ComboBox cmbCRep4;
        private TextBox txtPauseC3;
        private ComboBox cmbRep3;
        private ComboBox cmbChimeC3;
        private ComboBox cmbCRep3;
        private TextBox txtPauseC8;
        private ComboBox cmbRep8;
        private ComboBox cmbChimeC8;
        private ComboBox cmbCRep8;
        private TextBox txtPauseC7;
        private ComboBox cmbRep7;
        private ComboBox cmbChimeC7;
        private ComboBox cmbCRep7;
        private TextBox txtPauseC6;
        private ComboBox cmbRep6;
        private ComboBox cmbChimeC6;
        private ComboBox cmbCRep6;
        private Label lblChimeCM1;
        private Label lblChimeRepCM1;
        private Label lblRepetionCM1;
        private Label lblPauseCM1;
        private Label lblChimeCM8;
        private Label lblChimeRepCM8;
        private Label lblRepetionCM8;
        private Label lblPauseCM8;
        private Label lblChimeCM7;
        private Label lblChimeRepCM7;
        private Label lblRepetionCM7;
        private Label lblPauseCM7;
        private Label lblChimeCM6;
        private Label lblChimeRepCM6;
        private Label lblRepetionCM6;
        private Label lblPauseCM6;
        private Label lblChimeCM5;
        private Label lblChimeRepCM5;
        private Label lblRepetionCM5;
        private Label lblPauseCM5;
        private Label lblChimeCM4;
        private Label lblChimeRepCM4;
        private Label lblRepetionCM4;
        private Label lblPauseCM4;
        private Label lblChimeCM3;
        private Label lblChimeRepCM3;
        private Label lblRepetionCM3;
        private Label lblPauseCM3;
        private Label lblChimeCM2;
        private Label lblChimeRepCM2;
        private Label lblRepetionCM2;
        private Label lblPauseCM2;
        private Button btnStop;
        private NumericUpDown nudLevelTriggered2;
        private KnobControl.KnobControl nudLevelTriggered;
        private ContextMenuStrip contextMenuPanel;
        private ToolStripMenuItem tsmPanelSetting;
        private vuMeterLED vuMeterLED3;
        private vuMeterLED vuMeterLED1;
        private vuMeterLED vuMeterLED4;
        private vuMeterLED vuMeterLED2;
        private ColorSlider.ColorSlider trcToneHig;
        private ColorSlider.ColorSlider trcToneMid;
        private ColorSlider.ColorSlider trcToneLow;
        private ColorSlider.ColorSlider trcVolume;
        private Button btnStipa;
        private Panel pnlPredefEq;
        private Label lblPredefEq;
        private MetroToggle ckbPredefEq;
        private Button btnSDClock;

        #endregion

        #region Field

        /// <summary>
        /// Set from the constructor argument. Its _DatiGlobali is copied into this control's
        /// _DatiGlobali, so a null Main throws inside the constructor's try and the exception is
        /// swallowed.
        /// </summary>
        public FormMain _Main = null;
        /// <summary>
        /// Shared configuration structure. Every combo filler reads LanCluster[_A[0]].Nodo[_A[1]]
        /// from it, so this node is the one the whole control edits.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into _Ram_Globale: element 0 picks the LanCluster and element 1 picks the
        /// Nodo. It must hold at least two valid indices before any filler runs, or the array
        /// access throws.
        /// </summary>
        public int[] _A;
        public AnchiseComm _Comm;
        private FormDialogStringa frm;
        public bool AggiornaStruttura = true;
        /// <summary>
        /// The instance created here is replaced in the constructor by _Main._DatiGlobali, so the
        /// string lookups in the combo fillers use the main form's data.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool loadForm = false;
        private bool updateOnChange = true;
        public bool changeLabel = false;
        public bool onLoad = true;
        public int oldRowContacts = -1;
        public int oldRow = -1;
        private System.Media.SoundPlayer player;
        public int _AuxIn = -1;
        private bool isZoneSelected = false;
        public string _currentSource = "";
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        private int oldRowServer = -1;
        private IContainer components = null;

        #endregion

        /// <summary>
        /// Main and Ram_Globale are passed by ref, but the body only reads them and stores their
        /// current references in fields.
        /// </summary>
        public ucIFAMEVAC(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // The whole setup runs in one try whose catch discards the exception. A failure at any
            // step leaves the control partly filled and shows no message.
            try
            {
                // Must run first, because every later call reads or writes the designer-created
                // controls.
                InitializeComponent();
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;
                // Set before the first RiempiComboChime call, since the chime and repetition
                // fillers read StringheGlobali from _DatiGlobali for their "none" row text.
                _DatiGlobali = _Main._DatiGlobali;


                // Language strings and graphics are applied before any data is loaded into the
                // controls.
                ImpostaLingua();
                ImpostaGrafica();
                // Combos for the single chime and repetition settings; cmbChimeRepetition and
                // cmbRepetition use the same repetition list.
                RiempiComboChime(ref cmbChime);
                RiempiComboRepetition(ref cmbChimeRepetition);
                RiempiComboRepetition(ref cmbRepetition);

                // For each of the eight composed messages, the number after cmbMsg, cmbChimeC,
                // cmbCRep and cmbRep is the message number. Each message gets four audio-file
                // slots, one chime combo and two repetition combos; for example cmbMsg31..cmbMsg34
                // and cmbChimeC3 belong to message 3.
                RiempiComboAudioFile(ref cmbMsg11);
                RiempiComboAudioFile(ref cmbMsg12);
                RiempiComboAudioFile(ref cmbMsg13);
                RiempiComboAudioFile(ref cmbMsg14);

                RiempiComboChime(ref cmbChimeC1);
                RiempiComboRepetition(ref cmbCRep1);
                RiempiComboRepetition(ref cmbRep1);


                RiempiComboAudioFile(ref cmbMsg21);
                RiempiComboAudioFile(ref cmbMsg22);
                RiempiComboAudioFile(ref cmbMsg23);
                RiempiComboAudioFile(ref cmbMsg24);

                RiempiComboChime(ref cmbChimeC2);
                RiempiComboRepetition(ref cmbCRep2);
                RiempiComboRepetition(ref cmbRep2);

                RiempiComboAudioFile(ref cmbMsg31);
                RiempiComboAudioFile(ref cmbMsg32);
                RiempiComboAudioFile(ref cmbMsg33);
                RiempiComboAudioFile(ref cmbMsg34);

                RiempiComboChime(ref cmbChimeC3);
                RiempiComboRepetition(ref cmbCRep3);
                RiempiComboRepetition(ref cmbRep3);

                RiempiComboAudioFile(ref cmbMsg41);
                RiempiComboAudioFile(ref cmbMsg42);
                RiempiComboAudioFile(ref cmbMsg43);
                RiempiComboAudioFile(ref cmbMsg44);

                RiempiComboChime(ref cmbChimeC4);
                RiempiComboRepetition(ref cmbCRep4);
                RiempiComboRepetition(ref cmbRep4);

                RiempiComboAudioFile(ref cmbMsg51);
                RiempiComboAudioFile(ref cmbMsg52);
                RiempiComboAudioFile(ref cmbMsg53);
                RiempiComboAudioFile(ref cmbMsg54);

                RiempiComboChime(ref cmbChimeC5);
                RiempiComboRepetition(ref cmbCRep5);
                RiempiComboRepetition(ref cmbRep5);

                RiempiComboAudioFile(ref cmbMsg61);
                RiempiComboAudioFile(ref cmbMsg62);
                RiempiComboAudioFile(ref cmbMsg63);
                RiempiComboAudioFile(ref cmbMsg64);

                RiempiComboChime(ref cmbChimeC6);
                RiempiComboRepetition(ref cmbCRep6);
                RiempiComboRepetition(ref cmbRep6);

                RiempiComboAudioFile(ref cmbMsg71);
                RiempiComboAudioFile(ref cmbMsg72);
                RiempiComboAudioFile(ref cmbMsg73);
                RiempiComboAudioFile(ref cmbMsg74);

                RiempiComboChime(ref cmbChimeC7);
                RiempiComboRepetition(ref cmbCRep7);
                RiempiComboRepetition(ref cmbRep7);

                RiempiComboAudioFile(ref cmbMsg81);
                RiempiComboAudioFile(ref cmbMsg82);
                RiempiComboAudioFile(ref cmbMsg83);
                RiempiComboAudioFile(ref cmbMsg84);

                RiempiComboChime(ref cmbChimeC8);
                RiempiComboRepetition(ref cmbCRep8);
                RiempiComboRepetition(ref cmbRep8);

                // One type combo per composed message, 1 to 8, filled after all other message
                // combos.
                RiempiComboType(ref cmbType1);
                RiempiComboType(ref cmbType2);
                RiempiComboType(ref cmbType3);
                RiempiComboType(ref cmbType4);
                RiempiComboType(ref cmbType5);
                RiempiComboType(ref cmbType6);
                RiempiComboType(ref cmbType7);
                RiempiComboType(ref cmbType8);
                // By this point every combo already has its data source, because StructToForm is
                // called only after all the fillers above.
                StructToForm();
                // Switches to the panel named by this key string; the key is passed exactly as
                // written.
                SwitchToPanel("_AUDIO SETTINGS");

                // Called with source index 0 before the server list and the grids are filled.
                StructToSorgente(0);
                RiempiListAudioServer(lsvAudioServer);

                RiempiTableAudioFile(ref dgAudioFile);
                RiempiTableSDFile(ref dgSdAudioFile);
                RiempidgPriority(ref dgPriority);
                // A false result means two priority entries hold the same value. The priority tab
                // button then gets the warning image and a gold background; when the result is
                // true, the button keeps its designer look.
                if (!ControllaWarningPriority())
                {
                    btnPriorityTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_warning;
                    btnPriorityTab.BackColor = Color.Gold;
                }
                // Calls the PTT picture box click handler directly, with pcbPTT as sender and
                // empty event args, just as a user click on it would.
                pcbPTT_Click(pcbPTT, EventArgs.Empty);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns false as soon as any two used priority entries have the same value, and true
        /// otherwise. RiempiListaPriority fills parallel arrays lvl and val. An entry whose lvl is
        /// -1 is skipped on both sides of the comparison. For example, with lvl = {0, -1, 2} and
        /// val = {5, 5, 5}, index 0 is not compared with index 1 because lvl[1] is -1, but it
        /// matches index 2, so the method returns false.
        /// </summary>
        public bool ControllaWarningPriority()
        {
            bool ret = true;
            // Fixed at 255 entries. The arrays go to RiempiListaPriority by ref, so that method
            // may fill them or replace them, and the loops below use whatever Length they end up
            // with.
            int[] lvl = new int[255];
            byte[] val = new byte[255];

            RiempiListaPriority(ref lvl, ref val);

            // Holds val[i] for the current outer entry. It is reset on each outer pass and only
            // read inside the inner loop.
            int tmp = -1;

            for (int i = 0; i < lvl.Length; i++)
            {
                if (lvl[i] == -1)
                {
                    continue;
                }
                tmp = val[i];

                // Starts at i + 1 so each unordered pair is checked once and no entry is compared
                // with itself. For 255 entries that is at most 255*254/2 = 32385 comparisons.
                for (int j = i + 1; j < lvl.Length; j++)
                {
                    if (lvl[j] == -1)
                    {
                        continue;
                    }
                    if (tmp == val[j])
                    { 
                        return false;
                    }                 
                }
            }

            return ret;
        }
        /// <summary>
        /// Builds the full audio-file list for one combo. The list has a " - " row with value 255,
        /// then each used flash file, then every SD slot. A flash slot counts as used when its
        /// StartAddress is above 0 or its Length is non-zero. SD slots are added with no such
        /// check, so empty SD slots still appear under their current Label.
        /// </summary>
        public void RiempiComboAudioFile(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            // Both columns are typed String, so the integer values placed in R are stored as text.
            // The combo's SelectedValue is therefore a string such as "255", "83" or "10", not an
            // int.
            DataColumn Serial = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Serial);
            ds.Tables[0].Columns.Add(Descrizione);
            object[] R;
            R = new object[2];
            // 255 is the "nothing selected" value and is always the first row, so a fresh combo
            // shows " - ".
            R[0] = 255;
            R[1] = " - ";
            ds.Tables[0].Rows.Add(R);


            for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                {
                    R = new object[2];
                    // Flash files are offset by 80: flash slot 0 has value "80" and flash slot 3
                    // has value "83". The value stays tied to the slot index even when earlier
                    // slots are skipped.
                    R[0] = i + 80;
                    R[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Label;
                    ds.Tables[0].Rows.Add(R);
                }
            }
            for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
            {
                R = new object[2];
                // SD files are offset by 10: SD slot 0 has value "10" and SD slot 5 has value
                // "15".
                R[0] = i + 10;
                R[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label;
                ds.Tables[0].Rows.Add(R);
            }

            // The new table replaces any earlier data source on the combo. Combo text comes from
            // Descrizione and SelectedValue from Indice.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Adds the chime list as a new table to a DataSet the caller supplies, and does not bind
        /// it to any control. Every step writes to Tables[Count - 1], the table just added. Calling
        /// it several times on the same DataSet therefore leaves the earlier tables as they were
        /// and appends another one.
        /// </summary>
        public void RiempiComboChimeDataSet(ref DataSet dt)
        {
            dt.Tables.Add();
            DataColumn Serial = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dt.Tables[dt.Tables.Count - 1].Columns.Add(Serial);
            dt.Tables[dt.Tables.Count - 1].Columns.Add(Descrizione);
            object[] R;
            R = new object[2];
            R[0] = 255;
            // The "none" row text comes from the global string table through CercaStringa, not
            // from a fixed literal as in the audio-file list.
            R[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 128, true);
            dt.Tables[dt.Tables.Count - 1].Rows.Add(R);


            for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
            {
                // Flash slots must first pass the same used check as in RiempiComboAudioFile, and
                // then have Type equal to eType.Chime; both conditions are needed.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Type == (int)eType.Chime)
                    {
                        R = new object[2];
                        R[0] = i + 80;
                        R[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Label;
                        dt.Tables[dt.Tables.Count - 1].Rows.Add(R);
                    }
                }
            }
            for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
            {
                // SD slots are filtered only by Type. An SD slot whose Type is Chime is listed
                // whatever its contents.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type == (int)eType.Chime)
                {
                    R = new object[2];
                    R[0] = i + 10;
                    R[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label;
                    dt.Tables[dt.Tables.Count - 1].Rows.Add(R);
                }
            }
        }
        /// <summary>
        /// Appends a repetition table to the caller's DataSet without binding it, in the same way
        /// as RiempiComboChimeDataSet. The table holds 256 rows: the "none" row with value 255,
        /// then values 0 to 254.
        /// </summary>
        public void RiempiComboRepetitionDataSet(ref DataSet dt)
        {
            dt.Tables.Add();
            DataColumn Serial = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dt.Tables[dt.Tables.Count - 1].Columns.Add(Serial);
            dt.Tables[dt.Tables.Count - 1].Columns.Add(Descrizione);
            object[] R;
            R = new object[2];
            R[0] = 255;
            // Uses string 129 from the global table for the "none" row; the chime lists use 128.
            R[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 129, true);
            dt.Tables[dt.Tables.Count - 1].Rows.Add(R);

            // The loop ends at 254, so no numbered row takes the value 255 that the "none" row
            // already uses.
            for (int i = 0; i < 255; i++)
            {
                R = new object[2];
                R[0] = i;
                // The label is one more than the stored value: value 0 shows "1_Repetition" and
                // value 254 shows "255_Repetition". The suffix is a fixed literal and is not
                // looked up in the string table.
                R[1] = (i + 1).ToString() + "_Repetition";
                dt.Tables[dt.Tables.Count - 1].Rows.Add(R);
            }

        }
        /// <summary>
        /// Builds the same chime list as RiempiComboChimeDataSet in a new DataSet of its own, then
        /// binds it to the combo. The first row has value 255 and label string 128. Flash chimes
        /// follow as i+80, but only when the slot is used and its Type is Chime. SD slots whose
        /// Type is Chime come last as i+10.
        /// </summary>
        public void RiempiComboChime(ref ComboBox cb)
        {
            DataSet dt = new DataSet();
            dt.Tables.Add();
            DataColumn Serial = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dt.Tables[0].Columns.Add(Serial);
            dt.Tables[0].Columns.Add(Descrizione);
            object[] R;
            R = new object[2];
            R[0] = 255;
            R[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 128, true);
            dt.Tables[0].Rows.Add(R);

            for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Type == (int)eType.Chime)
                    {
                        R = new object[2];
                        R[0] = i + 80;
                        R[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Label;
                        dt.Tables[0].Rows.Add(R);
                    }
                }
            }
            for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type == (int)eType.Chime)
                {
                    R = new object[2];
                    R[0] = i + 10;
                    R[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label;
                    dt.Tables[0].Rows.Add(R);
                }
            }

            // Each call creates a separate table, so combos filled by separate calls do not share
            // a data source or a selection.
            cb.DataSource = dt.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Builds the repetition list in a new DataSet of its own and binds it to the combo. The
        /// rows match RiempiComboRepetitionDataSet: 255 for "none", then 0 to 254, each shown as
        /// the value plus one.
        /// </summary>
        public void RiempiComboRepetition(ref ComboBox cb)
        {
            DataSet dt = new DataSet();
            dt.Tables.Add();
            DataColumn Serial = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dt.Tables[0].Columns.Add(Serial);
            dt.Tables[0].Columns.Add(Descrizione);
            object[] R;
            R = new object[2];
            R[0] = 255;
            R[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 129, true);
            dt.Tables[0].Rows.Add(R);

            for (int i = 0; i < 255; i++)
            {
                R = new object[2];
                R[0] = i;
                R[1] = (i + 1).ToString() + "_Repetition";
                dt.Tables[0].Rows.Add(R);
            }

            // A new table per call gives cmbCRep and cmbRep of the same message separate data
            // sources, so selecting in one does not move the other.
            cb.DataSource = dt.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
