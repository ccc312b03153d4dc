/*
 * Builds the compact dialer settings control for one node: the constructor takes the main form,
 * the global RAM structure and an index pair, where _A[0] picks the LanCluster entry and _A[1] the
 * Nodo inside it, and each read of dialer data in the constructor goes through that path to
 * DialerCompact. Construction runs in a fixed order: designer setup, captions and tooltips from
 * the global string table, shared colors and button styles, then loading the stored dialer program
 * into the controls, filling the combos and lists, and finally choosing which tab buttons stay
 * visible. The Enrolled byte decides whether the message, SMS, option and voice tabs are offered
 * at all, and the Version byte decides whether a ucCloud sub-control is embedded.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucDialerCompact : UserControl
    {
        // per i normali messaggi vocali
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int record(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        /// <summary>
        /// Set from the constructor argument; the constructor reads _DatiGlobali from it before any
        /// string lookup runs, so it must be set first.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Root of the dialer data, reached as LanCluster[_A[0]].Nodo[_A[1]].DialerCompact; the
        /// same object and the same _A are handed on to ucCloud when one is created.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Kept as the same array the caller passed, so later changes to its elements are seen
        /// here. It needs at least two elements: the lookups inside the try block would be
        /// swallowed, but the cmbNumSms.SelectedValue line after it sits outside the try and would
        /// throw.
        /// </summary>
        public int[] _A;

        private ucContact uc_contact;
        /// <summary>
        /// Created only when the node is enrolled and its Version byte is not 0x00; in every other
        /// case it stays null, so code that uses it has to test for that.
        /// </summary>
        public ucCloud pnl_cloud;

        /// <summary>
        /// The synthesizer is created by this initializer along with the control, before the
        /// constructor body runs.
        /// </summary>
        public System.Speech.Synthesis.SpeechSynthesizer speaker = new System.Speech.Synthesis.SpeechSynthesizer();

        public bool AggiornaStruttura = true;

        /// <summary>
        /// The instance made here is replaced in the constructor by the one held by _Main, so the
        /// string lookups in ImpostaLingua read the main form's table, not this default one.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        public bool loadForm = false;
        private bool updateOnChange = true;
        public bool changeLabel = false;
        /// <summary>
        /// Stays true while the constructor loads and displays the stored data and is set to false
        /// only at the end of the constructor.
        /// </summary>
        public bool onLoad = true;
        /// <summary>
        /// The old-row fields start at -1, below any valid row or item index, so no row counts as
        /// previously selected.
        /// </summary>
        public int oldRowContacts = -1;
        public int oldRow = -1;
        /// <summary>
        /// Sixteen symbols indexed 0 to 15: 0 to 9 give the digits, 10 to 13 give 'A' to 'D', 14
        /// gives '*' and 15 gives '#'; for example a value of 14 turns into '*'.
        /// </summary>
        public char[] TelNumToChar = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', '*', '#' };
        /// <summary>
        /// Plain hexadecimal digits, so 10 gives 'A' and 15 gives 'F'; it matches TelNumToChar up
        /// to index 13 and differs only at 14 and 15, where it yields 'E' and 'F' instead of '*'
        /// and '#'.
        /// </summary>
        public char[] ClientCodeToChar = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        public int oldRowList = -1;
        public int oldRowListSms = -1;

        //SMS
        private int newSms = -1;

        public string fileRec = "";

        private System.ComponentModel.IContainer components = null;

        private WaveFileConvert mActualWaveFile;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private DataGridView dgRubrica;
        private DataGridViewTextBoxColumn Label;
        private DataGridViewTextBoxColumn Numero;
        private Label lblPass_APN;
        private TextBox txtPass_APN;
        private Label lblUser_APN;
        private TextBox txtUser_APN;
        private Label lblAPN_Name;
        private TextBox txtAPN_Name;
        private DataGridView dgSmsCommand;
        private DataGridViewTextBoxColumn Msg;
        private DataGridViewComboBoxColumn SmsAction;
        private ListView lswSms;
        private NumericUpDown nudDelayMissingPSTN;
        private NumericUpDown nudCallAttempts;
        private NumericUpDown nudRepeatMessage;
        private DataGridView dgAzioni;
        private Label volumeLabel;
        private NumericUpDown volumeUpDown;
        private Button btnExport;
        private Label speedLabel;
        private Label lblVoice;
        private NumericUpDown speedUpDown;
        private TextBox fileTextBoxWave;
        private Button btnSpeak;
        private TextBox speakTextBox;
        private Button btnCarica;
        private ListView lswVoiceMsg;
        private Panel pnlMain;
        private Panel pnlFill;
        public Panel pnlOptionTab;
        private Panel panel11;
        private PictureBox pictureBox14;
        private Panel panel10;
        private PictureBox pictureBox10;
        private MetroFramework.Controls.MetroCheckBox ckbVoceDopo;
        private MetroFramework.Controls.MetroCheckBox ckbConfermaAst;
        private Panel panel9;
        private PictureBox pictureBox8;
        private Label lblDelayMissingPSTN;
        private Label lblCallAttempts;
        private Label lblRepeatMessage;
        private Panel pnlSmsTab;
        public Panel pnlAddressTab;
        private Panel panel7;
        public Panel pnlActionList;
        private Panel pnlActionNoSelect;
        private PictureBox pictureBox5;
        private Panel panel8;
        private Button button1;
        private Button button2;
        public Button button3;
        private PictureBox pictureBox4;
        private Label lblAddNew;
        private Label lblEmpty;
        public Panel pnlVocalTab;
        private Panel pnlLeft;
        private Panel pnlNoSelect;
        private Panel panel6;
        private Button btnFake1;
        private Button btnFake2;
        private Button btnFake3;
        private PictureBox pictureBox6;
        private Label lblAddVocal;
        private Label lblSelectVocal;
        private PictureBox pbArrow;
        private FlowLayoutPanel pnlVoiceSettings;
        private Panel pnlLabel;
        private Button btnEditName;
        private Label lblVoiceMsg;
        private PictureBox pictureBox3;
        private TextBox txtVoiceMsg;
        private Panel panel3;
        private PictureBox pictureBox2;
        private Button btnElimina;
        private Button btnPlaly;
        private Panel panel4;
        public Panel pnlMsgTab;
        private Panel btnClearSms;
        private Panel pnlSmsSettings;
        private Label lblSMSCont;
        private Button btnEditSMS;
        private TextBox txtBodySms;
        private PictureBox pictureBox13;
        private TextBox txtLabelSms;
        private Label lblSms;
        private Panel pnlNoSMS;
        private Panel panel14;
        private Button button9;
        private Button button10;
        public Button button11;
        private PictureBox pictureBox11;
        private Label lblAddNewSMS;
        private Label lblSelectSMS;
        private PictureBox pictureBox12;
        private FlowLayoutPanel flpTitle;
        private Button btnAddressTab;
        private Button btnVocalTab;
        public Button btnActionTab;
        private Button btnOptionTab;
        private Button btnMsgTab;
        private Button btnSmsTab;
        private PictureBox pictureBox1;
        private Button btnFormatta;
        private Button btnLoadFrom;
        private Button btnTextToSpech;
        private Button btnRecFrom;
        private Button btnActionAdd;
        private Button btnActionDel;
        public Button btnClear;
        private Button btnNewSms;
        public Button btnEliminSms;
        private Button btnSaveSms;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        public Panel pnlActionTab;
        private ImageList imageList1;
        private ImageList buttonImgList;
        private ToolTip ttMenuButton;
        private Panel panel2;
        private PictureBox pictureBox15;
        private Label lblSIA_ModeAES;
        private Label lblSIA_Key;
        private TextBox txtSIA_Key;
        private Label lblURLs_Cloud;
        private TextBox txtURLs_Cloud;
        private Label lblUserName;
        private TextBox txtUserName;
        private TextBox txtGreeting;
        private Label lblDomainName;
        private Label lblGreeting;
        private TextBox txtDomainName;
        private TextBox txtPort;
        private Label lblPort;
        private Panel panel12;
        private NumericUpDown nudCreditCheckPeriod;
        private Label lblVolumeVoce;
        private Label lblCreditThreshold;
        private TextBox txtCreditThreshold;
        private PictureBox pictureBox7;
        private Label lblNumSmsRedirect;
        private Label lblVolumeIn;
        private Label lblCreditCheckPeriod;
        private Label lblVolumeDTMF;
        private Label lblVolumeOut;
        private Label lblVolumeBalance;
        private Label lblVolumeToniIngPSTN;
        private MetroFramework.Controls.MetroCheckBox ckbCheckPSTN;
        private MetroFramework.Controls.MetroCheckBox ckbCheckGSM;
        private MetroFramework.Controls.MetroCheckBox ckbAllDigit;
        private MetroFramework.Controls.MetroCheckBox ckbAllVoice;
        private MetroFramework.Controls.MetroCheckBox ckbJamming;
        private MetroFramework.Controls.MetroCheckBox ckbInvertiRipristino;
        private MetroFramework.Controls.MetroCheckBox ckbSIA;
        private MetroFramework.Controls.MetroCheckBox ckbTonoSelect;
        private MetroFramework.Controls.MetroCheckBox ckbImpulsi;
        private Panel panel5;
        private PictureBox pictureBox9;
        private Button btnFormatSms;
        private FlowLayoutPanel pnlSettingsFill;
        private Panel pnlSettingsLeft;
        private Panel pnlNac;
        private NumericUpDown nudVolumeOut;
        private NumericUpDown nudVolumeIn;
        private NumericUpDown nudVolumeToniIngPSTN;
        private NumericUpDown nudVolumeDTMF;
        private NumericUpDown nudVolumeVoce;
        private NumericUpDown nudVolumeBalance;
        private FlowLayoutPanel flowLayoutPanel1;
        private MetroFramework.Controls.MetroCheckBox ckbIP;
        private MetroFramework.Controls.MetroCheckBox ckbPSTN;
        private MetroFramework.Controls.MetroCheckBox ckbGprs;
        private MetroFramework.Controls.MetroCheckBox ckbGSM;
        private MetroFramework.Controls.MetroComboBox cmbVoice;
        private MetroFramework.Controls.MetroComboBox cmbSIA_ModeAES;
        private MetroFramework.Controls.MetroComboBox cmbNumSms;
        private Button btnCloudTab;
        public Panel pnlCloudTab;

        /// <summary>
        /// Main and Ram_Globale come in by ref but are only stored in fields here; A is stored as
        /// given, without a copy of its elements.
        /// </summary>
        public ucDialerCompact(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Runs before the language and graphics setup below, which set properties on the
            // designer controls declared as fields.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            // Taken before ImpostaLingua, which reads StringheGlobali from it; swapping the two
            // lines would run the lookups against the default instance created by the field
            // initializer.
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
            // Any exception from loading the channels or showing the program is caught and
            // dropped, so the constructor goes on with the controls filled as far as these two
            // calls got.
            try
            {
                InitForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels);
                ShowPrg(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
            }
            catch (Exception)
            {
            }
            // updateOnChange stays false across the four fill calls that follow, including the
            // SelectedValue assignment, and is set back to true before the display calls.
            updateOnChange = false;
            // ShowPrg has already run inside the try block, so this fill comes after the stored
            // values were shown.
            RiempiComboSmsRedirect(ref cmbNumSms);
            // The combo is filled after ShowPrg chose its value, so the stored redirect is chosen again.
            cmbNumSms.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Gsm.NumSmsRedirect.ToString();
            RiempiComboVoice(ref cmbVoice);
            RiempiListSms(ref lswSms, 0, 0);
            RiempiList(ref lswVoiceMsg, 0, 0);
            updateOnChange = true;
            // These three display calls run with updateOnChange already true again and onLoad
            // still true, each given 0 as its first argument.
            DisplaySettings(0);
            DisplaySMSSettings(0);
            // Reads the DialerCompact data of the same node through the _A path, with 0 as the
            // first argument.
            StruToNumTel(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);

            onLoad = false;

            // With at least one action row the placeholder panel pnlActionNoSelect is sent behind
            // its sibling controls and StructToUnBodyAction is called for 0, 0; with an empty grid
            // the placeholder stays in front.
            if (dgAzioni.RowCount > 0)
            {
                pnlActionNoSelect.SendToBack();
                StructToUnBodyAction(0, 0);
            }

            // Enrolled equal to 0x00 hides the message, SMS, option and voice tab buttons,
            // disables the GPRS, GSM and PSTN check boxes and opens the address panel; the action
            // and cloud tab buttons are left as they are in this branch.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Enrolled == 0x00)//non arolato
            {
                //controllo se è enrolato, altrimenti non deve far vedere i messaggi SMS, Opzioni, Vocale
                btnMsgTab.Visible = false;
                btnSmsTab.Visible = false;
                btnOptionTab.Visible = false;
                btnVocalTab.Visible = false;
                //deve mostrare soltato la scheda numeri telefonici
                ckbGprs.Enabled = false;
                ckbGSM.Enabled = false;
                ckbPSTN.Enabled = false;
                SwitchToPanel("_address");
            }
            else
            {
                //enrolato
                SwitchToPanel("_option");
                // Version 0x00 hides the cloud tab button and leaves pnl_cloud null; any other
                // value builds a ucCloud for the same node, passing the same _Main, _Ram_Globale
                // and _A, and docks it to fill pnlCloudTab.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Version == 0x00)
                {
                    //non cloud, nascondo il tasto
                    btnCloudTab.Visible = false;
                }
                else
                {
                    pnl_cloud = new ucCloud(ref _Main, ref _Ram_Globale, _A);
                    pnl_cloud.Dock = DockStyle.Fill;
                    pnlCloudTab.Controls.Add(pnl_cloud);
                }
            }
        }

        /// <summary>
        /// Each caption and tooltip set here comes from StringheFunct.CercaStringa with
        /// _DatiGlobali.StringheGlobali as table and true as last argument; the first and third
        /// numbers pick the entry, and some controls share the same pair.
        /// </summary>
        private void ImpostaLingua()
        {
            //energycall
            ckbIP.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 160, true);
            ckbGprs.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 161, true);
            ckbGSM.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 162, true);
            ckbPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 163, true);

            // btnSmsTab and btnMsgTab both read 228 with 104 below, so the two tab buttons show
            // the same caption.
            btnAddressTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 100, true);
            btnOptionTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 103, true);
            btnActionTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true);
            btnSmsTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            btnMsgTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            btnVocalTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true);

            // Tooltips go through ttMenuButton, so these four buttons show their text only on
            // hover, not as captions.
            ttMenuButton.SetToolTip(btnLoadFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 124, true));
            ttMenuButton.SetToolTip(btnTextToSpech, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 125, true));
            ttMenuButton.SetToolTip(btnRecFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 126, true));
            // btnFormatta and btnFormatSms read the same pair, 228 with 123, so both format
            // buttons show the same tooltip.
            ttMenuButton.SetToolTip(btnFormatta, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 123, true));
            ttMenuButton.SetToolTip(btnFormatSms, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 123, true));

            // These three tooltips for the action buttons use 317 as first argument instead of
            // 228.
            ttMenuButton.SetToolTip(btnActionAdd, StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 107, true));
            ttMenuButton.SetToolTip(btnActionDel, StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 108, true));
            ttMenuButton.SetToolTip(btnClear, StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 109, true));

            btnPlaly.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 127, true);
            btnElimina.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 128, true);

            //opzioni
            lblDelayMissingPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 149, true);
            lblCallAttempts.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 148, true);
            lblRepeatMessage.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 147, true);
            lblCreditCheckPeriod.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 131, true);
            ckbCheckPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 132, true);
            ckbCheckGSM.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 152, true);
            ckbAllDigit.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 139, true);
            ckbAllVoice.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 138, true);
            ckbConfermaAst.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 144, true);
            ckbTonoSelect.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 130, true);
            ckbSIA.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 145, true);
            ckbJamming.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 146, true);
            lblVolumeIn.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 150, true);
            lblVolumeOut.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 151, true);
            lblVolumeBalance.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 153, true);
            lblVolumeVoce.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 137, true);
            lblVolumeDTMF.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 136, true);
            lblVolumeToniIngPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 180, true);
            ckbVoceDopo.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 134, true);
            ckbImpulsi.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 135, true);
            ckbInvertiRipristino.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 140, true);
            lblCreditThreshold.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 133, true);
            lblNumSmsRedirect.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 141, true);
            lblAPN_Name.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 166, true);
            lblUser_APN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 167, true);
            lblPass_APN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 168, true);

            //msg
            lblSelectVocal.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 101, true);
            lblAddVocal.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 102, true);

            lblSelectSMS.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 106, true);
            lblAddNewSMS.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 102, true);

            //sms
            lblEmpty.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 103, true);
            lblAddNew.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 104, true);
            lblSMSCont.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 105, true);
            // This is the only lookup in the method made with 300 as first argument.
            lblVoiceMsg.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 113, true);
        }

        /// <summary>
        /// Applies the shared look from AnchiseGraphics: default color on pnlMain, primary button
        /// style on the tab, voice, action and placeholder buttons, light background with dark text
        /// on both list views, and default table style on the two grids.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSmsTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnVocalTab);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadFrom);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnTextToSpech);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRecFrom);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFormatta);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button9);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button10);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button11);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake3);

            // Both list views get the same light background and dark text so the voice and SMS
            // lists look alike.
            lswVoiceMsg.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            lswVoiceMsg.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            lswSms.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            lswSms.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            // Both grids get the default table style with the two flags set to false.
            AnchiseGraphics.SetDefaultTable(dgRubrica, false, false);
            AnchiseGraphics.SetDefaultTable(dgAzioni, false, false);

            // Refresh redraws the control at once; Invalidate then marks it for another repaint
            // through the message loop.
            this.Refresh();
            this.Invalidate();
        }

    }//fine public partial class ucDialerCompact : UserControl
}//fine namespace PanelAnchise
