/*
 * Edits the dialer settings of one node: the Dialer at _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]],
 * shown through grids, lists and option controls on switchable panels. The constructor sets
 * captions from the main form's string tables and styles the controls. It then fills the
 * SMS-redirect combo, and LoadForm builds the empty grid rows and copies the Dialer into them.
 * Action grid rows point to Dialer.Action slots through a hidden IndiceAction cell, and the
 * selected row is edited in a ucBodyAction inside pnlActionList. When the handle is destroyed or
 * the parent form closes, formToStructAction commits pending grid edits and writes the form back,
 * packing voice message addresses as it goes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Speech.Synthesis;
using System.Runtime.InteropServices;

namespace PanelAnchise
{
    public partial class ucDialer : UserControl
    {
        #region WinMM

        /// <summary>
        /// Binds winmm's ANSI mciSendStringA under the name record. It takes an MCI command string,
        /// a return buffer with its length and a callback window handle, and returns the MCI error
        /// code, which is 0 on success.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int record(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);


        #endregion WinMM
        
        /// <summary>
        /// Owner form; the constructor takes its _DatiGlobali so that every string lookup here uses
        /// the main form's tables.
        /// </summary>
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// _A[0] selects the LAN cluster and _A[1] the node; every read and write of Dialer data
        /// goes through LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public int[] _A;
        
        /// <summary>
        /// Gates the write-back in OnHandleDestroyed. LoadForm clears it when loading throws, so a
        /// half-filled form is never copied into the Dialer.
        /// </summary>
        public bool AggiornaStruttura = true;

        private WaveFileConvert mActualWaveFile;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Held false by LoadForm while the voice combo and the SMS and voice lists are filled,
        /// then set back to true.
        /// </summary>
        private bool updateOnChange = true;
        public bool changeLabel = false;
        /// <summary>
        /// True from construction until LoadForm has filled the form; formToStructAction also sets
        /// it true for the length of formToStructDescSmsVoice.
        /// </summary>
        public bool onLoad = true;
        public bool firstClickAction = true;

        /// <summary>
        /// Maps a value 0–15 to a dialable character by index: 0–9 are digits, 10–13 are 'A'–'D',
        /// 14 is '*' and 15 is '#'.
        /// </summary>
        public char[] TelNumToChar = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', '*', '#'};
        /// <summary>
        /// Maps a value 0–15 to a hexadecimal digit by index, e.g. 10 → 'A' and 15 → 'F'.
        /// </summary>
        public char[] ClientCodeToChar = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};

        public SpeechSynthesizer speaker = new SpeechSynthesizer();

        public int oldRowList = -1;
        /// <summary>
        /// Grid row of dgAzioni whose action is currently loaded in the body panel; -1 until a row
        /// is chosen. AddAction sets it to the new row.
        /// </summary>
        public int oldRow = -1;
        /// <summary>
        /// Row of the SMS list being edited; formToStructAction writes it back through
        /// FormTostructSms only when it is 0 or more.
        /// </summary>
        public int oldRowListSms = -1;

        private int newSms = -1;

        public string fileRec = "";

        private IContainer components = null;

        private Panel panel1;
        private Label lblCreditCheckPeriod;
        private Label lblCreditThreshold;
        private TextBox txtCreditThreshold;
        private Label lblNumSmsRedirect;
        private TextBox txtCreditCheckPeriod;
        private Label lblVolumeOut;
        private Label lblVolumeBalance;
        private Label lblVolumeIn;
        private MetroFramework.Controls.MetroCheckBox ckbJamming;
        private MetroFramework.Controls.MetroCheckBox ckbInvertiRipristino;
        private MetroFramework.Controls.MetroCheckBox ckbSIA;
        private MetroFramework.Controls.MetroCheckBox ckbImpulsi;
        private MetroFramework.Controls.MetroCheckBox ckbTonoSelect;
        private MetroFramework.Controls.MetroCheckBox ckbConfermaAst;
        private MetroFramework.Controls.MetroCheckBox ckbVoceDopo;
        private MetroFramework.Controls.MetroCheckBox ckbAllVoice;
        private MetroFramework.Controls.MetroCheckBox ckbAllDigit;
        private MetroFramework.Controls.MetroCheckBox ckbGSM;
        private MetroFramework.Controls.MetroCheckBox ckbCheckPSTN;
        private Label lblVolumeToniIngPSTN;
        private Label lblVolumeDTMF;
        private Label lblVolumeVoce;
        private Label lblRepeatMessage;
        private Label lblCallAttempts;
        private Label lblDelayMissingPSTN;
        private DataGridView dgRubrica;
        private ComboBox cmbVoice;
        private Label volumeLabel;
        private NumericUpDown volumeUpDown;
        private Label speedLabel;
        private NumericUpDown speedUpDown;
        private TextBox fileTextBoxWave;
        private TextBox speakTextBox;
        private Button btnExport;
        private Button btnSpeak;
        private SaveFileDialog saveFileDialog1;
        private Label lblVoice;
        private Button btnCarica;
        private ListView lswVoiceMsg;
        private ImageList imageList1;
        private OpenFileDialog openFileDialog1;
        private ListView lswSms;
        private TextBox txtBodySms;
        private Label lblVoiceMsg;
        private TextBox txtLabelSms;
        private Label lblSms;
        private DataGridViewTextBoxColumn Label;
        private DataGridViewTextBoxColumn Numero;
        private DataGridViewComboBoxColumn Tipo;
        private DataGridViewTextBoxColumn ClientCode;
        private DataGridViewComboBoxColumn Channel;
        private DataGridViewComboBoxColumn Action;
        private TextBox txtVoiceMsg;
        private ComboBox cmbNumSms;
        private Panel pnlMain;
        private Panel pnlFill;
        private Panel pnlOptionTab;
        private FlowLayoutPanel flpTitle;
        private Button btnAddressTab;
        private Button btnVocalTab;
        private Button btnActionTab;
        private Button btnOptionTab;
        private Button btnMsgTab;
        private Button btnSmsTab;
        private PictureBox pictureBox1;
        private Panel pnlAddressTab;
        private Panel pnlVocalTab;
        private Panel pnlActionTab;
        private Panel pnlMsgTab;
        private Panel pnlSmsTab;
        private Panel panel2;
        private Panel pnlLeft;
        private FlowLayoutPanel pnlVoiceSettings;
        private Panel pnlLabel;
        private Button btnEditName;
        private PictureBox pictureBox3;
        private Panel panel3;
        private Panel pnlNoSelect;
        private PictureBox pictureBox6;
        private Label lblAddVocal;
        private Label lblSelectVocal;
        private PictureBox pbArrow;
        private ImageList buttonImgList;
        private Button btnElimina;
        private Button btnPlaly;
        private Panel panel4;
        private Button btnLoadFrom;
        private Button btnTextToSpech;
        private Button btnRecFrom;
        private ToolTip ttMenuButton;
        private Button btnActionAdd;
        private Button btnActionDel;
        private Panel panel6;
        private Button btnFake1;
        private Button btnFake2;
        private Button btnFake3;
        private Button btnFormatta;
        private PictureBox pictureBox2;
        public Button btnClear;
        public Panel pnlActionList;
        private Panel panel7;
        private Panel pnlActionNoSelect;
        private Label lblEmpty;
        private Panel panel8;
        private Button button1;
        private Button button2;
        public Button button3;
        private PictureBox pictureBox4;
        private Label lblAddNew;
        private PictureBox pictureBox5;
        private Panel panel10;
        private Panel panel9;
        private Panel panel12;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private Panel btnClearSms;
        private Panel pnlNoSMS;
        private Panel panel14;
        private PictureBox pictureBox11;
        private Label lblAddNewSMS;
        private Label lblSelectSMS;
        private PictureBox pictureBox12;
        private Panel pnlSmsSettings;
        private Button button7;
        private PictureBox pictureBox13;
        private Button btnNewSms;
        private Button btnSaveSms;
        private Button btnFormatSms;
        public Button btnEliminSms;
        private Button button4;
        private Button button5;
        public Button button6;
        private Label lblSMSCont;
        public DataGridView dgAzioni;
        private DataGridView dgSmsCommand;
        private DataGridViewTextBoxColumn Msg;
        private DataGridViewComboBoxColumn SmsAction;
        private Panel pnlNac;
        private FlowLayoutPanel pnlSettingsFill;
        private Panel pnlSettingsLeft;
        private NumericUpDown nudDelayMissingPSTN;
        private NumericUpDown nudCallAttempts;
        private NumericUpDown nudRepeatMessage;
        private NumericUpDown nudVolumeOut;
        private NumericUpDown nudVolumeIn;
        private NumericUpDown nudVolumeToniIngPSTN;
        private NumericUpDown nudVolumeDTMF;
        private NumericUpDown nudVolumeVoce;
        private NumericUpDown nudVolumeBalance;
        private NumericUpDown nudRitardoGuastoGSM;
        private CheckBox ckbRitardoGuastoGSM;

        /// <summary>
        /// Order matters. _DatiGlobali must come from Main before ImpostaLingua looks up captions,
        /// and LoadForm must create the grid rows before the first action row is loaded. LoadForm
        /// catches its own errors, so this handler reports failures from the other setup steps.
        /// </summary>
        public ucDialer(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            try
            {
                InitializeComponent();

                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;

                // Replaces the instance made at field initialisation, so the lookups below read
                // the main form's string tables.
                _DatiGlobali = _Main._DatiGlobali;

                ImpostaLingua();
                ImpostaGrafica();

                // Reads the address-book labels straight from the Dialer struct, so it does not
                // depend on the grids that LoadForm fills later.
                RiempiComboSmsRedirect(ref cmbNumSms);

                LoadForm();

                dgAzioni.Columns[0].ReadOnly = true;
                if (dgAzioni.RowCount > 0)
                {
                    // Loads action slot 0 into the body panel, then runs the selection handler by
                    // hand so the panels match the first row.
                    StructToUnBodyAction(0, 0);
                    dgAzioni_SelectionChanged(dgAzioni, EventArgs.Empty);
                }

                txtBodySms.MaxLength = 69;

                // The control opens on the option panel, whichever panel was last used.
                SwitchToPanel("_option");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Builds a two-column table and binds it to the combo, with Descrizione shown and Indice
        /// as the value. The first row has value "255", the same value EliminaAction writes into
        /// cleared action slots. It is followed by 15 rows, "0" to "14", one per NumTel entry, each
        /// labelled with that entry's Label. Because Indice is a string column, SelectedValue comes
        /// back as a string such as "3", not as an int.
        /// </summary>
        public void RiempiComboSmsRedirect(ref ComboBox cb)
        {
            DataSet dsNumeri = new DataSet();
            dsNumeri.Tables.Add();
            DataColumn colIndice = new DataColumn("Indice", typeof(string));
            DataColumn colDescrizione = new DataColumn("Descrizione", typeof(string));
            dsNumeri.Tables[0].Columns.Add(colIndice);
            dsNumeri.Tables[0].Columns.Add(colDescrizione);

            dsNumeri.Tables[0].Rows.Add(new object[] { "255", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true) });

            // 15 matches the number of address-book rows that InitForm creates in dgRubrica.
            for (int j = 0; j < 15; j++)
            {
                dsNumeri.Tables[0].Rows.Add(new object[] { j.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.NumTel[j].Label });
            }

            cb.DataSource = dsNumeri.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Sets every caption, tooltip, column header and combo item through
        /// StringheFunct.CercaStringa, using section 228 for most texts and 300 or 317 for a few.
        /// </summary>
        private void ImpostaLingua()
        {
            btnAddressTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 100, true);
            btnOptionTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 103, true);
            btnSmsTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            btnMsgTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            btnVocalTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true);
            btnActionTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true);

            ttMenuButton.SetToolTip(btnLoadFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 124, true));
            ttMenuButton.SetToolTip(btnTextToSpech, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 125, true));
            ttMenuButton.SetToolTip(btnRecFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 126, true));
            ttMenuButton.SetToolTip(btnFormatta, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 123, true));
            ttMenuButton.SetToolTip(btnFormatSms, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 123, true));
            
            ttMenuButton.SetToolTip(btnActionAdd, StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 107, true));
            ttMenuButton.SetToolTip(btnActionDel, StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 108, true));
            ttMenuButton.SetToolTip(btnClear, StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 109, true));
    
            lblDelayMissingPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 149, true);
            lblCallAttempts.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 148, true);
            lblRepeatMessage.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 147, true);
            lblCreditCheckPeriod.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 131, true);
            ckbCheckPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 132, true);
            ckbGSM.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 152, true);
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

            // Items are added in a fixed order, so each choice's index follows this sequence.
            // Strings 111–121 take indices 0–10, the dashed separator takes 11 and string 104
            // takes 12. Inserting an item shifts every index after it.
            Tipo.Items.Clear();
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 113, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 114, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 115, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 116, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 117, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 119, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 120, true));
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 121, true));
            Tipo.Items.Add("--------");
            Tipo.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true));

            // Two choices, so a Channel cell's index is 0 or 1.
            Channel.Items.Clear();
            Channel.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 109, true));
            Channel.Items.Add(StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 110, true));

            // Only columns 0–4 get headers; column 5 is hidden in InitForm.
            dgRubrica.Columns[0].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 154, true);
            dgRubrica.Columns[1].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 105, true);
            dgRubrica.Columns[2].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 106, true);
            dgRubrica.Columns[3].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 107, true);
            dgRubrica.Columns[4].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 108, true);

            btnPlaly.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 127, true);
            btnElimina.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 128, true);

            lblSelectVocal.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 101, true);
            lblAddVocal.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 102, true);
            lblSelectSMS.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 106, true);
            lblAddNewSMS.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 102, true);
            lblEmpty.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 103, true);
            lblAddNew.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 104, true);
            lblSMSCont.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 105, true);
            lblVoiceMsg.Text = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 113, true);
            ckbRitardoGuastoGSM.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 110, true);

        }

        /// <summary>
        /// Applies the shared AnchiseGraphics styles to the main panel, the tab and tool buttons,
        /// the two lists and two of the grids, then repaints so the new colours show at once.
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
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button4);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button5);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button6);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button7);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFormatSms);
            lswVoiceMsg.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            lswVoiceMsg.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            lswSms.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            lswSms.ForeColor = AnchiseGraphics.praesidia_font_color_dark;

            AnchiseGraphics.SetDefaultTable(dgRubrica, false, false);
            AnchiseGraphics.SetDefaultTable(dgAzioni, false, false);

            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Copies the form back into the Dialer before the base handler runs, unless
        /// AggiornaStruttura has been cleared.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                formToStructAction();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Writes all editable state back into the node's Dialer. Both grids first commit and end
        /// any open cell edit, so a value still being typed reaches its cell before ExtractPrg
        /// reads the grids. The action body is then saved, voice message addresses are packed and
        /// the open SMS is saved. Descriptions are written last.
        /// </summary>
        public void formToStructAction()
        {
            dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgAzioni.EndEdit();

            dgRubrica.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgRubrica.EndEdit();

            ExtractPrg(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer);
            // UnBodyActionToStruct gets oldRow in both branches, so it also receives -1 when no
            // action row has been selected.
            if (oldRow >= 0)
                UnBodyActionToStruct(0, oldRow);
            else
                UnBodyActionToStruct(0, oldRow);

            // Runs after the struct has been updated from the form, so the packing sees the
            // current message bodies.
            CompattaIndirizziVoiceMsg();

            if (oldRowListSms >= 0)
            {
                FormTostructSms(oldRowListSms);
            }

            // onLoad is true only for the length of this call; any code that tests it during the
            // call sees true.
            onLoad = true;
            formToStructDescSmsVoice();
            onLoad = false;

        }

        /// <summary>
        /// Packs voice message slots 1–99 so that each non-empty message starts one address after
        /// the end of the previous non-empty one. Slot 0 is never moved and gives the first end
        /// address. A slot counts as empty when addr_inizio is not below addr_fine; such a slot is
        /// skipped and does not move the running end. For example, if slot 0 ends at 999 and slot 1
        /// spans 1500–1800 with a body of length 300, slot 1 becomes 1000–1300, and the next
        /// non-empty slot must then start at 1301.
        /// </summary>
        public void CompattaIndirizziVoiceMsg()
        {
            uint Current_VMessFine = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[0].addr_fine;

            for (int i = 1; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine)
                {
                    // A slot that already starts right after the running end keeps its addresses,
                    // including its current addr_fine.
                    if ((Current_VMessFine+1) != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_inizio = Current_VMessFine + 1;
                        // The new end is start plus body length, not the old span, so a moved
                        // slot's length follows its body.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine = Current_VMessFine + 1 + Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[i].body.Length);

                    }
                    Current_VMessFine = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].addr_fine;
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Runs the same write-back as handle destruction when the parent form closes. If
        /// AggiornaStruttura is still true, formToStructAction can run again when the handle is
        /// actually destroyed.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        public void ucDialer_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// InitForm must run before ShowPrg so that the grid rows exist when values are written
        /// into them. Exceptions here are reported and turn off the write-back, because the form
        /// may be only partly filled.
        /// </summary>
        private void LoadForm()
        {
            try
            {
                // InitForm must run before ShowPrg, so the grid rows exist when the Dialer values
                // are written into them.
                DisplaySettings(0);
                InitForm();
                ShowPrg(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer);
                // Change handlers that test updateOnChange skip their write-back while these three
                // lists are filled from the struct.
                updateOnChange = false;
                RiempiComboVoice(ref cmbVoice);
                RiempiListSms(ref lswSms, 0, 0);
                RiempiList(ref lswVoiceMsg, 0, 0);
                updateOnChange = true;
                dgAzioni.Columns[0].ReadOnly = true;
                onLoad = false;
                // With at least one action, the first is loaded into the body panel and the
                // selection handler syncs the view; with none, the placeholder panel is shown
                // instead.
                if (dgAzioni.RowCount > 0)
                {
                    StructToUnBodyAction(0, 0);
                    dgAzioni_SelectionChanged(dgAzioni, EventArgs.Empty);
                }
                else
                    pnlActionNoSelect.BringToFront();
                dgAzioni.Columns[0].ReadOnly = true;
            }
            catch (Exception ex)
            {
                AggiornaStruttura = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the fixed grid rows. dgRubrica gets 15 rows and dgSmsCommand gets 10, each with
        /// its index text in the first cell; the action grid is filled by RiempiActionList.
        /// Clearing first means a repeated call does not add rows twice.
        /// </summary>
        public void InitForm()
        {
            dgRubrica.Rows.Clear();
            for (int i = 0; i < 15; i++)
            {
                dgRubrica.Rows.Add(new object[] { i.ToString() });
            }

            dgRubrica.Columns[5].Visible = false;
            RiempiActionList();

            dgSmsCommand.Rows.Clear();
            for (int i = 0; i < 10; i++)
            {
                dgSmsCommand.Rows.Add(new object[] { i.ToString() });
            }
        }
        #region EliminaAddActionDAN
        /// <summary>
        /// Deletes the first selected action row and resets the Dialer.Action slot it points to.
        /// The slot comes from the hidden IndiceAction cell, not from the row position, because
        /// deletions leave gaps. For example, with slots 0, 1 and 2 shown, deleting the second row
        /// clears slot 1, and the next AddAction reuses it. Nothing happens when no row is
        /// selected.
        /// </summary>
        public void EliminaAction()
        { 
            DataGridView dg = dgAzioni;
            int EditIndex = -1;

            foreach (DataGridViewRow row in dg.Rows)
            {
                if (row.Selected)
                {
                    // The row index passes through a byte, so it must be 255 or less; AddAction
                    // only ever adds rows for slots 0–99.
                    EditIndex = Convert.ToByte(row.Index);
                    break;
                }
            }

            if (EditIndex >= 0)
            {
                int Idx = Convert.ToInt32(dgAzioni.Rows[EditIndex].Cells["IndiceAction"].Value.ToString());
                dgAzioni.Rows.RemoveAt(EditIndex);
                // Resets the slot: the number mask goes to 0 and each of the four voice message
                // entries and the SMS index go to 255.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MaskNumeri = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[0] = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[1] = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[2] = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[3] = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].IdxSms = 255;
                
                // When the last row is gone, the single ucBodyAction left in pnlActionList has its
                // combos cleared and is disposed, so no stale action stays on screen.
                if (dgAzioni.RowCount == 0)
                {
                    if (pnlActionList.Controls.Count == 1)
                    {
                        ucBodyAction bdAction = (ucBodyAction)pnlActionList.Controls[0];
                        bdAction.ClearCombo();
                        bdAction.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the action open in the body panel, then adds a grid row for the lowest
        /// Dialer.Action slot from 0 to 99 that no row's IndiceAction uses. The new row becomes the
        /// selection and oldRow, and its slot is initialised and loaded into the body panel. For
        /// example, if rows use slots 0 and 2, slot 1 is taken and the row is captioned with string
        /// 102 followed by " 2", since the caption counts from 1.
        /// </summary>
        public void AddAction()
        {
            dgAzioni.Columns[0].ReadOnly = true;
            // The open action must be saved before oldRow is moved to the new row, or its pending
            // edits would be lost.
            if (oldRow >= 0)
            {
                UnBodyActionToStruct(0, oldRow);
            }
            int Indice = 0;
            for (int i = 0; i < 100; i++)
            {
                bool Trovato = false;
                for (int j = 0; j < dgAzioni.RowCount; j++)
                {
                    if (Convert.ToInt32(dgAzioni.Rows[j].Cells["IndiceAction"].Value) == i)
                    {
                        Trovato = true;
                        break;
                    }
                }
                if (Trovato == false)
                {
                    Indice = i;
                    var test = new object[] { false };
                    dgAzioni.Rows.Add(test);
                    // The row is added with false in its first cell, and the caption then
                    // overwrites that value.
                    dgAzioni.Rows[dgAzioni.RowCount - 1].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true) + " " + (i + 1).ToString();
                    dgAzioni.Rows[dgAzioni.RowCount - 1].Cells["IndiceAction"].Value = i;
                    dgAzioni.Columns[0].ReadOnly = true;
                    break;
                }
            }
            // Indice stays 0 if all 100 slots are already in use.
            InizilizzaAction(Indice, dgAzioni.RowCount - 1);
            dgAzioni.Rows[dgAzioni.RowCount - 1].Selected = true;
            oldRow = dgAzioni.RowCount - 1;
            StructToUnBodyAction(0, oldRow);
        }
        #endregion
    }
}
