/*
 * Declares the dialer panel's controls and state, builds the panel, and loads one address-book
 * entry into a contact editor. The constructor stores the main form, the shared RAM image and the
 * cluster/node index pair. It then fills the SMS redirect combo and decides from the Enrolled flag
 * whether the board is a 4G dialer. After loading the form it shows the first action and the first
 * contact, and adds the cloud tab only on the 4G dialer. StruToNumTel replaces the contact editor
 * and copies one NumTel entry's raw bytes into it, decoding the number, client code and key
 * differently for the two dialer kinds. IsDialer4G must be set before StruToNumTel runs, because
 * it picks the decoding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NAudio.Wave;
using NLog;

using System.Text;
using System.Data;
using System.Speech.Synthesis;

using Design = System.ComponentModel.Design;
using System.Runtime.InteropServices;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucDialer4G : UserControl
    {
        /// <summary>
        /// Binds the ANSI mciSendString entry point of winmm under the name record, so MCI command
        /// strings can be sent as plain text with an optional return buffer, its length and a
        /// callback window handle.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int record(string lpstrCommand,string lpstrReturnString,int uReturnLength,int hwndCallback);

        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair into the shared RAM image: _A[0] selects the LanCluster and _A[1] selects the
        /// Nodo whose Dialer4G data this panel shows.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Contact editor hosted in tableLayoutPanel1; StruToNumTel disposes it and creates a new
        /// instance every time it loads an entry.
        /// </summary>
        private ucContact4G uc_contact;
        public ucCloud pnl_cloud;
        private WaveFileConvert mActualWaveFile;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCreditCheckPeriod;
        private System.Windows.Forms.Label lblCreditThreshold;
        private System.Windows.Forms.TextBox txtCreditThreshold;
        private System.Windows.Forms.Label lblNumSmsRedirect;
        private System.Windows.Forms.TextBox txtCreditCheckPeriod;
        private System.Windows.Forms.Label lblVolumeOut;
        private System.Windows.Forms.Label lblVolumeIn;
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
        private System.Windows.Forms.Label lblVolumeToniIngPSTN;
        private System.Windows.Forms.Label lblVolumeDTMF;
        private System.Windows.Forms.Label lblVolumeVoce;
        private System.Windows.Forms.Label lblRepeatMessage;
        private System.Windows.Forms.Label lblCallAttempts;
        private System.Windows.Forms.Label lblDelayMissingPSTN;
        private System.Windows.Forms.ComboBox cmbVoice;
        private System.Windows.Forms.Label volumeLabel;
        private System.Windows.Forms.NumericUpDown volumeUpDown;
        private System.Windows.Forms.Label speedLabel;
        private System.Windows.Forms.NumericUpDown speedUpDown;
        private System.Windows.Forms.TextBox fileTextBoxWave;
        private System.Windows.Forms.TextBox speakTextBox;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSpeak;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.Button btnCarica;
        private System.Windows.Forms.ListView lswVoiceMsg;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ListView lswSms;
        private System.Windows.Forms.TextBox txtBodySms;
        private System.Windows.Forms.Label lblVoiceMsg;
        private System.Windows.Forms.TextBox txtLabelSms;
        private System.Windows.Forms.Label lblSms;
        private System.Windows.Forms.TextBox txtVoiceMsg;
        private System.Windows.Forms.ComboBox cmbNumSms;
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
        private System.Windows.Forms.Panel pnlVocalTab;
        private System.Windows.Forms.Panel pnlActionTab;
        private System.Windows.Forms.Panel pnlMsgTab;
        private System.Windows.Forms.Panel pnlSmsTab;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlVoiceSettings;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlNoSelect;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblAddVocal;
        private System.Windows.Forms.Label lblSelectVocal;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.ImageList buttonImgList;
        private System.Windows.Forms.Button btnElimina;
        private System.Windows.Forms.Button btnPlaly;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnLoadFrom;
        private System.Windows.Forms.Button btnTextToSpech;
        private System.Windows.Forms.Button btnRecFrom;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Button btnActionAdd;
        private System.Windows.Forms.Button btnActionDel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnFake1;
        private System.Windows.Forms.Button btnFake2;
        private System.Windows.Forms.Button btnFake3;
        private System.Windows.Forms.Button btnFormatta;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Button btnClear;
        public System.Windows.Forms.Panel pnlActionList;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel pnlActionNoSelect;
        private System.Windows.Forms.Label lblEmpty;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblAddNew;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Panel btnClearSms;
        private System.Windows.Forms.Panel pnlNoSMS;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label lblAddNewSMS;
        private System.Windows.Forms.Label lblSelectSMS;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Panel pnlSmsSettings;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Button btnNewSms;
        private System.Windows.Forms.Button btnSaveSms;
        private System.Windows.Forms.Button btnFormatSms;
        public System.Windows.Forms.Button btnEliminSms;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        public System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label lblSMSCont;
        public System.Windows.Forms.DataGridView dgAzioni;
        private System.Windows.Forms.DataGridView dgSmsCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Msg;
        private System.Windows.Forms.DataGridViewComboBoxColumn SmsAction;
        private System.Windows.Forms.Panel pnlNac;
        private System.Windows.Forms.FlowLayoutPanel pnlSettingsFill;
        private System.Windows.Forms.Panel pnlSettingsLeft;
        private System.Windows.Forms.NumericUpDown nudDelayMissingPSTN;
        private System.Windows.Forms.NumericUpDown nudCallAttempts;
        private System.Windows.Forms.NumericUpDown nudRepeatMessage;
        private System.Windows.Forms.NumericUpDown nudVolumeOut;
        private System.Windows.Forms.NumericUpDown nudVolumeIn;
        private System.Windows.Forms.NumericUpDown nudVolumeToniIngPSTN;
        private System.Windows.Forms.NumericUpDown nudVolumeDTMF;
        private System.Windows.Forms.NumericUpDown nudVolumeVoce;
        private System.Windows.Forms.NumericUpDown nudRitardoGuastoGSM;
        private System.Windows.Forms.CheckBox ckbRitardoGuastoGSM;
        private System.Windows.Forms.Panel pnlAddressTab;
        private System.Windows.Forms.DataGridView dgRubrica;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlApn;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Label lblAPN_Name;
        private System.Windows.Forms.Label lblPass_APN;
        private System.Windows.Forms.TextBox txtPass_APN;
        private System.Windows.Forms.Label lblUser_APN;
        private System.Windows.Forms.TextBox txtAPN_Name;
        private System.Windows.Forms.TextBox txtUser_APN;
        private System.Windows.Forms.Button btnCloudTab;
        public System.Windows.Forms.Panel pnlCloudTab;
        private MetroFramework.Controls.MetroCheckBox ckbEnableCallShutter;

        /// <summary>
        /// Speech synthesizer created along with the control and kept for the panel's lifetime.
        /// </summary>
        public System.Speech.Synthesis.SpeechSynthesizer speaker = new System.Speech.Synthesis.SpeechSynthesizer();
        public bool AggiornaStruttura = true;


        /// <summary>
        /// Riempie la combobox con i possibili numeri dove redirigare il messaggio
        /// </summary>
        /// <param name="cb"></param>
        public void RiempiComboSmsRedirect(ref ComboBox cb)
        {
            // Builds an in-memory table with two string columns, Indice as the value and
            // Descrizione as the shown text, and binds it to the given combo.
            DataSet data = new DataSet();
            data.Tables.Add();

            DataColumn Indice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            data.Tables[0].Columns.Add(Indice);
            data.Tables[0].Columns.Add(Descrizione);

            Object[] row = new Object[2];
            row = new Object[2];
            // The first row has the value "255" and takes its text from the global string table,
            // so 255 sits beside the real entry indexes as a separate choice.
            row[0] = "255";
            row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            data.Tables[0].Rows.Add(row);

            // The labels come from Dialer4G.NumTel, the same list the contact editor reads.
            for (int i = 0; i < 15; i++)
            {
                row = new Object[2];
                row[0] = i.ToString();
                row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.NumTel[i].Label;
                data.Tables[0].Rows.Add(row);
            }
            // Because ValueMember is Indice and the column is a string, the combo's SelectedValue
            // is a string such as "3" or "255", not an int.
            cb.DataSource = data.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        
        public globaldatatype _DatiGlobali = new globaldatatype();
        private bool updateOnChange = true;
        //indica se cambiare talle o numero
        public bool changeLabel = false;

        //indica se la pagina e in caricamento e non in modifica
        public bool onLoad = true;

        //indica se il click sulla griglia delle azioni è il primo
        public bool firstClickAction = true;

        //indica qual'è la riga attualmente selezionata
        public int oldRowContacts = -1;

        //0 mondo strutturato
        //1 mondo Dialer4G
        public bool IsDialer4G = true;

        /// <summary>
        /// Lookup from a 4-bit digit code to its dial character: codes 0-9 give digits, 10-13 give
        /// A-D, 14 gives '*' and 15 gives '#'. For example, code 14 becomes "*".
        /// </summary>
        public char[] TelNumToChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', '*', '#' };
        /// <summary>
        /// Same 16-entry lookup for client codes, where 14 and 15 map to the hex letters E and F
        /// instead of '*' and '#'.
        /// </summary>
        public char[] ClientCodeToChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        /// <summary>
        /// Row trackers start at -1 so that no row is treated as selected before the first
        /// selection.
        /// </summary>
        public int oldRowList = -1;
        public int oldRow = -1;
        public int oldRowListSms = -1;
        private int newSms = -1;
        public string fileRec = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Steps run in a fixed order: the references are stored first, because
        /// RiempiComboSmsRedirect and StruToNumTel read _DatiGlobali, _Ram_Globale and _A.
        /// </summary>
        public ucDialer4G(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Any exception during construction is shown in a message box and is not rethrown, so
            // the control can still be shown with only part of its setup done.
            try
            {
                InitializeComponent();

                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;
                // Takes the main form's global data, which replaces the instance created in the
                // field initializer.
                _DatiGlobali = _Main._DatiGlobali;

                ImpostaLingua();
                ImpostaGrafica();
                RiempiComboSmsRedirect(ref cmbNumSms);

                // An Enrolled value above 1 selects the 4G dialer, and 0 or 1 selects the older
                // dialer. This must happen before LoadForm and StruToNumTel, because both depend
                // on the result.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled > 1) IsDialer4G = true;
                else IsDialer4G = false;
                LoadForm();

                // The first column of the action grid is locked against editing.
                dgAzioni.Columns[0].ReadOnly = true;

                // Only when the grid has rows does it load action 0 and call the selection handler
                // directly, so the detail area matches the first row without a real click.
                if (dgAzioni.RowCount > 0)
                {
                    StructToUnBodyAction(0, 0);
                    dgAzioni_SelectionChanged(dgAzioni, EventArgs.Empty);
                }
                // SMS body text is capped at 69 characters in the text box.
                txtBodySms.MaxLength = 69;

                SwitchToPanel("_option");

                // Loads address-book entry 0 into the contact editor as the starting selection.
                StruToNumTel(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G);

                // The older dialer hides the cloud tab, the APN panel and the call-shutter option.
                // Only the 4G dialer creates the cloud panel and docks it to fill its tab.
                if (IsDialer4G == false)
                {
                    btnCloudTab.Visible = false;
                    pnlApn.Visible = false;
                    ckbEnableCallShutter.Visible = false;
                }
                else
                {
                    pnl_cloud = new ucCloud(ref _Main, ref _Ram_Globale, _A);
                    pnl_cloud.Dock = DockStyle.Fill;
                    pnlCloudTab.Controls.Add(pnl_cloud);

                    // On this panel the cloud control's dial-enable check box and its label are
                    // made visible.
                    pnl_cloud.ckbIFMDialEnabled.Visible = true;
                    pnl_cloud.lblIFMDialEnabled.Visible = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Rebuilds the contact editor for entry index of DialPrg, then fills every field from that
        /// entry's bytes. A failure in any step is swallowed by the empty catch, so the fields
        /// after that step keep the new editor's defaults.
        /// </summary>
        private void StruToNumTel(int index, T_RemoteDial4GPrg DialPrg)
        {
            Encoding Utf8 = System.Text.Encoding.UTF8;
            ASCIIEncoding asciiEnc = new ASCIIEncoding();
            uc_contact.Dispose();
            tableLayoutPanel1.Controls.Clear();
            // A fresh ucContact4G is built from the node's CommChannels and placed as the only
            // control in tableLayoutPanel1, so no earlier entry's state carries over.
            uc_contact = new ucContact4G(_DatiGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.CommChannels, _Ram_Globale, _A);

            tableLayoutPanel1.Controls.Add(uc_contact);
            try
            {
                uc_contact.txtLabel.Text = DialPrg.NumTel[index].Label;
                uc_contact.RiempiComboTipo(ref uc_contact.cmbType);
                if (IsDialer4G)
                {
                    // 4G number: reads at most 100 bytes and stops at the first 255, which ends
                    // the number.
                    List<byte> temp = new List<byte>();

                    for (int i = 0; i < 100; i++)
                    {
                        if (DialPrg.NumTel[index].Numero[i] == 255)
                        {
                            break;
                        }
                        temp.Add(DialPrg.NumTel[index].Numero[i]);
                    }

                    byte[] buffer = new byte[temp.Count];

                    for (int i = 0; i < temp.Count; i++)
                    {
                        // Values 0-9 are digit codes and become ASCII '0'-'9' by adding 48; higher
                        // values are kept as character codes. For example, bytes {3, 4, 5, 255}
                        // give "345", and a stored 43 stays '+'.
                        if (temp[i] < 10)
                            buffer[i] = Convert.ToByte(temp[i] + 48); //converto in ascii
                        else
                            buffer[i] = temp[i];
                    }
                    uc_contact.txtAddress.Text = new string(Utf8.GetChars(buffer));

                }
                else
                {
                    // Older number: reads at most 20 bytes. Codes below 16 map through
                    // TelNumToChar and 44 becomes a comma. Other values add nothing, and 255 ends
                    // the loop. For example, {1, 2, 44, 15, 255} gives "12,#".
                    String f = "";
                    for (int i = 0; i < 20; i++)
                    {
                        if (DialPrg.NumTel[index].Numero[i] < 16)
                            f += TelNumToChar[DialPrg.NumTel[index].Numero[i]].ToString();
                        if (DialPrg.NumTel[index].Numero[i] == 44)
                            f += ",";
                        if (DialPrg.NumTel[index].Numero[i] == 255)
                        {
                            break;
                        }
                    }
                    uc_contact.txtAddress.Text = f;
                }

                // Each SIA option byte is tested against its own mask (1, 2, 4, 8, 16, 32, 64), so
                // a box is checked only when that particular bit is set in that field. For
                // example, SIA_PointSet = 1 leaves its box unchecked because 1 & 2 is 0.
                uc_contact.ckbSIA_ZoneSet.Checked = (DialPrg.NumTel[index].Opzioni.SIA_ZoneSet & 1) != 0;
                uc_contact.ckbSiaPointSet.Checked = (DialPrg.NumTel[index].Opzioni.SIA_PointSet & 2) != 0;
                uc_contact.ckbSiaBlockSet.Checked = (DialPrg.NumTel[index].Opzioni.SIA_BlockSet & 4) != 0;

                uc_contact.ckbSiaEventLabel.Checked = (DialPrg.NumTel[index].Opzioni.SIA_EventLabel & 8) != 0;
                uc_contact.ckbSiaPointlabel.Checked = (DialPrg.NumTel[index].Opzioni.SIA_PointLabel & 16) != 0;
                uc_contact.ckbSiaZoneLabel.Checked = (DialPrg.NumTel[index].Opzioni.SIA_ZoneLabel & 32) != 0;
                uc_contact.ckbSiaPanelLabel.Checked = (DialPrg.NumTel[index].Opzioni.SIA_PanelLabel & 64) != 0;

                // Send-MAC and LAN-backup use only bit 0 of their bytes.
                uc_contact.ckbSIA_SendMac.Checked = AnchiseFunction.IsBitSet(DialPrg.NumTel[index].Opzioni.SIA_SendMac, 0);

                // Copies bits 0-2 of SIA_Type into a, giving a value from 0 to 7 that selects the
                // SIA type by its string value. For example, SIA_Type 13 (binary 1101) gives 5 and
                // selects "5".
                byte a = 0;
                a = AnchiseFunction.SetBit(a, 0, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].Opzioni.SIA_Type, 0));
                a = AnchiseFunction.SetBit(a, 1, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].Opzioni.SIA_Type, 1));
                a = AnchiseFunction.SetBit(a, 2, AnchiseFunction.IsBitSet(DialPrg.NumTel[index].Opzioni.SIA_Type, 2));
                uc_contact.cmbSiaType.SelectedValue = Convert.ToString(a);

                uc_contact.ckbLanBackup.Checked = AnchiseFunction.IsBitSet(DialPrg.NumTel[index].Opzioni.LanBackup, 0);

                // The editor's SelectedValue is set to 255 while the type is assigned and its
                // commit handler runs, and is reset to 0 afterwards.
                uc_contact.SelectedValue = 255;
                // The type is selected by its string value and the commit handler is then called
                // directly, because setting SelectedValue in code does not raise
                // SelectionChangeCommitted.
                uc_contact.cmbType.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Tipo);
                uc_contact.cmbType_SelectionChangeCommitted(uc_contact.cmbType, EventArgs.Empty);
                uc_contact.Refresh();
                // Stores the loaded type as the editor's previous type value.
                uc_contact.oldValueType = DialPrg.NumTel[index].Tipo;

                uc_contact.SelectedValue = 0;

                bool key_isAscii = true; ;
                // Scans all 32 key bytes; any byte outside printable ASCII (32 to 126) marks the
                // key as not text.
                for (int i = 0; i < 32; i++)
                {
                    if (DialPrg.NumTel[index].Key[i] < 32 || DialPrg.NumTel[index].Key[i] > 126) key_isAscii = false;
                }

                if (DialPrg.NumTel[index].Tipo == 11)
                {
                    if (key_isAscii == false)
                        uc_contact.txtKey.Visible = key_isAscii;
                    uc_contact.txtKeyHex.Visible = !key_isAscii;
                }

                // A SupervisionTime of 65535 means supervision is off: the box is unchecked and
                // its handler is called so that the dependent controls update.
                if (DialPrg.NumTel[index].SupervisionTime == 65535)
                {
                    uc_contact.ckbSupervision.Checked = false;
                    uc_contact.ckbSupervision_CheckedChanged(uc_contact.ckbSupervision, EventArgs.Empty);
                }

                // Channel is chosen by string value, encryption mode by index (SIA_ModeAes used
                // directly), and the port is copied into the numeric box.
                uc_contact.cmbChannel.SelectedValue = Convert.ToString(DialPrg.NumTel[index].Opzioni.canale);
                uc_contact.cmbEncryption.SelectedIndex = DialPrg.NumTel[index].Opzioni.SIA_ModeAes;
                uc_contact.txtPort.Value = Convert.ToDecimal(DialPrg.NumTel[index].Port);

                if (IsDialer4G == false) { uc_contact.pnlSupervision.Visible = false; }

                // Type 11 shows the supervision panel and the SIA type controls, type 7 shows only
                // supervision, and any other type hides supervision. This overrides the
                // older-dialer setting just above.
                if (DialPrg.NumTel[index].Tipo == 11) { uc_contact.pnlSupervision.Visible = true; uc_contact.lblSiaType.Visible = true; uc_contact.cmbSiaType.Visible = true; }
                else if (DialPrg.NumTel[index].Tipo == 7) { uc_contact.pnlSupervision.Visible = true; }
                else uc_contact.pnlSupervision.Visible = false;

                String codcli = "";
                // On the 4G dialer the whole CodCliente array is decoded as UTF-8.
                if (IsDialer4G)
                {
                    uc_contact.txtCodCli.Text = new string(Utf8.GetChars(DialPrg.NumTel[index].CodCliente));
                }
                else
                {
                    // On the older dialer it counts the bytes other than 255 among the first six,
                    // then decodes that many bytes from the start. For example, {49, 50, 51, 255,
                    // 255, 255} gives a count of 3 and the text "123".
                    int count = 0;
                    for (int i = 0; i < 6; i++)
                    {
                        if (DialPrg.NumTel[index].CodCliente[i] != 255) count++;
                    }
                    if (count > 0)
                    {
                        byte[] t = new byte[count];
                        for (int i = 0; i < count; i++)
                        {
                            t[i] = DialPrg.NumTel[index].CodCliente[i];
                        }
                        Encoding Utf8_Codicecliente = System.Text.Encoding.UTF8;
                        codcli = new string(Utf8_Codicecliente.GetChars(t));
                    }

                    uc_contact.txtCodCli.Text = codcli;
                }

                codcli = "";
                String key = "";
                Boolean keyIsAscii = true;
                key = asciiEnc.GetString(DialPrg.NumTel[index].Key);
                uc_contact.txtKey.Text = key;

                String[] keys1 = key.Split((string[])null, StringSplitOptions.None);

                uc_contact.txtKey.Text = "";
                // Rebuilds the key text one character per byte over all 32 bytes, and flags the
                // key as non-text when any byte falls outside 32 to 126. Such a key checks the
                // hexadecimal box.
                for (int i = 0; i < 32; i++)
                {
                    uc_contact.txtKey.Text += Convert.ToChar(DialPrg.NumTel[index].Key[i]).ToString();
                    if (DialPrg.NumTel[index].Key[i] < 32 || DialPrg.NumTel[index].Key[i] > 126) keyIsAscii = false;
                }

                if (keyIsAscii == false) uc_contact.ckbEsadecimale.Checked = true;

                uc_contact.txtKeyHex.Text = "";
                // The hex view length follows the AES mode: 1 gives 16 bytes, 2 gives 24, and 3 or
                // any other value gives 32.
                Int32 keyLen = 32;

                if (DialPrg.NumTel[index].Opzioni.SIA_ModeAes == 1)
                {
                    keyLen = 16;
                }
                else if (DialPrg.NumTel[index].Opzioni.SIA_ModeAes == 2)
                {
                    keyLen = 24;
                }
                else if (DialPrg.NumTel[index].Opzioni.SIA_ModeAes == 3)
                {
                    keyLen = 32;
                }

                // Each key byte is converted from base 10 to base 16 and followed by a space, so
                // the hex box shows keyLen space-separated values.
                for (int i = 0; i < keyLen; i++)
                {
                    uc_contact.txtKeyHex.Text += AnchiseFunction.ConvertAny2Any(DialPrg.NumTel[index].Key[i].ToString(), 10, 16) + " ";
                }

                // For type 0, the plain key box is shown when the key is text, and the hex box
                // otherwise.
                if (DialPrg.NumTel[index].Tipo == 0)
                {
                    uc_contact.txtKey.Visible = keyIsAscii;
                    uc_contact.txtKeyHex.Visible = !keyIsAscii;
                }

                // The raw supervision time is loaded into the numeric box first. A value of 65535
                // then unchecks supervision again after the box has been set.
                uc_contact.txtSupervisionTime.Value = Convert.ToUInt16(DialPrg.NumTel[index].SupervisionTime);
                if (DialPrg.NumTel[index].SupervisionTime == 65535)
                {
                    uc_contact.ckbSupervision.Checked = false;
                    uc_contact.ckbSupervision_CheckedChanged(uc_contact.ckbSupervision, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
