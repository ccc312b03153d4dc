/*
 * Edits one panel node's compact extinguishing configuration inside the shared RAM image,
 * addressed by the cluster index _A[0] and the node index _A[1]. The constructor takes references
 * from the main form, builds and localizes the controls, fills every combo box, then calls
 * StructToForm to load the current values. When the control's handle is destroyed, or the parent
 * form closes, FormToStruct writes the grids and controls back into the node's ExtinguishCompact
 * structure if AggiornaStruttura is true. It clears the fixed-size zone and point tables first and
 * then copies the rows in. It finishes by scanning the enrolled loop, NAC, PSU, relay and 16-IO
 * modules for outputs in each configured zone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using MetroFramework;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucEstinzioneCompact : UserControl
    {
 
        /// <summary>
        /// Main form reference; the constructor takes its _DatiGlobali so that string lookups use
        /// the main form's tables.
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Shared configuration image that the control both reads from (action labels, module
        /// programming) and writes into in FormToStruct.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Index pair used by every access to the image: _A[0] selects the LanCluster and _A[1] the
        /// Nodo, so the array must hold at least two valid indices.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Zone grid; FormToStruct reads its "ID" and "Numero" cells, with row i going to
        /// ZoneToExt[i], and the reset loop before it covers indices 0–9.
        /// </summary>
        private DataGridView dgZoneToExt;
        private DataGridViewTextBoxColumn Zona;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Numero;
        /// <summary>
        /// Point grid; FormToStruct reads its "Block", "Indice" and "Azione" cells, with row i
        /// going to PointToExt[i], and the reset loop before it covers indices 0–19.
        /// </summary>
        private DataGridView dgPointToExt;
        private ImageList imageList2;
        private DataGridViewTextBoxColumn CommonLine;
        private DataGridViewTextBoxColumn Point;
        private DataGridViewTextBoxColumn Indice;
        private DataGridViewTextBoxColumn DescCommon;
        private DataGridViewTextBoxColumn DescIndice;
        private DataGridViewTextBoxColumn Block;
        private DataGridViewTextBoxColumn Azione;
        private DataGridViewTextBoxColumn DescAzione;
        private Panel pnlMain;
        private Panel pnlGroupAction;
        private Panel pnlAction;
        private Button btnActionOnManualExt;
        private Button btnActionOnAutoExt;
        private Button btnActionOnPreExt;
        private Button btnActionOnExt;
        private Label lblAction;
        private PictureBox splitter1;
        private Label lblActionOnExt;
        private ComboBox cmbActionOnPreExt;
        private Label lblActionOnAutoExt;
        private ComboBox cmbActionOnManualExt;
        private Label lblActionOnPreExt;
        private ComboBox cmbActionOnAutoExt;
        private ComboBox cmbActionOnExt;
        private Label lblActionOnManualExt;
        private Panel pnlGroup;
        private Button btnGroupToExt;
        private Label lblGroup;
        private PictureBox pictureBox2;
        private Panel panel10;
        private Label lblGroupByExt;
        private Panel panel9;
        private Button btnViewInG8;
        private Panel panel8;
        private Button btnViewInG6;
        private Panel panel7;
        private Button btnViewInG5;
        private Panel panel6;
        private Button btnViewInG4;
        private Panel panel5;
        private Button btnViewInG3;
        private Panel panel4;
        private Button btnViewInG2;
        private ComboBox cmbLvByFault;
        private Button btnViewInG1;
        private Button btnGroupByPreExt;
        private TextBox txtGroupToExt;
        private ComboBox cmbLvByExternalStop;
        private Button btnGroupByAutoExt;
        private ComboBox cmbLvByManualStop;
        private Label lblGroupByManualExt;
        private Button btnGroupByExt;
        private Label lblGroupByAutoExt;
        private ComboBox cmbLvByManualExt;
        private Button btnGroupByManualExt;
        private TextBox txtGroupByPreExt;
        private ComboBox cmbLvByAutoExt;
        private TextBox txtGroupByAutoExt;
        private Label lblGroupByManualStop;
        private ComboBox cmbLvByPreExt;
        private Label lblGroupByPreExt;
        private Button btnGroupByManualStop;
        private ComboBox cmbLvByExt;
        private Button btnViewInG7;
        private Label lblGroupByExternalStop;
        private Label lblGroupToExt;
        private Label lblGroupByFault;
        private Button btnGroupByExternalStop;
        private Button btnGroupByFault;
        private TextBox txtGroupByManualExt;
        private TextBox txtGroupByExt;
        private TextBox txtGroupByManualStop;
        private TextBox txtGroupByExternalStop;
        private TextBox txtGroupByFault;
        private Panel pnlPoint;
        private Panel panel11;
        private Label lblCommonLine;
        private Button btnDelPoint;
        private Label lblPointToExt;
        private Button btnAddPoint;
        private Label lblFunction;
        private ComboBox cmbOperandi;
        private ComboBox cmbCommonLine;
        private ComboBox cmbAzione;
        private ComboBox cmbNum;
        private Label lblErrorPoint;
        private Label lblMaxPoint;
        private Panel pnlZone;
        private Panel pnlDockTab;
        private Panel pnlSelectZone;
        private Label lblZoneToExt;
        private ComboBox cmbNumero;
        private Label lblNumero;
        private Button btnDel;
        private ComboBox cmbZonaToExt;
        private Button btnAdd;
        private Panel pnlFront;
        private Panel pnlConfirm;
        private NumericUpDown nudAfterCheckWaitTime;
        private NumericUpDown nudAfterExtWaitTime;
        private Label lblAfterExtWaitTime;
        private Label lblAfterCheckWaitTime;
        private Panel pnlValveTime;
        private MetroCheckBox ckbValveTime;
        private Label lblValveTime;
        private NumericUpDown nudValveTime;
        private Panel pnlNoSupervision;
        private MetroToggle ckbUseConfirm;
        private Label lblUseConfirm;
        private Panel panel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pnlEvalDirty1;
        private Label lblAutoPreExtinguishTime;
        private NumericUpDown nudAutoPreExtinguishTime;
        private Panel pnlReCheckLoop1;
        private Label lblManualPreExtinguishTime;
        private NumericUpDown nudManualPreExtinguishTime;
        private Panel pnlDoppioDriving1;
        private NumericUpDown nudMissingConfirmationTests;
        private Label lblMissingConfirmationTests;
        private Panel panel24;
        private Label lblEnrolled;
        private MetroToggle ckbEnrolled;
        private FlowLayoutPanel flpTitle;
        private Button btnFrontTab;
        private Button btnZoneTab;
        private Button btnPointTab;
        private Button btnGroupTab;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;

        /// <summary>
        /// When false, destroying the handle or closing the parent form leaves the structure
        /// untouched, so edits in the controls are not written back.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// Replaced in the constructor by the main form's instance before any lookup, so this
        /// initial object is only a placeholder until then.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        public int _Current = -1, _type = -1;

        private IContainer components = null;

        /// <summary>
        /// The order of steps matters: fields are set first because ImpostaLingua and RiempiAzione
        /// read _DatiGlobali and _Ram_Globale, and the combos are filled before StructToForm loads
        /// values into them.
        /// </summary>
        public ucEstinzioneCompact(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            // Must come before ImpostaLingua and RiempiAzione, which both read StringheGlobali
            // from this object.
            _DatiGlobali = _Main._DatiGlobali;

            // Creates the designer controls; all later steps touch controls and would fail on null
            // references if run earlier.
            InitializeComponent();

            ImpostaLingua();
            ImpostaGrafica();

            RiempiComboZona(ref cmbZonaToExt);
            RiempiComboNumero(ref cmbNumero);
            RiempiComboOperandi(ref cmbOperandi);
            RiempiComboAzione(ref cmbAzione);

            // All four action combos get the same list, so each offers the 65535 entry plus the
            // node's first 100 action labels.
            RiempiAzione(ref cmbActionOnExt);
            RiempiAzione(ref cmbActionOnPreExt);
            RiempiAzione(ref cmbActionOnAutoExt);
            RiempiAzione(ref cmbActionOnManualExt);

            // The seven level combos are filled here because FormToStruct later turns each
            // SelectedValue into a byte.
            RiempiComboLevel(ref cmbLvByExt);
            RiempiComboLevel(ref cmbLvByManualExt);
            RiempiComboLevel(ref cmbLvByFault);
            RiempiComboLevel(ref cmbLvByManualStop);
            RiempiComboLevel(ref cmbLvByPreExt);
            RiempiComboLevel(ref cmbLvByExternalStop);
            RiempiComboLevel(ref cmbLvByAutoExt);

            // Runs last so that every combo already has its data source when values are selected.
            StructToForm();
        }

        /// <summary>
        /// Builds a two-column table, Indice as value and Descrizione as text, and binds it to the
        /// combo. The first row carries "65535" with a localized label, and rows 0–99 carry the
        /// labels of ActionOfAction[0].Action[i] for the current node. FormToStruct later turns the
        /// selected Indice back into a UInt16, so selecting the row for action 7 stores 7.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {
            DataSet ds = new DataSet();

            // Adds an unnamed table at index 0, which the rest of the method addresses as
            // Tables[0].
            ds.Tables.Add();

            // Both columns are string columns, so the integer i assigned in the loop is stored as
            // its text form.
            DataColumn c1 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);

            object[] row = new object[2];

            row = new object[2];
            // 65535 is the largest UInt16, so it still fits the ActionOn* fields when converted
            // back in FormToStruct.
            row[0] = "65535";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 159, true);
            ds.Tables[0].Rows.Add(row);

            // Exactly 100 action entries are listed; Action must have at least 100 elements for
            // this node or the indexer throws.
            for (int i = 0; i < 100; i++)
            {
                row = new object[2];
                row[0] = i;
                row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                ds.Tables[0].Rows.Add(row);
            }

            // DataSource is assigned before DisplayMember and ValueMember; the combo then shows
            // the labels and returns Indice strings as SelectedValue.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Writes form values back before the base handler runs. If any conversion in FormToStruct
        /// throws, the exception leaves this method before base.OnHandleDestroyed is called.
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
        /// Calls the override directly with a fresh EventArgs, so the write-back and the base
        /// handler run even while the handle still exists. FormToStruct can therefore run a second
        /// time when the handle is later destroyed. Each run clears the zone and point tables
        /// before copying the grids again.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Sets every caption from _DatiGlobali.StringheGlobali through CercaStringa. Most calls
        /// pass 142 as the first argument; the front tab passes 304, and the group and action
        /// headers pass 316.
        /// </summary>
        private void ImpostaLingua()
        {
            lblEnrolled.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 102, true);

            btnZoneTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 105, true); //Zone estere
            // Same lookup arguments as lblPointToExt further down, so the tab and that label
            // always show the same text.
            btnPointTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 155, true); //Point list
            btnGroupTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 136, true); //Group list

            lblGroupByExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 137, true); //G. Extinguish on ext
            lblGroupByPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 138, true); //G. Extinguish by pre
            lblGroupByAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 139, true); //G. Extinguish by auto
            lblGroupByManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 140, true); //G. Extinguish by manual
            lblGroupByManualStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 141, true); //G. Manual stop
            lblGroupByExternalStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 142, true); //G. External stop
            lblGroupByFault.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 143, true); //G. Fault
            lblGroupToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 144, true); //G. to ext

            lblActionOnExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 145, true); //A. on ext
            lblActionOnPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 146, true); //A. on pre
            lblActionOnAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 147, true); //A. on auton
            lblActionOnManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 148, true); //A. on manual

            btnFrontTab.Text = StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 101, true); //Parametri

            lblAutoPreExtinguishTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 117, true);
            lblManualPreExtinguishTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 118, true);

            lblGroup.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 125, true); //Gruppo
            lblAction.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 122, true); //Azioni

            lblUseConfirm.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 107, true);
            lblAfterExtWaitTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 109, true);
            lblAfterCheckWaitTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 110, true);
            lblValveTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 111, true);

            lblZoneToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 156, true); //Zone to ext
            lblNumero.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 106, true); //Number

            lblPointToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 155, true); //Point to ext
            lblCommonLine.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 135, true); //Common line
            lblFunction.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 134, true); //Funzione
            ckbValveTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 176, true); //Valve by action
            lblMissingConfirmationTests.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 181, true); //Missing confirmation tests
        }

        /// <summary>
        /// Copies the editor state into the node's ExtinguishCompact structure. It resets the zone
        /// and point tables, copies the grid rows, writes the numeric and combo values, and then
        /// calls FormToUnaIO and fillPointToZoneExt.
        /// </summary>
        public void FormToStruct()
        {
            int i = 0;

            // All ten zone slots get the filler values 65535 and 255 first, so rows deleted from
            // the grid do not leave old entries behind; fillPointToZoneExt skips slots holding
            // these values.
            for (i = 0; i < 10; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona = 65535;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Number = 255;
            }

            // Each cell must be non-null and parse into range: an ID of "300" gives Zona 300,
            // while a Numero of "256" throws OverflowException and a null cell throws
            // NullReferenceException.
            for (i = 0; i < dgZoneToExt.RowCount; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona = Convert.ToUInt16(dgZoneToExt.Rows[i].Cells["ID"].Value.ToString());
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Number = Convert.ToByte(dgZoneToExt.Rows[i].Cells["Numero"].Value.ToString());
            }

            // All twenty point slots are set to 255 in Point, Block and Function before copying,
            // for the same reason as the zone reset.
            for (i = 0; i < 20; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Point = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function = 255;
            }

            // Block and Azione are required. Indice may be null, in which case Point keeps the 255
            // from the reset loop.
            for (i = 0; i < dgPointToExt.RowCount; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block = Convert.ToByte(dgPointToExt.Rows[i].Cells["Block"].Value.ToString());
                if (dgPointToExt.Rows[i].Cells["Indice"].Value != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Point = Convert.ToByte(dgPointToExt.Rows[i].Cells["Indice"].Value.ToString());
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function = Convert.ToByte(dgPointToExt.Rows[i].Cells["Azione"].Value.ToString());
            }

            // NumericUpDown values are decimal; Convert.ToUInt16 throws OverflowException if a
            // value falls outside 0–65535.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = Convert.ToUInt16(nudAutoPreExtinguishTime.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = Convert.ToUInt16(nudManualPreExtinguishTime.Value);

            // fillPointToZoneExt reads ZoneToExt from the structure, not from the grid, so it must
            // run after the zone rows have been written above.
            FormToUnaIO();
            fillPointToZoneExt();

            // Each level combo needs a selection; a null SelectedValue throws on ToString, and the
            // text must parse as a byte.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = Convert.ToByte(nudMissingConfirmationTests.Value);

            // Here SelectedValue goes straight to Convert.ToUInt16: the string "65535" gives
            // 65535, "12" gives 12, and a null selection gives 0.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = Convert.ToUInt16(cmbActionOnExt.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = Convert.ToUInt16(cmbActionOnPreExt.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = Convert.ToUInt16(cmbActionOnAutoExt.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = Convert.ToUInt16(cmbActionOnManualExt.SelectedValue);
        }

        /// <summary>
        /// For each configured zone slot, collects every output line on the node whose zone matches
        /// and whose Mode is 0. It records each match as a T_PointToZoneExt with the zone, a block
        /// number and a point number. Loop devices give block InLoop*2+InLine and the device index
        /// as point. NAC, PSU, relay and 16-IO lines give their module base plus the module index
        /// as block, and the line index as point.
        /// </summary>
        private void fillPointToZoneExt()
        {
            // If the same zone appears in two slots, its matching points are added once for each
            // slot.
            List<T_PointToZoneExt> PointToZoneExt = new List<T_PointToZoneExt>();

            for (int InZE = 0; InZE < 10; InZE++)
            {
                // A slot counts only when both fields differ from the reset fillers, so a slot
                // with a zone set but Number still 255 is skipped.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Number != 255) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona != 0xFFFF))
                {

                    for (int InLoop = 0; InLoop < 8; InLoop++)
                    {
                        for (int InLine = 0; InLine < 2; InLine++)
                        {
                            // Lines of a module that is not enrolled are never examined, whatever
                            // their zone settings.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[InLoop].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Device indices 0–240 are scanned on each line, and the index
                                // becomes Point directly, so it always fits a byte.
                                for (int InDevice = 0; InDevice < 241; InDevice++)
                                {
                                    // A device is taken only if bit 4 of its
                                    // CommonLinePrg.Flags.Enrolled is set, as tested by
                                    // AnchiseFunction.IsBitSet.
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[InLoop].LoopPrg[InLine].Device[InDevice].CommonLinePrg.Flags.Enrolled, 4))
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[InLoop].LoopPrg[InLine].Device[InDevice].CommonLinePrg.Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona)
                                        {
                                            // Only Mode 0 lines are collected; lines with the
                                            // matching zone but any other mode are left out.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[InLoop].LoopPrg[InLine].Device[InDevice].CommonLinePrg.Mode == 0)
                                            {
                                                T_PointToZoneExt Pt = new T_PointToZoneExt();
                                                Pt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona;
                                                Pt.Block = Convert.ToByte((InLoop * 2) + InLine);
                                                Pt.Point = Convert.ToByte(InDevice);

                                                PointToZoneExt.Add(Pt);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Reassigned before each module family, so every family's block numbers start
                    // from its own base constant.
                    byte blockId;
                    //First NAC
                    blockId = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    // There are 16 NAC modules with 4 lines each, and only enrolled modules are
                    // scanned. Each entry's Block is its module's, with the line in Point.
                    for (int InNac = 0; InNac < 16; InNac++)
                    {
                        // NAC lines are read from NacPrg[].CommonLinePrg, the same layout as loop
                        // devices.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[InNac].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int InLine = 0; InLine < 4; InLine++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[InNac].NacPrg[InLine].CommonLinePrg.Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[InNac].NacPrg[InLine].CommonLinePrg.Mode == 0)
                                    {
                                        T_PointToZoneExt Pt = new T_PointToZoneExt();
                                        Pt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona;
                                        Pt.Block = Convert.ToByte(InNac + blockId);
                                        Pt.Point = Convert.ToByte(InLine);

                                        PointToZoneExt.Add(Pt);
                                    }
                                }
                            }
                        }
                    }

                    //SECOND: PSU
                    blockId = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    // Four PSU modules with three lines each; they use the NacPrg layout, and the
                    // loop variable keeps the NAC name.
                    for (int InNac = 0; InNac < 4; InNac++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[InNac].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int InLine = 0; InLine < 3; InLine++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[InNac].NacPrg[InLine].CommonLinePrg.Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[InNac].NacPrg[InLine].CommonLinePrg.Mode == 0)
                                    {
                                        T_PointToZoneExt Pt = new T_PointToZoneExt();
                                        Pt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona;
                                        // Block is the PSU base plus the module index 0–3, so PSU
                                        // entries are told apart from NAC entries only by their
                                        // base constant.
                                        Pt.Block = Convert.ToByte(InNac + blockId);
                                        Pt.Point = Convert.ToByte(InLine);

                                        PointToZoneExt.Add(Pt);
                                    }
                                }
                            }
                        }
                    }


                    //THIRD: Relay
                    blockId = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    // Sixteen relay modules with four lines each; unlike NAC and PSU, Zona and
                    // Mode are read directly from RelePrg, not from CommonLinePrg.
                    for (int InRele = 0; InRele < 16; InRele++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[InRele].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int InLine = 0; InLine < 4; InLine++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[InRele].RelePrg[InLine].Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[InRele].RelePrg[InLine].Mode == 0)
                                    {
                                        T_PointToZoneExt Pt = new T_PointToZoneExt();
                                        Pt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona;
                                        Pt.Block = Convert.ToByte(InRele + blockId);
                                        Pt.Point = Convert.ToByte(InLine);

                                        PointToZoneExt.Add(Pt);
                                    }
                                }
                            }
                        }
                    }

                    //Fourth: IO16
                    blockId = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    for (int InIO16 = 0; InIO16 < 4; InIO16++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[InIO16].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int InLine = 0; InLine < 4; InLine++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[InIO16].LinePrg[InLine].Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[InIO16].LinePrg[InLine].Mode == 0)
                                    {
                                        T_PointToZoneExt Pt = new T_PointToZoneExt();
                                        Pt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[InZE].Zona;
                                        // Block is the 16-IO base plus module index 0–3, and Point
                                        // is the line index 0–3.
                                        Pt.Block = Convert.ToByte(InIO16 + blockId);
                                        Pt.Point = Convert.ToByte(InLine);

                                        PointToZoneExt.Add(Pt);
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
    }
}
