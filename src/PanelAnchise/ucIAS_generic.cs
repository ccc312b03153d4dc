/*
 * Shows a settings page for one node's dialer, with a row of tab buttons, a toolbar and an options
 * panel filled with communication, audio, timing and network fields. The constructor keeps
 * references to the main form, the global RAM structure and the index array `_A`. It then builds
 * the controls, applies localized text and styling, and selects the options tab. `SwitchToPanel`
 * restyles the tab buttons and shows only the toolbar buttons for the chosen tab. When the window
 * handle is destroyed, `formToStruct` runs if `AggiornaStruttura` is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;
using MetroFramework.Controls;
using NAudio.Wave;

namespace PanelAnchise
{
    public class ucIAS_generic : UserControl
    {
        /// <summary>
        /// Binds the ANSI MCI command-string entry of winmm.dll under the name record: the command
        /// goes in as text, and any reply is written into lpstrReturnString, up to uReturnLength
        /// characters.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int record(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        public SpeechSynthesizer speaker = new SpeechSynthesizer();
        /// <summary>
        /// Read by OnHandleDestroyed: while true, formToStruct runs when the handle goes away, and
        /// setting it to false skips that step.
        /// </summary>
        public bool AggiornaStruttura = true;
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into the global RAM: `_A[0]` selects the LanCluster entry and `_A[1]` the
        /// Nodo within it, so it needs at least two elements.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// The constructor replaces this fresh instance with `_Main._DatiGlobali`, so every string
        /// lookup uses the main form's table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool loadForm = false;
        private bool updateOnChange = true;
        public bool changeLabel = false;
        public bool onLoad = true;
        public int oldRowContacts = -1;
        public int oldRow = -1;
        private System.ComponentModel.IContainer components = null;

        private ucContact uc_contact;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Label lblPass_APN;
        private TextBox txtPass_APN;
        private Label lblUser_APN;
        private TextBox txtUser_APN;
        private Label lblAPN_Name;
        private TextBox txtAPN_Name;
        private NumericUpDown nudDelayMissingPSTN;
        private NumericUpDown nudCallAttempts;
        private NumericUpDown nudRepeatMessage;
        private Panel pnlMain;
        private Panel pnlFill;
        private Panel pnlOptionTab;
        private Panel panel11;
        private PictureBox pictureBox14;
        private Panel panel10;
        private PictureBox pictureBox10;
        private MetroCheckBox ckbVoceDopo;
        private MetroCheckBox ckbConfermaAst;
        private Panel panel9;
        private PictureBox pictureBox8;
        private Label lblDelayMissingPSTN;
        private Label lblCallAttempts;
        private Label lblRepeatMessage;
        private FlowLayoutPanel flpTitle;
        private Button btnAddressTab;
        private Button btnVocalTab;
        private Button btnActionTab;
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
        private MetroCheckBox ckbCheckPSTN;
        private MetroCheckBox ckbCheckGSM;
        private MetroCheckBox ckbAllDigit;
        private MetroCheckBox ckbAllVoice;
        private MetroCheckBox ckbJamming;
        private MetroCheckBox ckbInvertiRipristino;
        private MetroCheckBox ckbSIA;
        private MetroCheckBox ckbTonoSelect;
        private MetroCheckBox ckbImpulsi;
        private Panel panel5;
        private PictureBox pictureBox9;
        private Button btnFormatSms;
        private FlowLayoutPanel pnlSettingsFill;
        private Panel pnlSettingsLeft;
        private Panel pnlBoard;
        private NumericUpDown nudVolumeOut;
        private NumericUpDown nudVolumeIn;
        private NumericUpDown nudVolumeToniIngPSTN;
        private NumericUpDown nudVolumeDTMF;
        private NumericUpDown nudVolumeVoce;
        private NumericUpDown nudVolumeBalance;
        private FlowLayoutPanel flowLayoutPanel1;
        private MetroCheckBox ckbIP;
        private MetroCheckBox ckbPSTN;
        private MetroCheckBox ckbGprs;
        private MetroCheckBox ckbGSM;
        private MetroComboBox cmbSIA_ModeAES;
        private MetroComboBox cmbNumSms;
        private Label txtSn;
        private Label lblSn;
        private TextBox txtDescrizione;
        private Button btnEditName;

        /// <summary>
        /// The order matters here. InitializeComponent must run first because ImpostaLingua and
        /// ImpostaGrafica write to the controls, and `_DatiGlobali` must be set before
        /// ImpostaLingua reads StringheGlobali from it. The ref parameters are only copied into
        /// fields, so later reassignment of the caller's variables is not seen.
        /// </summary>
        public ucIAS_generic(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
            // Starts on the options tab, which highlights btnOptionTab and brings pnlOptionTab to
            // the front.
            SwitchToPanel("_option");
        }

        /// <summary>
        /// Only these three controls get localized text; every other label keeps its designer text.
        /// The three lookups share the first two arguments and differ only in the string id.
        /// </summary>
        private void ImpostaLingua()
        {
            btnAddressTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 100, true);
            ttMenuButton.SetToolTip(btnLoadFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 124, true));
            lblDelayMissingPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 149, true);
        }

        /// <summary>
        /// Gives pnlMain the default colors and every tab and toolbar button the primary style,
        /// then repaints so the new look shows at once.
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
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Builds a two-column string table and binds it to the combo box. Descrizione is what the
        /// user sees, and Indice is the SelectedValue.
        /// </summary>
        public void RiempiComboSmsRedirect(ref MetroComboBox cb)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add();
            var column = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(column);
            dataSet.Tables[0].Columns.Add(column2);
            object[] values = new object[2];
            // The first row carries the value "255" with a localized caption, so it sits apart
            // from the numbered slots.
            values = new object[2] { "255", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true) };
            dataSet.Tables[0].Rows.Add(values);
            // Adds 33 rows in all, counting the first. For example, i = 7 adds ("7",
            // NumTel[7].Label), and that row sits at combo position 8. NumTel must have at least
            // 32 entries or the loop throws.
            for (int i = 0; i < 32; i++)
            {
                values = new object[2] { i.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label };
                dataSet.Tables[0].Rows.Add(values);
            }

            cb.DataSource = dataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Copies the form back into the structure before the base handler raises HandleDestroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                formToStruct();
            }

            base.OnHandleDestroyed(e);
        }

        public void formToStruct()
        {
        }

        /// <summary>
        /// First resets all six tab buttons to the primary style and hides the eight toolbar
        /// buttons. The switch then highlights one tab and shows its buttons. The case strings
        /// equal the Tag values set on the tab buttons. An unknown string leaves every tab
        /// unselected and the toolbar empty. Only "_option" brings a panel forward, and
        /// pnlOptionTab is the only child of pnlFill.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnVocalTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSmsTab);
            btnLoadFrom.Visible = false;
            btnTextToSpech.Visible = false;
            btnRecFrom.Visible = false;
            btnActionAdd.Visible = false;
            btnActionDel.Visible = false;
            btnFormatta.Visible = false;
            btnClear.Visible = false;
            btnFormatSms.Visible = false;
            switch (type)
            {
                case "_address":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAddressTab);
                    break;

                case "_vocal":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnVocalTab);
                    btnLoadFrom.Visible = true;
                    btnTextToSpech.Visible = true;
                    btnRecFrom.Visible = true;
                    btnFormatta.Visible = true;
                    break;

                case "_action":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnActionTab);
                    btnActionAdd.Visible = true;
                    btnActionDel.Visible = true;
                    btnClear.Visible = true;
                    break;

                case "_option":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOptionTab);
                    pnlOptionTab.BringToFront();
                    break;

                case "_msg":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnMsgTab);
                    btnFormatSms.Visible = true;
                    break;

                case "_sms":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnSmsTab);
                    break;
            }
        }

        /// <summary>
        /// Moves the keyboard focus to the description box, which accepts at most 20 characters.
        /// </summary>
        private void btnEditName_Click(object sender, EventArgs e)
        {
            txtDescrizione.Focus();
        }

        /// <summary>
        /// The components container owns the two image lists and the tooltip, because they were
        /// created with it. The child controls are disposed by the base class through the Controls
        /// tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. pnlMain fills the control and stacks flpTitle (tabs and toolbar) and
        /// flowLayoutPanel1 (four channel check boxes, tagged "0" to "3") at the top, with pnlFill
        /// below. pnlOptionTab splits into pnlSettingsLeft (serial number, description and board
        /// image) and a top-down flow of six group panels. BeginInit and SuspendLayout batch all
        /// the property setup until EndInit and ResumeLayout. Each NumericUpDown gets a range and a
        /// default inside it, for example 50 to 65535 with 50, or 1 to 255 with 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIAS_generic));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtAPN_Name = new System.Windows.Forms.TextBox();
            this.lblAPN_Name = new System.Windows.Forms.Label();
            this.txtUser_APN = new System.Windows.Forms.TextBox();
            this.lblUser_APN = new System.Windows.Forms.Label();
            this.txtPass_APN = new System.Windows.Forms.TextBox();
            this.lblPass_APN = new System.Windows.Forms.Label();
            this.nudDelayMissingPSTN = new System.Windows.Forms.NumericUpDown();
            this.nudCallAttempts = new System.Windows.Forms.NumericUpDown();
            this.nudRepeatMessage = new System.Windows.Forms.NumericUpDown();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlOptionTab = new System.Windows.Forms.Panel();
            this.pnlSettingsFill = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.nudVolumeOut = new System.Windows.Forms.NumericUpDown();
            this.nudVolumeIn = new System.Windows.Forms.NumericUpDown();
            this.nudVolumeToniIngPSTN = new System.Windows.Forms.NumericUpDown();
            this.nudVolumeDTMF = new System.Windows.Forms.NumericUpDown();
            this.nudVolumeVoce = new System.Windows.Forms.NumericUpDown();
            this.nudVolumeBalance = new System.Windows.Forms.NumericUpDown();
            this.lblVolumeVoce = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblVolumeIn = new System.Windows.Forms.Label();
            this.lblVolumeDTMF = new System.Windows.Forms.Label();
            this.lblVolumeOut = new System.Windows.Forms.Label();
            this.lblVolumeBalance = new System.Windows.Forms.Label();
            this.lblVolumeToniIngPSTN = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblDelayMissingPSTN = new System.Windows.Forms.Label();
            this.lblCallAttempts = new System.Windows.Forms.Label();
            this.lblRepeatMessage = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ckbVoceDopo = new MetroFramework.Controls.MetroCheckBox();
            this.ckbConfermaAst = new MetroFramework.Controls.MetroCheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.ckbCheckPSTN = new MetroFramework.Controls.MetroCheckBox();
            this.ckbCheckGSM = new MetroFramework.Controls.MetroCheckBox();
            this.ckbAllDigit = new MetroFramework.Controls.MetroCheckBox();
            this.ckbAllVoice = new MetroFramework.Controls.MetroCheckBox();
            this.ckbJamming = new MetroFramework.Controls.MetroCheckBox();
            this.ckbInvertiRipristino = new MetroFramework.Controls.MetroCheckBox();
            this.ckbSIA = new MetroFramework.Controls.MetroCheckBox();
            this.ckbTonoSelect = new MetroFramework.Controls.MetroCheckBox();
            this.ckbImpulsi = new MetroFramework.Controls.MetroCheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.nudCreditCheckPeriod = new System.Windows.Forms.NumericUpDown();
            this.cmbNumSms = new MetroFramework.Controls.MetroComboBox();
            this.lblCreditThreshold = new System.Windows.Forms.Label();
            this.cmbSIA_ModeAES = new MetroFramework.Controls.MetroComboBox();
            this.lblNumSmsRedirect = new System.Windows.Forms.Label();
            this.txtCreditThreshold = new System.Windows.Forms.TextBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.lblSIA_ModeAES = new System.Windows.Forms.Label();
            this.lblSIA_Key = new System.Windows.Forms.Label();
            this.txtSIA_Key = new System.Windows.Forms.TextBox();
            this.lblURLs_Cloud = new System.Windows.Forms.Label();
            this.txtURLs_Cloud = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtGreeting = new System.Windows.Forms.TextBox();
            this.lblCreditCheckPeriod = new System.Windows.Forms.Label();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.lblGreeting = new System.Windows.Forms.Label();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.pnlBoard = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbIP = new MetroFramework.Controls.MetroCheckBox();
            this.ckbPSTN = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGprs = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGSM = new MetroFramework.Controls.MetroCheckBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOptionTab = new System.Windows.Forms.Button();
            this.btnAddressTab = new System.Windows.Forms.Button();
            this.btnVocalTab = new System.Windows.Forms.Button();
            this.btnActionTab = new System.Windows.Forms.Button();
            this.btnMsgTab = new System.Windows.Forms.Button();
            this.btnSmsTab = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnFormatta = new System.Windows.Forms.Button();
            this.btnLoadFrom = new System.Windows.Forms.Button();
            this.btnTextToSpech = new System.Windows.Forms.Button();
            this.btnRecFrom = new System.Windows.Forms.Button();
            this.btnActionAdd = new System.Windows.Forms.Button();
            this.btnActionDel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnFormatSms = new System.Windows.Forms.Button();
            this.btnNewSms = new System.Windows.Forms.Button();
            this.btnEliminSms = new System.Windows.Forms.Button();
            this.btnSaveSms = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.btnEditName = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayMissingPSTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCallAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatMessage)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlOptionTab.SuspendLayout();
            this.pnlSettingsFill.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeToniIngPSTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeDTMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeVoce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCreditCheckPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.pnlSettingsLeft.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "wav";
            this.saveFileDialog1.Filter = "wav files|*.wav";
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
            this.imageList1.Images.SetKeyName(0, "voice_empty.gif");
            this.imageList1.Images.SetKeyName(1, "voice_fill.gif");
            this.imageList1.Images.SetKeyName(2, "sms_fill.png");
            this.imageList1.Images.SetKeyName(3, "sms_empty.gif");
            this.imageList1.Images.SetKeyName(4, "voice_empty_selected.gif");
            this.imageList1.Images.SetKeyName(5, "voice_fill_selected.gif");
            this.imageList1.Images.SetKeyName(6, "sms_fill_selected.gif");
            this.imageList1.Images.SetKeyName(7, "sms_empty_selected.gif");
            // 
            // txtAPN_Name
            // 
            this.txtAPN_Name.Font = new System.Drawing.Font("Arial", 11F);
            this.txtAPN_Name.ForeColor = System.Drawing.Color.DimGray;
            this.txtAPN_Name.Location = new System.Drawing.Point(122, 29);
            this.txtAPN_Name.MaxLength = 30;
            this.txtAPN_Name.Name = "txtAPN_Name";
            this.txtAPN_Name.Size = new System.Drawing.Size(160, 24);
            this.txtAPN_Name.TabIndex = 37;
            // 
            // lblAPN_Name
            // 
            this.lblAPN_Name.ForeColor = System.Drawing.Color.DimGray;
            this.lblAPN_Name.Location = new System.Drawing.Point(7, 26);
            this.lblAPN_Name.Name = "lblAPN_Name";
            this.lblAPN_Name.Size = new System.Drawing.Size(109, 30);
            this.lblAPN_Name.TabIndex = 38;
            this.lblAPN_Name.Text = "_APN_Name";
            this.lblAPN_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUser_APN
            // 
            this.txtUser_APN.Font = new System.Drawing.Font("Arial", 11F);
            this.txtUser_APN.ForeColor = System.Drawing.Color.DimGray;
            this.txtUser_APN.Location = new System.Drawing.Point(122, 60);
            this.txtUser_APN.MaxLength = 30;
            this.txtUser_APN.Name = "txtUser_APN";
            this.txtUser_APN.Size = new System.Drawing.Size(160, 24);
            this.txtUser_APN.TabIndex = 39;
            // 
            // lblUser_APN
            // 
            this.lblUser_APN.ForeColor = System.Drawing.Color.DimGray;
            this.lblUser_APN.Location = new System.Drawing.Point(7, 57);
            this.lblUser_APN.Name = "lblUser_APN";
            this.lblUser_APN.Size = new System.Drawing.Size(109, 30);
            this.lblUser_APN.TabIndex = 40;
            this.lblUser_APN.Text = "_User_APN";
            this.lblUser_APN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPass_APN
            // 
            this.txtPass_APN.Font = new System.Drawing.Font("Arial", 11F);
            this.txtPass_APN.ForeColor = System.Drawing.Color.DimGray;
            this.txtPass_APN.Location = new System.Drawing.Point(122, 91);
            this.txtPass_APN.MaxLength = 30;
            this.txtPass_APN.Name = "txtPass_APN";
            this.txtPass_APN.Size = new System.Drawing.Size(160, 24);
            this.txtPass_APN.TabIndex = 41;
            // 
            // lblPass_APN
            // 
            this.lblPass_APN.ForeColor = System.Drawing.Color.DimGray;
            this.lblPass_APN.Location = new System.Drawing.Point(7, 88);
            this.lblPass_APN.Name = "lblPass_APN";
            this.lblPass_APN.Size = new System.Drawing.Size(109, 30);
            this.lblPass_APN.TabIndex = 42;
            this.lblPass_APN.Text = "_Pass_APN";
            this.lblPass_APN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudDelayMissingPSTN
            // 
            this.nudDelayMissingPSTN.Font = new System.Drawing.Font("Arial", 10F);
            this.nudDelayMissingPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.nudDelayMissingPSTN.Location = new System.Drawing.Point(225, 34);
            this.nudDelayMissingPSTN.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudDelayMissingPSTN.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudDelayMissingPSTN.Name = "nudDelayMissingPSTN";
            this.nudDelayMissingPSTN.Size = new System.Drawing.Size(53, 23);
            this.nudDelayMissingPSTN.TabIndex = 58;
            this.nudDelayMissingPSTN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDelayMissingPSTN.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudCallAttempts
            // 
            this.nudCallAttempts.Font = new System.Drawing.Font("Arial", 10F);
            this.nudCallAttempts.ForeColor = System.Drawing.Color.DimGray;
            this.nudCallAttempts.Location = new System.Drawing.Point(225, 71);
            this.nudCallAttempts.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCallAttempts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCallAttempts.Name = "nudCallAttempts";
            this.nudCallAttempts.Size = new System.Drawing.Size(53, 23);
            this.nudCallAttempts.TabIndex = 59;
            this.nudCallAttempts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCallAttempts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudRepeatMessage
            // 
            this.nudRepeatMessage.Font = new System.Drawing.Font("Arial", 10F);
            this.nudRepeatMessage.ForeColor = System.Drawing.Color.DimGray;
            this.nudRepeatMessage.Location = new System.Drawing.Point(225, 108);
            this.nudRepeatMessage.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudRepeatMessage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRepeatMessage.Name = "nudRepeatMessage";
            this.nudRepeatMessage.Size = new System.Drawing.Size(53, 23);
            this.nudRepeatMessage.TabIndex = 60;
            this.nudRepeatMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRepeatMessage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1287, 650);
            this.pnlMain.TabIndex = 220;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlOptionTab);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 78);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1287, 572);
            this.pnlFill.TabIndex = 218;
            // 
            // pnlOptionTab
            // 
            this.pnlOptionTab.Controls.Add(this.pnlSettingsFill);
            this.pnlOptionTab.Controls.Add(this.pnlSettingsLeft);
            this.pnlOptionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOptionTab.Name = "pnlOptionTab";
            this.pnlOptionTab.Size = new System.Drawing.Size(1287, 572);
            this.pnlOptionTab.TabIndex = 0;
            // 
            // pnlSettingsFill
            // 
            this.pnlSettingsFill.Controls.Add(this.panel2);
            this.pnlSettingsFill.Controls.Add(this.panel12);
            this.pnlSettingsFill.Controls.Add(this.panel9);
            this.pnlSettingsFill.Controls.Add(this.panel5);
            this.pnlSettingsFill.Controls.Add(this.panel10);
            this.pnlSettingsFill.Controls.Add(this.panel11);
            this.pnlSettingsFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettingsFill.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlSettingsFill.Location = new System.Drawing.Point(381, 0);
            this.pnlSettingsFill.Name = "pnlSettingsFill";
            this.pnlSettingsFill.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.pnlSettingsFill.Size = new System.Drawing.Size(906, 572);
            this.pnlSettingsFill.TabIndex = 72;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox15);
            this.panel2.Controls.Add(this.lblAPN_Name);
            this.panel2.Controls.Add(this.lblPass_APN);
            this.panel2.Controls.Add(this.txtPass_APN);
            this.panel2.Controls.Add(this.lblUser_APN);
            this.panel2.Controls.Add(this.txtAPN_Name);
            this.panel2.Controls.Add(this.txtUser_APN);
            this.panel2.Location = new System.Drawing.Point(3, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(289, 121);
            this.panel2.TabIndex = 70;
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = global::PanelAnchise.Properties.Resources.splitter__display_edit;
            this.pictureBox15.Location = new System.Drawing.Point(6, 3);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(276, 20);
            this.pictureBox15.TabIndex = 64;
            this.pictureBox15.TabStop = false;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.nudVolumeOut);
            this.panel12.Controls.Add(this.nudVolumeIn);
            this.panel12.Controls.Add(this.nudVolumeToniIngPSTN);
            this.panel12.Controls.Add(this.nudVolumeDTMF);
            this.panel12.Controls.Add(this.nudVolumeVoce);
            this.panel12.Controls.Add(this.nudVolumeBalance);
            this.panel12.Controls.Add(this.lblVolumeVoce);
            this.panel12.Controls.Add(this.pictureBox7);
            this.panel12.Controls.Add(this.lblVolumeIn);
            this.panel12.Controls.Add(this.lblVolumeDTMF);
            this.panel12.Controls.Add(this.lblVolumeOut);
            this.panel12.Controls.Add(this.lblVolumeBalance);
            this.panel12.Controls.Add(this.lblVolumeToniIngPSTN);
            this.panel12.Location = new System.Drawing.Point(3, 150);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(289, 254);
            this.panel12.TabIndex = 68;
            // 
            // nudVolumeOut
            // 
            this.nudVolumeOut.Font = new System.Drawing.Font("Arial", 10F);
            this.nudVolumeOut.ForeColor = System.Drawing.Color.DimGray;
            this.nudVolumeOut.Location = new System.Drawing.Point(225, 186);
            this.nudVolumeOut.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudVolumeOut.Name = "nudVolumeOut";
            this.nudVolumeOut.Size = new System.Drawing.Size(53, 23);
            this.nudVolumeOut.TabIndex = 80;
            this.nudVolumeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVolumeOut.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudVolumeIn
            // 
            this.nudVolumeIn.Font = new System.Drawing.Font("Arial", 10F);
            this.nudVolumeIn.ForeColor = System.Drawing.Color.DimGray;
            this.nudVolumeIn.Location = new System.Drawing.Point(225, 148);
            this.nudVolumeIn.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudVolumeIn.Name = "nudVolumeIn";
            this.nudVolumeIn.Size = new System.Drawing.Size(53, 23);
            this.nudVolumeIn.TabIndex = 79;
            this.nudVolumeIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVolumeIn.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudVolumeToniIngPSTN
            // 
            this.nudVolumeToniIngPSTN.Font = new System.Drawing.Font("Arial", 10F);
            this.nudVolumeToniIngPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.nudVolumeToniIngPSTN.Location = new System.Drawing.Point(225, 110);
            this.nudVolumeToniIngPSTN.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudVolumeToniIngPSTN.Name = "nudVolumeToniIngPSTN";
            this.nudVolumeToniIngPSTN.Size = new System.Drawing.Size(53, 23);
            this.nudVolumeToniIngPSTN.TabIndex = 78;
            this.nudVolumeToniIngPSTN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVolumeToniIngPSTN.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudVolumeDTMF
            // 
            this.nudVolumeDTMF.Font = new System.Drawing.Font("Arial", 10F);
            this.nudVolumeDTMF.ForeColor = System.Drawing.Color.DimGray;
            this.nudVolumeDTMF.Location = new System.Drawing.Point(225, 72);
            this.nudVolumeDTMF.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudVolumeDTMF.Name = "nudVolumeDTMF";
            this.nudVolumeDTMF.Size = new System.Drawing.Size(53, 23);
            this.nudVolumeDTMF.TabIndex = 77;
            this.nudVolumeDTMF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVolumeDTMF.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudVolumeVoce
            // 
            this.nudVolumeVoce.Font = new System.Drawing.Font("Arial", 10F);
            this.nudVolumeVoce.ForeColor = System.Drawing.Color.DimGray;
            this.nudVolumeVoce.Location = new System.Drawing.Point(225, 34);
            this.nudVolumeVoce.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudVolumeVoce.Name = "nudVolumeVoce";
            this.nudVolumeVoce.Size = new System.Drawing.Size(53, 23);
            this.nudVolumeVoce.TabIndex = 76;
            this.nudVolumeVoce.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVolumeVoce.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudVolumeBalance
            // 
            this.nudVolumeBalance.Font = new System.Drawing.Font("Arial", 10F);
            this.nudVolumeBalance.ForeColor = System.Drawing.Color.DimGray;
            this.nudVolumeBalance.Location = new System.Drawing.Point(225, 224);
            this.nudVolumeBalance.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudVolumeBalance.Name = "nudVolumeBalance";
            this.nudVolumeBalance.Size = new System.Drawing.Size(53, 23);
            this.nudVolumeBalance.TabIndex = 81;
            this.nudVolumeBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVolumeBalance.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // lblVolumeVoce
            // 
            this.lblVolumeVoce.Font = new System.Drawing.Font("Arial", 9F);
            this.lblVolumeVoce.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeVoce.Location = new System.Drawing.Point(28, 30);
            this.lblVolumeVoce.Name = "lblVolumeVoce";
            this.lblVolumeVoce.Size = new System.Drawing.Size(193, 30);
            this.lblVolumeVoce.TabIndex = 7;
            this.lblVolumeVoce.Text = "Volume Voce";
            this.lblVolumeVoce.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::PanelAnchise.Properties.Resources.splitter__audio;
            this.pictureBox7.Location = new System.Drawing.Point(4, 3);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(276, 20);
            this.pictureBox7.TabIndex = 64;
            this.pictureBox7.TabStop = false;
            // 
            // lblVolumeIn
            // 
            this.lblVolumeIn.Font = new System.Drawing.Font("Arial", 9F);
            this.lblVolumeIn.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeIn.Location = new System.Drawing.Point(28, 144);
            this.lblVolumeIn.Name = "lblVolumeIn";
            this.lblVolumeIn.Size = new System.Drawing.Size(193, 30);
            this.lblVolumeIn.TabIndex = 25;
            this.lblVolumeIn.Text = "GSM Volume In";
            this.lblVolumeIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeDTMF
            // 
            this.lblVolumeDTMF.Font = new System.Drawing.Font("Arial", 9F);
            this.lblVolumeDTMF.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeDTMF.Location = new System.Drawing.Point(28, 68);
            this.lblVolumeDTMF.Name = "lblVolumeDTMF";
            this.lblVolumeDTMF.Size = new System.Drawing.Size(193, 30);
            this.lblVolumeDTMF.TabIndex = 9;
            this.lblVolumeDTMF.Text = "Volume DTMF";
            this.lblVolumeDTMF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeOut
            // 
            this.lblVolumeOut.Font = new System.Drawing.Font("Arial", 9F);
            this.lblVolumeOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeOut.Location = new System.Drawing.Point(28, 182);
            this.lblVolumeOut.Name = "lblVolumeOut";
            this.lblVolumeOut.Size = new System.Drawing.Size(193, 30);
            this.lblVolumeOut.TabIndex = 29;
            this.lblVolumeOut.Text = "GSM Volute Out";
            this.lblVolumeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeBalance
            // 
            this.lblVolumeBalance.Font = new System.Drawing.Font("Arial", 9F);
            this.lblVolumeBalance.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeBalance.Location = new System.Drawing.Point(28, 220);
            this.lblVolumeBalance.Name = "lblVolumeBalance";
            this.lblVolumeBalance.Size = new System.Drawing.Size(193, 30);
            this.lblVolumeBalance.TabIndex = 27;
            this.lblVolumeBalance.Text = "GSM  Balance";
            this.lblVolumeBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeToniIngPSTN
            // 
            this.lblVolumeToniIngPSTN.Font = new System.Drawing.Font("Arial", 9F);
            this.lblVolumeToniIngPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeToniIngPSTN.Location = new System.Drawing.Point(28, 106);
            this.lblVolumeToniIngPSTN.Name = "lblVolumeToniIngPSTN";
            this.lblVolumeToniIngPSTN.Size = new System.Drawing.Size(193, 30);
            this.lblVolumeToniIngPSTN.TabIndex = 11;
            this.lblVolumeToniIngPSTN.Text = "Volume Ingresso PSTN";
            this.lblVolumeToniIngPSTN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.pictureBox8);
            this.panel9.Controls.Add(this.nudRepeatMessage);
            this.panel9.Controls.Add(this.lblDelayMissingPSTN);
            this.panel9.Controls.Add(this.nudCallAttempts);
            this.panel9.Controls.Add(this.nudDelayMissingPSTN);
            this.panel9.Controls.Add(this.lblCallAttempts);
            this.panel9.Controls.Add(this.lblRepeatMessage);
            this.panel9.Location = new System.Drawing.Point(3, 410);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(289, 142);
            this.panel9.TabIndex = 13;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::PanelAnchise.Properties.Resources.splitter_timer_500;
            this.pictureBox8.Location = new System.Drawing.Point(6, 2);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(276, 20);
            this.pictureBox8.TabIndex = 65;
            this.pictureBox8.TabStop = false;
            // 
            // lblDelayMissingPSTN
            // 
            this.lblDelayMissingPSTN.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDelayMissingPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.lblDelayMissingPSTN.Location = new System.Drawing.Point(28, 30);
            this.lblDelayMissingPSTN.Name = "lblDelayMissingPSTN";
            this.lblDelayMissingPSTN.Size = new System.Drawing.Size(193, 30);
            this.lblDelayMissingPSTN.TabIndex = 1;
            this.lblDelayMissingPSTN.Text = "Ritardo mancanza PSTN";
            this.lblDelayMissingPSTN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCallAttempts
            // 
            this.lblCallAttempts.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCallAttempts.ForeColor = System.Drawing.Color.DimGray;
            this.lblCallAttempts.Location = new System.Drawing.Point(28, 67);
            this.lblCallAttempts.Name = "lblCallAttempts";
            this.lblCallAttempts.Size = new System.Drawing.Size(193, 30);
            this.lblCallAttempts.TabIndex = 3;
            this.lblCallAttempts.Text = "Tentativi chiamata";
            this.lblCallAttempts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRepeatMessage
            // 
            this.lblRepeatMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRepeatMessage.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepeatMessage.Location = new System.Drawing.Point(28, 104);
            this.lblRepeatMessage.Name = "lblRepeatMessage";
            this.lblRepeatMessage.Size = new System.Drawing.Size(193, 30);
            this.lblRepeatMessage.TabIndex = 5;
            this.lblRepeatMessage.Text = "Ripetizione messaggio vocale";
            this.lblRepeatMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pictureBox9);
            this.panel5.Controls.Add(this.ckbVoceDopo);
            this.panel5.Controls.Add(this.ckbConfermaAst);
            this.panel5.Font = new System.Drawing.Font("Arial", 9F);
            this.panel5.Location = new System.Drawing.Point(298, 23);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(289, 85);
            this.panel5.TabIndex = 12;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.pictureBox9.Location = new System.Drawing.Point(6, 3);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(276, 20);
            this.pictureBox9.TabIndex = 65;
            this.pictureBox9.TabStop = false;
            // 
            // ckbVoceDopo
            // 
            this.ckbVoceDopo.AutoSize = true;
            this.ckbVoceDopo.ForeColor = System.Drawing.Color.DimGray;
            this.ckbVoceDopo.Location = new System.Drawing.Point(27, 34);
            this.ckbVoceDopo.Name = "ckbVoceDopo";
            this.ckbVoceDopo.Size = new System.Drawing.Size(130, 15);
            this.ckbVoceDopo.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbVoceDopo.TabIndex = 16;
            this.ckbVoceDopo.Text = "Voce dopo selezione";
            this.ckbVoceDopo.UseCustomBackColor = true;
            this.ckbVoceDopo.UseCustomForeColor = true;
            this.ckbVoceDopo.UseSelectable = true;
            // 
            // ckbConfermaAst
            // 
            this.ckbConfermaAst.AutoSize = true;
            this.ckbConfermaAst.ForeColor = System.Drawing.Color.DimGray;
            this.ckbConfermaAst.Location = new System.Drawing.Point(27, 63);
            this.ckbConfermaAst.Name = "ckbConfermaAst";
            this.ckbConfermaAst.Size = new System.Drawing.Size(148, 15);
            this.ckbConfermaAst.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbConfermaAst.TabIndex = 17;
            this.ckbConfermaAst.Text = "Conferma con asterisco";
            this.ckbConfermaAst.UseCustomBackColor = true;
            this.ckbConfermaAst.UseCustomForeColor = true;
            this.ckbConfermaAst.UseSelectable = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.pictureBox10);
            this.panel10.Controls.Add(this.ckbCheckPSTN);
            this.panel10.Controls.Add(this.ckbCheckGSM);
            this.panel10.Controls.Add(this.ckbAllDigit);
            this.panel10.Controls.Add(this.ckbAllVoice);
            this.panel10.Controls.Add(this.ckbJamming);
            this.panel10.Controls.Add(this.ckbInvertiRipristino);
            this.panel10.Controls.Add(this.ckbSIA);
            this.panel10.Controls.Add(this.ckbTonoSelect);
            this.panel10.Controls.Add(this.ckbImpulsi);
            this.panel10.Location = new System.Drawing.Point(298, 114);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(289, 281);
            this.panel10.TabIndex = 14;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::PanelAnchise.Properties.Resources.splitter_label;
            this.pictureBox10.Location = new System.Drawing.Point(3, 3);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(276, 20);
            this.pictureBox10.TabIndex = 66;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Visible = false;
            // 
            // ckbCheckPSTN
            // 
            this.ckbCheckPSTN.AutoSize = true;
            this.ckbCheckPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.ckbCheckPSTN.Location = new System.Drawing.Point(28, 29);
            this.ckbCheckPSTN.Name = "ckbCheckPSTN";
            this.ckbCheckPSTN.Size = new System.Drawing.Size(84, 15);
            this.ckbCheckPSTN.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbCheckPSTN.TabIndex = 12;
            this.ckbCheckPSTN.Text = "CheckPSTN";
            this.ckbCheckPSTN.UseCustomBackColor = true;
            this.ckbCheckPSTN.UseCustomForeColor = true;
            this.ckbCheckPSTN.UseSelectable = true;
            // 
            // ckbCheckGSM
            // 
            this.ckbCheckGSM.AutoSize = true;
            this.ckbCheckGSM.ForeColor = System.Drawing.Color.DimGray;
            this.ckbCheckGSM.Location = new System.Drawing.Point(28, 57);
            this.ckbCheckGSM.Name = "ckbCheckGSM";
            this.ckbCheckGSM.Size = new System.Drawing.Size(81, 15);
            this.ckbCheckGSM.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbCheckGSM.TabIndex = 13;
            this.ckbCheckGSM.Text = "CheckGSM";
            this.ckbCheckGSM.UseCustomBackColor = true;
            this.ckbCheckGSM.UseCustomForeColor = true;
            this.ckbCheckGSM.UseSelectable = true;
            // 
            // ckbAllDigit
            // 
            this.ckbAllDigit.AutoSize = true;
            this.ckbAllDigit.ForeColor = System.Drawing.Color.DimGray;
            this.ckbAllDigit.Location = new System.Drawing.Point(28, 85);
            this.ckbAllDigit.Name = "ckbAllDigit";
            this.ckbAllDigit.Size = new System.Drawing.Size(134, 15);
            this.ckbAllDigit.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbAllDigit.TabIndex = 14;
            this.ckbAllDigit.Text = "Chiama tutti i digitali";
            this.ckbAllDigit.UseCustomBackColor = true;
            this.ckbAllDigit.UseCustomForeColor = true;
            this.ckbAllDigit.UseSelectable = true;
            // 
            // ckbAllVoice
            // 
            this.ckbAllVoice.AutoSize = true;
            this.ckbAllVoice.ForeColor = System.Drawing.Color.DimGray;
            this.ckbAllVoice.Location = new System.Drawing.Point(28, 113);
            this.ckbAllVoice.Name = "ckbAllVoice";
            this.ckbAllVoice.Size = new System.Drawing.Size(129, 15);
            this.ckbAllVoice.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbAllVoice.TabIndex = 15;
            this.ckbAllVoice.Text = "Chiama tutti i vocali";
            this.ckbAllVoice.UseCustomBackColor = true;
            this.ckbAllVoice.UseCustomForeColor = true;
            this.ckbAllVoice.UseSelectable = true;
            // 
            // ckbJamming
            // 
            this.ckbJamming.AutoSize = true;
            this.ckbJamming.ForeColor = System.Drawing.Color.DimGray;
            this.ckbJamming.Location = new System.Drawing.Point(28, 253);
            this.ckbJamming.Name = "ckbJamming";
            this.ckbJamming.Size = new System.Drawing.Size(180, 15);
            this.ckbJamming.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbJamming.TabIndex = 22;
            this.ckbJamming.Text = "Rilevazione Jamming abilitato";
            this.ckbJamming.UseCustomBackColor = true;
            this.ckbJamming.UseCustomForeColor = true;
            this.ckbJamming.UseSelectable = true;
            // 
            // ckbInvertiRipristino
            // 
            this.ckbInvertiRipristino.AutoSize = true;
            this.ckbInvertiRipristino.ForeColor = System.Drawing.Color.DimGray;
            this.ckbInvertiRipristino.Location = new System.Drawing.Point(28, 225);
            this.ckbInvertiRipristino.Name = "ckbInvertiRipristino";
            this.ckbInvertiRipristino.Size = new System.Drawing.Size(168, 15);
            this.ckbInvertiRipristino.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbInvertiRipristino.TabIndex = 21;
            this.ckbInvertiRipristino.Text = "Inverti attivazione/ripristino";
            this.ckbInvertiRipristino.UseCustomBackColor = true;
            this.ckbInvertiRipristino.UseCustomForeColor = true;
            this.ckbInvertiRipristino.UseSelectable = true;
            // 
            // ckbSIA
            // 
            this.ckbSIA.AutoSize = true;
            this.ckbSIA.ForeColor = System.Drawing.Color.DimGray;
            this.ckbSIA.Location = new System.Drawing.Point(28, 197);
            this.ckbSIA.Name = "ckbSIA";
            this.ckbSIA.Size = new System.Drawing.Size(153, 15);
            this.ckbSIA.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbSIA.TabIndex = 20;
            this.ckbSIA.Text = "Aggiungi stringhe su SIA";
            this.ckbSIA.UseCustomBackColor = true;
            this.ckbSIA.UseCustomForeColor = true;
            this.ckbSIA.UseSelectable = true;
            // 
            // ckbTonoSelect
            // 
            this.ckbTonoSelect.AutoSize = true;
            this.ckbTonoSelect.ForeColor = System.Drawing.Color.DimGray;
            this.ckbTonoSelect.Location = new System.Drawing.Point(28, 141);
            this.ckbTonoSelect.Name = "ckbTonoSelect";
            this.ckbTonoSelect.Size = new System.Drawing.Size(172, 15);
            this.ckbTonoSelect.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbTonoSelect.TabIndex = 18;
            this.ckbTonoSelect.Text = "Controllo tono per selezione";
            this.ckbTonoSelect.UseCustomBackColor = true;
            this.ckbTonoSelect.UseCustomForeColor = true;
            this.ckbTonoSelect.UseSelectable = true;
            // 
            // ckbImpulsi
            // 
            this.ckbImpulsi.AutoSize = true;
            this.ckbImpulsi.ForeColor = System.Drawing.Color.DimGray;
            this.ckbImpulsi.Location = new System.Drawing.Point(28, 169);
            this.ckbImpulsi.Name = "ckbImpulsi";
            this.ckbImpulsi.Size = new System.Drawing.Size(130, 15);
            this.ckbImpulsi.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbImpulsi.TabIndex = 19;
            this.ckbImpulsi.Text = "Selezione ad impulsi";
            this.ckbImpulsi.UseCustomBackColor = true;
            this.ckbImpulsi.UseCustomForeColor = true;
            this.ckbImpulsi.UseSelectable = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.nudCreditCheckPeriod);
            this.panel11.Controls.Add(this.cmbNumSms);
            this.panel11.Controls.Add(this.lblCreditThreshold);
            this.panel11.Controls.Add(this.cmbSIA_ModeAES);
            this.panel11.Controls.Add(this.lblNumSmsRedirect);
            this.panel11.Controls.Add(this.txtCreditThreshold);
            this.panel11.Controls.Add(this.pictureBox14);
            this.panel11.Controls.Add(this.lblSIA_ModeAES);
            this.panel11.Controls.Add(this.lblSIA_Key);
            this.panel11.Controls.Add(this.txtSIA_Key);
            this.panel11.Controls.Add(this.lblURLs_Cloud);
            this.panel11.Controls.Add(this.txtURLs_Cloud);
            this.panel11.Controls.Add(this.lblUserName);
            this.panel11.Controls.Add(this.txtUserName);
            this.panel11.Controls.Add(this.txtGreeting);
            this.panel11.Controls.Add(this.lblCreditCheckPeriod);
            this.panel11.Controls.Add(this.lblDomainName);
            this.panel11.Controls.Add(this.lblGreeting);
            this.panel11.Controls.Add(this.txtDomainName);
            this.panel11.Controls.Add(this.txtPort);
            this.panel11.Controls.Add(this.lblPort);
            this.panel11.Location = new System.Drawing.Point(593, 23);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(289, 353);
            this.panel11.TabIndex = 69;
            // 
            // nudCreditCheckPeriod
            // 
            this.nudCreditCheckPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nudCreditCheckPeriod.ForeColor = System.Drawing.Color.DimGray;
            this.nudCreditCheckPeriod.Location = new System.Drawing.Point(202, 290);
            this.nudCreditCheckPeriod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCreditCheckPeriod.Name = "nudCreditCheckPeriod";
            this.nudCreditCheckPeriod.Size = new System.Drawing.Size(69, 21);
            this.nudCreditCheckPeriod.TabIndex = 61;
            this.nudCreditCheckPeriod.Visible = false;
            // 
            // cmbNumSms
            // 
            this.cmbNumSms.BackColor = System.Drawing.Color.White;
            this.cmbNumSms.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbNumSms.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbNumSms.ForeColor = System.Drawing.Color.DimGray;
            this.cmbNumSms.FormattingEnabled = true;
            this.cmbNumSms.ItemHeight = 19;
            this.cmbNumSms.Location = new System.Drawing.Point(119, 251);
            this.cmbNumSms.Name = "cmbNumSms";
            this.cmbNumSms.Size = new System.Drawing.Size(161, 25);
            this.cmbNumSms.Style = MetroFramework.MetroColorStyle.Red;
            this.cmbNumSms.TabIndex = 36;
            this.cmbNumSms.Tag = "Pieno";
            this.cmbNumSms.UseSelectable = true;
            this.cmbNumSms.Visible = false;
            // 
            // lblCreditThreshold
            // 
            this.lblCreditThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCreditThreshold.ForeColor = System.Drawing.Color.DimGray;
            this.lblCreditThreshold.Location = new System.Drawing.Point(3, 320);
            this.lblCreditThreshold.Name = "lblCreditThreshold";
            this.lblCreditThreshold.Size = new System.Drawing.Size(109, 30);
            this.lblCreditThreshold.TabIndex = 33;
            this.lblCreditThreshold.Text = "Credit Threshold";
            this.lblCreditThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreditThreshold.Visible = false;
            // 
            // cmbSIA_ModeAES
            // 
            this.cmbSIA_ModeAES.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cmbSIA_ModeAES.ForeColor = System.Drawing.Color.DimGray;
            this.cmbSIA_ModeAES.FormattingEnabled = true;
            this.cmbSIA_ModeAES.ItemHeight = 19;
            this.cmbSIA_ModeAES.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbSIA_ModeAES.Location = new System.Drawing.Point(119, 219);
            this.cmbSIA_ModeAES.Name = "cmbSIA_ModeAES";
            this.cmbSIA_ModeAES.Size = new System.Drawing.Size(160, 25);
            this.cmbSIA_ModeAES.Style = MetroFramework.MetroColorStyle.Red;
            this.cmbSIA_ModeAES.TabIndex = 57;
            this.cmbSIA_ModeAES.UseSelectable = true;
            // 
            // lblNumSmsRedirect
            // 
            this.lblNumSmsRedirect.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNumSmsRedirect.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumSmsRedirect.Location = new System.Drawing.Point(4, 288);
            this.lblNumSmsRedirect.Name = "lblNumSmsRedirect";
            this.lblNumSmsRedirect.Size = new System.Drawing.Size(109, 30);
            this.lblNumSmsRedirect.TabIndex = 31;
            this.lblNumSmsRedirect.Text = "Sms Redirect to";
            this.lblNumSmsRedirect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNumSmsRedirect.Visible = false;
            // 
            // txtCreditThreshold
            // 
            this.txtCreditThreshold.Location = new System.Drawing.Point(211, 315);
            this.txtCreditThreshold.Name = "txtCreditThreshold";
            this.txtCreditThreshold.Size = new System.Drawing.Size(69, 22);
            this.txtCreditThreshold.TabIndex = 32;
            this.txtCreditThreshold.Visible = false;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = global::PanelAnchise.Properties.Resources.splitter_label;
            this.pictureBox14.Location = new System.Drawing.Point(4, 3);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(276, 20);
            this.pictureBox14.TabIndex = 64;
            this.pictureBox14.TabStop = false;
            this.pictureBox14.Visible = false;
            // 
            // lblSIA_ModeAES
            // 
            this.lblSIA_ModeAES.ForeColor = System.Drawing.Color.DimGray;
            this.lblSIA_ModeAES.Location = new System.Drawing.Point(4, 216);
            this.lblSIA_ModeAES.Name = "lblSIA_ModeAES";
            this.lblSIA_ModeAES.Size = new System.Drawing.Size(109, 30);
            this.lblSIA_ModeAES.TabIndex = 56;
            this.lblSIA_ModeAES.Text = "_SIA_ModeAES";
            this.lblSIA_ModeAES.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSIA_Key
            // 
            this.lblSIA_Key.ForeColor = System.Drawing.Color.DimGray;
            this.lblSIA_Key.Location = new System.Drawing.Point(4, 185);
            this.lblSIA_Key.Name = "lblSIA_Key";
            this.lblSIA_Key.Size = new System.Drawing.Size(109, 30);
            this.lblSIA_Key.TabIndex = 54;
            this.lblSIA_Key.Text = "_SIA_Key";
            this.lblSIA_Key.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSIA_Key
            // 
            this.txtSIA_Key.Font = new System.Drawing.Font("Arial", 11F);
            this.txtSIA_Key.ForeColor = System.Drawing.Color.DimGray;
            this.txtSIA_Key.Location = new System.Drawing.Point(119, 188);
            this.txtSIA_Key.Name = "txtSIA_Key";
            this.txtSIA_Key.Size = new System.Drawing.Size(160, 24);
            this.txtSIA_Key.TabIndex = 53;
            // 
            // lblURLs_Cloud
            // 
            this.lblURLs_Cloud.ForeColor = System.Drawing.Color.DimGray;
            this.lblURLs_Cloud.Location = new System.Drawing.Point(4, 154);
            this.lblURLs_Cloud.Name = "lblURLs_Cloud";
            this.lblURLs_Cloud.Size = new System.Drawing.Size(109, 30);
            this.lblURLs_Cloud.TabIndex = 52;
            this.lblURLs_Cloud.Text = "_URLs_Cloud";
            this.lblURLs_Cloud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtURLs_Cloud
            // 
            this.txtURLs_Cloud.Font = new System.Drawing.Font("Arial", 11F);
            this.txtURLs_Cloud.ForeColor = System.Drawing.Color.DimGray;
            this.txtURLs_Cloud.Location = new System.Drawing.Point(119, 157);
            this.txtURLs_Cloud.Name = "txtURLs_Cloud";
            this.txtURLs_Cloud.Size = new System.Drawing.Size(160, 24);
            this.txtURLs_Cloud.TabIndex = 51;
            // 
            // lblUserName
            // 
            this.lblUserName.ForeColor = System.Drawing.Color.DimGray;
            this.lblUserName.Location = new System.Drawing.Point(4, 123);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(109, 30);
            this.lblUserName.TabIndex = 50;
            this.lblUserName.Text = "_UserName";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Arial", 11F);
            this.txtUserName.ForeColor = System.Drawing.Color.DimGray;
            this.txtUserName.Location = new System.Drawing.Point(119, 126);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(160, 24);
            this.txtUserName.TabIndex = 49;
            // 
            // txtGreeting
            // 
            this.txtGreeting.Font = new System.Drawing.Font("Arial", 11F);
            this.txtGreeting.ForeColor = System.Drawing.Color.DimGray;
            this.txtGreeting.Location = new System.Drawing.Point(119, 33);
            this.txtGreeting.Name = "txtGreeting";
            this.txtGreeting.Size = new System.Drawing.Size(160, 24);
            this.txtGreeting.TabIndex = 43;
            // 
            // lblCreditCheckPeriod
            // 
            this.lblCreditCheckPeriod.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCreditCheckPeriod.ForeColor = System.Drawing.Color.DimGray;
            this.lblCreditCheckPeriod.Location = new System.Drawing.Point(4, 247);
            this.lblCreditCheckPeriod.Name = "lblCreditCheckPeriod";
            this.lblCreditCheckPeriod.Size = new System.Drawing.Size(109, 30);
            this.lblCreditCheckPeriod.TabIndex = 35;
            this.lblCreditCheckPeriod.Text = "Credit check period";
            this.lblCreditCheckPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreditCheckPeriod.Visible = false;
            // 
            // lblDomainName
            // 
            this.lblDomainName.ForeColor = System.Drawing.Color.DimGray;
            this.lblDomainName.Location = new System.Drawing.Point(4, 92);
            this.lblDomainName.Name = "lblDomainName";
            this.lblDomainName.Size = new System.Drawing.Size(109, 30);
            this.lblDomainName.TabIndex = 48;
            this.lblDomainName.Text = "_DomainName";
            this.lblDomainName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGreeting
            // 
            this.lblGreeting.ForeColor = System.Drawing.Color.DimGray;
            this.lblGreeting.Location = new System.Drawing.Point(4, 30);
            this.lblGreeting.Name = "lblGreeting";
            this.lblGreeting.Size = new System.Drawing.Size(109, 30);
            this.lblGreeting.TabIndex = 44;
            this.lblGreeting.Text = "_Greeting";
            this.lblGreeting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDomainName
            // 
            this.txtDomainName.Font = new System.Drawing.Font("Arial", 11F);
            this.txtDomainName.ForeColor = System.Drawing.Color.DimGray;
            this.txtDomainName.Location = new System.Drawing.Point(119, 95);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(160, 24);
            this.txtDomainName.TabIndex = 47;
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Arial", 11F);
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(119, 64);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(56, 24);
            this.txtPort.TabIndex = 45;
            // 
            // lblPort
            // 
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(4, 61);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(109, 30);
            this.lblPort.TabIndex = 46;
            this.lblPort.Text = "_Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSettingsLeft
            // 
            this.pnlSettingsLeft.Controls.Add(this.btnEditName);
            this.pnlSettingsLeft.Controls.Add(this.txtDescrizione);
            this.pnlSettingsLeft.Controls.Add(this.txtSn);
            this.pnlSettingsLeft.Controls.Add(this.lblSn);
            this.pnlSettingsLeft.Controls.Add(this.pnlBoard);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(381, 572);
            this.pnlSettingsLeft.TabIndex = 73;
            // 
            // pnlBoard
            // 
            this.pnlBoard.BackColor = System.Drawing.Color.Transparent;
            this.pnlBoard.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_c_dial;
            this.pnlBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBoard.ForeColor = System.Drawing.Color.Transparent;
            this.pnlBoard.Location = new System.Drawing.Point(13, 83);
            this.pnlBoard.Name = "pnlBoard";
            this.pnlBoard.Size = new System.Drawing.Size(359, 172);
            this.pnlBoard.TabIndex = 69;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckbIP);
            this.flowLayoutPanel1.Controls.Add(this.ckbPSTN);
            this.flowLayoutPanel1.Controls.Add(this.ckbGprs);
            this.flowLayoutPanel1.Controls.Add(this.ckbGSM);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1287, 24);
            this.flowLayoutPanel1.TabIndex = 220;
            // 
            // ckbIP
            // 
            this.ckbIP.AutoSize = true;
            this.ckbIP.ForeColor = System.Drawing.Color.DimGray;
            this.ckbIP.Location = new System.Drawing.Point(13, 3);
            this.ckbIP.Name = "ckbIP";
            this.ckbIP.Size = new System.Drawing.Size(38, 15);
            this.ckbIP.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbIP.TabIndex = 75;
            this.ckbIP.Tag = "1";
            this.ckbIP.Text = "_IP";
            this.ckbIP.UseCustomBackColor = true;
            this.ckbIP.UseCustomForeColor = true;
            this.ckbIP.UseSelectable = true;
            // 
            // ckbPSTN
            // 
            this.ckbPSTN.AutoSize = true;
            this.ckbPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.ckbPSTN.Location = new System.Drawing.Point(57, 3);
            this.ckbPSTN.Name = "ckbPSTN";
            this.ckbPSTN.Size = new System.Drawing.Size(56, 15);
            this.ckbPSTN.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbPSTN.TabIndex = 74;
            this.ckbPSTN.Tag = "0";
            this.ckbPSTN.Text = "_PSTN";
            this.ckbPSTN.UseCustomBackColor = true;
            this.ckbPSTN.UseCustomForeColor = true;
            this.ckbPSTN.UseSelectable = true;
            // 
            // ckbGprs
            // 
            this.ckbGprs.AutoSize = true;
            this.ckbGprs.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGprs.Location = new System.Drawing.Point(119, 3);
            this.ckbGprs.Name = "ckbGprs";
            this.ckbGprs.Size = new System.Drawing.Size(56, 15);
            this.ckbGprs.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbGprs.TabIndex = 76;
            this.ckbGprs.Tag = "2";
            this.ckbGprs.Text = "_GPRS";
            this.ckbGprs.UseCustomBackColor = true;
            this.ckbGprs.UseCustomForeColor = true;
            this.ckbGprs.UseSelectable = true;
            // 
            // ckbGSM
            // 
            this.ckbGSM.AutoSize = true;
            this.ckbGSM.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGSM.Location = new System.Drawing.Point(181, 3);
            this.ckbGSM.Name = "ckbGSM";
            this.ckbGSM.Size = new System.Drawing.Size(53, 15);
            this.ckbGSM.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbGSM.TabIndex = 77;
            this.ckbGSM.Tag = "3";
            this.ckbGSM.Text = "_GSM";
            this.ckbGSM.UseCustomBackColor = true;
            this.ckbGSM.UseCustomForeColor = true;
            this.ckbGSM.UseSelectable = true;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnOptionTab);
            this.flpTitle.Controls.Add(this.btnAddressTab);
            this.flpTitle.Controls.Add(this.btnVocalTab);
            this.flpTitle.Controls.Add(this.btnActionTab);
            this.flpTitle.Controls.Add(this.btnMsgTab);
            this.flpTitle.Controls.Add(this.btnSmsTab);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnFormatta);
            this.flpTitle.Controls.Add(this.btnLoadFrom);
            this.flpTitle.Controls.Add(this.btnTextToSpech);
            this.flpTitle.Controls.Add(this.btnRecFrom);
            this.flpTitle.Controls.Add(this.btnActionAdd);
            this.flpTitle.Controls.Add(this.btnActionDel);
            this.flpTitle.Controls.Add(this.btnClear);
            this.flpTitle.Controls.Add(this.btnFormatSms);
            this.flpTitle.Controls.Add(this.btnNewSms);
            this.flpTitle.Controls.Add(this.btnEliminSms);
            this.flpTitle.Controls.Add(this.btnSaveSms);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(1287, 54);
            this.flpTitle.TabIndex = 219;
            // 
            // btnOptionTab
            // 
            this.btnOptionTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOptionTab.AutoSize = true;
            this.btnOptionTab.BackColor = System.Drawing.Color.Crimson;
            this.btnOptionTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnOptionTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOptionTab.FlatAppearance.BorderSize = 0;
            this.btnOptionTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOptionTab.ForeColor = System.Drawing.Color.White;
            this.btnOptionTab.Location = new System.Drawing.Point(8, 8);
            this.btnOptionTab.Name = "btnOptionTab";
            this.btnOptionTab.Size = new System.Drawing.Size(109, 40);
            this.btnOptionTab.TabIndex = 184;
            this.btnOptionTab.Tag = "_option";
            this.btnOptionTab.Text = "_OPZIONI";
            this.btnOptionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnOptionTab.UseVisualStyleBackColor = false;
            // 
            // btnAddressTab
            // 
            this.btnAddressTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddressTab.AutoSize = true;
            this.btnAddressTab.BackColor = System.Drawing.Color.PaleVioletRed;
            this.btnAddressTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_contacts;
            this.btnAddressTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddressTab.FlatAppearance.BorderSize = 0;
            this.btnAddressTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAddressTab.ForeColor = System.Drawing.Color.White;
            this.btnAddressTab.Location = new System.Drawing.Point(123, 8);
            this.btnAddressTab.Name = "btnAddressTab";
            this.btnAddressTab.Size = new System.Drawing.Size(111, 40);
            this.btnAddressTab.TabIndex = 177;
            this.btnAddressTab.Tag = "_address";
            this.btnAddressTab.Text = "_RUBRICA";
            this.btnAddressTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnAddressTab.UseVisualStyleBackColor = false;
            // 
            // btnVocalTab
            // 
            this.btnVocalTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnVocalTab.AutoSize = true;
            this.btnVocalTab.BackColor = System.Drawing.Color.Crimson;
            this.btnVocalTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_vocal;
            this.btnVocalTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnVocalTab.FlatAppearance.BorderSize = 0;
            this.btnVocalTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVocalTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnVocalTab.ForeColor = System.Drawing.Color.White;
            this.btnVocalTab.Location = new System.Drawing.Point(240, 8);
            this.btnVocalTab.Name = "btnVocalTab";
            this.btnVocalTab.Size = new System.Drawing.Size(167, 40);
            this.btnVocalTab.TabIndex = 179;
            this.btnVocalTab.Tag = "_vocal";
            this.btnVocalTab.Text = "_MESSAGGI VOCALI";
            this.btnVocalTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnVocalTab.UseVisualStyleBackColor = false;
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
            this.btnActionTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnActionTab.ForeColor = System.Drawing.Color.White;
            this.btnActionTab.Location = new System.Drawing.Point(413, 8);
            this.btnActionTab.Name = "btnActionTab";
            this.btnActionTab.Size = new System.Drawing.Size(100, 40);
            this.btnActionTab.TabIndex = 181;
            this.btnActionTab.Tag = "_action";
            this.btnActionTab.Text = "_AZIONI";
            this.btnActionTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnActionTab.UseVisualStyleBackColor = false;
            // 
            // btnMsgTab
            // 
            this.btnMsgTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMsgTab.AutoSize = true;
            this.btnMsgTab.BackColor = System.Drawing.Color.Crimson;
            this.btnMsgTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_sms;
            this.btnMsgTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMsgTab.FlatAppearance.BorderSize = 0;
            this.btnMsgTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMsgTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMsgTab.ForeColor = System.Drawing.Color.White;
            this.btnMsgTab.Location = new System.Drawing.Point(519, 8);
            this.btnMsgTab.Name = "btnMsgTab";
            this.btnMsgTab.Size = new System.Drawing.Size(127, 40);
            this.btnMsgTab.TabIndex = 182;
            this.btnMsgTab.Tag = "_msg";
            this.btnMsgTab.Text = "_MESSAGGI";
            this.btnMsgTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnMsgTab.UseVisualStyleBackColor = false;
            // 
            // btnSmsTab
            // 
            this.btnSmsTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSmsTab.AutoSize = true;
            this.btnSmsTab.BackColor = System.Drawing.Color.Crimson;
            this.btnSmsTab.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_sms;
            this.btnSmsTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmsTab.FlatAppearance.BorderSize = 0;
            this.btnSmsTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSmsTab.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSmsTab.ForeColor = System.Drawing.Color.White;
            this.btnSmsTab.Location = new System.Drawing.Point(652, 8);
            this.btnSmsTab.Name = "btnSmsTab";
            this.btnSmsTab.Size = new System.Drawing.Size(119, 40);
            this.btnSmsTab.TabIndex = 185;
            this.btnSmsTab.Tag = "_sms";
            this.btnSmsTab.Text = "_SMS COM";
            this.btnSmsTab.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnSmsTab.UseVisualStyleBackColor = false;
            this.btnSmsTab.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(777, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // btnFormatta
            // 
            this.btnFormatta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFormatta.BackColor = System.Drawing.Color.Crimson;
            this.btnFormatta.BackgroundImage = PanelAnchise.Properties.Resources.button_clear;
            this.btnFormatta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFormatta.FlatAppearance.BorderSize = 0;
            this.btnFormatta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormatta.ForeColor = System.Drawing.Color.DimGray;
            this.btnFormatta.Location = new System.Drawing.Point(791, 8);
            this.btnFormatta.Name = "btnFormatta";
            this.btnFormatta.Size = new System.Drawing.Size(40, 40);
            this.btnFormatta.TabIndex = 197;
            this.btnFormatta.Tag = "_LOAD_OUT";
            this.btnFormatta.UseVisualStyleBackColor = false;
            // 
            // btnLoadFrom
            // 
            this.btnLoadFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadFrom.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadFrom.BackgroundImage = global::PanelAnchise.Properties.Resources.button_open_rec;
            this.btnLoadFrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadFrom.Enabled = false;
            this.btnLoadFrom.FlatAppearance.BorderSize = 0;
            this.btnLoadFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadFrom.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadFrom.Location = new System.Drawing.Point(837, 8);
            this.btnLoadFrom.Name = "btnLoadFrom";
            this.btnLoadFrom.Size = new System.Drawing.Size(40, 40);
            this.btnLoadFrom.TabIndex = 192;
            this.btnLoadFrom.Tag = "_LOAD_EQ";
            this.btnLoadFrom.UseVisualStyleBackColor = false;
            // 
            // btnTextToSpech
            // 
            this.btnTextToSpech.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTextToSpech.BackColor = System.Drawing.Color.Crimson;
            this.btnTextToSpech.BackgroundImage = global::PanelAnchise.Properties.Resources.button_TTS;
            this.btnTextToSpech.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTextToSpech.Enabled = false;
            this.btnTextToSpech.FlatAppearance.BorderSize = 0;
            this.btnTextToSpech.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextToSpech.ForeColor = System.Drawing.Color.DimGray;
            this.btnTextToSpech.Location = new System.Drawing.Point(883, 8);
            this.btnTextToSpech.Name = "btnTextToSpech";
            this.btnTextToSpech.Size = new System.Drawing.Size(40, 40);
            this.btnTextToSpech.TabIndex = 193;
            this.btnTextToSpech.Tag = "_LOAD_BTN";
            this.btnTextToSpech.UseVisualStyleBackColor = false;
            // 
            // btnRecFrom
            // 
            this.btnRecFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRecFrom.BackColor = System.Drawing.Color.Crimson;
            this.btnRecFrom.BackgroundImage = global::PanelAnchise.Properties.Resources.button_rec;
            this.btnRecFrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRecFrom.Enabled = false;
            this.btnRecFrom.FlatAppearance.BorderSize = 0;
            this.btnRecFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecFrom.ForeColor = System.Drawing.Color.DimGray;
            this.btnRecFrom.Location = new System.Drawing.Point(929, 8);
            this.btnRecFrom.Name = "btnRecFrom";
            this.btnRecFrom.Size = new System.Drawing.Size(40, 40);
            this.btnRecFrom.TabIndex = 194;
            this.btnRecFrom.Tag = "_LOAD_OUT";
            this.btnRecFrom.UseVisualStyleBackColor = false;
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
            this.btnActionAdd.Location = new System.Drawing.Point(975, 8);
            this.btnActionAdd.Name = "btnActionAdd";
            this.btnActionAdd.Size = new System.Drawing.Size(40, 40);
            this.btnActionAdd.TabIndex = 195;
            this.btnActionAdd.Tag = "_LOAD_BTN";
            this.btnActionAdd.UseVisualStyleBackColor = false;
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
            this.btnActionDel.Location = new System.Drawing.Point(1021, 8);
            this.btnActionDel.Name = "btnActionDel";
            this.btnActionDel.Size = new System.Drawing.Size(40, 40);
            this.btnActionDel.TabIndex = 196;
            this.btnActionDel.Tag = "_LOAD_OUT";
            this.btnActionDel.UseVisualStyleBackColor = false;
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
            this.btnClear.Location = new System.Drawing.Point(1067, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(40, 40);
            this.btnClear.TabIndex = 198;
            this.btnClear.UseVisualStyleBackColor = false;
            // 
            // btnFormatSms
            // 
            this.btnFormatSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFormatSms.BackColor = System.Drawing.Color.Crimson;
            this.btnFormatSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnFormatSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFormatSms.FlatAppearance.BorderSize = 0;
            this.btnFormatSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormatSms.ForeColor = System.Drawing.Color.DimGray;
            this.btnFormatSms.Location = new System.Drawing.Point(1113, 8);
            this.btnFormatSms.Name = "btnFormatSms";
            this.btnFormatSms.Size = new System.Drawing.Size(40, 40);
            this.btnFormatSms.TabIndex = 203;
            this.btnFormatSms.Tag = "_LOAD_OUT";
            this.btnFormatSms.UseVisualStyleBackColor = false;
            // 
            // btnNewSms
            // 
            this.btnNewSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewSms.BackColor = System.Drawing.Color.Crimson;
            this.btnNewSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sms_add;
            this.btnNewSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNewSms.Enabled = false;
            this.btnNewSms.FlatAppearance.BorderSize = 0;
            this.btnNewSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewSms.ForeColor = System.Drawing.Color.DimGray;
            this.btnNewSms.Location = new System.Drawing.Point(1159, 8);
            this.btnNewSms.Name = "btnNewSms";
            this.btnNewSms.Size = new System.Drawing.Size(40, 40);
            this.btnNewSms.TabIndex = 199;
            this.btnNewSms.Tag = "_LOAD_OUT";
            this.btnNewSms.UseVisualStyleBackColor = false;
            this.btnNewSms.Visible = false;
            // 
            // btnEliminSms
            // 
            this.btnEliminSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEliminSms.BackColor = System.Drawing.Color.Crimson;
            this.btnEliminSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sms_clear;
            this.btnEliminSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEliminSms.FlatAppearance.BorderSize = 0;
            this.btnEliminSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminSms.ForeColor = System.Drawing.Color.White;
            this.btnEliminSms.Location = new System.Drawing.Point(1205, 8);
            this.btnEliminSms.Name = "btnEliminSms";
            this.btnEliminSms.Size = new System.Drawing.Size(40, 40);
            this.btnEliminSms.TabIndex = 202;
            this.btnEliminSms.UseVisualStyleBackColor = false;
            this.btnEliminSms.Visible = false;
            // 
            // btnSaveSms
            // 
            this.btnSaveSms.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSaveSms.BackColor = System.Drawing.Color.Crimson;
            this.btnSaveSms.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sms_save;
            this.btnSaveSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveSms.FlatAppearance.BorderSize = 0;
            this.btnSaveSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSms.ForeColor = System.Drawing.Color.DimGray;
            this.btnSaveSms.Location = new System.Drawing.Point(8, 54);
            this.btnSaveSms.Name = "btnSaveSms";
            this.btnSaveSms.Size = new System.Drawing.Size(40, 40);
            this.btnSaveSms.TabIndex = 200;
            this.btnSaveSms.Tag = "_LOAD_BTN";
            this.btnSaveSms.UseVisualStyleBackColor = false;
            this.btnSaveSms.Visible = false;
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_play.png");
            this.buttonImgList.Images.SetKeyName(1, "button_delete_1.png");
            this.buttonImgList.Images.SetKeyName(2, "button_delete_all.png");
            this.buttonImgList.Images.SetKeyName(3, "button_action_add_2.png");
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(178, 3);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(174, 32);
            this.txtSn.TabIndex = 71;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(18, 3);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(149, 32);
            this.lblSn.TabIndex = 70;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(75, 40);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(230, 26);
            this.txtDescrizione.TabIndex = 72;
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(281, 41);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 171;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // ucIAS_generic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucIAS_generic";
            this.Size = new System.Drawing.Size(1287, 650);
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayMissingPSTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCallAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatMessage)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlOptionTab.ResumeLayout(false);
            this.pnlSettingsFill.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeToniIngPSTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeDTMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeVoce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolumeBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCreditCheckPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.pnlSettingsLeft.ResumeLayout(false);
            this.pnlSettingsLeft.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
