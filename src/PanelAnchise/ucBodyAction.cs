/*
 * Edits one action rule, the _BodyAction value of type T_BodyActionPrg, through a column of combo
 * boxes for the event group, cluster, panel, zone range, block, common line, start and stop point,
 * event code and flags. The parameterized constructor takes the shared _Ram_Globale data and the
 * position array _A, sets texts and style, and runs LoadF, which fills every combo and then calls
 * StructToForm to select the stored values. The combos form a chain from cluster down to stop
 * point, and each commit handler rebuilds the list of the combo below it; StructToForm walks the
 * same chain in the same order. In most combos 0 means the local cluster or panel (_A[0], _A[1])
 * and 255 means all or none, and indiceClusterFromCombo maps the cluster combo's MyCluster value
 * back to a LanCluster index. When the handle is destroyed, FormToStruct packs the controls back
 * into _BodyAction and the result is assigned to the dialer, LAN or compact dialer table chosen by
 * typeBodyAction and the slot _A[5].
 */
namespace PanelAnchise {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    /// <summary>
    /// The selection state lives in the combos themselves: handlers and FormToStruct read
    /// SelectedValue as text, so each fill method decides which values exist, and a value set from
    /// code that has no row leaves the combo without a selection.
    /// </summary>
    public class ucBodyAction : UserControl {
        /// <summary>
        /// Source of _DatiGlobali in the parameterized constructor, and passed on to the event list
        /// dialog opened by btnGroupOut_Click.
        /// </summary>
        public FormMain? _Main;
        /// <summary>
        /// Every fill reads from this object: up to 20 LanCluster entries, 49 Nodo entries per
        /// cluster, the module and terminal tables, labels, and the ContactID and SIAIP code
        /// tables. OnHandleDestroyed writes the edited rule back into one of its action tables.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale? _Ram_Globale;
        /// <summary>
        /// Save switch read by OnHandleDestroyed. StructToForm clears it when loading fails, so
        /// controls that were only partly loaded are not written back over the stored rule on
        /// close.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Indexed only at 0, 1 and 5 in this class, so the array needs at least six entries; _A[0]
        /// and _A[1] must be valid LanCluster and Nodo indices, since most methods index
        /// _Ram_Globale with them directly.
        /// </summary>
        public int[]? _A;
        /// <summary>
        /// The parameterized constructor replaces this empty instance with the main form's, which
        /// holds the string tables that every label and list text is looked up in.
        /// </summary>
        public globaldatatype _DatiGlobali = new();
        /// <summary>
        /// The rule being edited. FromEvent and ToEvent are written directly by
        /// cmbEventFast_SelectionChangeCommitted and btnGroupOut_Click, while the trigger, code and
        /// flag fields are written only by FormToStruct.
        /// </summary>
        public AnchiseGeneral.T_BodyActionPrg _BodyAction;
        /// <summary>
        /// Neither constructor sets this, so it stays 0 unless changed from outside; with 0,
        /// OnHandleDestroyed assigns the rule to no table and ucBodyAction_Load makes no
        /// type-specific change. Valid targets are 1, 2 and 3.
        /// </summary>
        public int typeBodyAction = 0;
        /// <summary>
        /// Protocol number that picks both the event-code editor and the byte encoding of
        /// CodiceEvento: 7 and 11 use the code list, 4 the beep and priority pair, and any other
        /// positive value the free text box. It starts at -1, which disables both code controls.
        /// </summary>
        public int protocollo = -1;
        private Label lblZona;
        private ComboBox? cmbZona;
        private ComboBox? cmbBlock;
        private Label? lblBlock;
        private ComboBox? cmbPuntoStop;
        private Label? lblPuntoStop;
        private Label? lblPuntoStart;
        private ComboBox? cmbPuntoStart;
        /// <summary>
        /// Its value is the full Block code that FormToStruct saves, base plus module index, or for
        /// POINT the loop number board * 2 + loop, which is also stored as is.
        /// </summary>
        private ComboBox? cmbCommonLine;
        private Label? lblLoop;
        private ComboBox? cmbZonaStop;
        private Label lblZoneStop;
        private Label lblZoneStart;
        private ComboBox? cmbZonaStart;
        private ComboBox? cmbPanel;
        private Label? lblPanel;
        private Label? lblCluster;
        private ComboBox? cmbCluster;
        private Label? lblStopEv;
        private Label? lblStartEv;
        /// <summary>
        /// Used for protocols 7 and 11 only. Its value is the code string that FormToStruct splits
        /// into CodiceEvento bytes, and "255" is the none row.
        /// </summary>
        private ComboBox? cmbCodiceEventoInviato;
        private Label? lblCodiceEventoInviato;
        /// <summary>
        /// Free-text code for positive protocols other than 4, 7 and 11; FormToStruct reads up to
        /// four characters, and each must be a decimal digit.
        /// </summary>
        private TextBox? txtCodiceEventoInviato;
        private ComboBox? cmbFlagWich;
        private Label? lblFlagWich;
        private MetroFramework.Controls.MetroCheckBox? ckbPriority;
        private Label? lblPriority;
        /// <summary>
        /// Quick event group selector. Its row value, "255" or "0" to "10", is turned into a
        /// FromEvent..ToEvent pair by the commit handler and turned back by controlloCombo.
        /// </summary>
        private ComboBox? cmbEventFast;
        private Label? lblEventFast;
        /// <summary>
        /// Hidden at design time; LoadF writes the slot index _A[5] into it.
        /// </summary>
        private Label? label1;
        private PictureBox? pictureBox3;
        /// <summary>
        /// Disabled at design time; cmbEventFast_SelectionChangeCommitted enables it on every
        /// commit, and ucBodyAction_Load can disable it again for the first compact dialer slots.
        /// </summary>
        private Button btnGroupOut;
        public Button? btnClear;
        private Panel? panel1;
        /// <summary>
        /// Hidden at design time together with its label; ucBodyAction_Load and
        /// AggiornaCodiceEventoInviato show it only when protocollo is 4.
        /// </summary>
        private ComboBox? cmbBeepCoding;
        private Label? lblBeepCoding;
        /// <summary>
        /// The protocol 4 priority, paired with cmbBeepCoding; both must hold a value other than
        /// "255" for FormToStruct to store a code.
        /// </summary>
        private ComboBox? cmbPriorityEspa;
        private Label? lblPriorityEspa;
        private IContainer components = null!;
        /// <summary>
        /// Creates the controls only and leaves _A, _Ram_Globale and _Main null, so LoadF and the
        /// commit handlers that index those fields need them set before they run.
        /// </summary>
        public ucBodyAction() {
            InitializeComponent();
        }
        /// <summary>
        /// _A is read by position: _A[0] is the local cluster index, _A[1] is the local node index
        /// and _A[5] is the index of the action slot. The constructor fills every combo and then
        /// loads the stored rule, so _A, _BodyAction and protocollo must be valid before it is
        /// called.
        /// </summary>
        public ucBodyAction(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, ref AnchiseGeneral.T_BodyActionPrg BodyAction, int _protocollo) {
            // The controls must exist before ImpostaLingua, ImpostaGrafica and the fills in LoadF
            // touch them.
            InitializeComponent();
            // Main and Ram_Globale are ref parameters, but only their current values are kept; if
            // the caller later assigns a different object to its variable, this control does not
            // see it.
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // The string tables come from the main form, and ImpostaLingua and every combo fill
            // read them, so this must come before those calls.
            _DatiGlobali = _Main._DatiGlobali;
            protocollo = _protocollo;
            // The ref parameter is read once here and never written back through; the edited rule
            // reaches the global tables only through the assignment in OnHandleDestroyed.
            _BodyAction = BodyAction;
            // Labels are set before the combos are filled, and both read the string tables loaded
            // just above.
            ImpostaLingua();
            ImpostaGrafica();
            // LoadF runs inside the constructor, before the control has a parent or is shown, so
            // ucBodyAction_Load later adjusts enabled and visible states on top of the loaded
            // values.
            LoadF();
        }
        /// <summary>
        /// Replaces the design-time texts, which start with an underscore, with the localized
        /// strings; lblStartEv and lblStopEv get texts even though they stay hidden.
        /// </summary>
        private void ImpostaLingua() {
            lblStartEv.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 101);
            lblStopEv.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 102);
            lblCluster.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 105);
            lblPanel.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 106);
            lblZona.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 107);
            lblZoneStart.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 108);
            lblZoneStop.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 109);
            lblBlock.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 110);
            lblLoop.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 111);
            lblPuntoStart.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 112);
            lblPuntoStop.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 113);
            btnClear.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 119);
            lblEventFast.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 120);
            lblFlagWich.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 137);
            lblCodiceEventoInviato.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 138);
            lblPriority.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 139);
            lblBeepCoding.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 143);
            lblPriorityEspa.Text = StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 144);
        }
        /// <summary>
        /// Applies the shared color scheme and the primary button style to the list and clear
        /// buttons; Refresh and Invalidate then redraw the control with the new colors.
        /// </summary>
        private void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(this); AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupOut); AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);
            Refresh();
            Invalidate();
        }
        /// <summary>
        /// Order matters. The combos have to hold data sources before StructToForm sets
        /// SelectedValue on them, otherwise the stored values would find no matching row.
        /// </summary>
        public void LoadF() {
            // The event group list comes first so that controlloCombo, called at the start of
            // StructToForm, has rows to select.
            riempiEventiRaggruppati(ref cmbEventFast);
            RiempiComboCluster(ref cmbCluster);
            riempiComboZone(ref cmbZona);
            // The block list is first built for the local cluster and node.
            // cmbPanel_SelectionChangeCommitted rebuilds it for whatever panel is selected.
            riempiComboBlock(ref cmbBlock, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]));
            // The panel list starts out built for the local cluster _A[0]; when StructToForm runs
            // the cluster handler, the list is rebuilt for the stored cluster unless that cluster
            // is 255.
            RiempiComboPanel(ref cmbPanel, System.Convert.ToByte(_A[0]));
            // Chooses which event-code control is visible and, for protocols 7 and 11, fills the
            // code list; it runs before StructToForm so the stored code has a row to select.
            AggiornaCodiceEventoInviato();
            // The flag, beep and priority lists must exist before StructToForm selects the stored
            // flag mask and the protocol 4 values.
            riempiComboWich(ref cmbFlagWich);
            riempiComboBeep(ref cmbBeepCoding);
            riempiComboPriority(ref cmbPriorityEspa);
            StructToForm();
            // Writes the slot number into the hidden label1.
            label1.Text = _A[5].ToString();
            // Runs again after StructToForm, so the event combo reflects FromEvent/ToEvent after
            // the other combos are loaded. The call to the commit handler then writes the matching
            // range back into _BodyAction.
            controlloCombo(_BodyAction.FromEvent, _BodyAction.ToEvent, ref cmbEventFast);
            cmbEventFast_SelectionChangeCommitted(cmbEventFast, EventArgs.Empty);
        }
        /// <summary>
        /// Lists the beep coding digits 1 to 9 plus a none row. Each real value is a single digit,
        /// which FormToStruct stores as its ASCII byte and StructToForm turns back into a
        /// one-character string; for example "5" is stored as 53.
        /// </summary>
        public void riempiComboBeep(ref ComboBox cmb) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Value", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            // The "255" row is the none choice; with it selected, FormToStruct clears all four
            // CodiceEvento bytes even if a priority is chosen.
            object[] row0 = new object[2] { "255", StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "1", "1" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "2", "2" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "3", "3" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "4", "4" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "5", "5" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "6", "6" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "7", "7" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "8", "8" };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "9", "9" };
            ds.Tables[0].Rows.Add(row0);
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Value";
        }
        /// <summary>
        /// Lists the priorities 1 to 3, each shown as its number followed by a text, plus a none
        /// row. They are stored in the same way as the beep digit, so "2" becomes byte 50 in
        /// CodiceEvento[1].
        /// </summary>
        public void riempiComboPriority(ref ComboBox cmb) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Value", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { "255", StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "1", "1 " + StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 140) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "2", "2 " + StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 141) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { "3", "3 " + StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 142) };
            ds.Tables[0].Rows.Add(row0);
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Value";
        }
        /// <summary>
        /// Runs on the Load event, after the constructor has already filled and loaded every combo,
        /// so it only changes enabled and visible states and never touches _BodyAction.
        /// </summary>
        public void ucBodyAction_Load(object sender, EventArgs e) {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") {
                // On the compact dialer table, slots with _A[5] of 1 or less get a fixed event
                // choice: the group combo and the list button are disabled. This runs after LoadF
                // has called the event commit handler, which enables btnGroupOut, so the disable
                // here stays in effect.
                if (typeBodyAction == 3) {
                    if (!(_A[5] > 1)) {
                        cmbEventFast.Enabled = false;
                        btnGroupOut.Enabled = false;
                    }
                }
            }
            // The LAN action rules (type 2) hide the priority checkbox, though FormToStruct still
            // writes its state into Flags bit 0.
            if (typeBodyAction == 2) {
                ckbPriority.Visible = false;
                lblPriority.Visible = false;
            }
            // Protocol 4 uses the beep and priority combos instead of the event code controls.
            if (protocollo == 4) {
                cmbPriorityEspa.Visible = true;
                cmbBeepCoding.Visible = true;
                lblPriorityEspa.Visible = true;
                lblBeepCoding.Visible = true;
            }
        }
        /// <summary>
        /// Closing the panel is what saves the rule: when the handle goes away the form is read
        /// back into _BodyAction and the struct is written into the slot picked by typeBodyAction
        /// and _A[5]. Setting AggiornaStruttura to false skips the save.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            // FormToStruct catches its own errors, so a form that was only partly read back is
            // still assigned to the table below; only AggiornaStruttura stops the save.
            if (AggiornaStruttura) {
                // FormToStruct must run before the copy below, or the old contents of _BodyAction
                // would be written back.
                FormToStruct();
                // typeBodyAction picks the destination: 1 is the dialer action table, 2 is the LAN
                // action table and 3 is the compact dialer table. Any other value saves nothing.
                if (typeBodyAction == 1) {
                    // With a PrgMapVersion of 12 or higher the rule goes into the Dialer4G table,
                    // otherwise into the Dialer table.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.Action[_A[5]].BodyAction = _BodyAction;
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[_A[5]].BodyAction = _BodyAction;
                } else if (typeBodyAction == 2)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[_A[5]].BodyAction = _BodyAction;
                else if (typeBodyAction == 3) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[_A[5]].BodyAction = _BodyAction;
            }
            // The base call runs after the save, whether or not the save took place.
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Reads the controls back into _BodyAction. A conversion error stops the copy, so every
        /// field set before the failing line stays updated and every field after it keeps its old
        /// value; the catch shows the error.
        /// </summary>
        private void FormToStruct() {
            // The steps run top to bottom, and the block check in the middle can override the
            // FromPoint value set before it, so their order matters.
            try {
                // In the cluster and panel combos, 0 means the local cluster or panel and 255
                // means all. Any other panel value is already that node's Hornet address and is
                // stored as it is.
                if (cmbPanel.SelectedValue != null && cmbCluster.SelectedValue != null)
                    _BodyAction.Panel = Convert.ToByte(cmbPanel.SelectedValue);
                // The value is the text of a MyCluster number, 0 or 255; Convert.ToByte of a text
                // above "255" would throw and end the copy at this point.
                if (cmbCluster.SelectedValue != null)
                    _BodyAction.Cluster = Convert.ToByte(cmbCluster.SelectedValue);
                // 65535 in both FromZone and ToZone means that no zone range is set, and
                // StructToForm checks for the same pair.
                if (cmbZonaStart.SelectedValue != null) {
                    _BodyAction.FromZone = Convert.ToUInt16(cmbZonaStart.SelectedValue);
                } else _BodyAction.FromZone = 65535;
                if (cmbZonaStop.SelectedValue != null) {
                    _BodyAction.ToZone = Convert.ToUInt16(cmbZonaStop.SelectedValue);
                } else _BodyAction.ToZone = 65535;
                if (cmbPuntoStart.SelectedValue != null) {
                    _BodyAction.FromPoint = Convert.ToByte(cmbPuntoStart.SelectedValue);
                } else _BodyAction.FromPoint = 255;
                // commonlineIvalue stays at -1 unless a block is chosen and the common-line value
                // parses as an integer. Values of -1 or 255 clear Block, FromPoint and ToPoint to
                // 255.
                int commonlineIvalue = -1;
                int indexCommonLine = 0;
                // With no block type selected, commonlineIvalue stays at -1, and the check below
                // turns that into Block 255 with both points cleared.
                if (cmbBlock.SelectedValue != null) {
                    if (cmbCommonLine.SelectedValue != null)
                        if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                            commonlineIvalue = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
                    if (commonlineIvalue >= 0) {
                        // SetIndexBlock may replace the selected common-line value with the block
                        // base code, for example with BLOCK_L_TERM for LINE. The sub-index goes to
                        // indexCommonLine, which is not stored.
                        SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());
                    }
                }
                if (commonlineIvalue >= 0 && commonlineIvalue != 255) {
                    // For example, block type NAC with a common line of BLOCK_NAC_MODULE_BASE + 2
                    // stores that sum unchanged, while LINE stores BLOCK_L_TERM whatever terminal
                    // code was selected.
                    _BodyAction.Block = Convert.ToByte(commonlineIvalue);
                } else {
                    _BodyAction.Block = 255;
                    // FromPoint is cleared here even if it was set above, so a rule with no block
                    // never keeps a point range.
                    _BodyAction.FromPoint = 255;
                    _BodyAction.ToPoint = 255;
                }
                // ToPoint is written after the block check, so a selected stop point is saved even
                // when Block was just cleared to 255.
                if (cmbPuntoStop.SelectedValue != null) {
                    _BodyAction.ToPoint = Convert.ToByte(cmbPuntoStop.SelectedValue);
                } else _BodyAction.ToPoint = 255;
                // protocollo selects how the four CodiceEvento bytes are encoded. A value of 0 or
                // below stores 255 in all four bytes.
                if (protocollo > 0) {
                    if (protocollo == 7) {
                        // With no code selected, the four bytes are left as they were, neither set
                        // nor cleared.
                        if (cmbCodiceEventoInviato.SelectedValue != null) {
                            // "255" is the none row added first by RiempiComboEventCode.
                            if (cmbCodiceEventoInviato.SelectedValue.ToString() != "255") {
                                // The protocol 7 code is stored as one digit value per byte, not
                                // as ASCII. For example, the combo value "1130" becomes the bytes
                                // 1, 1, 3, 0, and StructToForm joins them back into "1130". The
                                // value must be at least four digits long.
                                string eventCode = cmbCodiceEventoInviato.SelectedValue.ToString();
                                byte vvvv0 = Convert.ToByte(eventCode.Substring(0, 1));
                                byte vvvv1 = Convert.ToByte(eventCode.Substring(1, 1));
                                _BodyAction.CodiceEvento[0] = vvvv0;
                                _BodyAction.CodiceEvento[1] = vvvv1;
                                // With a three-character value, bytes 0 and 1 are written before
                                // Substring(3, 1) throws, so bytes 2 and 3 keep their old values
                                // and the error is shown by the catch.
                                vvvv0 = Convert.ToByte(eventCode.Substring(2, 1));
                                vvvv1 = Convert.ToByte(eventCode.Substring(3, 1));
                                _BodyAction.CodiceEvento[2] = vvvv0;
                                _BodyAction.CodiceEvento[3] = vvvv1;
                            } else {
                                _BodyAction.CodiceEvento[0] = 255;
                                _BodyAction.CodiceEvento[1] = 255;
                                _BodyAction.CodiceEvento[2] = 255;
                                _BodyAction.CodiceEvento[3] = 255;
                            }
                        }
                    } else if (protocollo == 11) {
                        // The same null rule as protocol 7: no selection leaves all four bytes
                        // unchanged.
                        if (cmbCodiceEventoInviato.SelectedValue != null) {
                            if (cmbCodiceEventoInviato.SelectedValue.ToString() != "255") {
                                // The protocol 11 code keeps only its first two characters, stored
                                // as ASCII. For example, "FA" becomes 70 and 65, and bytes 2 and 3
                                // are set to 255.
                                string eventCode = cmbCodiceEventoInviato.SelectedValue.ToString();
                                // A one-character code makes Substring(1, 1) throw before any byte
                                // is written. Encoding.ASCII turns a non-ASCII character into "?",
                                // byte 63.
                                byte[] cpp0 = Encoding.ASCII.GetBytes(eventCode.Substring(0, 1));
                                byte[] cpp1 = Encoding.ASCII.GetBytes(eventCode.Substring(1, 1));
                                _BodyAction.CodiceEvento[0] = cpp0[0];
                                _BodyAction.CodiceEvento[1] = cpp1[0];
                                _BodyAction.CodiceEvento[2] = 255;
                                _BodyAction.CodiceEvento[3] = 255;
                            } else {
                                _BodyAction.CodiceEvento[0] = 255;
                                _BodyAction.CodiceEvento[1] = 255;
                                _BodyAction.CodiceEvento[2] = 255;
                                _BodyAction.CodiceEvento[3] = 255;
                            }
                        }
                    } else if (protocollo == 4) {
                        // Protocol 4 packs the beep coding and the priority as one ASCII digit
                        // each. For example, beep "3" and priority "2" become 51 and 50. If either
                        // combo is on 255, all four bytes are cleared.
                        if (cmbBeepCoding.SelectedValue != null && cmbPriorityEspa.SelectedValue != null) {
                            if (cmbBeepCoding.SelectedValue.ToString() != "255" && cmbPriorityEspa.SelectedValue.ToString() != "255") {
                                string vvvv0 = cmbBeepCoding.SelectedValue.ToString();
                                string vvvv1 = cmbPriorityEspa.SelectedValue.ToString();
                                byte[] bt1 = Encoding.ASCII.GetBytes(vvvv0);
                                byte[] bt2 = Encoding.ASCII.GetBytes(vvvv1);
                                _BodyAction.CodiceEvento[0] = bt1[0];
                                _BodyAction.CodiceEvento[1] = bt2[0];
                                _BodyAction.CodiceEvento[2] = 255;
                                _BodyAction.CodiceEvento[3] = 255;
                            } else {
                                _BodyAction.CodiceEvento[0] = 255;
                                _BodyAction.CodiceEvento[1] = 255;
                                _BodyAction.CodiceEvento[2] = 255;
                                _BodyAction.CodiceEvento[3] = 255;
                            }
                        }
                    } else {
                        // For any other protocol each typed character must be a decimal digit. For
                        // example, "27" gives the bytes 2 and 7, and the bytes past the text
                        // length are set to 255.
                        if (txtCodiceEventoInviato.Text != "") {
                            // Convert.ToByte parses each one-character string as a number, so a
                            // letter throws a FormatException: at position 0 no byte has changed
                            // yet, and at a later position the bytes before it are already
                            // written.
                            _BodyAction.CodiceEvento[0] = Convert.ToByte(txtCodiceEventoInviato.Text.Substring(0, 1));
                            // Text past four characters is ignored; for example "12345" stores 1,
                            // 2, 3 and 4.
                            for (int i = 1; i < 4; i++) {
                                if (txtCodiceEventoInviato.Text.Length > i) {
                                    _BodyAction.CodiceEvento[i] = Convert.ToByte(txtCodiceEventoInviato.Text.Substring(i, 1));
                                } else {
                                    _BodyAction.CodiceEvento[i] = 255;
                                }
                            }
                        } else {
                            _BodyAction.CodiceEvento[0] = 255;
                            _BodyAction.CodiceEvento[1] = 255;
                            _BodyAction.CodiceEvento[2] = 255;
                            _BodyAction.CodiceEvento[3] = 255;
                        }
                    }
                } else {
                    // With protocollo 0 the text box is still enabled by
                    // AggiornaCodiceEventoInviato, but this branch stores 255 in all four bytes
                    // whatever is typed there.
                    _BodyAction.CodiceEvento[0] = 255;
                    _BodyAction.CodiceEvento[1] = 255;
                    _BodyAction.CodiceEvento[2] = 255;
                    _BodyAction.CodiceEvento[3] = 255;
                }
                // Only bits 2 and 3 of Flags are changed here; the other bits are left as they
                // are. Bit 0 of the combo value maps to bit 2 and bit 1 maps to bit 3. For
                // example, a combo value of 2 sets bit 3 only.
                if (cmbFlagWich.SelectedValue != null) {
                    // Clearing bits 2 and 3 first means a combo value of 0 leaves both off; a
                    // value of 1 then sets bit 2 only.
                    _BodyAction.Flags = AnchiseFunction.SetBit(_BodyAction.Flags, 2, false);
                    _BodyAction.Flags = AnchiseFunction.SetBit(_BodyAction.Flags, 3, false);

                    // The list offers only 0, 1 and 2, so this combo never sets bits 2 and 3
                    // together.
                    byte flag = Convert.ToByte(cmbFlagWich.SelectedValue);
                    if (AnchiseFunction.IsBitSet(flag, 0)) _BodyAction.Flags = AnchiseFunction.SetBit(_BodyAction.Flags, 2, true);
                    if (AnchiseFunction.IsBitSet(flag, 1)) _BodyAction.Flags = AnchiseFunction.SetBit(_BodyAction.Flags, 3, true);
                }
                // Bit 0 of Flags holds the priority checkbox.
                _BodyAction.Flags = AnchiseFunction.SetBit(_BodyAction.Flags, 0, ckbPriority.Checked);
            } catch (Exception ex) {
                // Only the message is shown; OnHandleDestroyed goes on to assign whatever fields
                // were written before the error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps a block type name and the selected common-line value to the value stored in Block
        /// (commonlineIvalue) and the sub-index inside that block type (indexCommonLine). GROUP,
        /// ZONE, TIMER and EQUATION are replaced by their fixed codes. Names with no branch here
        /// leave both values unchanged.
        /// </summary>
        private void SetIndexBlock(ref int indexCommonLine, ref int commonlineIvalue, string Block) {
            // Block is the cmbBlock value as text, and each comparison is exact and
            // case-sensitive.
            if (Block == "GROUP") {
                // GROUP and ZONE use a ushort conversion, and TIMER and EQUATION a byte
                // conversion, for the sub-index; a value out of that range throws to the catch in
                // FormToStruct.
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
            } else if (Block == "ZONE") {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
            } else if (Block == "TIMER") {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
            } else if (Block == "EQUATION") {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
            } else if (Block == "POINT") {
                // POINT keeps the loop number board * 2 + loop as the Block code; the byte
                // conversion only checks that it fits in 0..255.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            } else if (Block == "NAC") {
                // NAC keeps the full code and derives the module index from BLOCK_NAC_MODULE_BASE;
                // a code below the base gives a negative difference, which Convert.ToByte rejects
                // with an exception.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            } else if (Block == "PSU") {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
            } else if (Block == "RELE") {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            } else if (Block == "16IO") {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
            } else if (Block == "LINE") {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_L_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
            } else if (Block == "TERMINALI") {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_T_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
            } else if (Block == "IO") {
                // IO saves BLOCK_NAC_MODULE_BASE itself, so every IO rule stores the same Block,
                // and on load SetCommnLineBlock reads it back through the NAC range as IO on a
                // PRAESIDIA-MICRO node.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            } else if (Block == "RELE-M") {
                // RELE-M saves BLOCK_RELE_MODULE_BASE itself, in the same way as IO saves the NAC
                // base, and is read back through the relay range on a PRAESIDIA-MICRO node.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            } else if (Block == "191" || Block == "192" || Block == "193" || Block == "194") {
                // The expansion types 191 to 194 keep the selected common-line value as Block, and
                // the sub-index gets the same value.
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            } else if (Block == "248") {
                // The on-board IO type always stores BLOCK_MICRO_IO_BOARD, whatever common-line
                // value was selected.
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_MICRO_IO_BOARD);
            }
        }
        /// <summary>
        /// Loads _BodyAction into the controls. Each combo's value is set and its commit handler is
        /// called by hand, so the dependent combo downstream is refilled before it is given a
        /// value. Setting SelectedValue in code does not raise SelectionChangeCommitted. Any
        /// exception stops the load, is shown, and turns off the save on close.
        /// </summary>
        public void StructToForm() {
            try {
                // Setting the group here does not change FromEvent or ToEvent, since the commit
                // handler is not called at this point.
                controlloCombo(_BodyAction.FromEvent, _BodyAction.ToEvent, ref cmbEventFast);
                // All trigger combos start enabled; the cluster and panel handlers called below
                // then turn parts of the chain off again.
                AbilitaDisabilitaTrigger(true);
                // Cluster before panel, and panel before zone and block, because each handler
                // rebuilds the list of the next combo.
                cmbCluster.SelectedValue = Convert.ToString(_BodyAction.Cluster);
                cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);
                // Panel values are Hornet addresses, 0 or 255; the panel list was just rebuilt by
                // the cluster handler unless the stored cluster is 255, in which case the list
                // from LoadF is used.
                cmbPanel.SelectedValue = Convert.ToString(_BodyAction.Panel);
                cmbPanel_SelectionChangeCommitted(cmbPanel, EventArgs.Empty);
                // Zone "-1" means no zone range and "-2" means a range. The range handler has to
                // fill the start and stop lists before the stored zones can be selected.
                if (_BodyAction.FromZone == 65535 && _BodyAction.ToZone == 65535) cmbZona.SelectedValue = "-1"; else {
                    cmbZona.SelectedValue = "-2";
                    cmbZona_SelectionChangeCommitted(cmbZona, EventArgs.Empty);
                    // Selecting the start zone here does not run its commit handler, so the stop
                    // list built by cmbZona's handler still starts at the first listed zone rather
                    // than at FromZone.
                    cmbZonaStart.SelectedValue = Convert.ToString(_BodyAction.FromZone);
                    cmbZonaStop.SelectedValue = Convert.ToString(_BodyAction.ToZone);
                }
                // Rebuilds the block, common-line and start-point lists from the stored Block
                // code, with inOut 1 so the block handler runs. It always passes 0 as
                // commonlineIvalue.
                SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, 0, _BodyAction.Block, 1);
                // The start-point list was just built by SetCommnLineBlock for the stored Block
                // code.
                cmbPuntoStart.SelectedValue = Convert.ToString(_BodyAction.FromPoint);
                // A Block of 0 together with both points at 255 is shown as no block.
                if (_BodyAction.Block == 0 && _BodyAction.FromPoint == 255 && _BodyAction.ToPoint == 255) {
                    cmbBlock.SelectedValue = "255";
                    cmbBlock_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);
                }
                // The stop-point list depends on the chosen start point, so it is rebuilt before
                // ToPoint is selected.
                if (_BodyAction.Block != 255) {
                    cmbPuntoStart_SelectionChangeCommitted(cmbPuntoStart, EventArgs.Empty);
                }
                // No point list holds 255, since the widest one lists indices 0 to 240, so a
                // ToPoint of 255 selects nothing here.
                cmbPuntoStop.SelectedValue = Convert.ToString(_BodyAction.ToPoint);
                // With protocollo 0 or below, the code controls stay as
                // AggiornaCodiceEventoInviato set them.
                if (protocollo > 0) {
                    // A code is shown only when its first two bytes are both set. Otherwise the
                    // combo goes to "255" and the text box is emptied.
                    if (_BodyAction.CodiceEvento[0] != 255 && _BodyAction.CodiceEvento[1] != 255) {
                        if (protocollo == 7) {
                            byte cv0 = _BodyAction.CodiceEvento[0];
                            byte cv1 = _BodyAction.CodiceEvento[1];
                            byte cv2 = _BodyAction.CodiceEvento[2];
                            byte cv3 = _BodyAction.CodiceEvento[3];
                            // A byte of 255 in position 2 or 3 adds the text "255"; for example 1,
                            // 1, 255, 255 gives "11255255", which has no row in the code list.
                            string ev = Convert.ToString(cv0.ToString() + cv1.ToString() + cv2.ToString() + cv3.ToString());
                            cmbCodiceEventoInviato.SelectedValue = ev.ToString();
                        } else if (protocollo == 11) {
                            byte pp0 = _BodyAction.CodiceEvento[0];
                            byte pp1 = _BodyAction.CodiceEvento[1];
                            // The reverse of the protocol 11 save. For example, the bytes 70 and
                            // 65 show as "FA".
                            string ev = char.ConvertFromUtf32(pp0) + char.ConvertFromUtf32(pp1);
                            cmbCodiceEventoInviato.SelectedValue = ev.ToString();
                        } else if (protocollo == 4) {
                            byte b1 = _BodyAction.CodiceEvento[0];
                            byte b2 = _BodyAction.CodiceEvento[1];
                            // char.ConvertFromUtf32(51) is "3", the beep row value that
                            // FormToStruct stored as byte 51.
                            cmbBeepCoding.SelectedValue = Convert.ToString(char.ConvertFromUtf32(b1));
                            cmbPriorityEspa.SelectedValue = Convert.ToString(char.ConvertFromUtf32(b2));
                        } else {
                            // Free-text codes: each byte becomes its decimal text; for example the
                            // bytes 2, 7, 255, 255 give "27".
                            byte v1 = _BodyAction.CodiceEvento[0];
                            byte v2 = _BodyAction.CodiceEvento[1];
                            byte v3 = _BodyAction.CodiceEvento[2];
                            byte v4 = _BodyAction.CodiceEvento[3];
                            string vv = "";
                            // A byte of 255 marks an unused position, so it adds no character.
                            if (v1 != 255) vv = v1.ToString();
                            if (v2 != 255) vv += v2.ToString();
                            if (v3 != 255) vv += v3.ToString();
                            if (v4 != 255) vv += v4.ToString();
                            txtCodiceEventoInviato.Text = vv.ToString();
                        }
                    } else {
                        cmbCodiceEventoInviato.SelectedValue = "255";
                        txtCodiceEventoInviato.Text = "";
                    }
                }
                // The reverse of the flag packing in FormToStruct: Flags bit 2 maps to combo bit 0
                // and Flags bit 3 maps to combo bit 1.
                byte tmpId = 0;
                if (AnchiseFunction.IsBitSet(_BodyAction.Flags, 2)) tmpId = AnchiseFunction.SetBit(tmpId, 0, true);
                if (AnchiseFunction.IsBitSet(_BodyAction.Flags, 3)) tmpId = AnchiseFunction.SetBit(tmpId, 1, true);
                // tmpId ends up between 0 and 3 and is selected as text; 0, 1 and 2 have rows in
                // the flag list.
                cmbFlagWich.SelectedValue = Convert.ToString(tmpId);
                ckbPriority.Checked = AnchiseFunction.IsBitSet(_BodyAction.Flags, 0);
            } catch (Exception ex) {
                AggiornaStruttura = false;
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Picks the block type in cmbBlock from the Block code by range, fills the point list for
        /// it and selects the common line. inOut 1 also runs the block handler, so the common-line
        /// list exists before it is selected. inOut 0 forces the local cluster and node for the
        /// types that check it.
        /// </summary>
        public void SetCommnLineBlock(ref ComboBox Block, ref ComboBox CommonLine, ref ComboBox Point, int commonlineIvalue, byte indexCommonLine, byte inOut) {
            // Panel and cluster come from the combos, not from the arguments; 0 stands for the
            // local one and 255 for all.
            int panel = -1;
            if (cmbPanel.SelectedValue.ToString() == "0") {
                panel = 0;
            } else if (cmbPanel.SelectedValue.ToString() == "255") {
                panel = 255;
            } else {
                if (cmbPanel.SelectedValue != null) panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
            }
            int cluster = -1;
            if (cmbCluster.SelectedValue.ToString() == "0") {
                cluster = 0;
            } else if (cmbCluster.SelectedValue.ToString() == "255") {
                cluster = 255;
            } else {
                if (cmbCluster.SelectedValue != null) cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
            }
            // Panel 0 and cluster 0 mean the local one, so they are replaced by _A[1] and _A[0]
            // before any array is indexed.
            if (panel == 0) panel = _A[1];
            if (cluster == 0) cluster = _A[0];
            // From here on, cluster is a LanCluster index; 255 stays 255, and any other value is
            // looked up by MyCluster.
            cluster = indiceClusterFromCombo(Convert.ToByte(cluster));
            Point.Enabled = false;
            // Codes below BLOCK_NAC_MODULE_BASE are loop addresses, two loops per board. For
            // example, the code 5 is board 2, loop 1.
            if (indexCommonLine < AnchiseFunction.BLOCK_NAC_MODULE_BASE) {
                Block.SelectedValue = "POINT";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                // For POINT the Block code is the loop number itself, so it is also the value to
                // select in the common-line list.
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                byte Da = 0;
                byte loopP = 0;
                Da = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                loopP = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                // RiempiComboPoint checks the panel combo to decide whether these indices are used
                // to read real devices; with the panel on 255 it builds generic names and the node
                // tables are not read.
                RiempiComboPoint(ref Point, Da, loopP, Convert.ToByte(cluster), Convert.ToByte(panel));
                Point.Enabled = true;
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_PSU_MODULE_BASE) {
                // On a PRAESIDIA-MICRO node the NAC code range is shown as the IO type, and the
                // relay range further down as RELE-M.
                if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO") {
                    Block.SelectedValue = "NAC";
                    if (inOut == 1) {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    if (inOut == 0) {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboNac(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else {
                    Block.SelectedValue = "IO";
                    if (inOut == 1) {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    // On a PRAESIDIA-MICRO node every code in the NAC range maps to the single IO
                    // type, matching the single IO row in CaricaCommonLine.
                    indexCommonLine = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    if (inOut == 0) {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboIO(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }

            } else if (indexCommonLine >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_RELE_MODULE_BASE) {
                // PSU has no PRAESIDIA-MICRO variant here and always reads the PSU module tables
                // of the selected node.
                Block.SelectedValue = "PSU";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                RiempiComboPsu(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_LED_MODULE_BASE) {
                if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO") {
                    Block.SelectedValue = "RELE";
                    if (inOut == 1) {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    if (inOut == 0) {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboRele(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else {
                    Block.SelectedValue = "RELE-M";
                    if (inOut == 1) {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    if (inOut == 0) {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboRELE_T(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_LED_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_16_IO_MODULE_BASE) {
                // LED fills no point list, and CaricaCommonLine also leaves its common-line list
                // empty, so only the block type is restored.
                Block.SelectedValue = "LED";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }

                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_L_TERM) {
                Block.SelectedValue = "16IO";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                RiempiCombo16IO(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_L_TERM && indexCommonLine < AnchiseFunction.BLOCK_T_TERM) {
                // Every code from BLOCK_L_TERM up to, but not including, BLOCK_T_TERM is shown as
                // LINE, and the point list holds the terminal values returned by
                // AnchiseFunction.IsLine.
                Block.SelectedValue = "LINE";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                indexCommonLine = AnchiseFunction.BLOCK_L_TERM;
                if (inOut == 0) {
                    panel = _A[1];
                    cluster = _A[0];
                }
                RiempiComboLINE(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_T_TERM && indexCommonLine < AnchiseFunction.BLOCK_CONV_EXP_1) {
                // This branch selects "TERMINALE", while SetIndexBlock and CaricaCommonLine check
                // for "TERMINALI".
                Block.SelectedValue = "TERMINALE";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                indexCommonLine = AnchiseFunction.BLOCK_T_TERM;
                if (inOut == 0) {
                    panel = _A[1];
                    cluster = _A[0];
                }
                RiempiComboTERMINALI(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
            } else if (indexCommonLine >= AnchiseFunction.BLOCK_CONV_EXP_1 && indexCommonLine <= AnchiseFunction.BLOCK_CONV_EXP_4) {
                // The expansion codes BLOCK_CONV_EXP_1..4 are themselves the cmbBlock values. The
                // expansion number passed on is the offset from BLOCK_CONV_EXP_1, from 0 to 3.
                Block.SelectedValue = Convert.ToString(indexCommonLine);
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                if (inOut == 0) {
                    panel = _A[1];
                    cluster = _A[0];
                }
                RiempiComboLine_EXP(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0, Convert.ToByte(indexCommonLine - AnchiseFunction.BLOCK_CONV_EXP_1));
            } else if (indexCommonLine == AnchiseFunction.BLOCK_MICRO_IO_BOARD) {
                // The on-board IO type matches only the exact code BLOCK_MICRO_IO_BOARD.
                Block.SelectedValue = "248";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                if (inOut == 0) {
                    panel = _A[1];
                    cluster = _A[0];
                }
                RiempiComboLine_BOARD(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
            } else if (indexCommonLine == 255) {
                // No block: the common-line list holds only its 255 row, and no point list is
                // filled.
                Block.SelectedValue = "255";
                if (inOut == 1) {
                    if (cmbBlock.SelectedValue != null)
                        cmbBlock_SelectionChangeCommitted(Block, EventArgs.Empty);
                }
                CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue));
            }

        }
        /// <summary>
        /// Runs when a common line is chosen. It fills the start-point list for the chosen block
        /// type and returns the raw common-line value and the sub-index through the ref parameters.
        /// Any exception leaves the values as they were reset at the top.
        /// </summary>
        public void SelectCommnLineBlock(ComboBox Block, ComboBox CommonLine, ref ComboBox Point, ref int commonlineIvalue, ref byte indexCommonLine) {
            try {
                commonlineIvalue = -1;
                indexCommonLine = 0;
                // Point is enabled first; only the no-block branch below turns it off again.
                Point.Enabled = true;
                int panel = -1;
                if (cmbPanel.SelectedValue.ToString() == "0") {
                    panel = 0;
                } else if (cmbPanel.SelectedValue.ToString() == "255") {
                    panel = 255;
                } else {
                    if (cmbPanel.SelectedValue != null) panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
                }
                int cluster = -1;
                if (cmbCluster.SelectedValue.ToString() == "0") {
                    cluster = 0;
                } else if (cmbCluster.SelectedValue.ToString() == "255") {
                    cluster = 255;
                } else {
                    if (cmbCluster.SelectedValue != null) cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
                }
                if (panel == 0) panel = _A[1];
                if (cluster == 0) cluster = _A[0];
                cluster = indiceClusterFromCombo(Convert.ToByte(cluster));
                // Returns early when no block type is selected, so Point stays enabled and both
                // outputs stay at -1 and 0.
                if (Block.SelectedValue == null) return;
                if (Block.SelectedValue.ToString() == "255") {
                    // No block: commonlineIvalue becomes 255, and the point list keeps its old
                    // rows but is disabled.
                    commonlineIvalue = Convert.ToByte(Block.SelectedValue);
                    Point.Enabled = false;
                } else if (Block.SelectedValue.ToString() == "POINT") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    byte tmpFullAdd = 0;
                    byte tmpBit = 0;
                    // The same loop split as in SetCommnLineBlock: value / 2 is the board and
                    // value % 2 is the loop.
                    tmpFullAdd = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                    tmpBit = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                    RiempiComboPoint(ref Point, tmpFullAdd, tmpBit, Convert.ToByte(cluster), Convert.ToByte(panel));
                } else if (Block.SelectedValue.ToString() == "NAC") {
                    // Here the module number, the code minus BLOCK_NAC_MODULE_BASE, is passed to
                    // the fill, so the point list shows that module's outputs; for example base +
                    // 3 lists the outputs of module 3.
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "PSU") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "RELE") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "LED") {
                    // LED sets both outputs but fills no point list.
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
                } else if (Block.SelectedValue.ToString() == "16IO") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "191") {
                    // RiempiComboLine_EXP takes its terminal range from its last argument, 0 to 3
                    // for the types 191 to 194, not from the Block argument.
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 0);
                } else if (Block.SelectedValue.ToString() == "192") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 1);
                } else if (Block.SelectedValue.ToString() == "193") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 2);
                } else if (Block.SelectedValue.ToString() == "194") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 3);
                } else if (Block.SelectedValue.ToString() == "248") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboLine_BOARD(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "LINE") {
                    // LINE, TERMINALE, IO and RELE-M build their point lists from fixed terminal
                    // or relay ranges of the node, so no module number is worked out for them.
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboLINE(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "TERMINALE") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboTERMINALI(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "IO") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboIO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "RELE-M") {
                    commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                    RiempiComboRELE_T(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                } else if (Block.SelectedValue.ToString() == "255") {
                    commonlineIvalue = 255;
                    indexCommonLine = 255;
                }
            } catch (Exception ex) {
            }
        }
        /// <summary>
        /// Lists the NAC outputs of one module, four per module, from DaNac upward. With cluster or
        /// panel at 255 there is no real node, so generic numbered names are used.
        /// </summary>
        public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            // Labels come from NacsModule[Block], so Block here must be a module index, not a full
            // Block code.
            if (Cluster != 255 && Panel != 255) {
                // DaNac trims the start of the list, which is how a stop list is kept at or after
                // the start point; for example DaNac 2 lists outputs 2 and 3 only.
                for (int i = DaNac; i < 4; i++) {
                    row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (int i = DaNac; i < 4; i++) {
                    row0 = new object[2] { i, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 131) + " " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// PSU modules have three outputs each.
        /// </summary>
        public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            // The same layout as RiempiComboNac, reading PSUModule[Block]; DaNac 3 or above gives
            // an empty list.
            if (Cluster != 255 && Panel != 255) {
                for (int i = DaNac; i < 3; i++) {
                    row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (int i = DaNac; i < 3; i++) {
                    row0 = new object[2] { i, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 132) + " " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists the relays of RelayModule[Block] from DaNac upward; with DaNac at or above max,
        /// for example DaNac 1 on a node limited to one relay, the list is empty.
        /// </summary>
        public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            // Only PRAESIDIA and PRAESIDIA-ULTRA nodes list four relays per module. Other real
            // nodes list one, and generic lists keep four.
            int max = 4;
            if (Panel != 255 && Cluster != 255)
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    max = 1;
            if (Cluster != 255 && Panel != 255) {
                for (int i = DaNac; i < max; i++) {
                    row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (int i = DaNac; i < max; i++) {
                    row0 = new object[2] { i, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 133) + " " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// The value of each row is the position inside its expansion, not the terminal number. For
        /// example, with Exp 1 the terminals 26..40 become the values 0..14 and are shown as
        /// 27..41. DaNac is used only for the generic list.
        /// </summary>
        public void RiempiComboLine_EXP(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac, byte Exp) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            byte ComboDa = 0;
            byte ComboA = 0;
            // With the panel or cluster on 255, the list holds the generic lines from DaNac to 70,
            // and each row's value is its own index.
            if (Panel == 255 || Cluster == 255) {
                for (byte i = DaNac; i < 71; i++) {
                    row0 = new object[2] { i, "LINE " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                // Exp values above 3 leave both bounds at 0, so the list holds the single terminal
                // 0 and its value is -11.
                int f = 11;
                if (Exp == 0) {
                    ComboDa = 11;
                    ComboA = 25;
                } else if (Exp == 1) {
                    ComboDa = 26;
                    ComboA = 40;
                    f = 26;
                } else if (Exp == 2) {
                    ComboDa = 41;
                    ComboA = 55;
                    f = 41;
                } else if (Exp == 3) {
                    ComboDa = 56;
                    ComboA = 70;
                    f = 56;
                }
                // For example, with Exp 0 the terminals 11 to 25 give the values 0 to 14, with
                // labels ending in 12 to 26.
                for (byte i = ComboDa; i <= ComboA; i++) {
                    row0 = new object[2] { i - f, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// The on-board IO lists terminals 0..10 with their own index as the value.
        /// </summary>
        public void RiempiComboLine_BOARD(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            byte ComboDa = 0;
            byte ComboA = 0;
            if (Panel == 255 || Cluster == 255) {
                for (byte i = DaNac; i < 71; i++) {
                    row0 = new object[2] { i, "LINE " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                int f = 0;
                ComboDa = 0;
                ComboA = 11;
                // The start point is not applied on the real-node path, so a stop list built here
                // always begins at terminal 0.
                for (byte i = ComboDa; i < ComboA; i++) {
                    row0 = new object[2] { i - f, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists the 16 lines of IOModule16[Block] from DaNac upward, or generic numbered names
        /// when the cluster or panel is 255.
        /// </summary>
        public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            if (Cluster != 255 && Panel != 255) {
                for (int i = DaNac; i < 16; i++) {
                    row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (int i = DaNac; i < 16; i++) {
                    row0 = new object[2] { i, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 134) + " " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Only terminals that exist appear: 0..10 on the board, and 11..25, 26..40, 41..55 and
        /// 56..70 only when the matching ExpansionPrgs entry has a non-zero Type.
        /// AnchiseFunction.IsLine then filters them and sets the value stored for each row.
        /// </summary>
        public void RiempiComboLINE(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            if (Panel == 255 || Cluster == 255) {
                for (byte i = DaNac; i < 71; i++) {
                    row0 = new object[2] { i, "LINE " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                // Both the generic and the real-node lists start at DaNac, which is the start
                // terminal when this fills a stop list.
                for (byte i = DaNac; i < 71; i++) {
                    bool valido = false;
                    // The expansion check reads the local cluster _A[0], while the labels below
                    // come from the Cluster argument.
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0) {
                        valido = true;
                    } else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0) {
                        valido = true;
                    } else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0) {
                        valido = true;
                    } else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0) {
                        valido = true;
                    } else if (i < 11) {
                        valido = true;
                    }
                    if (valido) {
                        int indiceTerm = -1;
                        if (AnchiseFunction.IsLine(i, ref indiceTerm)) {
                            // The label ends with the 1-based terminal number, for example
                            // terminal 11 ends with " 12", while the value is whatever
                            // AnchiseFunction.IsLine returned for it.
                            row0 = new object[2] { indiceTerm, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString() };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Uses the same fitted-expansion filter as RiempiComboLINE, with
        /// AnchiseFunction.IsTerminal choosing the rows and their values.
        /// </summary>
        public void RiempiComboTERMINALI(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            if (Panel == 255 || Cluster == 255) {
                for (byte i = DaNac; i < 71; i++) {
                    row0 = new object[2] { i, "TERMINALI " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (byte i = DaNac; i < 71; i++) {
                    bool valido = false;
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0) {
                        valido = true;
                    } else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0) {
                        valido = true;
                    } else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0) {
                        valido = true;
                    } else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0) {
                        valido = true;
                    } else if (i < 11) {
                        valido = true;
                    }
                    if (valido) {
                        int indiceTerm = -1;
                        if (AnchiseFunction.IsTerminal(i, ref indiceTerm)) {
                            row0 = new object[2] { indiceTerm, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString() };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Uses the same filter as RiempiComboLINE, with AnchiseFunction.IsIO choosing the rows and
        /// their values.
        /// </summary>
        public void RiempiComboIO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            if (Panel == 255 || Cluster == 255) {
                for (byte i = DaNac; i < 71; i++) {
                    row0 = new object[2] { i, "IO " + (i + 1).ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                // For IO the expansion check reads only the local node _A[0]/_A[1], whatever panel
                // is passed in.
                for (byte i = DaNac; i < 71; i++) {
                    bool valido = false;
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) {
                        valido = true;
                    } else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) {
                        valido = true;
                    } else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) {
                        valido = true;
                    } else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) {
                        valido = true;
                    } else if (i < 11) {
                        valido = true;
                    }
                    if (valido) {
                        int indiceTerm = -1;
                        if (AnchiseFunction.IsIO(i, ref indiceTerm)) {
                            row0 = new object[2] { indiceTerm, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString() };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists one single entry, index 0, for the relay on the main board.
        /// </summary>
        public void RiempiComboRELE_T(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            if (Panel == 255 || Cluster == 255) {
                row0 = new object[2] { 0, "RELE" };
                ds.Tables[0].Rows.Add(row0);
            } else {
                row0 = new object[2] { 0, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg.Label };
                ds.Tables[0].Rows.Add(row0);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists the enrolled devices 0..240 of one loop, where bit 4 of Enrolled marks a device as
        /// present. When the panel is "all" (255), every address gets a generic name. No row is
        /// left selected.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop, byte Cluster, byte Panel) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            // Tests the panel combo itself, not the Panel argument, to choose between real devices
            // and generic names.
            if (cmbPanel.SelectedValue.ToString() != "255") {
                for (int i = 0; i < 241; i++) {
                    // Only devices with bit 4 set appear, so a row's position is not its address;
                    // for example, with only devices 3 and 7 enrolled, the list has two rows with
                    // values 3 and 7.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4)) {
                        row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label + " (" + Convert.ToString(i) + ")" };
                        ds.Tables[0].Rows.Add(row0);
                    }
                }
            } else {
                for (int i = 0; i < 241; i++) {
                    // Generic rows cover all 241 addresses, shown with their 0-based number.
                    row0 = new object[2] { i, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 135) + " " + i.ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }
        /// <summary>
        /// Switches every trigger combo, from cluster down to stop point, to the same state; the
        /// event group, code and flag controls are left alone.
        /// </summary>
        public void AbilitaDisabilitaTrigger(bool val) {
            cmbCluster.Enabled = val;
            cmbPanel.Enabled = val;
            cmbZona.Enabled = val;
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
            cmbBlock.Enabled = val;
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
        }
        /// <summary>
        /// Closing the form calls OnHandleDestroyed directly, so the save can run once here and
        /// again when the handle is really destroyed.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e) {
            OnHandleDestroyed(new EventArgs());
        }
        /// <summary>
        /// Clears the trigger combos and then disables everything below the cluster, so among the
        /// triggers only the cluster combo stays enabled. The button is hidden at design time.
        /// </summary>
        public void btnClear_Click(object sender, EventArgs e) {
            ClearCombo();
            AbilitaDisabilitaTriggerCluster(false);
        }
        /// <summary>
        /// Puts every trigger combo on its "none/all" value. The event combo handler is called so
        /// FromEvent and ToEvent become 254..254.
        /// </summary>
        public void ClearCombo() {
            cmbEventFast.SelectedValue = "255";
            cmbEventFast_SelectionChangeCommitted(cmbEventFast, EventArgs.Empty);
            // These assignments do not run the cluster, panel, zone or block handlers, so the
            // lists below keep their rows; a value with no row, such as "255" in a point list,
            // leaves that combo without a selection.
            cmbPanel.SelectedValue = "255";
            cmbCluster.SelectedValue = "255";
            cmbZona.SelectedValue = "-1";
            cmbZonaStart.SelectedValue = -1;
            cmbZonaStop.SelectedValue = -1;
            cmbBlock.SelectedValue = "255";
            cmbCommonLine.SelectedValue = "255";
            cmbPuntoStart.SelectedValue = "255";
            cmbPuntoStop.SelectedValue = "255";
        }
        /// <summary>
        /// Row 255 means no event. Rows 0..10 are the quick groups handled in
        /// cmbEventFast_SelectionChangeCommitted, and 10 is the custom range edited in the list
        /// dialog.
        /// </summary>
        public void riempiEventiRaggruppati(ref ComboBox cmb) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("N°", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            // The values are added as ints, but the column type is string, so the table stores the
            // text "255", "0" and so on; the handlers compare SelectedValue.ToString() with those
            // strings. The none row uses 255, while the rule stores 254..254 for none.
            object[] row0 = new object[2] { 255, StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 122) };
            ds.Tables[0].Rows.Add(row0);
            for (int i = 0; i <= 10; i++) {
                row0 = new object[2] { i, StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 144 + i) };
                ds.Tables[0].Rows.Add(row0);
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Builds a 255 none row and one row for each even event number enabled in cluster 0, with
        /// its text from the event section of the string table.
        /// </summary>
        public void riempiEventiALL(ref ComboBox cmb) {
            cmb.Items.Clear();
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("N°", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { 255, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 121) };
            ds.Tables[0].Rows.Add(row0);
            for (int i = 0; i < 255; i++) {
                // Only even event numbers that are enabled in cluster 0 are listed. The string ids
                // jump at 100: for example, event 100 reads id 601, while event 98 reads id 199.
                if (_Ram_Globale.LanCluster[0].Eventi[i] && i % 2 == 0) {
                    row0 = new object[2];
                    row0[0] = i;
                    if (i < 99) row0[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i);
                    else if (i >= 100) row0[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i);
                    else if (i == 99) row0[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i);
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        public void riempiEventiDaSel(ref ComboBox cmb, int filtro) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("N°", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0;
            // For example, filtro 40 lists the enabled even events from 40 to 254, with no none
            // row.
            if (filtro == 255) {
                row0 = new object[2] { 255, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 121) };
                ds.Tables[0].Rows.Add(row0);
            }
            for (int i = 0; i < 255; i++) {
                // filtro is the lowest event to list. The 255 "none" row is added only when filtro
                // is 255, and in that case the loop lists nothing.
                if (_Ram_Globale.LanCluster[0].Eventi[i] && i % 2 == 0 && i >= filtro) {
                    row0 = new object[2];
                    row0[0] = i;
                    if (i < 99) row0[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i);
                    else if (i >= 100) row0[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i);
                    else if (i == 99) row0[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i);
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// The cluster combo stores MyCluster from the gateway node of each cluster, not the array
        /// index, so indiceClusterFromCombo is needed to go back. Row 0 is the local cluster and
        /// row 255 is all.
        /// </summary>
        public void RiempiComboCluster(ref ComboBox cb) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { 255, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 125) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { 0, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 122) };
            ds.Tables[0].Rows.Add(row0);
            // gateway[i] holds the node index of cluster i's gateway, or -1; if more than one node
            // is flagged, the last one scanned wins.
            int[] gateway = new int[20];
            for (int i = 0; i < 20; i++) gateway[i] = -1;
            for (int i = 0; i < 20; i++) {
                int presenti = 0;
                if (_Ram_Globale.LanCluster[i].IsPresente) {
                    // Only nodes marked present are counted in presenti and searched for the
                    // gateway flag.
                    for (int n = 0; n < 49; n++) {
                        if (_Ram_Globale.LanCluster[i].Nodo[n].IsPresente) {
                            presenti++;
                            if (_Ram_Globale.LanCluster[i].NetworkPrg[n].HornetGateway == 1) {
                                gateway[i] = n;
                            }
                        }
                    }
                }
                // A cluster with no gateway flag but exactly one node present uses node 1 as its
                // gateway.
                if (gateway[i] == -1 && presenti == 1) gateway[i] = 1;
            }
            // The test reads the local node on every pass, so ultra becomes true when the local
            // node is PRAESIDIA-ULTRA and at least one cluster is present.
            bool ultra = false;
            for (int i = 0; i < 20; i++) {
                if (_Ram_Globale.LanCluster[i].IsPresente) {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") ultra = true;
                }
            }
            for (int i = 0; i < 20; i++) {
                if (_Ram_Globale.LanCluster[i].IsPresente) {
                    if (gateway[i] >= 0) {
                        // The value is the gateway node's MyCluster, and the text is the cluster
                        // label with its 1-based index; for example, index 2 shows "(3)".
                        row0 = new object[2] { _Ram_Globale.LanCluster[i].NetworkPrg[gateway[i]].MyCluster, _Ram_Globale.LanCluster[i].Label + " (" + Convert.ToString(i + 1) + ")" };
                        ds.Tables[0].Rows.Add(row0);
                    } else {
                        // A present cluster with no gateway ends the fill early when the local
                        // node is not PRAESIDIA-ULTRA. The combo then keeps its previous data
                        // source.
                        if (!ultra) return;
                        // Without a gateway, the value is read from NetworkPrg at the local
                        // cluster index _A[0].
                        row0 = new object[2] { _Ram_Globale.LanCluster[i].NetworkPrg[_A[0]].MyCluster, _Ram_Globale.LanCluster[i].Label + " (" + Convert.ToString(i + 1) + ")" };
                        ds.Tables[0].Rows.Add(row0);
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }
        /// <summary>
        /// Row 255 is all. Row 0, meaning the local panel, is offered only for the local cluster.
        /// The other rows use the Hornet address of each node, not its index. Nodes with address 0
        /// also get 0, so they match the local-panel value.
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { 255, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 125) };
            ds.Tables[0].Rows.Add(row0);
            if (cluster == Convert.ToByte(_A[0])) {
                row0 = new object[2] { 0, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 123) };
                ds.Tables[0].Rows.Add(row0);
            }
            for (int i = 0; i < 49; i++) {
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente) {
                    // Nodes 0 to 48 are scanned and only present ones are listed, each shown with
                    // its panel label and Hornet address.
                    string descrizione = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0) {
                        row0 = new object[2] { _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address, descrizione };
                    } else {
                        row0 = new object[2] { 0, descrizione };
                    }
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }
        /// <summary>
        /// Range ends from Da upward, so a stop zone can be listed only at or after the start.
        /// Non-MICRO nodes list zones 0..999. PRAESIDIA-MICRO nodes list only terminals of type 3
        /// on fitted boards, and above terminal 10 the value is moved down by one. For example,
        /// terminal 15 is stored as 14 and shown as 16. The first row is preselected.
        /// </summary>
        public void RiempiComboZonaRange(ref ComboBox cb, byte Cluster, byte Panel, ushort Da) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0;
            // 255 means all clusters; the zones are then read from the local cluster.
            if (Cluster == 255) Cluster = Convert.ToByte(_A[0]);
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO") {
                // Da is the first zone listed, up to zone 999, so a stop list starts at the chosen
                // start zone.
                for (int i = Da; i < 1000; i++) {
                    row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[i].Label + " (" + Convert.ToString(i + 1) + ")" };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (byte i = Convert.ToByte(Da); i < 71; i++) {
                    bool valido = false;
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0) {
                        valido = true;
                    } else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0) {
                        valido = true;
                    } else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0) {
                        valido = true;
                    } else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0) {
                        valido = true;
                    } else if (i < 11) {
                        valido = true;
                    }
                    if (valido && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[i] == 3) {
                        row0 = new object[2];
                        row0[0] = i;
                        if (i > 10) row0[0] = i - 1;
                        row0[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                        ds.Tables[0].Rows.Add(row0);
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            // Selecting row 0 lets cmbZona_SelectionChangeCommitted start the stop list at the
            // first start zone; an empty list leaves nothing selected.
            if (ds.Tables[0].Rows.Count > 0) cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Builds the same rows as RiempiComboZonaRange; only the cluster used for the
        /// PRAESIDIA-MICRO test differs, as noted below.
        /// </summary>
        public void RiempiComboZonaRangeAll(ref ComboBox cb, byte Cluster, byte Panel, ushort Da) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0;
            if (Cluster == 255) Cluster = Convert.ToByte(_A[0]);
            // The model test reads the local cluster _A[0], not the Cluster argument.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO") {
                for (int i = Da; i < 1000; i++) {
                    row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[i].Label + " (" + Convert.ToString(i + 1) + ")" };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                for (byte i = Convert.ToByte(Da); i < 71; i++) {
                    bool valido = false;
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0) {
                        valido = true;
                    } else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0) {
                        valido = true;
                    } else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0) {
                        valido = true;
                    } else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0) {
                        valido = true;
                    } else if (i < 11) {
                        valido = true;
                    }
                    if (valido && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[i] == 3) {
                        row0 = new object[2];
                        row0[0] = i;
                        if (i > 10) row0[0] = i - 1;
                        row0[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                        ds.Tables[0].Rows.Add(row0);
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            if (ds.Tables[0].Rows.Count > 0) cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Two rows: -1 for no zone range and -2 for a range; StructToForm and cmbZona's handler
        /// test them as the strings "-1" and "-2".
        /// </summary>
        public void riempiComboZone(ref ComboBox cmb) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("N°", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { -1, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 125) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { -2, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 126) };
            ds.Tables[0].Rows.Add(row0);
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// The value is a two-bit mask that FormToStruct writes into Flags bits 2 and 3.
        /// </summary>
        public void riempiComboWich(ref ComboBox cmb) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Value", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { 0, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 127) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { 1, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 128) };
            ds.Tables[0].Rows.Add(row0);
            row0 = new object[2] { 2, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 129) };
            ds.Tables[0].Rows.Add(row0);
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Value";
        }
        /// <summary>
        /// Row 255 means no block. PSU and 16IO are offered only for PRAESIDIA models or the
        /// generic "all" case. On PRAESIDIA-MICRO the types are instead the fitted expansions, with
        /// the codes 191 + expansion index, the on-board IO and RELE-M.
        /// </summary>
        public void riempiComboBlock(ref ComboBox cmb, byte Cluster, byte Panel) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Valore", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2] { "255", StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123) };
            ds.Tables[0].Rows.Add(row0);
            if (Cluster == 255 || Panel == 255 || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO") {
                // specifico marks a real node and praesidia a real node of the PRAESIDIA or
                // PRAESIDIA-ULTRA model. A real node of another model gets other labels and no PSU
                // or 16IO rows.
                bool specifico = Cluster != 255 && Panel != 255;
                bool praesidia = specifico && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA");
                row0 = new object[2] { "POINT", specifico && !praesidia ? StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102) : StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 132) };
                ds.Tables[0].Rows.Add(row0);
                row0 = new object[2] { "NAC", specifico && !praesidia ? StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100) : StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133) };
                ds.Tables[0].Rows.Add(row0);
                if (!specifico || praesidia) {
                    row0 = new object[2] { "PSU", StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134) };
                    ds.Tables[0].Rows.Add(row0);
                }
                row0 = new object[2] { "RELE", specifico && !praesidia ? StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101) : StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135) };
                ds.Tables[0].Rows.Add(row0);
                if (!specifico || praesidia) {
                    row0 = new object[2] { "16IO", StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136) };
                    ds.Tables[0].Rows.Add(row0);
                }
            } else {
                // One row per fitted expansion, that is one whose Type is non-zero; for example,
                // with expansions 0 and 2 fitted the rows are 191 and 193.
                for (int i = 0; i < 4; i++) {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[i].Type != 0) {
                        row0 = new object[2] { 191 + i, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 104) + " " + (i + 1).ToString() };
                        ds.Tables[0].Rows.Add(row0);
                    }
                }
                row0 = new object[2] { AnchiseFunction.BLOCK_MICRO_IO_BOARD, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 105) };
                ds.Tables[0].Rows.Add(row0);
                row0 = new object[2] { "RELE-M", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103) };
                ds.Tables[0].Rows.Add(row0);
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            // Leaves the block combo with nothing selected until a value is set from the stored
            // rule or by the user.
            cmb.SelectedValue = -1;
        }
        /// <summary>
        /// Fills the common-line combo for the chosen block type with enrolled boards only. Each
        /// value is the full Block code, base plus module index, so it can be saved as it is. "LED"
        /// leaves the list empty.
        /// </summary>
        public void CaricaCommonLine(ref ComboBox cb, string tipo, int Panel, int Cluster) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Valore", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0;
            int start = 0;
            cb.Enabled = true;
            bool praesidia;
            switch (tipo) {
                // No block: a single 255 row, and the combo is disabled.
                case "255":
                    cb.Enabled = false;
                    row0 = new object[2] { 255, " " };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "POINT":
                    start = AnchiseFunction.BLOCK_LOOP_BASE;
                    int loops = 2;
                    // Loops are numbered as board * 2 + loop. Bit 2 of the local panel's Model
                    // limits each board to one loop.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2)) loops = 1;
                    // Eight loop boards, listed only when enrolled; for example, board 3 enrolled
                    // with two loops gives the values 6 and 7.
                    for (int i = 0; i < 8; i++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            for (int l = 0; l < loops; l++) {
                                row0 = new object[2] { i * 2 + l, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[l].Label };
                                ds.Tables[0].Rows.Add(row0);
                            }
                        }
                    }
                    break;
                case "NAC":
                    start = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    // On PRAESIDIA and PRAESIDIA-ULTRA nodes each NAC row gets its own number;
                    // other models get the same fixed text for every row.
                    praesidia = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA";
                    // Sixteen NAC modules; each enrolled module i gives the value
                    // BLOCK_NAC_MODULE_BASE + i, for example base + 2 for module 2.
                    for (int i = 0; i < 16; i++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            row0 = new object[2] { i + start, praesidia ? StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 131) + " " + (i + 1).ToString() : StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100) };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                    break;
                case "PSU":
                    start = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    for (int i = 0; i < 4; i++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            row0 = new object[2] { i + start, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 132) + " " + (i + 1).ToString() };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                    break;
                case "RELE":
                    start = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    praesidia = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA";
                    for (int i = 0; i < 16; i++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            row0 = new object[2] { i + start, praesidia ? StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 133) + " " + (i + 1).ToString() : StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101) };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                    break;
                case "LED":
                    break;
                case "16IO":
                    start = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    for (int i = 0; i < 4; i++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            row0 = new object[2] { i + start, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 134) + " " + (i + 1).ToString() };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                    break;
                // Each expansion type and the on-board IO have a single fixed row whose value is
                // their block code.
                case "191":
                    row0 = new object[2] { AnchiseFunction.BLOCK_CONV_EXP_1, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 1" };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "192":
                    row0 = new object[2] { AnchiseFunction.BLOCK_CONV_EXP_2, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 2" };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "193":
                    row0 = new object[2] { AnchiseFunction.BLOCK_CONV_EXP_3, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 3" };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "194":
                    row0 = new object[2] { AnchiseFunction.BLOCK_CONV_EXP_4, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 4" };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "248":
                    row0 = new object[2] { AnchiseFunction.BLOCK_MICRO_IO_BOARD, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 105) };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "LINE":
                    row0 = new object[2] { AnchiseFunction.BLOCK_L_TERM, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100) };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "TERMINALI":
                    row0 = new object[2] { AnchiseFunction.BLOCK_T_TERM, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101) };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                // IO and RELE-M use the NAC and relay base codes as their single value, the same
                // codes SetIndexBlock saves for them.
                case "IO":
                    row0 = new object[2] { AnchiseFunction.BLOCK_NAC_MODULE_BASE, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102) };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "RELE-M":
                    row0 = new object[2] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103) };
                    ds.Tables[0].Rows.Add(row0);
                    break;
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            cb.SelectedIndex = -1;
        }
        /// <summary>
        /// The generic version is used when the cluster or panel is "all". It lists every possible
        /// module without checking enrollment: 8 boards with 2 loops, 16 NAC, 4 PSU, 16 relay and 4
        /// 16IO modules.
        /// </summary>
        public void CaricaCommonLineGeneric(ref ComboBox cb, string tipo, int Panel, int Cluster) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Valore", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0;
            int start = 0;
            cb.Enabled = true;
            // Only 255, POINT, NAC, PSU, RELE, LED and 16IO are handled, so any other type, such
            // as the PRAESIDIA-MICRO types, leaves the list empty but enabled.
            switch (tipo) {
                case "255":
                    cb.Enabled = false;
                    row0 = new object[2] { 255, " " };
                    ds.Tables[0].Rows.Add(row0);
                    break;
                case "POINT":
                    start = AnchiseFunction.BLOCK_LOOP_BASE;
                    for (int i = 0; i < 8; i++) {
                        for (int l = 0; l < 2; l++) {
                            // Each loop row keeps the value board * 2 + loop, so loop 2 of board 2
                            // (i = 1, l = 1) has the value 3.
                            row0 = new object[2] { i * 2 + l, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 130) + (i + 1).ToString() + " " + StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 108) + (l + 1).ToString() };
                            ds.Tables[0].Rows.Add(row0);
                        }
                    }
                    break;
                case "NAC":
                    start = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    for (int i = 0; i < 16; i++) {
                        row0 = new object[2] { i + start, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 131) + " " + (i + 1).ToString() };
                        ds.Tables[0].Rows.Add(row0);
                    }
                    break;
                case "PSU":
                    start = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    for (int i = 0; i < 4; i++) {
                        row0 = new object[2] { i + start, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 132) + " " + (i + 1).ToString() };
                        ds.Tables[0].Rows.Add(row0);
                    }
                    break;
                case "RELE":
                    start = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    for (int i = 0; i < 16; i++) {
                        row0 = new object[2] { i + start, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 133) + " " + (i + 1).ToString() };
                        ds.Tables[0].Rows.Add(row0);
                    }
                    break;
                case "LED":
                    break;
                case "16IO":
                    start = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    for (int i = 0; i < 4; i++) {
                        row0 = new object[2] { i + start, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 134) + " " + (i + 1).ToString() };
                        ds.Tables[0].Rows.Add(row0);
                    }
                    break;
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            cb.SelectedIndex = -1;
        }
        /// <summary>
        /// This overload starts at DaDevice and preselects it, so the stop point cannot lie before
        /// the start point.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop, byte DaDevice, byte Cluster, byte Panel) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Indice", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            object[] row0 = new object[2];
            if (cmbPanel.SelectedValue.ToString() != "255") {
                for (int i = DaDevice; i < 241; i++) {
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4)) {
                        row0 = new object[2] { i, _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label + " (" + Convert.ToString(i) + ")" };
                        ds.Tables[0].Rows.Add(row0);
                    }
                }
            } else {
                for (int i = DaDevice; i < 241; i++) {
                    row0 = new object[2] { i, StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 135) + " " + i.ToString() };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Preselects the start device, so the stop point defaults to a one-point range.
            cb.SelectedValue = Convert.ToString(DaDevice);
        }
        /// <summary>
        /// Leaves the cluster combo itself untouched.
        /// </summary>
        public void AbilitaDisabilitaTriggerCluster(bool val) {
            cmbPanel.Enabled = val;
            cmbZona.Enabled = val;
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
            cmbBlock.Enabled = val;
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
        }
        /// <summary>
        /// Switches everything below the panel combo.
        /// </summary>
        public void AbilitaDisabilitaTriggerPanel(bool val) {
            cmbZona.Enabled = val;
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
            cmbBlock.Enabled = val;
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
        }
        /// <summary>
        /// Switches only the zone start and stop pair.
        /// </summary>
        public void AbilitaDisabilitaTriggerZona(bool val) {
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
        }
        /// <summary>
        /// Switches the common line and both points, not the block combo.
        /// </summary>
        public void AbilitaDisabilitaTriggerBlock(bool val) {
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
        }
        /// <summary>
        /// For Contact ID the stored value is a qualifier digit followed by the code. Labels
        /// containing "restor" get 3 and all others get 1. For example, code "110" becomes "1110",
        /// which FormToStruct stores as four digit bytes. The 307 entries are read with no length
        /// check.
        /// </summary>
        private void RiempiComboEventCode(ref ComboBox cmb, string protocollo) {
            DataSet ds = new();
            ds.Tables.Add();
            DataColumn col = new("Valore", typeof(string));
            DataColumn col1 = new("Descrizione", typeof(string));
            ds.Tables[0].Columns.Add(col);
            ds.Tables[0].Columns.Add(col1);
            // The "255" row is the none entry; FormToStruct skips the encoding for it and clears
            // all four bytes.
            object[] row0 = new object[2] { "255", StringheFunct.CercaStringa(227, _DatiGlobali.StringheGlobali, 136) };
            ds.Tables[0].Rows.Add(row0);
            if (protocollo == "CONTACTID") {
                for (int i = 0; i < 307; i++) {
                    row0 = new object[2];
                    if (_Ram_Globale.ContactID[i].LABEL.ToLower().Contains("restor")) row0[0] = "3" + _Ram_Globale.ContactID[i].CODE; else row0[0] = "1" + _Ram_Globale.ContactID[i].CODE;
                    row0[1] = _Ram_Globale.ContactID[i].CODE + " - " + _Ram_Globale.ContactID[i].LABEL;
                    ds.Tables[0].Rows.Add(row0);
                }
            } else if (protocollo == "SIA-IP") {
                for (int i = 0; i < 307; i++) {
                    // SIA-IP rows use the code itself as value; FormToStruct keeps only its first
                    // two characters.
                    row0 = new object[2] { _Ram_Globale.SIAIP[i].CODE, _Ram_Globale.SIAIP[i].CODE + " - " + _Ram_Globale.SIAIP[i].LABEL };
                    ds.Tables[0].Rows.Add(row0);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
        /// <summary>
        /// Shows the control that matches the protocol: nothing for a negative protocol, a code
        /// list for 7 and 11, the beep and priority combos for 4, and free text otherwise. The list
        /// for 7 and 11 is filled only while nothing is selected, so a later call keeps the current
        /// choice.
        /// </summary>
        public void AggiornaCodiceEventoInviato() {
            if (protocollo < 0) {
                txtCodiceEventoInviato.Text = "";
                txtCodiceEventoInviato.Enabled = false;
                // For a negative protocol the beep and priority controls are not touched and keep
                // whatever visibility they had.
                cmbCodiceEventoInviato.SelectedIndex = -1;
                cmbCodiceEventoInviato.Enabled = false;
            } else if (protocollo == 7 || protocollo == 11) {
                if (cmbCodiceEventoInviato.SelectedIndex == -1) {
                    txtCodiceEventoInviato.Text = "";
                    txtCodiceEventoInviato.Enabled = false;
                    txtCodiceEventoInviato.Visible = false;
                    cmbCodiceEventoInviato.SelectedIndex = -1;
                    cmbCodiceEventoInviato.Enabled = true;
                    cmbCodiceEventoInviato.Visible = true;
                    if (protocollo == 7) RiempiComboEventCode(ref cmbCodiceEventoInviato, "CONTACTID"); else RiempiComboEventCode(ref cmbCodiceEventoInviato, "SIA-IP");
                }
            } else if (protocollo == 4) {
                cmbBeepCoding.Visible = true;
                cmbPriorityEspa.Visible = true;
                lblBeepCoding.Visible = true;
                lblPriorityEspa.Visible = true;
            } else {
                txtCodiceEventoInviato.Enabled = true;
                txtCodiceEventoInviato.Visible = true;
                cmbCodiceEventoInviato.SelectedIndex = -1;
                cmbCodiceEventoInviato.Enabled = false;
                cmbCodiceEventoInviato.Visible = false;
                cmbBeepCoding.Visible = false;
                cmbPriorityEspa.Visible = false;
                lblBeepCoding.Visible = false;
                lblPriorityEspa.Visible = false;
            }
            txtCodiceEventoInviato.Refresh();
            cmbCodiceEventoInviato.Refresh();
        }
        /// <summary>
        /// Choosing "-2" fills the start and stop zone lists for the selected panel and turns off
        /// the block selection, so a rule holds either a zone range or a point range. "-1" clears
        /// the zones and turns the block selection back on.
        /// </summary>
        private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbZona.SelectedValue.ToString() == "-2") {
                if (cmbPanel.SelectedValue != null) {
                    // A0 is the LanCluster index passed to the fills; it starts at the local
                    // cluster and keeps that value when no cluster is selected.
                    byte A0 = Convert.ToByte(_A[0]);
                    byte clstr = Convert.ToByte(_A[0]);
                    if (cmbCluster.SelectedValue != null) {
                        if (cmbCluster.SelectedValue.ToString() == "0") {
                            clstr = 0;
                        } else if (cmbCluster.SelectedValue.ToString() == "255") {
                            clstr = 255;
                        } else {
                            clstr = Convert.ToByte(cmbCluster.SelectedValue);
                        }
                        // A combo value of "0" makes indiceClusterFromCombo return _A[0]; 255
                        // stays 255, and RiempiComboZonaRange then falls back to _A[0] itself.
                        A0 = indiceClusterFromCombo(Convert.ToByte(clstr));
                    }
                    // Panel 0 is the local node _A[1].
                    if (cmbPanel.SelectedValue.ToString() == "0") {
                        RiempiComboZonaRange(ref cmbZonaStart, A0, Convert.ToByte(_A[1]), 0);
                        // The stop list starts at the first start zone, which RiempiComboZonaRange
                        // has just preselected.
                        RiempiComboZonaRange(ref cmbZonaStop, A0, Convert.ToByte(_A[1]), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                        cmbZonaStart.Enabled = true;
                        cmbZonaStop.Enabled = true;
                    } else if (cmbPanel.SelectedValue.ToString() == "255") {
                        // With all panels selected, the zone lists are built from the local node
                        // _A[1].
                        RiempiComboZonaRangeAll(ref cmbZonaStart, A0, Convert.ToByte(_A[1]), 0);
                        RiempiComboZonaRangeAll(ref cmbZonaStop, A0, Convert.ToByte(_A[1]), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                        cmbZonaStart.Enabled = true;
                        cmbZonaStop.Enabled = true;
                    } else {
                        // Any other panel value is passed on directly as the node index in Nodo[].
                        RiempiComboZonaRange(ref cmbZonaStart, A0, Convert.ToByte(cmbPanel.SelectedValue), 0);
                        RiempiComboZonaRange(ref cmbZonaStop, A0, Convert.ToByte(cmbPanel.SelectedValue), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                        cmbZonaStart.Enabled = true;
                        cmbZonaStop.Enabled = true;
                    }
                }
                AbilitaDisabilitaTriggerZona(true);
                // With block, common line and points on "255" or without a selection, FormToStruct
                // saves Block 255 and both points as 255 next to the zone range.
                cmbBlock.Enabled = false;
                AbilitaDisabilitaTriggerBlock(false);
                cmbBlock.SelectedValue = "255";
                cmbCommonLine.SelectedValue = "255";
                cmbPuntoStart.SelectedValue = "255";
                cmbPuntoStop.SelectedValue = "255";
            } else if (cmbZona.SelectedValue.ToString() == "-1") {
                // Both zone combos lose their selection, so FormToStruct saves 65535 as both
                // FromZone and ToZone.
                cmbZonaStart.SelectedIndex = -1;
                cmbZonaStop.SelectedIndex = -1;
                cmbZonaStart.Enabled = false;
                cmbZonaStop.Enabled = false;
                cmbBlock.Enabled = true;
                // The block combo is enabled, but the common line and points stay off until a
                // block type is committed.
                AbilitaDisabilitaTriggerBlock(false);
            }
        }
        /// <summary>
        /// Rebuilds the stop-point list from the chosen start point, so the stop can never come
        /// before the start. The range of the common-line value picks the fill method, in the same
        /// way as SetCommnLineBlock.
        /// </summary>
        private void cmbPuntoStart_SelectionChangeCommitted(object sender, EventArgs e) {
            // Convert.ToByte(object) turns a missing selection into 0, which takes the loop branch
            // below for board 0, loop 0.
            int indexCommLine = Convert.ToByte(cmbCommonLine.SelectedValue);
            int panel = -1;
            if (cmbPanel.SelectedValue.ToString() == "0") {
                panel = 0;
            } else if (cmbPanel.SelectedValue.ToString() == "255") {
                panel = 255;
            } else {
                if (cmbPanel.SelectedValue != null) panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
            }
            int cluster = -1;
            if (cmbCluster.SelectedValue.ToString() == "0") {
                cluster = 0;
            } else if (cmbCluster.SelectedValue.ToString() == "255") {
                cluster = 255;
            } else {
                if (cmbCluster.SelectedValue != null) cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
            }
            if (panel == 0) panel = _A[1];
            if (cluster == 0) cluster = _A[0];
            cluster = indiceClusterFromCombo(Convert.ToByte(cluster));
            if (indexCommLine < AnchiseFunction.BLOCK_NAC_MODULE_BASE) {
                byte Da = 0;
                byte loopP = 0;
                Da = Convert.ToByte(Convert.ToByte(indexCommLine) / 2);
                loopP = Convert.ToByte(Convert.ToByte(indexCommLine) % 2);
                // The start device is passed as DaDevice, so the stop list starts there; for
                // example, start 12 lists the enrolled devices from 12 to 240.
                RiempiComboPoint(ref cmbPuntoStop, Da, loopP, Convert.ToByte(Convert.ToByte(cmbPuntoStart.SelectedValue)), Convert.ToByte(cluster), Convert.ToByte(Convert.ToByte(panel)));
            } else if (indexCommLine >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && indexCommLine < AnchiseFunction.BLOCK_PSU_MODULE_BASE) {
                if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO") {
                    indexCommLine = Convert.ToByte(Convert.ToByte(indexCommLine) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    // The start output becomes DaNac; for example, start 1 on a NAC module lists
                    // outputs 1 to 3.
                    RiempiComboNac(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                } else {
                    indexCommLine = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    RiempiComboIO(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                }
            } else if (indexCommLine >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && indexCommLine < AnchiseFunction.BLOCK_RELE_MODULE_BASE) {
                indexCommLine = Convert.ToByte(Convert.ToByte(indexCommLine) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                RiempiComboPsu(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
            } else if (indexCommLine >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && indexCommLine < AnchiseFunction.BLOCK_16_IO_MODULE_BASE) {
                if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO") {
                    indexCommLine = Convert.ToByte(Convert.ToByte(indexCommLine) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    RiempiComboRele(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                } else {
                    indexCommLine = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    RiempiComboRELE_T(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                }
            } else if (indexCommLine >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && indexCommLine < AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 4) {
                indexCommLine = Convert.ToByte(Convert.ToByte(indexCommLine) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                RiempiCombo16IO(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
            } else if (indexCommLine >= AnchiseFunction.BLOCK_L_TERM && indexCommLine < AnchiseFunction.BLOCK_T_TERM) {
                indexCommLine = AnchiseFunction.BLOCK_L_TERM;
                RiempiComboLINE(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
            } else if (indexCommLine >= AnchiseFunction.BLOCK_T_TERM && indexCommLine < AnchiseFunction.BLOCK_CONV_EXP_BASE) {
                indexCommLine = AnchiseFunction.BLOCK_T_TERM;
                RiempiComboTERMINALI(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
            } else if (indexCommLine == AnchiseFunction.BLOCK_CONV_EXP_1) {
                // Each expansion code passes its expansion number, 0 to 3, and the start point as
                // DaNac, which RiempiComboLine_EXP applies only to its generic list.
                indexCommLine = AnchiseFunction.BLOCK_CONV_EXP_1;
                RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 0);
            } else if (indexCommLine == AnchiseFunction.BLOCK_CONV_EXP_2) {
                indexCommLine = AnchiseFunction.BLOCK_CONV_EXP_2;
                RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 1);
            } else if (indexCommLine == AnchiseFunction.BLOCK_CONV_EXP_3) {
                indexCommLine = AnchiseFunction.BLOCK_CONV_EXP_3;
                RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 2);
            } else if (indexCommLine == AnchiseFunction.BLOCK_CONV_EXP_4) {
                indexCommLine = AnchiseFunction.BLOCK_CONV_EXP_4;
                RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 3);
            } else if (indexCommLine == AnchiseFunction.BLOCK_MICRO_IO_BOARD) {
                indexCommLine = AnchiseFunction.BLOCK_MICRO_IO_BOARD;
                RiempiComboLine_BOARD(ref cmbPuntoStop, Convert.ToByte(indexCommLine), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
            }
        }
        /// <summary>
        /// Clears the selections below and refills the common-line list for the new block type. The
        /// generic list is used when the panel or cluster is "all", and the enrolled list is used
        /// for a real node.
        /// </summary>
        private void cmbBlock_SelectionChangeCommitted(object sender, EventArgs e) {
            // Clears the dependent selections before the common-line list is replaced.
            cmbCommonLine.SelectedValue = -1;
            cmbPuntoStart.SelectedValue = -1;
            cmbPuntoStop.SelectedValue = -1;
            int panel = -1;
            if (cmbPanel.SelectedValue.ToString() == "0") {
                panel = 0;
            } else if (cmbPanel.SelectedValue.ToString() == "255") {
                panel = 255;
            } else {
                if (cmbPanel.SelectedValue != null) panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
            }
            int cluster = -1;
            if (cmbCluster.SelectedValue.ToString() == "0") {
                cluster = 0;
            } else if (cmbCluster.SelectedValue.ToString() == "255") {
                cluster = 255;
            } else {
                if (cmbCluster.SelectedValue != null) cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
            }
            if (panel == 0) panel = _A[1];
            if (cluster == 0) cluster = _A[0];
            // 255 in either combo gives the generic list, which does not check enrollment; a -1
            // left in either fills nothing.
            if (panel == 255 || cluster == 255) CaricaCommonLineGeneric(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), panel, cluster);
            else if (panel != -1 && cluster != -1) {
                // CaricaCommonLine indexes LanCluster, so the combo's MyCluster value is turned
                // into an array index here.
                byte newCluster = indiceClusterFromCombo(Convert.ToByte(cluster));
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), panel, newCluster);
            }
            // Both point combos are enabled even before a common line is picked.
            cmbPuntoStart.Enabled = true;
            cmbPuntoStop.Enabled = true;
        }
        /// <summary>
        /// Turns a MyCluster value from the cluster combo into a LanCluster index. 255 stays 255,
        /// and a combo value of "0" gives the local index _A[0]. When no present cluster matches,
        /// the result is 0.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster) {
            byte cl = 0;
            if (cluster != 255) {
                // The test reads the cluster combo, not the argument, so a caller passing any
                // value other than 255 while the combo holds "0" gets _A[0].
                if (cmbCluster.SelectedValue.ToString() != "0") {
                    for (byte j = 0; j < 20; j++) {
                        if (_Ram_Globale.LanCluster[j].IsPresente) {
                            // A negative node index from FormDialogAction.IndiceNodoCluster skips
                            // that cluster.
                            int indiceNodo = FormDialogAction.IndiceNodoCluster(_Ram_Globale, j);
                            if (indiceNodo >= 0 && cluster == _Ram_Globale.LanCluster[j].NetworkPrg[indiceNodo].MyCluster) {
                                // The first present cluster whose MyCluster matches wins.
                                cl = j;
                                break;
                            }
                        }
                    }
                } else {
                    cl = Convert.ToByte(_A[0]);
                }
            } else cl = 255;
            return cl;
        }
        /// <summary>
        /// A new cluster turns off everything below the panel and refills the panel list. The "all"
        /// value 255 leaves the panel list as it was.
        /// </summary>
        private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbCluster.SelectedValue.ToString() != "") {
                // Values are 255, 0 or a MyCluster number; Convert.ToByte throws for text above
                // "255".
                byte SelectedCluster = Convert.ToByte(cmbCluster.SelectedValue);
                // Enables the panel combo and everything below, then disables everything below the
                // panel again, so the panel combo is the only one left enabled below the cluster.
                AbilitaDisabilitaTriggerCluster(true);
                AbilitaDisabilitaTriggerPanel(false);
                if (SelectedCluster != 255) {
                    if (SelectedCluster == 0) {
                        // Cluster 0 lists the local cluster, which also adds the local-panel row
                        // 0.
                        RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
                    } else {
                        RiempiComboPanel(ref cmbPanel, indiceClusterFromCombo(SelectedCluster));
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the block list for the selected panel: cluster 0 and panel 0 mean the local
        /// ones, cluster 255 gives the generic list, and any other cluster is mapped through
        /// indiceClusterFromCombo. An exception ends the handler silently and skips the enable
        /// steps at the end.
        /// </summary>
        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e) {
            try {
                if (cmbCluster.SelectedValue.ToString() != "") {
                    byte cr = Convert.ToByte(cmbCluster.SelectedValue);
                    byte pr = Convert.ToByte(_A[1]);
                    // The comparison with "" is a reference comparison against the boxed value.
                    if (cmbPanel.SelectedValue != "") {
                        pr = Convert.ToByte(cmbPanel.SelectedValue);
                    }
                    if (cr != 255) {
                        // Panel 0 becomes the local node index; other panel values are Hornet
                        // addresses, used as node indices by riempiComboBlock.
                        if (pr == 0) pr = Convert.ToByte(_A[1]);
                        if (cr == 0) {
                            riempiComboBlock(ref cmbBlock, cr, pr);
                        } else {
                            riempiComboBlock(ref cmbBlock, indiceClusterFromCombo(cr), pr);
                        }
                    } else {
                        // With cluster 255 the block list is the generic one, whatever pr holds.
                        riempiComboBlock(ref cmbBlock, cr, pr);
                    }
                }
                // Enables zone, block and point controls, then turns the zone pair off until "-2"
                // is chosen in cmbZona.
                AbilitaDisabilitaTriggerPanel(true);
                AbilitaDisabilitaTriggerZona(false);
            } catch (Exception ex) {
            }
        }
        /// <summary>
        /// Rebuilds the stop zone list from the chosen start zone, so the stop cannot come before
        /// the start.
        /// </summary>
        private void cmbZonaStart_SelectionChangeCommitted(object sender, EventArgs e) {
            byte Cluster = Convert.ToByte(_A[0]);
            byte clstr = Convert.ToByte(_A[0]);
            if (cmbCluster.SelectedValue != null) {
                if (cmbCluster.SelectedValue.ToString() == "0") {
                    clstr = 0;
                } else if (cmbCluster.SelectedValue.ToString() == "255") {
                    clstr = 255;
                } else {
                    clstr = Convert.ToByte(cmbCluster.SelectedValue);
                }
                Cluster = indiceClusterFromCombo(Convert.ToByte(clstr));
            }
            if (cmbPanel.SelectedValue != null) {
                if (cmbPanel.SelectedValue.ToString() == "0") {
                    // For example, start zone 12 gives a stop list from zone 12 to 999 on a node
                    // that is not PRAESIDIA-MICRO.
                    RiempiComboZonaRange(ref cmbZonaStop, Cluster, Convert.ToByte(_A[1]), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                } else if (cmbPanel.SelectedValue.ToString() == "255") {
                    RiempiComboZonaRangeAll(ref cmbZonaStop, Cluster, Convert.ToByte(_A[1]), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                } else {
                    RiempiComboZonaRangeAll(ref cmbZonaStop, Cluster, Convert.ToByte(cmbPanel.SelectedValue.ToString()), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                }
            }
        }
        /// <summary>
        /// The two outputs are discarded; what matters is the point list that SelectCommnLineBlock
        /// fills into cmbPuntoStart.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e) {
            int commonlineIvalue = -1;
            byte ind = 0;
            SelectCommnLineBlock(cmbBlock, (ComboBox)sender, ref cmbPuntoStart, ref commonlineIvalue, ref ind);
        }
        private void ckbHornetGateway_CheckedChanged(object sender, EventArgs e) {

        }
        private void cmbFlagWich_SelectedIndexChanged(object sender, EventArgs e) {

        }
        /// <summary>
        /// Opens the event list dialog preset to the range of the chosen quick group. Whatever
        /// start and stop the dialog leaves are written straight into the rule, and they must fit
        /// in a byte.
        /// </summary>
        private void btnGroupOut_Click(object sender, EventArgs e) {
            // The dialog starts from the stored range, and each quick group then replaces it with
            // its own preset range.
            FormListaEventi flista = new(_Ram_Globale, _DatiGlobali, 0, _Main) {
                start = _BodyAction.FromEvent,
                stop = _BodyAction.ToEvent
            };
            // These presets only set the dialog's starting range; the rule keeps whatever the
            // dialog returns.
            switch (cmbEventFast.SelectedValue.ToString()) {
                case "0": {
                        flista.start = 0;
                        flista.stop = 25;
                        break;
                    }

                case "1": {
                        flista.start = 30;
                        flista.stop = 35;
                        break;
                    }

                case "2": {
                        flista.start = 40;
                        flista.stop = 41;
                        break;
                    }

                case "3": {
                        flista.start = 44;
                        flista.stop = 45;
                        break;
                    }

                case "4": {
                        flista.start = 46;
                        flista.stop = 47;
                        break;
                    }

                case "5": {
                        flista.start = 48;
                        flista.stop = 49;
                        break;
                    }

                case "6": {
                        flista.start = 50;
                        flista.stop = 51;
                        break;
                    }

                case "7": {
                        flista.start = 60;
                        flista.stop = 121;
                        break;
                    }

                case "8": {
                        flista.start = 140;
                        flista.stop = 141;
                        break;
                    }

                case "9": {
                        flista.start = 150;
                        flista.stop = 151;
                        break;
                    }

                case "10": {
                        flista.start = _BodyAction.FromEvent;
                        flista.stop = _BodyAction.ToEvent;
                        break;
                    }
            }

            // The result of ShowDialog is not read, so start and stop are stored however the
            // dialog is closed.
            flista.ShowDialog();
            _BodyAction.FromEvent = Convert.ToByte(flista.start);
            _BodyAction.ToEvent = Convert.ToByte(flista.stop);
        }
        private void lblPriority_Click(object sender, EventArgs e) {

        }
        /// <summary>
        /// The reverse of the group table: it selects the quick group whose range exactly equals
        /// start..stop. 254..254 is "none" and anything else is custom ("10"). PRAESIDIA and
        /// PRAESIDIA-ULTRA use narrower ranges, for example 0..25 instead of 0..29 for group 0.
        /// </summary>
        public void controlloCombo(int start, int stop, ref ComboBox EventFast) {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") {
                if (start == 0 && stop == 25) {
                    EventFast.SelectedValue = "0";
                } else if (start == 30 && stop == 35) {
                    EventFast.SelectedValue = "1";
                } else if (start == 40 && stop == 41) {
                    EventFast.SelectedValue = "2";
                } else if (start == 44 && stop == 45) {
                    EventFast.SelectedValue = "3";
                } else if (start == 46 && stop == 47) {
                    EventFast.SelectedValue = "4";
                } else if (start == 48 && stop == 49) {
                    EventFast.SelectedValue = "5";
                } else if (start == 50 && stop == 51) {
                    EventFast.SelectedValue = "6";
                } else if (start == 60 && stop == 117) {
                    EventFast.SelectedValue = "7";
                } else if (start == 140 && stop == 145) {
                    EventFast.SelectedValue = "8";
                } else if (start == 146 && stop == 151) {
                    EventFast.SelectedValue = "9";
                } else if (start == 254 && stop == 254) {
                    EventFast.SelectedValue = "255";
                } else {
                    EventFast.SelectedValue = "10";
                }
            } else {
                // Other models: groups 0, 1, 2, 6 and 7 have wider ranges than above, while groups
                // 3, 4, 5, 8 and 9 are the same.
                if (start == 0 && stop == 29) {
                    EventFast.SelectedValue = "0";
                } else if (start == 30 && stop == 39) {
                    EventFast.SelectedValue = "1";
                } else if (start == 40 && stop == 43) {
                    EventFast.SelectedValue = "2";
                } else if (start == 44 && stop == 45) {
                    EventFast.SelectedValue = "3";
                } else if (start == 46 && stop == 47) {
                    EventFast.SelectedValue = "4";
                } else if (start == 48 && stop == 49) {
                    EventFast.SelectedValue = "5";
                } else if (start == 50 && stop == 59) {
                    EventFast.SelectedValue = "6";
                } else if (start == 60 && stop == 139) {
                    EventFast.SelectedValue = "7";
                } else if (start == 140 && stop == 145) {
                    EventFast.SelectedValue = "8";
                } else if (start == 146 && stop == 151) {
                    EventFast.SelectedValue = "9";
                } else if (start == 254 && stop == 254) {
                    EventFast.SelectedValue = "255";
                } else {
                    EventFast.SelectedValue = "10";
                }
            }
        }
        /// <summary>
        /// Writes the fixed event range of the chosen group into the rule. The ranges must match
        /// controlloCombo, or a saved rule would load back as custom. "10" keeps the current range
        /// for the list dialog to edit.
        /// </summary>
        private void cmbEventFast_SelectionChangeCommitted(object sender, EventArgs e) {
            // The list button is enabled for every choice, including none.
            btnGroupOut.Enabled = true;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") {
                switch (cmbEventFast.SelectedValue.ToString()) {
                    case "255": {
                            // None stores 254 in both ends, which controlloCombo maps back to the
                            // "255" row.
                            _BodyAction.FromEvent = 254; _BodyAction.ToEvent = 254;
                            break;
                        }
                    case "0": {
                            _BodyAction.FromEvent = 0; _BodyAction.ToEvent = 25;
                            break;
                        }
                    case "1": {
                            _BodyAction.FromEvent = 30; _BodyAction.ToEvent = 35;
                            break;
                        }
                    case "2": {
                            _BodyAction.FromEvent = 40; _BodyAction.ToEvent = 41;
                            break;
                        }
                    case "3": {
                            _BodyAction.FromEvent = 44; _BodyAction.ToEvent = 45;
                            break;
                        }
                    case "4": {
                            _BodyAction.FromEvent = 46; _BodyAction.ToEvent = 47;
                            break;
                        }
                    case "5": {
                            _BodyAction.FromEvent = 48; _BodyAction.ToEvent = 49;
                            break;
                        }
                    case "6": {
                            _BodyAction.FromEvent = 50; _BodyAction.ToEvent = 51;
                            break;
                        }
                    case "7": {
                            _BodyAction.FromEvent = 60; _BodyAction.ToEvent = 117;
                            break;
                        }
                    case "8": {
                            _BodyAction.FromEvent = 140; _BodyAction.ToEvent = 145;
                            break;
                        }
                    case "9": {
                            _BodyAction.FromEvent = 146; _BodyAction.ToEvent = 151;
                            break;
                        }
                    case "10": {
                            btnGroupOut.Enabled = true;
                            break;
                        }
                }
            } else {
                // Same switch for other models, with the wider ranges that controlloCombo expects;
                // a value with no case leaves the range unchanged.
                switch (cmbEventFast.SelectedValue.ToString()) {
                    case "255": {
                            _BodyAction.FromEvent = 254; _BodyAction.ToEvent = 254;
                            break;
                        }
                    case "0": {
                            _BodyAction.FromEvent = 0; _BodyAction.ToEvent = 29;
                            break;
                        }
                    case "1": {
                            _BodyAction.FromEvent = 30; _BodyAction.ToEvent = 39;
                            break;
                        }
                    case "2": {
                            _BodyAction.FromEvent = 40; _BodyAction.ToEvent = 43;
                            break;
                        }
                    case "3": {
                            _BodyAction.FromEvent = 44; _BodyAction.ToEvent = 45;
                            break;
                        }
                    case "4": {
                            _BodyAction.FromEvent = 46; _BodyAction.ToEvent = 47;
                            break;
                        }
                    case "5": {
                            _BodyAction.FromEvent = 48; _BodyAction.ToEvent = 49;
                            break;
                        }
                    case "6": {
                            _BodyAction.FromEvent = 50; _BodyAction.ToEvent = 59;
                            break;
                        }
                    case "7": {
                            _BodyAction.FromEvent = 60; _BodyAction.ToEvent = 139;
                            break;
                        }
                    case "8": {
                            _BodyAction.FromEvent = 140; _BodyAction.ToEvent = 145;
                            break;
                        }
                    case "9": {
                            _BodyAction.FromEvent = 146; _BodyAction.ToEvent = 151;
                            break;
                        }
                    case "10": {
                            btnGroupOut.Enabled = true;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Disposes the designer container if it exists, then lets the base class dispose the
        /// control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every control, sets its position and style, and connects the handlers.
        /// cmbZonaStop, cmbPuntoStop, cmbCodiceEventoInviato, cmbBeepCoding and cmbPriorityEspa get
        /// no commit handler, so choosing in them only changes what FormToStruct reads. The beep
        /// and priority controls, the start and stop event labels, btnClear and label1 start
        /// hidden, and btnGroupOut starts disabled.
        /// </summary>
        private void InitializeComponent() {
            this.lblZona = new System.Windows.Forms.Label();
            this.cmbZona = new System.Windows.Forms.ComboBox();
            this.cmbBlock = new System.Windows.Forms.ComboBox();
            this.lblBlock = new System.Windows.Forms.Label();
            this.cmbPuntoStop = new System.Windows.Forms.ComboBox();
            this.lblPuntoStop = new System.Windows.Forms.Label();
            this.lblPuntoStart = new System.Windows.Forms.Label();
            this.cmbPuntoStart = new System.Windows.Forms.ComboBox();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.lblLoop = new System.Windows.Forms.Label();
            this.cmbZonaStop = new System.Windows.Forms.ComboBox();
            this.lblZoneStop = new System.Windows.Forms.Label();
            this.lblZoneStart = new System.Windows.Forms.Label();
            this.cmbZonaStart = new System.Windows.Forms.ComboBox();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblCluster = new System.Windows.Forms.Label();
            this.cmbCluster = new System.Windows.Forms.ComboBox();
            this.lblStopEv = new System.Windows.Forms.Label();
            this.lblStartEv = new System.Windows.Forms.Label();
            this.cmbCodiceEventoInviato = new System.Windows.Forms.ComboBox();
            this.lblCodiceEventoInviato = new System.Windows.Forms.Label();
            this.txtCodiceEventoInviato = new System.Windows.Forms.TextBox();
            this.cmbFlagWich = new System.Windows.Forms.ComboBox();
            this.lblFlagWich = new System.Windows.Forms.Label();
            this.ckbPriority = new MetroFramework.Controls.MetroCheckBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.cmbEventFast = new System.Windows.Forms.ComboBox();
            this.lblEventFast = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnGroupOut = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cmbBeepCoding = new System.Windows.Forms.ComboBox();
            this.lblBeepCoding = new System.Windows.Forms.Label();
            this.cmbPriorityEspa = new System.Windows.Forms.ComboBox();
            this.lblPriorityEspa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZona
            // 
            this.lblZona.AutoSize = true;
            this.lblZona.BackColor = System.Drawing.Color.Transparent;
            this.lblZona.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblZona.ForeColor = System.Drawing.Color.DimGray;
            this.lblZona.Location = new System.Drawing.Point(200, 247);
            this.lblZona.Name = "lblZona";
            this.lblZona.Size = new System.Drawing.Size(45, 15);
            this.lblZona.TabIndex = 160;
            this.lblZona.Text = "_Zone ";
            // 
            // cmbZona
            // 
            this.cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbZona.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.Location = new System.Drawing.Point(32, 241);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new System.Drawing.Size(166, 25);
            this.cmbZona.TabIndex = 159;
            this.cmbZona.SelectionChangeCommitted += new System.EventHandler(this.cmbZona_SelectionChangeCommitted);
            // 
            // cmbBlock
            // 
            this.cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlock.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbBlock.ForeColor = System.Drawing.Color.DimGray;
            this.cmbBlock.FormattingEnabled = true;
            this.cmbBlock.Location = new System.Drawing.Point(32, 328);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new System.Drawing.Size(166, 25);
            this.cmbBlock.TabIndex = 158;
            this.cmbBlock.SelectionChangeCommitted += new System.EventHandler(this.cmbBlock_SelectionChangeCommitted);
            // 
            // lblBlock
            // 
            this.lblBlock.AutoSize = true;
            this.lblBlock.BackColor = System.Drawing.Color.Transparent;
            this.lblBlock.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBlock.ForeColor = System.Drawing.Color.DimGray;
            this.lblBlock.Location = new System.Drawing.Point(200, 334);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(46, 15);
            this.lblBlock.TabIndex = 157;
            this.lblBlock.Text = "_Block";
            // 
            // cmbPuntoStop
            // 
            this.cmbPuntoStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPuntoStop.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbPuntoStop.ForeColor = System.Drawing.Color.DimGray;
            this.cmbPuntoStop.FormattingEnabled = true;
            this.cmbPuntoStop.Location = new System.Drawing.Point(32, 415);
            this.cmbPuntoStop.Name = "cmbPuntoStop";
            this.cmbPuntoStop.Size = new System.Drawing.Size(166, 25);
            this.cmbPuntoStop.TabIndex = 152;
            // 
            // lblPuntoStop
            // 
            this.lblPuntoStop.AutoSize = true;
            this.lblPuntoStop.BackColor = System.Drawing.Color.Transparent;
            this.lblPuntoStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPuntoStop.ForeColor = System.Drawing.Color.DimGray;
            this.lblPuntoStop.Location = new System.Drawing.Point(200, 421);
            this.lblPuntoStop.Name = "lblPuntoStop";
            this.lblPuntoStop.Size = new System.Drawing.Size(76, 15);
            this.lblPuntoStop.TabIndex = 151;
            this.lblPuntoStop.Text = "_Punto Stop";
            // 
            // lblPuntoStart
            // 
            this.lblPuntoStart.AutoSize = true;
            this.lblPuntoStart.BackColor = System.Drawing.Color.Transparent;
            this.lblPuntoStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            this.lblPuntoStart.Location = new System.Drawing.Point(200, 392);
            this.lblPuntoStart.Name = "lblPuntoStart";
            this.lblPuntoStart.Size = new System.Drawing.Size(78, 15);
            this.lblPuntoStart.TabIndex = 150;
            this.lblPuntoStart.Text = "_Punto Start";
            // 
            // cmbPuntoStart
            // 
            this.cmbPuntoStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPuntoStart.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            this.cmbPuntoStart.FormattingEnabled = true;
            this.cmbPuntoStart.Location = new System.Drawing.Point(32, 386);
            this.cmbPuntoStart.Name = "cmbPuntoStart";
            this.cmbPuntoStart.Size = new System.Drawing.Size(166, 25);
            this.cmbPuntoStart.TabIndex = 149;
            this.cmbPuntoStart.SelectionChangeCommitted += new System.EventHandler(this.cmbPuntoStart_SelectionChangeCommitted);
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(32, 357);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(166, 25);
            this.cmbCommonLine.TabIndex = 148;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // lblLoop
            // 
            this.lblLoop.AutoSize = true;
            this.lblLoop.BackColor = System.Drawing.Color.Transparent;
            this.lblLoop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLoop.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoop.Location = new System.Drawing.Point(200, 363);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(42, 15);
            this.lblLoop.TabIndex = 147;
            this.lblLoop.Text = "_Loop";
            // 
            // cmbZonaStop
            // 
            this.cmbZonaStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZonaStop.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbZonaStop.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZonaStop.FormattingEnabled = true;
            this.cmbZonaStop.Location = new System.Drawing.Point(32, 299);
            this.cmbZonaStop.Name = "cmbZonaStop";
            this.cmbZonaStop.Size = new System.Drawing.Size(166, 25);
            this.cmbZonaStop.TabIndex = 146;
            // 
            // lblZoneStop
            // 
            this.lblZoneStop.AutoSize = true;
            this.lblZoneStop.BackColor = System.Drawing.Color.Transparent;
            this.lblZoneStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblZoneStop.ForeColor = System.Drawing.Color.DimGray;
            this.lblZoneStop.Location = new System.Drawing.Point(200, 305);
            this.lblZoneStop.Name = "lblZoneStop";
            this.lblZoneStop.Size = new System.Drawing.Size(71, 15);
            this.lblZoneStop.TabIndex = 145;
            this.lblZoneStop.Text = "_Zone Stop";
            // 
            // lblZoneStart
            // 
            this.lblZoneStart.AutoSize = true;
            this.lblZoneStart.BackColor = System.Drawing.Color.Transparent;
            this.lblZoneStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblZoneStart.ForeColor = System.Drawing.Color.DimGray;
            this.lblZoneStart.Location = new System.Drawing.Point(200, 276);
            this.lblZoneStart.Name = "lblZoneStart";
            this.lblZoneStart.Size = new System.Drawing.Size(73, 15);
            this.lblZoneStart.TabIndex = 144;
            this.lblZoneStart.Text = "_Zone Start";
            // 
            // cmbZonaStart
            // 
            this.cmbZonaStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZonaStart.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbZonaStart.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZonaStart.FormattingEnabled = true;
            this.cmbZonaStart.Location = new System.Drawing.Point(32, 270);
            this.cmbZonaStart.Name = "cmbZonaStart";
            this.cmbZonaStart.Size = new System.Drawing.Size(166, 25);
            this.cmbZonaStart.TabIndex = 143;
            this.cmbZonaStart.SelectionChangeCommitted += new System.EventHandler(this.cmbZonaStart_SelectionChangeCommitted);
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbPanel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Location = new System.Drawing.Point(32, 212);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(166, 25);
            this.cmbPanel.TabIndex = 142;
            this.cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.cmbPanel_SelectionChangeCommitted);
            // 
            // lblPanel
            // 
            this.lblPanel.AutoSize = true;
            this.lblPanel.BackColor = System.Drawing.Color.Transparent;
            this.lblPanel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanel.Location = new System.Drawing.Point(200, 218);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(46, 15);
            this.lblPanel.TabIndex = 141;
            this.lblPanel.Text = "_Panel";
            // 
            // lblCluster
            // 
            this.lblCluster.AutoSize = true;
            this.lblCluster.BackColor = System.Drawing.Color.Transparent;
            this.lblCluster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCluster.ForeColor = System.Drawing.Color.DimGray;
            this.lblCluster.Location = new System.Drawing.Point(200, 189);
            this.lblCluster.Name = "lblCluster";
            this.lblCluster.Size = new System.Drawing.Size(55, 15);
            this.lblCluster.TabIndex = 140;
            this.lblCluster.Text = "_Cluster";
            // 
            // cmbCluster
            // 
            this.cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCluster.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbCluster.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCluster.FormattingEnabled = true;
            this.cmbCluster.Location = new System.Drawing.Point(32, 183);
            this.cmbCluster.Name = "cmbCluster";
            this.cmbCluster.Size = new System.Drawing.Size(166, 25);
            this.cmbCluster.TabIndex = 139;
            this.cmbCluster.SelectionChangeCommitted += new System.EventHandler(this.cmbCluster_SelectionChangeCommitted);
            // 
            // lblStopEv
            // 
            this.lblStopEv.AutoSize = true;
            this.lblStopEv.BackColor = System.Drawing.Color.Transparent;
            this.lblStopEv.Font = new System.Drawing.Font("Arial", 11F);
            this.lblStopEv.ForeColor = System.Drawing.Color.DimGray;
            this.lblStopEv.Location = new System.Drawing.Point(213, 483);
            this.lblStopEv.Name = "lblStopEv";
            this.lblStopEv.Size = new System.Drawing.Size(87, 17);
            this.lblStopEv.TabIndex = 137;
            this.lblStopEv.Text = "_Stop Event";
            this.lblStopEv.Visible = false;
            // 
            // lblStartEv
            // 
            this.lblStartEv.AutoSize = true;
            this.lblStartEv.BackColor = System.Drawing.Color.Transparent;
            this.lblStartEv.Font = new System.Drawing.Font("Arial", 11F);
            this.lblStartEv.ForeColor = System.Drawing.Color.DimGray;
            this.lblStartEv.Location = new System.Drawing.Point(183, 507);
            this.lblStartEv.Name = "lblStartEv";
            this.lblStartEv.Size = new System.Drawing.Size(88, 17);
            this.lblStartEv.TabIndex = 135;
            this.lblStartEv.Text = "_Start Event";
            this.lblStartEv.Visible = false;
            // 
            // cmbCodiceEventoInviato
            // 
            this.cmbCodiceEventoInviato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodiceEventoInviato.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbCodiceEventoInviato.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCodiceEventoInviato.FormattingEnabled = true;
            this.cmbCodiceEventoInviato.Location = new System.Drawing.Point(32, 445);
            this.cmbCodiceEventoInviato.MaxLength = 4;
            this.cmbCodiceEventoInviato.Name = "cmbCodiceEventoInviato";
            this.cmbCodiceEventoInviato.Size = new System.Drawing.Size(166, 25);
            this.cmbCodiceEventoInviato.TabIndex = 163;
            // 
            // lblCodiceEventoInviato
            // 
            this.lblCodiceEventoInviato.AutoSize = true;
            this.lblCodiceEventoInviato.BackColor = System.Drawing.Color.Transparent;
            this.lblCodiceEventoInviato.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCodiceEventoInviato.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodiceEventoInviato.Location = new System.Drawing.Point(200, 451);
            this.lblCodiceEventoInviato.Name = "lblCodiceEventoInviato";
            this.lblCodiceEventoInviato.Size = new System.Drawing.Size(134, 15);
            this.lblCodiceEventoInviato.TabIndex = 162;
            this.lblCodiceEventoInviato.Text = "_Codice Evento Inviato";
            // 
            // txtCodiceEventoInviato
            // 
            this.txtCodiceEventoInviato.Font = new System.Drawing.Font("Arial", 11F);
            this.txtCodiceEventoInviato.ForeColor = System.Drawing.Color.DimGray;
            this.txtCodiceEventoInviato.Location = new System.Drawing.Point(32, 476);
            this.txtCodiceEventoInviato.Name = "txtCodiceEventoInviato";
            this.txtCodiceEventoInviato.Size = new System.Drawing.Size(166, 24);
            this.txtCodiceEventoInviato.TabIndex = 164;
            // 
            // cmbFlagWich
            // 
            this.cmbFlagWich.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlagWich.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbFlagWich.ForeColor = System.Drawing.Color.DimGray;
            this.cmbFlagWich.FormattingEnabled = true;
            this.cmbFlagWich.Location = new System.Drawing.Point(32, 154);
            this.cmbFlagWich.Name = "cmbFlagWich";
            this.cmbFlagWich.Size = new System.Drawing.Size(166, 25);
            this.cmbFlagWich.TabIndex = 166;
            this.cmbFlagWich.SelectedIndexChanged += new System.EventHandler(this.cmbFlagWich_SelectedIndexChanged);
            // 
            // lblFlagWich
            // 
            this.lblFlagWich.AutoSize = true;
            this.lblFlagWich.BackColor = System.Drawing.Color.Transparent;
            this.lblFlagWich.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFlagWich.ForeColor = System.Drawing.Color.DimGray;
            this.lblFlagWich.Location = new System.Drawing.Point(200, 160);
            this.lblFlagWich.Name = "lblFlagWich";
            this.lblFlagWich.Size = new System.Drawing.Size(43, 15);
            this.lblFlagWich.TabIndex = 165;
            this.lblFlagWich.Text = "_Wich";
            // 
            // ckbPriority
            // 
            this.ckbPriority.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbPriority.ForeColor = System.Drawing.Color.White;
            this.ckbPriority.Location = new System.Drawing.Point(33, 503);
            this.ckbPriority.Name = "ckbPriority";
            this.ckbPriority.Size = new System.Drawing.Size(17, 15);
            this.ckbPriority.Style = MetroFramework.MetroColorStyle.Custom;
            this.ckbPriority.TabIndex = 168;
            this.ckbPriority.UseCustomBackColor = true;
            this.ckbPriority.UseCustomForeColor = true;
            this.ckbPriority.UseSelectable = true;
            this.ckbPriority.CheckedChanged += new System.EventHandler(this.ckbHornetGateway_CheckedChanged);
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.BackColor = System.Drawing.Color.Transparent;
            this.lblPriority.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPriority.ForeColor = System.Drawing.Color.DimGray;
            this.lblPriority.Location = new System.Drawing.Point(56, 503);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(51, 15);
            this.lblPriority.TabIndex = 167;
            this.lblPriority.Text = "_Priority";
            this.lblPriority.Click += new System.EventHandler(this.lblPriority_Click);
            // 
            // cmbEventFast
            // 
            this.cmbEventFast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventFast.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbEventFast.ForeColor = System.Drawing.Color.DimGray;
            this.cmbEventFast.FormattingEnabled = true;
            this.cmbEventFast.Location = new System.Drawing.Point(56, 125);
            this.cmbEventFast.Name = "cmbEventFast";
            this.cmbEventFast.Size = new System.Drawing.Size(142, 25);
            this.cmbEventFast.TabIndex = 170;
            this.cmbEventFast.SelectionChangeCommitted += new System.EventHandler(this.cmbEventFast_SelectionChangeCommitted);
            // 
            // lblEventFast
            // 
            this.lblEventFast.AutoSize = true;
            this.lblEventFast.BackColor = System.Drawing.Color.Transparent;
            this.lblEventFast.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEventFast.ForeColor = System.Drawing.Color.DimGray;
            this.lblEventFast.Location = new System.Drawing.Point(200, 130);
            this.lblEventFast.Name = "lblEventFast";
            this.lblEventFast.Size = new System.Drawing.Size(45, 15);
            this.lblEventFast.TabIndex = 171;
            this.lblEventFast.Text = "_Event";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 11F);
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(289, 509);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 17);
            this.label1.TabIndex = 172;
            this.label1.Text = "N:";
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.dialer_action_logo;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(32, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 100);
            this.panel1.TabIndex = 177;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.BackColor = System.Drawing.Color.Crimson;
            this.btnClear.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(292, 396);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(40, 40);
            this.btnClear.TabIndex = 176;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnGroupOut
            // 
            this.btnGroupOut.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut.BackgroundImage = PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnGroupOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupOut.Enabled = false;
            this.btnGroupOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGroupOut.ForeColor = System.Drawing.Color.DimGray;
            this.btnGroupOut.Location = new System.Drawing.Point(32, 125);
            this.btnGroupOut.Name = "btnGroupOut";
            this.btnGroupOut.Size = new System.Drawing.Size(25, 25);
            this.btnGroupOut.TabIndex = 174;
            this.btnGroupOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGroupOut.UseVisualStyleBackColor = false;
            this.btnGroupOut.Click += new System.EventHandler(this.btnGroupOut_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_action_sx;
            this.pictureBox3.Location = new System.Drawing.Point(3, 103);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(276, 20);
            this.pictureBox3.TabIndex = 173;
            this.pictureBox3.TabStop = false;
            // 
            // cmbBeepCoding
            // 
            this.cmbBeepCoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBeepCoding.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbBeepCoding.ForeColor = System.Drawing.Color.DimGray;
            this.cmbBeepCoding.FormattingEnabled = true;
            this.cmbBeepCoding.Location = new System.Drawing.Point(32, 521);
            this.cmbBeepCoding.MaxLength = 4;
            this.cmbBeepCoding.Name = "cmbBeepCoding";
            this.cmbBeepCoding.Size = new System.Drawing.Size(166, 25);
            this.cmbBeepCoding.TabIndex = 179;
            this.cmbBeepCoding.Visible = false;
            // 
            // lblBeepCoding
            // 
            this.lblBeepCoding.AutoSize = true;
            this.lblBeepCoding.BackColor = System.Drawing.Color.Transparent;
            this.lblBeepCoding.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBeepCoding.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeepCoding.Location = new System.Drawing.Point(200, 527);
            this.lblBeepCoding.Name = "lblBeepCoding";
            this.lblBeepCoding.Size = new System.Drawing.Size(82, 15);
            this.lblBeepCoding.TabIndex = 178;
            this.lblBeepCoding.Text = "_BeepCoding";
            this.lblBeepCoding.Visible = false;
            // 
            // cmbPriorityEspa
            // 
            this.cmbPriorityEspa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorityEspa.Font = new System.Drawing.Font("Arial", 11F);
            this.cmbPriorityEspa.ForeColor = System.Drawing.Color.DimGray;
            this.cmbPriorityEspa.FormattingEnabled = true;
            this.cmbPriorityEspa.Location = new System.Drawing.Point(32, 549);
            this.cmbPriorityEspa.MaxLength = 4;
            this.cmbPriorityEspa.Name = "cmbPriorityEspa";
            this.cmbPriorityEspa.Size = new System.Drawing.Size(166, 25);
            this.cmbPriorityEspa.TabIndex = 181;
            this.cmbPriorityEspa.Visible = false;
            // 
            // lblPriorityEspa
            // 
            this.lblPriorityEspa.AutoSize = true;
            this.lblPriorityEspa.BackColor = System.Drawing.Color.Transparent;
            this.lblPriorityEspa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPriorityEspa.ForeColor = System.Drawing.Color.DimGray;
            this.lblPriorityEspa.Location = new System.Drawing.Point(200, 555);
            this.lblPriorityEspa.Name = "lblPriorityEspa";
            this.lblPriorityEspa.Size = new System.Drawing.Size(86, 15);
            this.lblPriorityEspa.TabIndex = 180;
            this.lblPriorityEspa.Text = "_Espa Priority";
            this.lblPriorityEspa.Visible = false;
            // 
            // ucBodyAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cmbPriorityEspa);
            this.Controls.Add(this.lblPriorityEspa);
            this.Controls.Add(this.cmbBeepCoding);
            this.Controls.Add(this.lblBeepCoding);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnGroupOut);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblEventFast);
            this.Controls.Add(this.cmbEventFast);
            this.Controls.Add(this.ckbPriority);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.cmbFlagWich);
            this.Controls.Add(this.lblFlagWich);
            this.Controls.Add(this.txtCodiceEventoInviato);
            this.Controls.Add(this.cmbCodiceEventoInviato);
            this.Controls.Add(this.lblCodiceEventoInviato);
            this.Controls.Add(this.lblZona);
            this.Controls.Add(this.cmbZona);
            this.Controls.Add(this.cmbBlock);
            this.Controls.Add(this.lblBlock);
            this.Controls.Add(this.cmbPuntoStop);
            this.Controls.Add(this.lblPuntoStop);
            this.Controls.Add(this.lblPuntoStart);
            this.Controls.Add(this.cmbPuntoStart);
            this.Controls.Add(this.cmbCommonLine);
            this.Controls.Add(this.lblLoop);
            this.Controls.Add(this.cmbZonaStop);
            this.Controls.Add(this.lblZoneStop);
            this.Controls.Add(this.lblZoneStart);
            this.Controls.Add(this.cmbZonaStart);
            this.Controls.Add(this.cmbPanel);
            this.Controls.Add(this.lblPanel);
            this.Controls.Add(this.lblCluster);
            this.Controls.Add(this.cmbCluster);
            this.Controls.Add(this.lblStopEv);
            this.Controls.Add(this.lblStartEv);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucBodyAction";
            this.Size = new System.Drawing.Size(336, 574);
            this.Load += new System.EventHandler(this.ucBodyAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
