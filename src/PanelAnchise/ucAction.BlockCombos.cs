/*
 * Fills the combo boxes of the ucAction action editor from the panel data held in _Ram_Globale and
 * reacts when the user commits a block or common-line choice. A change on cmbBlock reads the panel
 * and cluster, maps the cluster index, and calls CaricaCommonLine, which switches on the block
 * type to fill cmbCommonLine. The handler then enables, disables or refills cmbHow, cmbFor, nudFor
 * and cmbPuntoStart to suit the block and the cmbWhat choice. The filler methods build a one-table
 * DataSet with two string columns and bind it through DisplayMember "Descrizione" and ValueMember
 * "Indice" or "Valore", so selected values come back as strings. CaricaCommonLine clears
 * cmbPuntoStart, so any refill of that combo has to run after it.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise {
    public partial class ucAction : UserControl {

        /// <summary>
        /// Binds cb to one row for each of the 256 equation slots of the given cluster and panel,
        /// with no enrolment check and no placeholder row. The value is the zero-based slot and the
        /// text is the label with a one-based number, e.g. slot 0 labelled "A" shows "A (1)".
        /// </summary>
        public void RiempiComboEquation(ref ComboBox cb, byte Cluster, byte Panel) {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn col0 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn col1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col0);
            ds.Tables[0].Columns.Add(col1);
            object[] list = new object[2];

            // The bound 256 matches the equation slots read from Equation[i]; each pass builds a
            // fresh row array because Rows.Add takes the values from it.
            for (int i = 0; i < 256; i++) {
                list = new object[2];
                // The int goes into a string column, so cb.SelectedValue later yields "0".."255",
                // not an int.
                list[0] = i;
                list[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(list);
            }
            // Assigning DataSource before DisplayMember and ValueMember is the order every filler
            // in this file uses.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fills cb with the choices for the block type in tipo, read from the node at
        /// LanCluster[Cluster].Nodo[Panel]. Most branches bind a table that starts with a
        /// "&lt;seleziona&gt;" placeholder row and then adds one row per present item, whose value
        /// is often a block base constant plus the item index. GROUP, TIMER, EQUATION and ZONE on
        /// models other than PRAESIDIA-MICRO hand cb to their own fillers instead. "LED", any tipo
        /// without a case, and "16IO" on models other than PRAESIDIA and PRAESIDIA-ULTRA leave cb
        /// with no data source.
        /// </summary>
        public void CaricaCommonLine(ref ComboBox cb, string tipo, byte Cluster, byte Panel) {
            // il parametro obbligato : con indice ma alla CommLine facciamo prima il mapping, e facciamo tutta l'altra roba all'interno di ogni singola funzione
            // alle funzioni di aggiornamento combo passiamo Cluster e CommLine fisico da convertire.

            cb.DataSource = null;

            // cmbPuntoStart is disabled and unbound on every call. Only the POINT branch enables
            // it again, so it is off for every other block until a later step refills it.
            cmbPuntoStart.Enabled = false;
            cmbPuntoStart.DataSource = null;
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn col0 = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn col1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col0);
            ds.Tables[0].Columns.Add(col1);
            // The first row, valued "<seleziona>" with localized text, heads every table bound in
            // this method.
            object[] list = new object[2];
            list = new object[2];
            list[0] = "<seleziona>";
            list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            ds.Tables[0].Rows.Add(list);

            // i holds the block base constant for the branch; some branches use it for the row
            // values and for the preselection in EXT.
            int i = 0;
            switch (tipo) {
                case "GROUP":
                    // In this case and in TIMER, EQUATION and non-MICRO ZONE, cb.DataSource is not
                    // set to ds.Tables[0] here, so the placeholder table built above is dropped.
                    RiempiComboGruppo(ref cb, Cluster, Panel);
                    break;
                case "ZONE":
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO") {
                        // Terminals 0 to 70 are scanned. Terminals 0 to 10 always count; each
                        // later block of 15 counts only when its expansion slot has a nonzero
                        // Type, e.g. p = 30 falls in 26..40 and needs ExpansionPrgs[1].
                        for (byte p = 0; p < 71; p++) {
                            bool found = false;

                            // Terminali Analogici
                            if (p is >= 11 and <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0) found = true;
                            else if (p is >= 26 and <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0) found = true;
                            else if (p is >= 41 and <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0) found = true;
                            else if (p is >= 56 and <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0) found = true;
                            else if (p < 11) found = true;

                            if (found) {
                                // Only terminals whose configured type is 3 are listed as zones;
                                // other present terminals are skipped.
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[p] == 3) // 3 -> terminali configurati come Zone
                                {
                                    list = new object[2];
                                    // The value is p up to 10 and p - 1 above, e.g.
                                    // terminal p = 11 gets value 10 and label "... 12".
                                    list[0] = p;
                                    if (p > 10) list[0] = p - 1;
                                    // The text is the terminal's label and its one-based number.
                                    list[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[p].CommonLinePrg.Label) + " " + (p + 1);
                                    ds.Tables[0].Rows.Add(list);
                                }
                            }
                        }
                        // The rows are bound here only on MICRO; the other models get their list
                        // from RiempiComboZona.
                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                    } else {
                        // Non-MICRO panels take the zone list from RiempiComboZona.
                        RiempiComboZona(ref cb, Cluster, Panel);
                    }
                    break;
                case "TIMER":
                    RiempiComboTimer(ref cb, Cluster, Panel);
                    break;
                case "EQUATION":
                    RiempiComboEquation(ref cb, Cluster, Panel);
                    break;
                case "POINT":
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                        // On PRAESIDIA and PRAESIDIA-ULTRA up to 8 loop modules are checked and
                        // each enrolled one adds its two loops.
                        cmbPuntoStart.Enabled = true;
                        i = AnchiseFunction.BLOCK_LOOP_BASE;
                        for (int eq = 0; eq < 8; eq++) { // Panel
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[eq].BoardCfg.BoardCfg_Flags.Enrolled == 1) // presenza modulo
                            {
                                for (int id = 0; id < 2; id++) { // 2 Circuiti  loop interni
                                    list = new object[2];
                                    // The value is module times two plus loop, e.g. module 3 loop
                                    // 1 gives 7, so values run 0..15 and are not offset by i.
                                    list[0] = (eq * 2) + id;
                                    list[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[eq].LoopPrg[id].Label;
                                    ds.Tables[0].Rows.Add(list);
                                }
                            }
                        }
                    } else {
                        // Other models list only loop module 0 and skip the Enrolled check.
                        cmbPuntoStart.Enabled = true;
                        i = AnchiseFunction.BLOCK_LOOP_BASE;

                        int ip = 0;
                        int i2 = 2;
                        // When bit 2 of Panel.Model is set only one loop is listed, value 0;
                        // otherwise two, values 0 and 1.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 2)) i2 = 1;
                        for (int ied = 0; ied < i2; ied++) { // 2 Circuiti  loop interni
                            list = new object[2];
                            list[0] = (ip * 2) + ied;
                            list[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[ip].LoopPrg[ied].Label;
                            ds.Tables[0].Rows.Add(list);
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                case "NAC":
                    // NAC values are BLOCK_NAC_MODULE_BASE plus the module index.
                    i = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                        // Up to 16 NAC modules; only enrolled ones are listed, numbered from 1 in
                        // the text.
                        for (int nac = 0; nac < 16; nac++) {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[nac].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                                list = new object[2];
                                list[0] = nac + i;
                                list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (nac + 1);
                                ds.Tables[0].Rows.Add(list);
                            }
                        }
                    } else {
                        // Other models get one fixed row valued at the base, with a different
                        // localized string and no enrolment check.
                        int nac2 = 0;
                        list = new object[2];
                        list[0] = nac2 + i;
                        list[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                        ds.Tables[0].Rows.Add(list);
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                case "PSU":
                    i = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    // Up to 4 PSU modules, each enrolled one listed as BLOCK_PSU_MODULE_BASE plus
                    // its index.
                    for (int psu = 0; psu < 4; psu++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[psu].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            list = new object[2];
                            list[0] = psu + i;
                            list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (psu + 1);
                            ds.Tables[0].Rows.Add(list);
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                case "RELE":
                    i = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    // Up to 16 relay modules; the Enrolled check applies to every model, and only
                    // the text depends on the model.
                    for (int re = 0; re < 16; re++) {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[re].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                            list = new object[2];
                            list[0] = re + i;
                            // PRAESIDIA and PRAESIDIA-ULTRA number each module; other models give
                            // every enrolled module the same text.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (re + 1);
                            else
                                list[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true); // place holder
                            ds.Tables[0].Rows.Add(list);
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                // LED adds nothing and sets no data source, so cb stays empty after the reset
                // above.
                case "LED":
                    break;
                case "BESS":
                    i = AnchiseFunction.BLOCK_BESS;
                    // Entries 0..49 are checked with IsPresent instead of BoardCfg flags; values
                    // are BLOCK_BESS plus the index.
                    for (int lx = 0; lx < 50; lx++) {
                        // This lookup uses the Cluster and Panel parameters, so the list comes
                        // from the panel given in the arguments.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].BessPrg[lx].IsPresent == 1) {
                            list = new object[2];
                            list[0] = lx + i;
                            list[1] = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + (lx + 1);
                            ds.Tables[0].Rows.Add(list);
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                case "16IO":
                    // Only PRAESIDIA and PRAESIDIA-ULTRA list 16IO modules; other models leave cb
                    // without a data source.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                        i = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                        for (int lr = 0; lr < 4; lr++) {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[lr].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                                list = new object[2];
                                list[0] = lr + i;
                                list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + " " + (lr + 1);
                                ds.Tables[0].Rows.Add(list);
                            }
                        }
                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                    }
                    break;
                case "EXT":
                    i = AnchiseFunction.BLOCK_Extinguish_MODULE_BASE;
                    // PRAESIDIA models check up to 24 extinguish modules; other models get at most
                    // one row, valued at the base, when bit 1 of Panel.Model is set.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                        for (int lv = 0; lv < 24; lv++) {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[lv].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                                list = new object[2];
                                list[0] = lv + i;
                                list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (lv + 1);
                                ds.Tables[0].Rows.Add(list);
                            }
                        }
                    } else {
                        // MICRO
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 1)) {
                            list = new object[2];
                            list[0] = i;
                            list[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (1);
                            ds.Tables[0].Rows.Add(list);
                        }

                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    // Tries to preselect the base value, which is the row of module 0 on PRAESIDIA
                    // or the single MICRO row.
                    cb.SelectedValue = Convert.ToString(i);
                    break;
                case "LINE":
                    // LINE, TERMINALI and IO reuse the same terminal presence scan as MICRO ZONE
                    // and differ only in the classifier they call and the base they add.
                    for (byte p = 0; p < 71; p++) {
                        bool found = false;

                        // Terminali Analogici
                        if (p is >= 11 and <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0) found = true;
                        else if (p is >= 26 and <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0) found = true;
                        else if (p is >= 41 and <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0) found = true;
                        else if (p is >= 56 and <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0) found = true;
                        else if (p < 11) found = true;

                        if (found) { // Controlliamo che sia flaggata come LINEA

                            Int32 DescIndex = -1;
                            // IsLine tells whether terminal p is a line and returns its
                            // description index through DescIndex; the value is that index plus
                            // BLOCK_L_TERM.
                            if (AnchiseFunction.IsLine(p, ref DescIndex)) {
                                list = new object[2];
                                list[0] = DescIndex + AnchiseFunction.BLOCK_L_TERM;
                                list[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[p].CommonLinePrg.Label) + " " + (p + 1);
                                ds.Tables[0].Rows.Add(list);
                            }
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                case "TERMINALI":
                    for (byte p = 0; p < 71; p++) {
                        bool found = false;

                        // Terminali Analogici
                        if (p is >= 11 and <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0) found = true;
                        else if (p is >= 26 and <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0) found = true;
                        else if (p is >= 41 and <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0) found = true;
                        else if (p is >= 56 and <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0) found = true;
                        else if (p < 11) found = true;

                        if (found) {
                            Int32 DescIndex = -1;
                            // IsTerminal decides inclusion, and the value is its returned index
                            // plus BLOCK_T_TERM.
                            if (AnchiseFunction.IsTerminal(p, ref DescIndex)) {
                                list = new object[2];
                                list[0] = DescIndex + AnchiseFunction.BLOCK_T_TERM;
                                list[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[p].CommonLinePrg.Label) + " " + (p + 1);
                                ds.Tables[0].Rows.Add(list);
                            }
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                case "IO":
                    // IO values use BLOCK_NAC_MODULE_BASE as their base, added to the index
                    // returned by IsIO.
                    i = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    for (byte p = 0; p < 71; p++) {
                        bool found = false;

                        // Terminali Analogici
                        if (p is >= 11 and <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0) found = true;
                        else if (p is >= 26 and <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0) found = true;
                        else if (p is >= 41 and <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0) found = true;
                        else if (p is >= 56 and <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0) found = true;
                        else if (p < 11) found = true;

                        if (found) {
                            int DescIndex = -1;
                            if (AnchiseFunction.IsIO(p, ref DescIndex)) {
                                list = new object[2];
                                list[0] = DescIndex + i;
                                list[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[p].CommonLinePrg.Label) + " " + (p + 1);
                                ds.Tables[0].Rows.Add(list);
                            }
                        }
                    }
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
                // RELE-M always adds one row, valued at the relay base and labelled from RelePrg,
                // with no enrolment check.
                case "RELE-M":
                    i = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    list = new object[2];
                    list[0] = i;
                    list[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(list);
                    cb.DataSource = ds.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                    break;
            }
        }

        /// <summary>
        /// Runs when the user commits a block type. It resolves panel x and cluster y, refills
        /// cmbCommonLine, then sets the How, For and start-point controls from the block and
        /// cmbWhat values. cmbBlock and cmbWhat need selected values, since their ToString calls
        /// below are not null-guarded.
        /// </summary>
        private void cmbBlock_SelectionChangeCommitted(object sender, EventArgs e) {
            byte x = 0;       //Panel
            // With no selected value these checks fall through to the null check below and x
            // stays 0.
            if (cmbPanel.SelectedValue?.ToString() == "0") x = 0;
            else if (cmbPanel.SelectedValue?.ToString() == "255") x = 255;
            else {
                // Any other value is parsed as a byte; Convert.ToByte throws for text outside
                // 0..255 or not numeric.
                if (cmbPanel.SelectedValue != null)
                    x = (Convert.ToByte(cmbPanel.SelectedValue.ToString()));
            }

            byte y = 0;        //Cluster
            if (cmbCluster.SelectedValue?.ToString() == "0") y = 0;
            else if (cmbCluster.SelectedValue?.ToString() == "255") y = 255;
            else {
                if (cmbCluster.SelectedValue != null)
                    y = (Convert.ToByte(cmbCluster.SelectedValue.ToString()));
            }

            // A panel or cluster of 0, whether chosen or defaulted, is replaced by the values in
            // _A[1] and _A[0].
            if (x == 0) x = Convert.ToByte(_A[1]);
            if (y == 0) y = Convert.ToByte(_A[0]);

            // The cluster is mapped from its combo index to the physical index before use; only
            // the local y changes.
            y = indiceClusterFromCombo(Convert.ToByte(y)); // Mappiamo cluster di combo in quello fisco (come se fosse per un restore iCDV2) !!!! Attenzione solo localmente per non alterare dati nella classe

            // cmbCommonLine is refilled first. It also clears cmbPuntoStart, so the start-point
            // fills below must come after this call.
            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), y, x);   //!!!

            // The loop label is shown only for POINT, the one block whose list holds loops.
            if (cmbBlock.SelectedValue.ToString() == "POINT") lblLoop.Visible = true;
            else lblLoop.Visible = false;

            // For groups, a cmbWhat value of "5" disables cmbHow here;
            // cmbCommonLine_SelectionChangeCommitted enables and fills it once a group is picked.
            if (cmbBlock.SelectedValue.ToString() == "GROUP") {     //Solo se mi evidenzia i gruppi
                if (cmbWhat.SelectedValue.ToString() == "5") {        //Priorità gruppo selezionado
                    cmbHow.Enabled = false;
                }
                else cmbHow.Enabled = true;

            }
            else if (cmbBlock.SelectedValue.ToString() == "EXT") {
                // EXT and BESS with What "0" load the "EXT-0" How list and refill cmbPuntoStart
                // after CaricaCommonLine reset it.
                if (cmbWhat.SelectedValue.ToString() == "0") {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "EXT-0");

                    RiempiComboExtPointIdx(ref cmbPuntoStart);
                }
            } else if (cmbBlock.SelectedValue.ToString() == "BESS") {
                if (cmbWhat.SelectedValue.ToString() == "0") {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "EXT-0");

                    RiempiComboExtPointIdx(ref cmbPuntoStart);
                }
            } else {
                // Any other block with What "5" gets the generic "5" How list.
                if (cmbWhat.SelectedValue.ToString() == "5") {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "5");
                }
            }

            // EXT with What "0" disables cmbFor; other blocks with What "0" enable it, and any
            // other cmbWhat value leaves it as it was.
            if (cmbBlock.SelectedValue.ToString() == "EXT" && cmbWhat.SelectedValue.ToString() == "0") {
                cmbFor.Enabled = false;
            } else if (cmbWhat.SelectedValue.ToString() == "0") cmbFor.Enabled = true;
            // With What "0", only GROUP, ZONE, TIMER, DIALER and EQUATION keep the For controls
            // enabled; every other block disables them and resets them to "65535" and 0.
            if (cmbWhat.SelectedValue.ToString() == "0") {     //WHAT Se Accende
                if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "DIALER" || cmbBlock.SelectedValue.ToString() == "EQUATION") {
                    cmbFor.Enabled = true;
                    nudFor.Enabled = true;
                    // DIALER has no case in CaricaCommonLine, so cmbCommonLine has no data source
                    // here; the start-point panel is hidden and both combos are disabled.
                    if (cmbBlock.SelectedValue.ToString() == "DIALER") { // Presidia
                        pnlPuntoStart.Visible = false;
                        cmbCommonLine.Enabled = false;
                        cmbPuntoStart.Enabled = false;
                        // On PRAESIDIA and PRAESIDIA-ULTRA a dialer also locks For to "65535" with
                        // a count of 0.
                        if (_Ram_Globale.LanCluster[y].Nodo[x].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[y].Nodo[x].MODELLO == "PRAESIDIA-ULTRA") {
                            cmbFor.Enabled = false;
                            nudFor.Enabled = false;
                            cmbFor.SelectedValue = "65535";
                            nudFor.Value = 0;
                        }
                    }
                }
                else {
                    cmbFor.Enabled = false;
                    nudFor.Enabled = false;
                    cmbFor.SelectedValue = "65535";
                    nudFor.Value = 0;
                }
            }

            if (cmbBlock.SelectedValue != null)
                if (cmbBlock.SelectedValue != (object)"<seleziona>")
                    cmbCommonLine.Enabled = true;
        }

        /// <summary>
        /// Runs when the user commits a common line. SelectCommnLineBlock receives both combos and
        /// cmbPuntoStart and returns atype and selectedindex, which are not read afterwards.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e) {
            // The empty catch discards any exception, so a null or non-numeric selection ends the
            // handler quietly, possibly after cmbHow has been enabled but not refilled.
            try {
                Int32 atype = -1;
                int selectedindex = 0;

                SelectCommnLineBlock(cmbBlock, (ComboBox)sender, ref cmbPuntoStart, ref atype, ref selectedindex);

                if (cmbBlock.SelectedValue.ToString() == "GROUP") {     //Solo se mi evidenzia i gruppi
                    if (cmbWhat.SelectedValue.ToString() == "5") { //Priorità gruppo selezionado
                        cmbHow.Enabled = true;
                        // The group number picks the How list, e.g. 239 loads "5-G<240" and 240
                        // loads "5-G>240".
                        if (Convert.ToInt32(cmbCommonLine.SelectedValue.ToString()) <= 239)
                            riempiComboHow(ref cmbHow, "5-G<240");
                        else riempiComboHow(ref cmbHow, "5-G>240");
                    }
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Binds cb to the devices of loop "loop" on loop module "Block" of the given panel. Only
        /// devices whose Enrolled flags have bit 4 set are listed.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop, byte Cluster, byte Panel) {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn col0 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn col1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col0);
            ds.Tables[0].Columns.Add(col1);
            object[] list = new object[2];

            // Device slots 0..240 are scanned, 241 in all, with no placeholder row.
            for (int i = 0; i < 241; i++) {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4)) {
                    list = new object[2];
                    list[0] = i;
                    // Unlike RiempiComboEquation, the number in the text is the zero-based slot,
                    // e.g. slot 5 shows "(5)".
                    list[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label + " (" + (i).ToString() + ")";
                    ds.Tables[0].Rows.Add(list);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
