/*
 * Drives a chain of cascading combo boxes: a zone choice switches between zone-range selection and
 * block-based selection, block combos list the hardware and logical blocks the selected panel's
 * model supports, and a committed block fills a second "common line" combo with the enrolled
 * boards, loops, actions or counters behind it. Every list is a two-column table, Valore for the
 * key and Descrizione for the shown text, bound to the combo. The keys written by riempiComboBlock
 * and riempiComboBlockOut come back as the tipo string that CaricaCommonLine switches on, so those
 * keys and its case labels must stay in step. Panel data is read from _Ram_Globale.LanCluster,
 * indexed by cluster and then node, with _A[0] as the current cluster and _A[1] as the current
 * panel.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTrigger : UserControl
    {
        /// <summary>
        /// Reacts to a committed zone choice. "-2" turns on zone-range selection and refills the
        /// start and stop zone combos for the panel in cmbPanel. "-1" resets and disables the range
        /// and hands selection to the block combo. Any other value changes nothing here.
        /// </summary>
        private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbZona.SelectedValue.ToString() == "-2")
            {
                // The range combos are filled only when a panel is chosen, but
                // AbilitaDisabilitaTriggerZona(true) runs either way.
                if (cmbPanel.SelectedValue != null)
                {
                    // A cmbPanel value of "0" stands for the current panel, so the panel number is
                    // taken from _A[1] rather than from the combo.
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        RiempiComboZonaRange(ref cmbZonaStart, Convert.ToByte(_A[1]), 0);
                        // The stop combo receives cmbZonaStart.SelectedValue as its third
                        // argument, so the start combo must be filled first. Swapping these two
                        // calls would pass the start combo's previous selection instead.
                        RiempiComboZonaRange(ref cmbZonaStop, Convert.ToByte(_A[1]), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                        cmbZonaStart.Enabled = true; cmbZonaStop.Enabled = true;
                    }
                    else
                    {
                        // A panel or cluster value of "255" selects every panel, so both lists
                        // come from RiempiComboZonaRangeAll. The panel byte passed is still _A[1].
                        if (cmbPanel.SelectedValue.ToString() == "255" || cmbCluster.SelectedValue.ToString() == "255")
                        {
                            RiempiComboZonaRangeAll(ref cmbZonaStart, Convert.ToByte(_A[1]), 0);
                            RiempiComboZonaRangeAll(ref cmbZonaStop, Convert.ToByte(_A[1]), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                            cmbZonaStart.Enabled = true; cmbZonaStop.Enabled = true;
                        }
                        else
                        {
                            // For a specific panel, its combo value is converted to the byte used
                            // to fill both range combos.
                            RiempiComboZonaRange(ref cmbZonaStart, Convert.ToByte(cmbPanel.SelectedValue), 0);
                            RiempiComboZonaRange(ref cmbZonaStop, Convert.ToByte(cmbPanel.SelectedValue), Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue)));
                            cmbZonaStart.Enabled = true; cmbZonaStop.Enabled = true;
                        }
                    }
                }
                AbilitaDisabilitaTriggerZona(true);
            }
            else if (cmbZona.SelectedValue.ToString() == "-1")
            {
                // Both range combos are set to -1 and disabled. cmbBlock is then enabled so the
                // trigger is picked by block, and AbilitaDisabilitaTriggerBlock receives false.
                cmbZonaStart.SelectedValue = -1; cmbZonaStop.SelectedValue = -1;
                cmbZonaStart.Enabled = false; cmbZonaStop.Enabled = false;
                cmbBlock.Enabled = true; AbilitaDisabilitaTriggerBlock(false);
            }
        }

        /// <summary>
        /// Fills an output block combo for the current panel (_A) with the block kinds its model
        /// supports. The keys "POINT", "NAC" and so on are the tipo strings later passed to
        /// CaricaCommonLine, while the action and counters rows store the AnchiseFunction constants
        /// themselves. The two models tested together on MODELLO (the paired models) get POINT,
        /// NAC, PSU, RELE and 16IO. Other non-MICRO models lack PSU and 16IO. The MICRO model gets
        /// LINE, TERMINALI, IO, RELE-M and counters only.
        /// </summary>
        public void riempiComboBlockOut(ref ComboBox cmb)
        {
            // A new DataSet is built on each call and bound as the DataSource, replacing whatever
            // list the combo held before.
            DataSet ds = new DataSet();
            ds.Tables.Add();
            // Valore is typed as string, so any numeric key is stored as its text. This is why the
            // selection handlers compare SelectedValue.ToString() against strings such as "240".
            DataColumn dc = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc); ds.Tables[0].Columns.Add(dc1);
            object[] data;
            // _A[0] is the cluster index and _A[1] is the node index into _Ram_Globale.LanCluster.
            byte Cluster = Convert.ToByte(_A[0]);
            byte Panel = Convert.ToByte(_A[1]);
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                // The first element set by the initializer is overwritten on the next line, so
                // only the string key "POINT" reaches the row.
                data = new object[] { AnchiseFunction.BLOCK_LOOP_BASE, null };
                // Label texts come from StringheFunct.CercaStringa, with one set of arguments for
                // the paired models and another for other models.
                data[0] = "POINT"; if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 132); else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102);
                ds.Tables[0].Rows.Add(data);
                data = new object[] { AnchiseFunction.BLOCK_NAC_MODULE_BASE, null };
                data[0] = "NAC"; if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133); else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100);
                ds.Tables[0].Rows.Add(data);
                // PSU rows, and the 16IO rows further down, are added only for the paired models.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    data = new object[] { AnchiseFunction.BLOCK_PSU_MODULE_BASE, null };
                    data[0] = "PSU"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134);
                    ds.Tables[0].Rows.Add(data);
                }
                data = new object[] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, null };
                data[0] = "RELE"; if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135); else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                ds.Tables[0].Rows.Add(data);
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    data = new object[] { AnchiseFunction.BLOCK_16_IO_MODULE_BASE, null };
                    data[0] = "16IO"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136);
                    ds.Tables[0].Rows.Add(data);
                }

                // The action and counters rows use the constant itself as the key. Their label
                // gets a parenthesised suffix ending in " 2.03" for the paired models and " 4.03"
                // for other models.
                data = new object[] { AnchiseFunction.BLOCK_ACTION, null };
                data[0] = AnchiseFunction.BLOCK_ACTION; data[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 108);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") { data[1] += " (" + StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 103) + " 2.03)"; }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO") { data[1] += " (" + StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 103) + " 4.03)"; }
                ds.Tables[0].Rows.Add(data);

                data = new object[] { AnchiseFunction.BLOCK_COUNTERS, null };
                data[0] = AnchiseFunction.BLOCK_COUNTERS; data[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 104);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") { data[1] += " (" + StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 103) + " 2.03)"; }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO") { data[1] += " (" + StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 103) + " 4.03)"; }

                ds.Tables[0].Rows.Add(data);
            }
            else //PRAESIDIA-MICRO
            {
                // On the MICRO model the keys are "LINE", "TERMINALI", "IO" and "RELE-M", each
                // matched by a single-row case in CaricaCommonLine. There is no action row in this
                // list.
                data = new object[] { AnchiseFunction.BLOCK_L_TERM, null };
                data[0] = "LINE"; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100);
                ds.Tables[0].Rows.Add(data);

                data = new object[] { AnchiseFunction.BLOCK_T_TERM, null };
                data[0] = "TERMINALI"; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101);
                ds.Tables[0].Rows.Add(data);

                data = new object[] { AnchiseFunction.BLOCK_MICRO_IO_BOARD, null };
                data[0] = "IO"; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102);
                ds.Tables[0].Rows.Add(data);

                // The constant in the initializer is replaced, so the key reaching the row is the
                // string "RELE-M".
                data = new object[] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, null };
                data[0] = "RELE-M"; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103);
                ds.Tables[0].Rows.Add(data);

                // The counters row keeps the same key and label as in the other branch, but
                // without a suffix.
                data = new object[] { AnchiseFunction.BLOCK_COUNTERS, null };
                data[0] = AnchiseFunction.BLOCK_COUNTERS; data[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 104);
                ds.Tables[0].Rows.Add(data);

            }

            // Binding happens after all rows are added. The -1 matches no Valore text, so the
            // combo opens with no block selected and the user must commit a choice to fire the
            // selection handler.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.SelectedValue = -1;
        }

        /// <summary>
        /// Fills the trigger block combo for the given cluster and panel, always starting with a
        /// row keyed "255". A value of 255 in either argument means all panels or clusters: the
        /// full POINT, NAC, PSU, RELE and 16IO set is offered without reading panel data. Otherwise
        /// the rows follow the node's model. On the MICRO model, each expansion slot with a
        /// non-zero Type yields a row keyed 191 to 194, followed by the IO board and RELE-M rows.
        /// </summary>
        public void riempiComboBlock(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc); ds.Tables[0].Columns.Add(dc1);
            object[] data;
            data = new object[] { 255, null };
            data[0] = "255"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123);
            ds.Tables[0].Rows.Add(data);
            // The wildcard branch builds its rows without touching _Ram_Globale, so the node
            // lookup below runs only for specific cluster and panel values.
            if (Cluster == 255 || Panel == 255)
            {
                data = new object[] { AnchiseFunction.BLOCK_LOOP_BASE, null };
                data[0] = "POINT"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 132);
                ds.Tables[0].Rows.Add(data);
                data = new object[] { AnchiseFunction.BLOCK_NAC_MODULE_BASE, null };
                data[0] = "NAC"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133);
                ds.Tables[0].Rows.Add(data);
                data = new object[] { AnchiseFunction.BLOCK_PSU_MODULE_BASE, null };
                data[0] = "PSU"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134);
                ds.Tables[0].Rows.Add(data);
                data = new object[] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, null };
                data[0] = "RELE"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135);
                ds.Tables[0].Rows.Add(data);
                data = new object[] { AnchiseFunction.BLOCK_16_IO_MODULE_BASE, null };
                data[0] = "16IO"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136);
                ds.Tables[0].Rows.Add(data);
            }
            else
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {

                    data = new object[] { AnchiseFunction.BLOCK_LOOP_BASE, null };
                    // The keys here match those of riempiComboBlockOut, so a selection routes to
                    // the same CaricaCommonLine cases. Labels switch between the paired models'
                    // texts and the other models' texts.
                    if (Cluster != 255 && Panel != 255) { if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 132); else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102); }
                    else data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 132);
                    data[0] = "POINT"; 
                    ds.Tables[0].Rows.Add(data);
                    data = new object[] { AnchiseFunction.BLOCK_NAC_MODULE_BASE, null };
                    data[0] = "NAC";
                    if (Cluster != 255 && Panel != 255) { if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133); else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100); }
                    else data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133);
                    ds.Tables[0].Rows.Add(data);
                    // PSU and 16IO rows are added only when the node is one of the paired models.
                    if (Cluster != 255 && Panel != 255)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            data = new object[] { AnchiseFunction.BLOCK_PSU_MODULE_BASE, null };
                            data[0] = "PSU"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134);
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    else
                    {
                        data = new object[] { AnchiseFunction.BLOCK_PSU_MODULE_BASE, null };
                        data[0] = "PSU"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134);
                        ds.Tables[0].Rows.Add(data);
                    }
                    data = new object[] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, null };
                    data[0] = "RELE";
                    if (Cluster != 255 && Panel != 255)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135);
                        else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                    }
                    else data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135);
                    ds.Tables[0].Rows.Add(data);
                    if (Cluster != 255 && Panel != 255)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            data = new object[] { AnchiseFunction.BLOCK_16_IO_MODULE_BASE, null };
                            data[0] = "16IO"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136);
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    else
                    {
                        data = new object[] { AnchiseFunction.BLOCK_16_IO_MODULE_BASE, null };
                        data[0] = "16IO"; data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136);
                        ds.Tables[0].Rows.Add(data);
                    }
                }
                else //PRAESIDIA-MICRO
                {
                    // Four expansion slots are scanned. Slot i becomes key 191 + i with a label
                    // numbered i + 1, so slot 0 gives 191 labelled "… 1" and slot 3 gives 194
                    // labelled "… 4". These keys match the "191" to "194" cases in
                    // CaricaCommonLine, and a slot whose Type is 0 gets no row.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[i].Type != 0)
                        {
                            data = new object[] { 191 + i, null };
                            data[0] = 191 + i; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    
                    // The IO board row stores BLOCK_MICRO_IO_BOARD itself as its key, unlike the
                    // output list, which uses "IO". It therefore reaches CaricaCommonLine as that
                    // constant's text.
                    data = new object[] { AnchiseFunction.BLOCK_MICRO_IO_BOARD, null };
                    data[0] = AnchiseFunction.BLOCK_MICRO_IO_BOARD; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102);
                    ds.Tables[0].Rows.Add(data);
                    
                    data = new object[] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, null };
                    data[0] = "RELE-M"; data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103);
                    ds.Tables[0].Rows.Add(data);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.SelectedValue = -1;
        }

        /// <summary>
        /// Fills cb with the items inside block kind tipo on the given panel and cluster. A row
        /// keyed "255" always comes first and is selected at the end. Hardware kinds list one row
        /// per enrolled board or loop, and MICRO kinds add one fixed row. "240" lists the defined
        /// actions and "239" lists 100 counters. An unmatched tipo, or "LED", leaves only the
        /// leading row.
        /// </summary>
        public void CaricaCommonLine(ref ComboBox cb, string tipo, int Panel, int Cluster)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc); ds.Tables[0].Columns.Add(dc1);
            object[] data;
            // y holds the kind's base constant, which is added to the board index to form each
            // key.
            int y = 0;
            // The combo is re-enabled on every call, and only the "255" case disables it again.
            cb.Enabled = true;
            data = new object[] { 255, null };
            data[0] = "255";
            data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137);
            ds.Tables[0].Rows.Add(data);
            switch (tipo)
            {
                // For "255" the combo is disabled and a second row keyed "255", with a different
                // label, is added.
                case "255":
                    cb.Enabled = false;
                    data = new object[] { 255, null };
                    data[0] = "255";
                    data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123);
                    ds.Tables[0].Rows.Add(data);
                    break;
                case "POINT":
                    y = AnchiseFunction.BLOCK_LOOP_BASE;
                    // Each enrolled loop board offers two loops by default. For models other than
                    // the paired ones, a bit 2 in Panel.Model reported set by
                    // AnchiseFunction.IsBitSet limits this to the first loop.
                    int loophalf = 2;
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 2)) loophalf = 1;
                    for (int x = 0; x < 8; x++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < loophalf; i++)
                            {
                                // Loop keys are 2 * board + loop, independent of y. For example,
                                // board 3 yields keys 6 and 7, or only 6 when loophalf is 1.
                                // Labels are the loops' own Label fields.
                                data = new object[] { 2 * x + i, null };
                                data[0] = (2 * x + i);
                                data[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[x].LoopPrg[i].Label;
                                ds.Tables[0].Rows.Add(data);
                            }

                        }
                    }
                    break;
                case "NAC":
                    y = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    for (int x = 0; x < 16; x++)
                    {
                        // Only boards flagged Enrolled == 1 are listed. With none enrolled, the
                        // list holds just the leading "255" row.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            // The key is y plus the board index, so board 2 gets
                            // BLOCK_NAC_MODULE_BASE + 2. On the paired models its label is
                            // numbered 3; other models show the same unnumbered text for every
                            // board.
                            data = new object[] { x + y, null };
                            data[0] = x + y;
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133) + " " + (x + 1).ToString();
                            else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100);
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    break;
                case "PSU":
                    y = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    // Four PSU slots are scanned, each keyed BLOCK_PSU_MODULE_BASE + index and
                    // labelled with index + 1.
                    for (int x = 0; x < 4; x++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            data = new object[] { x + y, null };
                            data[0] = x + y;
                            data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134) + " " + (x + 1).ToString();
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    break;
                case "RELE":
                    y = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    // Sixteen relay slots are scanned, keyed and labelled like the NAC case.
                    for (int x = 0; x < 16; x++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            data = new object[] { x + y, null };
                            data[0] = x + y;
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135) + " " + (x + 1).ToString();
                            else data[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    break;
                // "LED" adds nothing, leaving only the leading "255" row.
                case "LED":
                    break;
                case "16IO":
                    y = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    // Four 16 IO slots are scanned, keyed like the PSU case but from
                    // BLOCK_16_IO_MODULE_BASE.
                    for (int x = 0; x < 4; x++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            data = new object[] { x + y, null };
                            data[0] = x + y;
                            data[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136) + " " + (x + 1).ToString();
                            ds.Tables[0].Rows.Add(data);
                        }
                    }
                    break;
                // Each expansion case adds one fixed row for its constant and binds cb inside the
                // case. The binding after the switch runs as well, followed by the selection of
                // the "255" row.
                case "191":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_CONV_EXP_1, null };
                        data[0] = AnchiseFunction.BLOCK_CONV_EXP_1;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 1";
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "192":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_CONV_EXP_2, null };
                        data[0] = AnchiseFunction.BLOCK_CONV_EXP_2;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 2";
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "193":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_CONV_EXP_3, null };
                        data[0] = AnchiseFunction.BLOCK_CONV_EXP_3;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 3";
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "194":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_CONV_EXP_4, null };
                        data[0] = AnchiseFunction.BLOCK_CONV_EXP_4;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106) + " 4";
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "248":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_MICRO_IO_BOARD, null };
                        data[0] = AnchiseFunction.BLOCK_MICRO_IO_BOARD;
                        // This label is a fixed literal rather than a string-table lookup.
                        data[1] = "_MICRO IO BOARD";
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "LINE":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_L_TERM, null };
                        data[0] = AnchiseFunction.BLOCK_L_TERM;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100);
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "TERMINALI":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_T_TERM, null };
                        data[0] = AnchiseFunction.BLOCK_T_TERM;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101);
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "IO":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_NAC_MODULE_BASE, null };
                        data[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102);
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "RELE-M":
                    {
                        data = new object[] { AnchiseFunction.BLOCK_RELE_MODULE_BASE, null };
                        data[0] = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                        data[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103);
                        ds.Tables[0].Rows.Add(data);

                        cb.DataSource = ds.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                        break;
                    }
                case "240":
                    {
                        // Only actions whose ActionElement.What is not 255 are listed, read from
                        // ActionOfAction[0] alone. Each is keyed by its zero-based slot x and
                        // labelled with its Label and x + 1, so slot 4 shows "Label (5)".
                        for (int x = 0; x < 100; x++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[x].ActionElement.What != 255)
                            {
                                data = new object[] { x, null };
                                data[0] = x;
                                data[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ActionList.ActionOfAction[0].Action[x].Label + " (" + (x + 1).ToString() + ")";
                                ds.Tables[0].Rows.Add(data);
                            }
                        }
                        break;
                    }
                case "239":
                    {
                        // All 100 counters are listed unconditionally, keyed 0 to 99 and numbered
                        // 1 to 100.
                        for (int x = 0; x < 100; x++)
                        {
                            data = new object[] { x, null };
                            data[0] = x;
                            data[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 104) + " " + (x + 1).ToString();
                            ds.Tables[0].Rows.Add(data);
                        }

                        // This is a side effect on the class field cmbMode, which
                        // riempiComboModeCounter refills here.
                        // cmbOutBlock_SelectionChangeCommitted relies on it by not calling
                        // riempiComboMode for "239".
                        riempiComboModeCounter(ref cmbMode);
                        break;
                    }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            // Selects the leading "255" row. Because Valore holds text, the string "255" is used
            // rather than an int.
            cb.SelectedValue = "255";
        }

        /// <summary>
        /// Resolves the panel and cluster chosen in cmbPanel and cmbCluster, clears the common line
        /// and point selections, and refills cmbCommonLine for the committed block. "0" means the
        /// current panel or cluster from _A, "255" routes to CaricaCommonLineGeneric, and any other
        /// value is parsed as a number. Exceptions are swallowed, so a throw simply skips enabling
        /// the point combos.
        /// </summary>
        private void cmbBlock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                cmbCommonLine.SelectedValue = -1;
                cmbPuntoStart.SelectedValue = -1;
                cmbPuntoStop.SelectedValue = -1;
                // -1 marks an unresolved value. CaricaCommonLine runs only when both the panel and
                // the cluster have moved off -1.
                int _Panel = -1;

                if (cmbPanel.SelectedValue.ToString() == "0")
                {
                    _Panel = 0;
                }
                else
                {
                    if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        _Panel = 255;
                    }
                    else
                    {
                        // Any other selection is parsed as the panel number.
                        if (cmbPanel.SelectedValue != null) _Panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
                    }
                }

                int _Cluster = -1;
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    _Cluster = 0;
                }
                else
                {
                    if (cmbCluster.SelectedValue.ToString() == "255")
                    {
                        _Cluster = 255;
                    }
                    else
                    {
                        if (cmbCluster.SelectedValue != null) _Cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
                    }
                }

                // Substitution happens after parsing. For example, cmbPanel "0" with cmbCluster
                // "3" gives _Panel = _A[1] and _Cluster = 3.
                if (_Panel == 0) _Panel = _A[1];
                if (_Cluster == 0) _Cluster = _A[0];


                // Either wildcard sends the raw values to CaricaCommonLineGeneric. Only specific
                // selections pass the cluster through indiceClusterFromCombo before
                // CaricaCommonLine indexes _Ram_Globale. The arguments go panel before cluster,
                // matching CaricaCommonLine's signature.
                if (_Panel == 255 || _Cluster == 255) CaricaCommonLineGeneric(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Panel, _Cluster);
                else if (_Panel != -1 && _Cluster != -1)
                {
                    byte _ClusterIndex = indiceClusterFromCombo(Convert.ToByte(_Cluster));
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Panel, _ClusterIndex);
                }
                cmbPuntoStart.Enabled = true;
                cmbPuntoStop.Enabled = true;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Loads cmbCommonLineOut for the committed output block, always on the current panel and
        /// cluster from _A with no index conversion, then sets the mode, signal and address combos
        /// to suit the block. "240" disables all three. "239" keeps cmbMode, already filled with
        /// counter modes inside CaricaCommonLine, and disables the other two. Any other block
        /// refills cmbMode through riempiComboMode.
        /// </summary>
        private void cmbOutBlock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbCommonLineOut.SelectedValue = -1;

            int _Panel = -1;
            int _Cluster = -1;
            _Panel = _A[1];
            _Cluster = _A[0];

            // Enabling before the load and disabling after it means each choice starts with all
            // three combos enabled, undoing the effect of a previous "240" or "239" selection.
            cmbMode.Enabled = true;
            cmbSignal.Enabled = true;
            cmbOutAddress.Enabled = true;
            CaricaCommonLine(ref cmbCommonLineOut, cmbOutBlock.SelectedValue.ToString(), _Panel, _Cluster);
            if (cmbOutBlock.SelectedValue.ToString() == "240")
            {
                cmbMode.Enabled = false;
                cmbSignal.Enabled = false;
                cmbOutAddress.Enabled = false;
            }
            else if (cmbOutBlock.SelectedValue.ToString() == "239")
            {
                cmbSignal.Enabled = false;
                cmbOutAddress.Enabled = false;
            }
            else
            {
                // This runs after CaricaCommonLine, so for ordinary blocks the mode list replaces
                // whatever an earlier counters selection left in cmbMode.
                riempiComboMode(ref cmbMode);
                cmbOutAddress.Enabled = true;
            }
        }
    }
}
