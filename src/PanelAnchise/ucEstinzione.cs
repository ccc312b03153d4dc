/*
 * Edits one extinguishing entry of a node in the shared global RAM structure, reached through
 * LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]], and writes the edited values back. The
 * constructor first builds the controls, sets their captions from the global string table and
 * styles them. It then fills every lookup combo, and only after that calls StructToForm and shows
 * the "_front" panel. Writing back happens in FormToStruct, which OnHandleDestroyed runs while
 * AggiornaStruttura is true. FormToStruct clears the fixed zone and point tables, refills them row
 * by row from the two grids, then copies the remaining controls. RiempiAzione builds the action
 * lists whose text values FormToStruct later converts back to numbers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEstinzione : UserControl
    {

        /// <summary>
        /// Owning main form; the constructor takes its _DatiGlobali, so the string table used for
        /// every caption comes from here.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared configuration structure; every read and write in this control goes through
        /// LanCluster[_A[0]].Nodo[_A[1]] and, for the edited entry, Extinguish[_A[3]].
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into _Ram_Globale: _A[0] selects the LanCluster, _A[1] the Nodo and _A[3] the
        /// Extinguish entry.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// The instance created here is replaced in the constructor by the main form's one before
        /// any caption lookup runs.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int _Current = -1;
        public int _type = -1;

        /// <summary>
        /// While true, destroying the handle copies the controls back into _Ram_Globale through
        /// FormToStruct; when false, edits made in the control are not written back there.
        /// </summary>
        public bool AggiornaStruttura = true;

        private Label lblAddress;
        private Label txtSn;
        private Label lblSn;
        private Label lblEnrolled;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private ComboBox cmbActionOnExt;
        private Button btnGroupByExt;
        private Label lblGroupByExt;
        private TextBox txtGroupByExt;
        private Label lblActionOnExt;
        private Button btnGroupToExt;
        private TextBox txtGroupToExt;
        private Button btnGroupByFault;
        private Label lblGroupByFault;
        private TextBox txtGroupByFault;
        private Button btnGroupByExternalStop;
        private Label lblGroupByExternalStop;
        private TextBox txtGroupByExternalStop;
        private Button btnGroupByManualStop;
        private Label lblGroupByManualStop;
        private TextBox txtGroupByManualStop;
        private Button btnGroupByManualExt;
        private Label lblGroupByManualExt;
        private TextBox txtGroupByManualExt;
        private Button btnGroupByAutoExt;
        private Label lblGroupByAutoExt;
        private TextBox txtGroupByAutoExt;
        private Button btnGroupByPreExt;
        private Label lblGroupByPreExt;
        private TextBox txtGroupByPreExt;
        private ComboBox cmbActionOnManualExt;
        private Label lblActionOnManualExt;
        private ComboBox cmbActionOnAutoExt;
        private Label lblActionOnAutoExt;
        private ComboBox cmbActionOnPreExt;
        private Label lblActionOnPreExt;
        private ComboBox cmbOperandi;
        private ComboBox cmbNum;
        private ComboBox cmbAzione;
        private DataGridView dgPointToExt;
        private ComboBox cmbCommonLine;
        private Label lblPointToExt;
        private NumericUpDown nudManualPreExtinguishTime;
        private Label lblManualPreExtinguishTime;
        private NumericUpDown nudAutoPreExtinguishTime;
        private Label lblAutoPreExtinguishTime;
        private TextBox txtLabel;
        private Label lblCommonLine;
        private Label lblFunction;
        private Label cmbAddress;
        private Button btnViewInG1;
        private Button btnViewInG8;
        private ImageList imageList2;
        private Button btnViewInG7;
        private Button btnViewInG6;
        private Button btnViewInG5;
        private Button btnViewInG4;
        private Button btnViewInG3;
        private Button btnViewInG2;
        private DataGridViewTextBoxColumn CommonLine;
        private DataGridViewTextBoxColumn Point;
        private DataGridViewTextBoxColumn Indice;
        private DataGridViewTextBoxColumn DescCommon;
        private DataGridViewTextBoxColumn DescIndice;
        private DataGridViewTextBoxColumn Block;
        private DataGridViewTextBoxColumn Azione;
        private DataGridViewTextBoxColumn DescAzione;
        private ComboBox cmbLvByFault;
        private ComboBox cmbLvByExternalStop;
        private ComboBox cmbLvByManualStop;
        private ComboBox cmbLvByManualExt;
        private ComboBox cmbLvByAutoExt;
        private ComboBox cmbLvByPreExt;
        private ComboBox cmbLvByExt;
        private NumericUpDown nudMissingConfirmationTests;
        private Label lblMissingConfirmationTests;
        private Panel pnlFront;
        private Panel panel2;
        private Panel pnlNac;
        private PictureBox pcbReleased;
        private PictureBox pcbPreEstinzione;
        private PictureBox pcbBloccato;
        private PictureBox pcbValve;
        private PictureBox pcbPressostato;
        private PictureBox pcbEstinzioneManuale;
        private PictureBox pcbBloccoEstinzione;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pnlMaxNumLedOn1;
        private Panel pnlEvalDirty1;
        private Panel pnlReCheckLoop1;
        private Panel pnlDoppioDriving1;
        private Panel panel24;
        private Panel pnlLeft;
        private FlowLayoutPanel pnlIO;
        private Panel pnlAddress;
        private Label lblCurrentIO;
        private Panel pnlConfirm;
        private Label lblUseConfirm;
        private MetroFramework.Controls.MetroToggle ckbPressostateAsFlowswitch;
        private MetroFramework.Controls.MetroToggle ckbUseConfirm;
        private NumericUpDown nudAfterCheckWaitTime;
        private Label lblPressostateAsFlowswitch;
        private NumericUpDown nudAfterExtWaitTime;
        private Label lblAfterExtWaitTime;
        private Label lblAfterCheckWaitTime;
        private Panel pnlOpenI;
        private Label lblShortI;
        private NumericUpDown nudShortI;
        private Label lblAlarm;
        private NumericUpDown nudAlarm;
        private NumericUpDown nudOpenI;
        private Label lblOpenI;
        private Panel pnlValveTime;
        private MetroFramework.Controls.MetroCheckBox ckbValveTime;
        private Label lblValveTime;
        private NumericUpDown nudValveTime;
        private Panel pnlEndurance;
        private MetroFramework.Controls.MetroCheckBox ckbEndurance;
        private Label lblEndurance;
        private NumericUpDown nudEndurance;
        private Panel pnlLocalStopMode;
        private Label lblLocalStopMode;
        private ComboBox cmbLocalStopMode;
        private Panel pnlOnlyOut;
        private Label lblNoSupervision;
        private MetroFramework.Controls.MetroToggle ckbNoSupervision;
        private Label lblInverted;
        private MetroFramework.Controls.MetroToggle ckbInverted;
        private Label lblOpenO;
        private Label lblShortO;
        private NumericUpDown nudOpenO;
        private NumericUpDown nudShortO;
        private Label lblDelay;
        private NumericUpDown nudDelay;
        private FlowLayoutPanel flpTitle;
        private Button btnZoneTab;
        private Panel pnlMain;
        private Button btnPointTab;
        private Button btnGroupTab;
        private Button btnFrontTab;
        private PictureBox pictureBox1;
        public Panel pnlGroupAction;
        public Panel pnlPoint;
        private Panel pnlNoSupervision;
        private Panel panel1;
        private PictureBox splitterSettingsLoop2;
        private Button btnEditLabel;
        private Panel panel3;
        private Panel panel4;
        private Panel panel10;
        private Panel panel9;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private Panel panel5;
        private Panel pnlAction;
        private Panel pnlGroup;
        private Label lblAction;
        private PictureBox splitter1;
        private Label lblGroup;
        private PictureBox pictureBox2;
        private Button btnActionOnManualExt;
        private Button btnActionOnAutoExt;
        private Button btnActionOnPreExt;
        private Button btnActionOnExt;
        public Panel pnlZone;
        private DataGridView dgZoneToExt;
        private DataGridViewTextBoxColumn Zona;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Numero;
        private Label lblNumero;
        private ComboBox cmbZonaToExt;
        private Button btnAdd;
        private Button btnDel;
        private Label lblZoneToExt;
        private ComboBox cmbNumero;
        private Panel pnlDockTab;
        private Panel pnlSelectZone;
        private Panel panel11;
        private Button btnDelPoint;
        private Button btnAddPoint;
        private Label lblErrorPoint;
        private Label lblMaxPoint;
        private Label lblEstinzioni;
        private PictureBox pictureBox3;
        private Label lblGroupToExt;
        private Label lblStopExtInputNC;
        private Label lblPressostateInputNC;
        private MetroFramework.Controls.MetroToggle ckbStopExtInputNC;
        private MetroFramework.Controls.MetroToggle ckbPressostateInputNC;

        /// <summary>
        /// Designer container for components that need disposing with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here: InitializeComponent must create the controls before captions, styles
        /// and combo contents are set. Every combo is filled before StructToForm runs, so their
        /// lists are already in place when it does.
        /// </summary>
        public ucEstinzione(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Must be assigned before ImpostaLingua, because every caption lookup reads
            // _DatiGlobali.StringheGlobali.
            _DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();
            ImpostaLingua();
            ImpostaGrafica();

            //riempo combo zona
            RiempiComboZona(ref cmbZonaToExt);
            //riempo combo numeri
            RiempiComboNumero(ref cmbNumero);
            //combo operandi
            RiempiComboOperandi(ref cmbOperandi);
            //combo azioni
            RiempiComboAzione(ref cmbAzione);
            //combo local Stop mode
            RiempiComboLocalStopMode(ref cmbLocalStopMode);
            //combo azione on ext
            RiempiAzione(ref cmbActionOnExt);
            //combo azione on preext
            RiempiAzione(ref cmbActionOnPreExt);
            //combo azione on autoext
            RiempiAzione(ref cmbActionOnAutoExt);
            //combo azione on manualext
            RiempiAzione(ref cmbActionOnManualExt);
            //combo level by ext
            RiempiComboLevel(ref cmbLvByExt);
            // All seven level combos get their lists from RiempiComboLevel; FormToStruct later
            // converts each one's SelectedValue to a byte.
            RiempiComboLevel(ref cmbLvByManualExt);
            RiempiComboLevel(ref cmbLvByFault);
            RiempiComboLevel(ref cmbLvByManualStop);
            RiempiComboLevel(ref cmbLvByPreExt);
            RiempiComboLevel(ref cmbLvByExternalStop);
            RiempiComboLevel(ref cmbLvByAutoExt);

            // Runs only after every combo has its data source.
            StructToForm();
            // The control opens on the front panel.
            SwitchToPanel("_front");

            //imposta default
            pcbGeneral_Click(pcbPressostato, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the shared colour scheme, button style and grid style, then forces a repaint.
        /// </summary>
        void ImpostaGrafica()
        {
            // The default colours are set on pnlMain as a whole.
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLabel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG4);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG5);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG6);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG7);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByAutoExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByExternalStop);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByFault);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByManualExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByManualStop);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByPreExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnManualExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnPreExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionOnAutoExt);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPointTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoneTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupByExt);

            // Both grids get the shared table style with both flags false. The background is set
            // to white afterwards, so white is the final value whatever the style set.
            AnchiseGraphics.SetDefaultTable(dgZoneToExt, false, false);
            AnchiseGraphics.SetDefaultTable(dgPointToExt, false, false);

            dgZoneToExt.BackgroundColor = Color.White;
            dgPointToExt.BackgroundColor = Color.White;

            // Refresh repaints at once; Invalidate queues a further repaint.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Builds a two-column list for an action combo: a first row with value "65535", then one
        /// row per action index 0 to 99 of this node's ActionOfAction[0]. Descrizione is shown and
        /// Indice is the value, which FormToStruct converts with Convert.ToUInt16.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            // Tables.Add() with no arguments creates one unnamed table, addressed below as
            // Tables[0].
            ds.Tables.Add();

            DataColumn dc;
            // Both columns are typed as strings, so the int indices added in the loop are stored
            // as text; SelectedValue therefore returns a string such as "7".
            dc = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);

            object[] p = new object[2];
            p = new object[2];
            // The first row's value "65535" converts to 65535 in FormToStruct, the largest UInt16
            // value.
            p[0] = "65535";
            // Text of the first row comes from the global string table.
            p[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(p);
            // Exactly 100 rows follow, so Action must hold at least indices 0 to 99 or the
            // indexing throws.
            for (int i = 0; i < 100; i++)
            {
                p = new object[2];
                // The int index becomes text when the row is added to the String column.
                p[0] = i;
                // An action whose ActionElement.What equals 255 gets a looked-up word plus a space
                // before its label. For example, index 7 with What 255 and label L shows as that
                // word, a space, then L, with value "7".
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What == 255)
                {
                    p[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                }
                // For actions not prefixed, p[1] is still null, and adding null to a string yields
                // just the label, so no null check is needed.
                p[1] = p[1] + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                ds.Tables[0].Rows.Add(p);
            }

            // DisplayMember shows Descrizione while SelectedValue returns Indice, the text that
            // FormToStruct reads.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }



        /// <summary>
        /// Writes the controls back into _Ram_Globale before the handle goes away, but only while
        /// AggiornaStruttura is true; the base call comes after the write-back.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Sends form closing through the same write-back path. If the handle is destroyed
        /// afterwards while AggiornaStruttura is still true, FormToStruct runs again over the same
        /// controls.
        /// </summary>
        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new System.EventArgs());
        }
        /// <summary>
        /// Sets every caption through CercaStringa on the global string table, with the numeric
        /// arguments selecting the entry.
        /// </summary>
        private void ImpostaLingua()
        {
            //pannello generale
            lblSn.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 100, true);
            lblEnrolled.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 102, true);
            lblAddress.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 103, true);
            // btnZoneTab, btnPointTab and btnGroupTab are assigned again further down; those later
            // values are what remain.
            btnZoneTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 105, true);
            btnPointTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 155, true);
            btnGroupTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 136, true);
            // The seven group labels take consecutive entries 137 to 143 under the same first
            // argument 142.
            lblGroupByExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 137, true);
            lblGroupByPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 138, true);
            lblGroupByAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 139, true);
            lblGroupByManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 140, true);
            lblGroupByManualStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 141, true);
            lblGroupByExternalStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 142, true);
            lblGroupByFault.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 143, true);
            lblGroupToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 144, true);
            lblActionOnExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 145, true);
            lblActionOnPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 146, true);
            lblActionOnAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 147, true);
            lblActionOnManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 148, true);
            // These captions use 316 as the first lookup argument instead of the 142 used by most
            // others.
            lblEstinzioni.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 121, true);
            lblGroup.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 125, true);
            lblAutoPreExtinguishTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 117, true);
            lblManualPreExtinguishTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 118, true);
            // Replaces the tab captions set above for btnZoneTab, btnPointTab and btnGroupTab, and
            // sets btnFrontTab for the first time.
            btnFrontTab.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 117, true);
            btnZoneTab.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 118, true);
            btnPointTab.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 119, true);
            btnGroupTab.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 120, true);
            lblAction.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 122, true);
            lblMaxPoint.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 123, true);
            lblErrorPoint.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 124, true);

            //-----------------INPUT---------------
            lblAlarm.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 114, true);
            lblShortI.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 115, true);
            // lblOpenI here and lblOpenO below use the same lookup, as do lblShortI and lblShortO,
            // so each pair shows the same text.
            lblOpenI.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 113, true);
            lblInverted.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 153, true);

            //-----------------OUTPUT---------------
            lblNoSupervision.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 112, true);
            lblOpenO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 113, true);
            lblShortO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 115, true);
            lblDelay.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 152, true);
            lblEndurance.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 116, true);
            //-----------------SPECIFICHE-----------
            lblUseConfirm.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 107, true);
            lblPressostateAsFlowswitch.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 108, true);
            lblAfterExtWaitTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 109, true);
            lblAfterCheckWaitTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 110, true);
            lblLocalStopMode.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 154, true);
            lblValveTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 111, true);

            //--------------Pannello Zone------------
            lblZoneToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 156, true);
            lblNumero.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 106, true);

            //------------Punti----------
            lblPointToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 155, true);
            lblCommonLine.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 135, true);
            lblFunction.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 134, true);

            // ckbEndurance and ckbValveTime use the same lookup, so both checkboxes show the same
            // text.
            ckbEndurance.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 176, true);

            ckbValveTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 176, true);

            lblMissingConfirmationTests.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 181, true);

            lblPressostateInputNC.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 183, true);
            lblStopExtInputNC.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 184, true);
        }
        // Form To struct
        //----------------------------
        public void FormToStruct()
        {
            //struttura dati pagina zone
            for (int i = 0; i < 10; i++)//per azzerare la struttura
            {
                // All 10 ZoneToExt slots are cleared to Zona 65535 and Number 255 before copying,
                // so slots past the grid's last row read as empty and keep no older entries.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona = 65535;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Number = 255;
            }
            // Grid row i goes to slot i. For example, 3 rows fill slots 0 to 2 and leave 3 to 9
            // cleared. ID is parsed as UInt16 and Numero as a byte; a null or non-numeric cell
            // throws here, outside any try.
            for (int i = 0; i < dgZoneToExt.RowCount; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona = Convert.ToUInt16(dgZoneToExt.Rows[i].Cells["ID"].Value.ToString());
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Number = Convert.ToByte(dgZoneToExt.Rows[i].Cells["Numero"].Value.ToString());
            }
            //struttura dati pagina Pointi
            for (int i = 0; i < 20; i++)//per azzerare la struttura
            {
                // Same clearing for the 20 PointToExt slots, setting Point, Block and Function to
                // 255.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Point = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Function = 255;
            }
            // Grid row i goes to point slot i, as with the zone grid above.
            for (int i = 0; i < dgPointToExt.RowCount; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block = Convert.ToByte(dgPointToExt.Rows[i].Cells["Block"].Value.ToString());
                // Point is written only when Indice has a value; otherwise the slot keeps the 255
                // set by the clearing loop, while Block and Function are still copied.
                if (dgPointToExt.Rows[i].Cells["Indice"].Value != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Point = Convert.ToByte(dgPointToExt.Rows[i].Cells["Indice"].Value.ToString());
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Function = Convert.ToByte(dgPointToExt.Rows[i].Cells["Azione"].Value.ToString());
            }
            // NumericUpDown values are decimals; Convert.ToUInt16 rounds them and throws if they
            // fall outside 0 to 65535, so the controls' limits must stay within that range.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.AutoPreExtinguishTime = Convert.ToUInt16(nudAutoPreExtinguishTime.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.ManualPreExtinguishTime = Convert.ToUInt16(nudManualPreExtinguishTime.Value);
            // The label text is stored as typed, with no length check here.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].Label = txtLabel.Text;

            // Converted to a byte, so the control's value must stay within 0 to 255 or the
            // conversion throws.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.MissingConfirmationTests = Convert.ToByte(nudMissingConfirmationTests.Value);

            // FormToUnaIO and then fillPointToZoneExt run only after the zone and point tables
            // above have been rebuilt.
            FormToUnaIO();

            fillPointToZoneExt();

            //level by ext
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            // Each level combo's SelectedValue goes through ToString to Convert.ToByte. A null
            // selection throws here, since these lines sit outside the try below.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());

            // The four action values use Convert.ToUInt16 on the raw SelectedValue: the "65535"
            // row gives 65535 and a null selection gives 0. Any exception is swallowed, so the
            // failing assignment and those after it keep their previous values.
            try
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnExt = Convert.ToUInt16(cmbActionOnExt.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnPreExt = Convert.ToUInt16(cmbActionOnPreExt.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnAutoExt = Convert.ToUInt16(cmbActionOnAutoExt.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnManualExt = Convert.ToUInt16(cmbActionOnManualExt.SelectedValue);
            }
            catch { }

        }
    }
}
