/*
 * Edits one action in a chained action list for a panel node: on load it fills the action list and
 * the cluster and "what" combos. It then finds which action to show from _Main.pubCommnLine and
 * OnOff, adds that action to the list if it is missing, and loads it with StructToForm. When the
 * user commits a "what" choice, cmbWhat_SelectionChangeCommitted resolves the cluster and node
 * from cmbCluster and cmbPanel and shows or hides panels for that kind. It also refills the
 * dependent combos through the fill methods below. Clusters appear in cmbCluster by the MyCluster
 * value of their gateway node, and indiceClusterFromCombo maps that value back to a LanCluster
 * slot. _A[0] and _A[1] hold the control's own cluster and node indexes, and every lookup into
 * _Ram_Globale starts from them unless a combo overrides them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NLog;
using static PanelAnchise.AnchiseGeneral;


namespace PanelAnchise
{
    public partial class ucActionIAS : UserControl
    {
        /// <summary>
        /// cmbCluster must be filled before indiceClusterFromCombo runs, because that method reads
        /// cmbCluster.SelectedValue. Right after RiempiComboCluster nothing is selected, so the
        /// mapping normally returns _A[0] unchanged, and the what combo is filled for the control's
        /// own cluster and node.
        /// </summary>
        private void ucAction_Load(object sender, EventArgs e)
        {
            // Fills the list from index 0. The entries already chained to this action are appended
            // below from nextAction.
            RiempiListAction(ref listAction, 0, 0);
            RiempiComboCluster(ref cmbCluster);


            // The cluster byte goes through indiceClusterFromCombo so that a value of 255 stays
            // 255, while any other value resolves to a LanCluster slot.
            byte c = Convert.ToByte(_A[0]);
            c = indiceClusterFromCombo(c);
            byte f = Convert.ToByte(_A[1]);
            // The node byte f is passed as it is. Only the cluster goes through the combo mapping.
            riempiComboWhat(ref cmbWhat, c, f);

            // aggiungo in lista le azioni gia appartenenti a quella azione
            // =========================================================
            foreach (int tmpIndex in nextAction)
            {
                // Each index held in nextAction gets a list entry. AddActionEmpty may append to
                // nextAction later, but only after this loop has finished.
                AddList(ref listAction, tmpIndex);
            }
            // =========================================================

            int indexAction;  // indice della linea o equazione o gruppi o multievent da caricare

            // -1 means no source was matched. The check after the switch turns it into action 0.
            indexAction = -1;

            // A negative indice means no source line is selected, so the switch is skipped and
            // action 0 is shown.
            if (_Main.pubCommnLine.indice >= 0)
            {
                // tipo picks the structure that stores the action ids, and OnOff picks the field:
                // 0 reads the on or start id, 1 reads the off or stop id. For case 12, OnOff 1
                // leaves -1. Cases 20 to 23 read the same field for both OnOff values. Case 80
                // takes indice itself as the action index. Any other tipo leaves -1.
                switch (_Main.pubCommnLine.tipo)
                {
                    case 1:                    // linea loop
                        // Loop devices are addressed by module (loopModulo), loop on that module
                        // (loopOnModulo) and device (indice).
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID;
                        break;
                    case 2:                     // linea nac
                        // NAC lines are addressed by module and line only, with no loop level.
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID;
                        break;
                    case 4:                    // linea I/0
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OnActionID;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OffActionID;
                        break;
                    case 7:                    // equazione
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OnActionId;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OffActionId;
                        break;
                    case 10:                    // timer
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StartActionId;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StopActionId;
                        break;
                    case 12:                    // deviceKeb
                        // Keyboard buttons also depend on _Main.IndexRepeater, which picks the
                        // display before indice picks the button.
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[_Main.IndexRepeater].Button[_Main.pubCommnLine.indice].ActionId;
                        break;

                    case 20:                    // spegnimento modulo ext_1
                        // loopModulo picks the extinguishing module. Cases 20 to 23 each read a
                        // different action field of its PanelOnly block.
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt;
                        break;
                    case 21:                    // spegnimento modulo ext_2
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt;
                        break;
                    case 22:                    // spegnimento modulo ext_3
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt;
                        break;
                    case 23:                    // spegnimento modulo ext_4
                        if (OnOff == 0) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt;
                        if (OnOff == 1) indexAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt;
                        break;

                    case 80:                    // azione Ias
                        // For an IAS action source, the line index is itself the action index.
                        indexAction = _Main.pubCommnLine.indice;
                        break;
                }

            }
            // A negative index and 65535 are handled alike and both fall back to action 0.
            // Example: an OffActionID of 65535 shows action 0.
            if (indexAction < 0)
            {
                indexAction = 0;
            }
            else if (indexAction == 65535)
            {
                indexAction = 0;
            }

            // List items keep their action index as a string in Tag, so each Tag is converted
            // before it is compared with the numeric index.
            bool trovato = false;
            foreach (ListViewItem tmpItem in listAction.Items)
            {
                if (indexAction == Convert.ToInt32(tmpItem.Tag))
                {
                    trovato = true;
                    break;
                }
            }

            if (trovato == false)
            {
                // If the action to show is not yet in the list, it is appended here. This can also
                // add its NextAction to nextAction.
                AddActionEmpty(indexAction);
            }

            // StructToForm loads the chosen action into the controls. oldRow then records that
            // index as the row currently shown.
            StructToForm(indexAction);
            oldRow = indexAction;

        }

        /// <summary>
        /// Appends one list item for an action. Its text is the action's Label, or, when the Label
        /// is null or empty, a looked-up default text followed by the one-based number padded to
        /// three digits. Example: indexAction 4 with no label gives the default text, a space and
        /// "005".
        /// </summary>
        private void AddActionEmpty(int indexAction)
        {
            object[] _Valori = new object[2];
            // numAz is the one-based number shown to the user. indexAction stays zero-based for
            // the array and the Tag.
            int numAz = indexAction + 1;

            _Valori[0] = numAz.ToString("000");
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[indexAction].Label != null)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[indexAction].Label != "")
                {
                    _Valori[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[indexAction].Label;
                }
                else _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + numAz.ToString("000");
            }
            else _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + numAz.ToString("000");

            // Only the text in _Valori[1] goes into the item, with image index 1. _Valori[0] does
            // not reach the list.
            ListViewItem tmp = new ListViewItem(_Valori[1].ToString(), 1);
            // The Tag holds the zero-based index as a string, which is the form the lookup in
            // ucAction_Load converts back.
            tmp.Tag = indexAction.ToString();
            listAction.Items.Add(tmp);

            // A NextAction of 65535 is not added. Any other value extends nextAction, so the
            // chained action can be listed as well.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[indexAction].NextAction != 65535) nextAction.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[indexAction].NextAction);
        }


        /// <summary>
        /// Turns a cluster value taken from cmbCluster (a MyCluster number) into a LanCluster array
        /// slot. 255 is returned unchanged. When nothing is selected in cmbCluster, or the value
        /// "0" is selected, the result is the control's own slot _A[0]. Example: if slot 1 is
        /// present and its gateway node's NetworkPrg reports MyCluster 3, an input of 3 returns 1.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster)
        {
            byte valore = 0;

            if (cluster != 255)
            {
                if (cmbCluster.SelectedValue != null)
                {
                    if (cmbCluster.SelectedValue.ToString() != "0")
                    {
                        // Only present clusters are scanned. NetworkPrg is indexed with the gateway
                        // node chosen as in RiempiComboCluster. If nothing matches, the result stays 0, which is
                        // also a valid slot.
                        for (byte j = 0; j < AnchiseGeneral.MAX_NUM_CLUSTER; j++)
                        {
                            if (_Ram_Globale.LanCluster[j].IsPresente)
                            {
                                // A negative node index skips the cluster, so clusters without a
                                // resolvable node can never match.
                                int primaria = FormDialogAction.IndiceNodoCluster(_Ram_Globale, j);
                                if (primaria >= 0 && cluster == _Ram_Globale.LanCluster[j].NetworkPrg[primaria].MyCluster)
                                {
                                    valore = j;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The row with value "0" stands for the control's own cluster.
                        valore = Convert.ToByte(_A[0]);
                    }
                }
                else
                {
                    valore = Convert.ToByte(_A[0]);
                }
            }
            else valore = 255;

            return valore;
        }

        // riempimento combo comune
        public void RiempiComboCluster(ref ComboBox cb)
        {
            // Builds a two-column table: Indice is the value, which for real clusters is the
            // MyCluster number rather than the slot, and Descrizione is the text shown. Both
            // columns are strings, so comparisons elsewhere use ToString.
            DataSet datasetBanche = new DataSet();

            datasetBanche.Tables.Add();
            DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            datasetBanche.Tables[0].Columns.Add(column);
            datasetBanche.Tables[0].Columns.Add(column2);

            object[] _Valori = new object[2];
            _Valori = new object[2];
            // Row 0 comes first. indiceClusterFromCombo and cmbWhat_SelectionChangeCommitted both
            // treat it as the control's own cluster _A[0].
            _Valori[0] = 0;
            _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 141, true);
            datasetBanche.Tables[0].Rows.Add(_Valori);


            // ricavo le Primarie di ogni cluster 
            int[] primaria = new int[20];
            // primaria has 20 slots, so this and the loops below rely on MAX_NUM_CLUSTER being no
            // more than 20. A value of -1 means the cluster has no node for its row yet.
            for (int j = 0; j < AnchiseGeneral.MAX_NUM_CLUSTER; j++) primaria[j] = -1;

            // For each present cluster this counts the present nodes and records a node whose
            // NetworkPrg has HornetGateway equal to 1. If several nodes qualify, the last one
            // scanned wins.
            for (int j = 0; j < AnchiseGeneral.MAX_NUM_CLUSTER; j++)
            {
                int numNodiInCluster = 0;
                if (_Ram_Globale.LanCluster[j].IsPresente)
                {

                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                    {
                        if (_Ram_Globale.LanCluster[j].Nodo[i].IsPresente)
                        {
                            numNodiInCluster++;
                            if (_Ram_Globale.LanCluster[j].NetworkPrg[i].HornetGateway == 1)
                            {
                                // This node's NetworkPrg later supplies the MyCluster value of the
                                // cluster row.
                                primaria[j] = i;
                            }
                        }
                    }
                }
                // se non ha un nodo gateway ma ha un solo nodo presente metto con default il numero 1
                if (primaria[j] == -1 && numNodiInCluster == 1) primaria[j] = 1;
            }


            //----------

            for (int j = 0; j < AnchiseGeneral.MAX_NUM_CLUSTER; j++)
            {
                // Only present clusters with a resolved node get a row. Example: slot 2 labeled
                // "North" whose node reports MyCluster 7 gives value 7 and text "North (3)".
                if (_Ram_Globale.LanCluster[j].IsPresente)
                {
                    if (primaria[j] >= 0)
                    {
                        _Valori = new object[2];
                        _Valori[0] = _Ram_Globale.LanCluster[j].NetworkPrg[primaria[j]].MyCluster;
                        _Valori[1] = _Ram_Globale.LanCluster[j].Label + " (" + Convert.ToString(j + 1) + ")";
                        datasetBanche.Tables[0].Rows.Add(_Valori);
                    }

                }
            }

            // Binding replaces any earlier rows. SelectedIndex -1 leaves nothing chosen, so
            // SelectedValue stays null until the user picks a row.
            cb.DataSource = datasetBanche.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Lists the present nodes of the given cluster that have FPAM_present set. When the
        /// cluster is the control's own, a value-0 row is added first.
        /// </summary>
        public void RiempiComboPanelFPAM(ref ComboBox cb, byte cluster)
        {
            DataSet datasetPanel = new DataSet();

            datasetPanel.Tables.Add();
            DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            datasetPanel.Tables[0].Columns.Add(column);
            datasetPanel.Tables[0].Columns.Add(column2);

            object[] _Valori = new object[2];
            // aggiungo il panel 0 in locale se sono in locale
            if (cluster == Convert.ToByte(_A[0]))
            {
                _Valori = new object[2];
                _Valori[0] = 0;
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 157, true);
                datasetPanel.Tables[0].Rows.Add(_Valori);
            }
            for (int j = 0; j < AnchiseGeneral.MAX_NUM_PANELS; j++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[j].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[j].FPAM_present)
                    {
                        // A nonzero Hornet.Address becomes the row value. Otherwise the node's
                        // array index j is used instead. Example: node 3 with address 0 gets value
                        // 3 and the text label plus " ( 0)".
                        if (_Ram_Globale.LanCluster[cluster].Nodo[j].Hornet.Address != 0)
                        {
                            _Valori = new object[2];
                            _Valori[0] = _Ram_Globale.LanCluster[cluster].Nodo[j].Hornet.Address;
                            _Valori[1] = _Ram_Globale.LanCluster[cluster].Nodo[j].PanelFPAMIAS.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[j].Hornet.Address) + ")";
                            datasetPanel.Tables[0].Rows.Add(_Valori);
                        }
                        else
                        {
                            _Valori = new object[2];
                            _Valori[0] = j;
                            _Valori[1] = _Ram_Globale.LanCluster[cluster].Nodo[j].PanelFPAMIAS.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[j].Hornet.Address) + ")";
                            datasetPanel.Tables[0].Rows.Add(_Valori);
                        }
                    }
                }

            }

            // As with the cluster combo, nothing is selected after binding.
            cb.DataSource = datasetPanel.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }


        /// <summary>
        /// Shows or hides the five panels together. Callers call this first and then adjust single
        /// panels, so calling it later would undo those adjustments.
        /// </summary>
        public void pnlOnFF(bool visibile)
        {
            pnlBlock.Visible = visibile;
            pnlLoop.Visible = visibile;
            pnlPuntoStart.Visible = visibile;

            pnlHow.Visible = visibile;
            pnlFor.Visible = visibile;
        }

        /// <summary>
        /// Sets up the form for the committed "what" value. It first restores the default panel
        /// state, then resolves the target cluster and node from cmbCluster and cmbPanel. It then
        /// runs one branch per value to show panels and refill cmbBlock, cmbHow, cmbFor,
        /// cmbCommonLine or cmbActionSilence. A value with no branch leaves the defaults.
        /// </summary>
        private void cmbWhat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // -------------------------
                // resetto tutti i campi
                pnlZoneMask.Visible = false;
                pnlFor.Visible = false;
                // nudFor is made visible again here because branches 17 to 19 hide it, and a later
                // choice of another kind would otherwise keep it hidden.
                nudFor.Visible = true;
                pnlEventCode.Visible = false;
                pnlPuntoStart.Visible = true;

                pnlBlock.Visible = true;
                pnlLoop.Visible = true;
                pnlHow.Visible = true;
                pnlPuntoStart.Visible = true;

                // The label is reset to its default text because branch 14 can replace it, and the
                // replacement would otherwise remain after another kind is chosen.
                lblActionSilence.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true);

                // ------------------

                // ricavo il cluster dai combo
                byte pann = 0;
                // With no panel selected, pann stays 0 and is later replaced by the own node
                // _A[1].
                if (cmbPanel.SelectedValue != null)
                {
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        pann = 0;
                    }
                    else if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        pann = 255;
                    }
                    else
                    {
                        if (cmbPanel.SelectedValue != null) pann = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    }
                }


                byte _Cluster = 0;

                // "0" means the own cluster _A[0] and "255" is kept as it is. Any other value is a
                // MyCluster number that is mapped back to a slot.
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    _Cluster = 0;
                    if (_Cluster == 0)
                    {
                        _Cluster = Convert.ToByte(_A[0]);
                    }
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    _Cluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null) _Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    _Cluster = indiceClusterFromCombo(_Cluster);
                }
                // Example: with both combos on their 0 rows, the target becomes cluster _A[0] and
                // node _A[1].
                if (pann == 0) pann = Convert.ToByte(_A[1]);

                // ---------------------------

                if (cmbWhat.SelectedValue.ToString() == "255")                      // no action
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;
                }
                else if (cmbWhat.SelectedValue.ToString() == "0")                   // on loop point
                {
                    // Loop point: riempiComboBlock_0 runs before CaricaCommonLine because the
                    // common-line fill reads cmbBlock's selected value.
                    pnlOnFF(true);
                    pnlActionSilence.Visible = false;
                    riempiComboBlock_0(ref cmbBlock, _Cluster, pann);
                    riempiComboHow(ref cmbHow, "0");
                    riempiComboHow(ref cmbFor, "For");                       // per riempire i numeri delle linee 
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Cluster, pann);
                    pnlFor.Visible = true;

                    nudFor.Enabled = false;

                    // cmbFor is set to "65535", nudFor to 0, and both are disabled, so neither can
                    // be changed for this kind.
                    cmbFor.SelectedValue = "65535";
                    nudFor.Value = 0;

                    cmbFor.Enabled = false;
                    nudFor.Enabled = false;

                    pnlPuntoStart.Visible = true;

                }
                else if (cmbWhat.SelectedValue.ToString() == "1")                   // panel silence
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = true;
                    riempiActionSilence(ref cmbActionSilence, "1", _Cluster, pann);
                }
                else if (cmbWhat.SelectedValue.ToString() == "2")                   // on test
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;
                }
                else if (cmbWhat.SelectedValue.ToString() == "3")                   // START_SEND_TIX
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;

                }
                else if (cmbWhat.SelectedValue.ToString() == "4")                   // naccsOutPoint
                {
                    pnlOnFF(true);
                    pnlFor.Visible = false;
                    pnlActionSilence.Visible = false;
                    riempiComboBlock_0(ref cmbBlock, _Cluster, pann);
                    // The block is fixed to "POINT" and disabled, and the common lines are then
                    // loaded for that block.
                    cmbBlock.SelectedValue = "POINT";
                    cmbBlock.Enabled = false;
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Cluster, pann);
                    riempiComboHow(ref cmbHow, "4");
                    pnlPuntoStart.Visible = true;

                }
                else if (cmbWhat.SelectedValue.ToString() == "5")                   // naccPoint
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = false;
                    pnlPuntoStart.Visible = true;

                    // This kind uses riempiComboBlock_5 instead of riempiComboBlock_0 and does not
                    // load common lines here.
                    riempiComboBlock_5(ref cmbBlock, _Cluster, pann);
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "5");
                }
                else if (cmbWhat.SelectedValue.ToString() == "6")                   // io module point
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;
                }
                else if (cmbWhat.SelectedValue.ToString() == "7")                   // equazione
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;
                }
                else if (cmbWhat.SelectedValue.ToString() == "8")               // timer
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;
                }
                else if (cmbWhat.SelectedValue.ToString() == "9")               // TYPE_ACT_POINT
                {
                    pnlOnFF(true);
                    pnlFor.Visible = false;
                    pnlActionSilence.Visible = false;
                    // The block comes from riempiComboBlock_9, and the How panel is hidden for
                    // this kind.
                    riempiComboBlock_9(ref cmbBlock, _Cluster, pann);
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Cluster, pann);
                    pnlHow.Visible = false;
                    pnlPuntoStart.Visible = true;
                }
                else if (cmbWhat.SelectedValue.ToString() == "10")                   // custom display
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = true;
                    // Custom display reuses the action-silence combo, filled with the rows for
                    // "10".
                    riempiActionSilence(ref cmbActionSilence, "10", _Cluster, pann);
                }
                else if (cmbWhat.SelectedValue.ToString() == "11")                   // download
                {
                    pnlOnFF(false);
                    pnlActionSilence.Visible = false;
                }
                else if (cmbWhat.SelectedValue.ToString() == "12")               //  rbus
                {
                    pnlOnFF(true);
                    pnlFor.Visible = false;
                    pnlActionSilence.Visible = false;
                    riempiComboBlock_0(ref cmbBlock, _Cluster, pann);
                    // Same block setup as kind 4 (fixed "POINT", disabled), but without the How
                    // panel.
                    cmbBlock.SelectedValue = "POINT";
                    cmbBlock.Enabled = false;
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Cluster, pann);
                    pnlHow.Visible = false;
                    pnlPuntoStart.Visible = true;
                }
                else if (cmbWhat.SelectedValue.ToString() == "13")              //  zona
                {
                    pnlOnFF(true);
                    pnlFor.Visible = false;
                    pnlActionSilence.Visible = false;
                    riempiComboBlock_0(ref cmbBlock, _Cluster, pann);
                    // Fixed to the "ZONE" block. The start-point panel stays hidden and How is
                    // filled with the "13" rows.
                    cmbBlock.SelectedValue = "ZONE";
                    cmbBlock.Enabled = false;
                    CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), _Cluster, pann);
                    pnlHow.Visible = true;
                    pnlPuntoStart.Visible = false;

                    riempiComboHow(ref cmbHow, "13");

                }
                else if (cmbWhat.SelectedValue.ToString() == "14")              // dialer
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = true;
                    // The dialer entries depend on the node's model. See the "14" branch of
                    // riempiActionSilence.
                    riempiActionSilence(ref cmbActionSilence, "14", _Cluster, pann);

                    cmbHow.Visible = true;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = false;
                    pnlLoop.Visible = false;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = false;
                    pnlLoop.Visible = false;

                    riempiComboHow(ref cmbHow, "14");                     // contact / archivio / media
                    riempiComboHow(ref cmbFor, "ForCODE");                     // contenuto in linee / contenuto on o curr n per / evento al momento
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted, so
                    // the handler is called directly to update the controls that depend on cmbFor.
                    cmbFor.SelectedValue = "CONTACTID";

                    cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

                    pnlFor.Visible = true;
                    pnlEventCode.Visible = true;

                    // The model check runs only when neither the cluster nor the node is 255,
                    // because both are used as array indexes.
                    if (_Cluster != 255 && pann != 255)
                    {
                        // For a node whose MODELLO is neither of the two model strings, the How,
                        // For and event-code inputs are hidden and the label is changed. Only the
                        // dialer entry remains to be chosen.
                        if (_Ram_Globale.LanCluster[_Cluster].Nodo[pann].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_Cluster].Nodo[pann].MODELLO != "PRAESIDIA-ULTRA")
                        {
                            pnlFor.Visible = false;
                            lblHow.Visible = false;
                            cmbHow.Visible = false;
                            cmbFor.Visible = false;
                            cmbEventCode.Visible = false;
                            lblEventCode.Visible = false;
                            lblActionSilence.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 142, true); // da inviare
                        }
                    }




                }
                else if (cmbWhat.SelectedValue.ToString() == "15")              // dialer ip
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = true;
                    riempiActionSilence(ref cmbActionSilence, "15", _Cluster, pann);

                    pnlHow.Visible = true;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = false;
                    pnlLoop.Visible = false;


                    pnlPuntoStart.Visible = false;
                    pnlLoop.Visible = false;

                    pnlEventCode.Visible = true;

                    pnlFor.Visible = true;

                    riempiComboHow(ref cmbHow, "15");                      // contact di id  per destinazione IP
                    riempiComboHow(ref cmbFor, "ForCODE");                     // contenuto in linee / contenuto on o curr n per / evento al momento
                    // Same as the dialer branch, but "SIA-IP" is preselected in cmbFor and there
                    // is no model check.
                    cmbFor.SelectedValue = "SIA-IP";

                    cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);


                }
                else if (cmbWhat.SelectedValue.ToString() == "16")              // scrivi valore giro
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = false;

                    // How and For are filled from the "16-IDX" and "16-FOR" lists, and both cmbFor
                    // and nudFor are enabled.
                    riempiComboHow(ref cmbHow, "16-IDX");                      // idx 
                    riempiComboHow(ref cmbFor, "16-FOR");                     // QR / 4LSB

                    pnlHow.Visible = true;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = false;
                    pnlLoop.Visible = false;


                    pnlPuntoStart.Visible = false;
                    pnlLoop.Visible = false;

                    pnlEventCode.Visible = false;

                    pnlFor.Visible = true;
                    cmbFor.Enabled = true;
                    nudFor.Enabled = true;

                }
                else if (cmbWhat.SelectedValue.ToString() == "17")              // operazioni bit
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = false;

                    // Bit operations take their block list from riempiComboBlock_17 and show the
                    // zone mask panel. nudFor is hidden.
                    riempiComboBlock_17(ref cmbBlock, _Cluster, pann);

                    riempiComboHow(ref cmbHow, "17-HOW");                      // Blocco 1- se vero
                    pnlZoneMask.Visible = true;

                    pnlHow.Visible = true;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = true;


                    pnlLoop.Visible = false;
                    pnlPuntoStart.Visible = false;
                    pnlLoop.Visible = false;

                    pnlEventCode.Visible = false;

                    pnlFor.Visible = false;
                    cmbFor.Enabled = true;
                    nudFor.Visible = false;

                }
                else if (cmbWhat.SelectedValue.ToString() == "18")              // mail
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = false;

                    // This block list is filled with 0 for both cluster and node, not with the
                    // resolved _Cluster and pann.
                    riempiComboBlock_18(ref cmbBlock, 0, 0);
                    riempiComboHow(ref cmbHow, "18-HOW");                      // archivio / string1 / string2                      
                    pnlZoneMask.Visible = false;

                    pnlHow.Visible = true;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = true;


                    pnlLoop.Visible = false;
                    pnlPuntoStart.Visible = false;
                    pnlLoop.Visible = false;

                    pnlEventCode.Visible = false;

                    pnlFor.Visible = true;
                    cmbFor.Enabled = true;
                    nudFor.Visible = false;

                }
                else if (cmbWhat.SelectedValue.ToString() == "19")              // Return Value
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = false;

                    // How and For are filled from the "19-HOW" and "19-IDX" lists, the zone mask
                    // panel is shown and nudFor is hidden.
                    riempiComboHow(ref cmbHow, "19-HOW");                      // Global / Local
                    riempiComboHow(ref cmbFor, "19-IDX");                      // 8 bit idx 
                    pnlZoneMask.Visible = true;


                    pnlHow.Visible = true;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = false;


                    pnlLoop.Visible = false;
                    pnlPuntoStart.Visible = false;
                    pnlLoop.Visible = false;

                    pnlEventCode.Visible = false;

                    pnlFor.Visible = true;
                    cmbFor.Enabled = true;
                    nudFor.Visible = false;

                }
                else if (cmbWhat.SelectedValue.ToString() == "20")              // spegnimento modulo estinzione
                {
                    pnlOnFF(true);
                    pnlActionSilence.Visible = true;
                    // Extinguishing uses only the action-silence combo, filled with module
                    // numbers. Every other input panel is hidden.
                    riempiActionSilence(ref cmbActionSilence, "20", _Cluster, pann);

                    pnlHow.Visible = false;
                    pnlPuntoStart.Visible = false;
                    pnlBlock.Visible = false;
                    pnlLoop.Visible = false;

                    pnlPuntoStart.Visible = false;
                    pnlLoop.Visible = false;

                    pnlEventCode.Visible = false;

                    pnlFor.Visible = false;

                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Reads the Tipo of the node's 32 DialerCompact phone entries and takes the first Tipo
        /// equal to 0 or 1 as the reference. It then scans the entries until one differs. If no
        /// entry has Tipo 0 or 1, the comparison is skipped. Example: Tipo values 2, 1, 0 and so on
        /// give reference 1, and entry 0 (value 2) ends the scan with protEquals false.
        /// </summary>
        public void ControllaProtocolloContact(byte Cluster, byte Panel, byte index)
        {
            byte[] supporto = new byte[32];

            for (int i = 0; i < 32; i++)
            {
                supporto[i] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Tipo;
            }

            int decisionePrimary = -1;

            for (int i = 0; i < 32; i++)
            {
                if (supporto[i] == 0)
                {
                    decisionePrimary = 0;
                    break;
                }
                else if (supporto[i] == 1)
                {
                    decisionePrimary = 1;
                    break;
                }
            }

            if (decisionePrimary >= 0)
            {
                bool protEquals = true;
                for (int i = 0; i < 32; i++)
                {
                    if (supporto[i] >= 0)
                    {
                        if (decisionePrimary != supporto[i])
                        {
                            protEquals = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills cmb with rows chosen by the What code; an unknown code leaves the table empty.
        /// Values go into a string column, so numeric indexes are stored as "0", "1" and so on.
        /// Unlike the cluster and panel fills, it does not clear the selection after binding.
        /// </summary>
        public void riempiActionSilence(ref ComboBox cmb, string What, byte Cluster, byte Panel)
        {
            DataSet datasetCombo = new DataSet();

            datasetCombo.Tables.Add();
            DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            datasetCombo.Tables[0].Columns.Add(column);
            datasetCombo.Tables[0].Columns.Add(column2);

            object[] _Valori = new object[2];
            // Codes "1" and "10" give three rows with values 0 to 2, and code "11" gives two rows.
            // Only the looked-up texts differ.
            if (What == "1")         // panel silence
            {
                _Valori = new object[2];
                _Valori[0] = "0";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 143, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
                _Valori = new object[2];
                _Valori[0] = "1";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 144, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
                _Valori = new object[2];
                _Valori[0] = "2";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
            }
            else if (What == "10")
            {
                _Valori = new object[2];
                _Valori[0] = "0";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 146, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
                _Valori = new object[2];
                _Valori[0] = "1";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 147, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
                _Valori = new object[2];
                _Valori[0] = "2";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
            }
            else if (What == "11")
            {
                _Valori = new object[2];
                _Valori[0] = "0";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 148, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
                _Valori = new object[2];
                _Valori[0] = "1";
                _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 149, true);
                datasetCombo.Tables[0].Rows.Add(_Valori);
            }
            else if (What == "14")      // dialer
            {
                // With a real cluster and node, the two model strings give 100 numbered entries.
                // Other models list the 32 DialerCompact.NumTel labels. A cluster or node of 255
                // also gives 100 numbered entries.
                if (Cluster != 255 && Panel != 255)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        for (int indxdial = 0; indxdial < 100; indxdial++)
                        {
                            _Valori = new object[2];
                            _Valori[0] = indxdial;
                            // The number is appended with no space. Example: index 0 shows the
                            // looked-up text followed directly by "1".
                            _Valori[1] =  StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (indxdial + 1).ToString();
                            datasetCombo.Tables[0].Rows.Add(_Valori);
                        }
                    }
                    else
                    {
                        for (int indxdial = 0; indxdial < 32; indxdial++)
                        {
                            _Valori = new object[2];
                            _Valori[0] = indxdial;
                            _Valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[indxdial].Label;
                            datasetCombo.Tables[0].Rows.Add(_Valori);
                        }
                    }
                }
                else
                {
                    for (int indxdial = 0; indxdial < 100; indxdial++)
                    {
                        _Valori = new object[2];
                        _Valori[0] = indxdial;
                        _Valori[1] =  StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (indxdial + 1).ToString();
                        datasetCombo.Tables[0].Rows.Add(_Valori);
                    }
                }
            }
            else if (What == "15")      // dialer ip
            {
                // The IP dialer always lists 100 numbered entries, whatever the node.
                for (int indxdial = 0; indxdial < 100; indxdial++)
                {
                    _Valori = new object[2];
                    _Valori[0] = indxdial;
                    _Valori[1] =  StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (indxdial + 1).ToString();
                    datasetCombo.Tables[0].Rows.Add(_Valori);
                }
            }
            else if (What == "20")      // estinzione
            {
                // Extinguishing modules are listed as 100 numbered rows with zero-based values,
                // which match the loopModulo index read in ucAction_Load.
                for (int indexModules = 0; indexModules < 100; indexModules++)  // mdoduli estinzione
                {
                    _Valori = new object[2];
                    _Valori[0] = indexModules;
                    _Valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (indexModules + 1).ToString();
                    datasetCombo.Tables[0].Rows.Add(_Valori);
                }
            }

            cmb.DataSource = datasetCombo.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";

        }

        /// <summary>
        /// Lists every zone slot of the given node up to MAX_NUM_ZONE, whether or not it has a
        /// label. The value is zero-based and the text adds the one-based number. Example: zone 0
        /// labeled "Hall" shows "Hall (1)".
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet datasetZone = new DataSet();

            datasetZone.Tables.Add();
            DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            datasetZone.Tables[0].Columns.Add(column);
            datasetZone.Tables[0].Columns.Add(column2);

            object[] _Valori = new object[2];

            for (int j = 0; j < AnchiseGeneral.MAX_NUM_ZONE; j++)
            {
                _Valori = new object[2];
                _Valori[0] = j;
                _Valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[j].Label + " (" + Convert.ToString(j + 1) + ")";
                datasetZone.Tables[0].Rows.Add(_Valori);
            }

            cb.DataSource = datasetZone.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists every IAS group slot up to MAX_NUM_GROUP_IAS. An empty label shows only the
        /// one-based number: slot 4 with an empty label shows "5", and with label "A" it shows "A
        /// (5)".
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet datasetGruppi = new DataSet();

            datasetGruppi.Tables.Add();
            DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            datasetGruppi.Tables[0].Columns.Add(column);
            datasetGruppi.Tables[0].Columns.Add(column2);

            object[] _Valori = new object[2];

            for (int j = 0; j < AnchiseGeneral.MAX_NUM_GROUP_IAS; j++)
            {
                _Valori = new object[2];
                _Valori[0] = j;
                // Only the empty string is tested. A null Label passes the test and the
                // concatenation treats it as empty, which gives " (5)" for slot 4.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].GruppiIAS[j].Label != "")
                    _Valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].GruppiIAS[j].Label + " (" + Convert.ToString(j + 1) + ")";
                else _Valori[1] = (j + 1).ToString();
                datasetGruppi.Tables[0].Rows.Add(_Valori);
            }

            cb.DataSource = datasetGruppi.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

       
    }
}
