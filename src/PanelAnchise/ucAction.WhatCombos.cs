/*
 * Loads and drives the editor for one action of the panel picked by _A[0] (cluster) and _A[1]
 * (panel). On load it fills the action list and the cluster and What combos, reads the action id
 * linked to the common line described by _Main.pubCommnLine, adds a list row for it if none
 * exists, and shows it. The combos are bound to DataTables read from the shared _Ram_Globale
 * configuration, and their String columns let handlers compare SelectedValue.ToString() with codes
 * such as "0" and "255". When a What code is committed, the handler resolves the target cluster
 * and panel, sets panel visibility with pnlOnFF and then per-code overrides, and refills the
 * dependent Block, How, For and ActionSilence combos.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucAction : UserControl
    {
        /// <summary>
        /// Runs once when the control loads. The order matters: the action list must be filled
        /// before the loop below searches it for ActionId, and the combos are filled before
        /// StructToForm is called with the resolved id.
        /// </summary>
        private void ucAction_Load(object sender, EventArgs e)
        {
            RiempiListAction(ref listAction, 0, 0);

            RiempiComboCluster(ref cmbCluster);
            // _A[0] goes through indiceClusterFromCombo. Right after RiempiComboCluster the combo
            // has SelectedIndex -1, so SelectedValue is null and the call normally yields _A[0]
            // again, or 255 if _A[0] is 255.
            byte cluster1 = Convert.ToByte(_A[0]);
            cluster1 = indiceClusterFromCombo(cluster1);
            byte Panel1 = Convert.ToByte(_A[1]);
            riempiComboWhat(ref cmbWhat, cluster1, Panel1);

            // Controllo uscita
            int ActionId;
            // ActionId starts at -1. When no common line is selected (indice negative) or the type
            // is not handled, it stays negative and becomes 0 below.
            ActionId = -1;
            if (_Main.pubCommnLine.indice >= 0)
            {
                // tipo picks the configuration record that holds the linked action. OnOff 0 reads
                // the On (or Start) id and OnOff 1 the Off (or Stop) id. loopModulo picks the
                // module and indice the line within it. Example: tipo 4, OnOff 1, loopModulo 2 and
                // indice 5 read IOModule16[2].LinePrg[5].OffActionID.
                switch (_Main.pubCommnLine.tipo)
                {
                    // Loop devices need a third index, loopOnModulo, for the loop on that module,
                    // between the module and the device.
                    case 1:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID;
                        break;
                    case 2:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID;
                        break;
                    case 4:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OnActionID;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OffActionID;
                        break;
                    case 7:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OnActionId;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OffActionId;
                        break;
                    // Timers store Start/Stop ids in place of On/Off, but OnOff 0 and 1 map to
                    // them the same way.
                    case 10:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StartActionId;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StopActionId;
                        break;
                    // Display buttons are indexed through _Main.IndexRepeater and have a single
                    // ActionId, read only for OnOff 0. With OnOff 1, ActionId stays -1 and becomes
                    // 0 below.
                    case 12:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[_Main.IndexRepeater].Button[_Main.pubCommnLine.indice].ActionId;
                        break;
                    // For types 20 to 23 the same PanelOnly field is read whatever OnOff is. Each
                    // type reads a different field of Extinguish[loopModulo].
                    case 20:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt;
                        break;
                    case 21:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt;
                        break;
                    case 22:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt;
                        break;
                    case 23:
                        if (OnOff == 0) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt;
                        if (OnOff == 1) ActionId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt;
                        break;
                    // For type 80, indice itself is taken as the action id, with no lookup.
                    case 80:
                        ActionId = _Main.pubCommnLine.indice;
                        break;
                    default:
                        ActionId = -1;
                        break;
                }
            }
            // Negative ids and 0xFFFF (65535) both become action 0, so the search and StructToForm
            // get a non-negative index. Example: an unset OffActionID of 65535 opens action 0.
            if (ActionId < 0)
            {
                ActionId = 0;
            } else if (ActionId == 0xFFFF) {
                ActionId = 0;
            }

            // Each Tag holds an action index as a string (see AddActionEmpty), so Convert.ToInt32
            // parses it before the comparison. The scan stops at the first match.
            Boolean indExist = false;
            foreach (ListViewItem x1 in listAction.Items)
            {
                if (ActionId == Convert.ToInt32(x1.Tag))
                {
                    indExist = true;
                    break;
                }
            }
            if (!indExist)
            {
                // Non esiste l'azione richiamata, lo creo
                AddActionEmpty(ActionId);
            }

            // StructToForm and oldRow both get the same resolved id, so the form and oldRow refer
            // to the same action.
            StructToForm(ActionId);
            oldRow = ActionId;
        }

        /// <summary>
        /// Appends one list row for action indexAction of ActionOfAction[IndexRepeater] on the
        /// current panel, and queues its NextAction. The caption is the stored Label. If Label is
        /// null or empty, it is a string-table text plus the 3-digit 1-based number. Example:
        /// indexAction 4 with no label gives the text followed by " 005".
        /// </summary>
        private void AddActionEmpty(int indexAction)
        {
            string[] s = new string[2];

            // s1 is the 1-based number shown to the user. The "000" format pads it to three
            // digits, so indexAction 12 gives "013".
            int s1 = indexAction + 1;
            s[0] = s1.ToString("000");
            if (_Ram_Globale.LanCluster[(_A[0])].Nodo[(_A[1])].ActionList.ActionOfAction[IndexRepeater].Action[indexAction].Label != null)
            {
                if (_Ram_Globale.LanCluster[(_A[0])].Nodo[(_A[1])].ActionList.ActionOfAction[IndexRepeater].Action[indexAction].Label != "")
                {
                    s[1] = _Ram_Globale.LanCluster[(_A[0])].Nodo[(_A[1])].ActionList.ActionOfAction[IndexRepeater].Action[indexAction].Label;
                }
                else
                    s[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + s1.ToString("000");
            }
            else
                s[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + s1.ToString("000");

            ListViewItem itmX = new ListViewItem(s[1], 1);
            // The index is stored as text. ucAction_Load converts it back with Convert.ToInt32
            // when it looks for an existing row.
            itmX.Tag = indexAction.ToString();
            listAction.Items.Add(itmX);

            // NextAction values equal to 0xFFFF, the same value ucAction_Load maps to action 0,
            // are not queued in nextAction. Every other value is added.
            if (_Ram_Globale.LanCluster[(_A[0])].Nodo[(_A[1])].ActionList.ActionOfAction[IndexRepeater].Action[indexAction].NextAction != 0xFFFF)
                nextAction.Add(_Ram_Globale.LanCluster[(_A[0])].Nodo[(_A[1])].ActionList.ActionOfAction[IndexRepeater].Action[indexAction].NextAction);
        }

        /// <summary>
        /// Maps a cluster value to an index into LanCluster. 255 passes through unchanged. With no
        /// selection in cmbCluster, or with "0" selected, the current cluster _A[0] is returned.
        /// Otherwise the argument is treated as a MyCluster number. Example: if the gateway of
        /// cluster index 3 has MyCluster 7, passing 7 returns 3.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster)
        {
            byte indice = 0;
            if (cluster != 255)
            {
                if (cmbCluster.SelectedValue != null)
                {
                    if (cmbCluster.SelectedValue.ToString() != "0")
                    {
                        // The scan looks for the present cluster whose gateway node has a MyCluster equal to the
                        // value. If no cluster matches, indice stays 0.
                        for (byte cl = 0; cl < 20; cl++)
                        {
                            if (_Ram_Globale.LanCluster[cl].IsPresente)
                            {
                                // A negative node index from IndiceNodoCluster skips the cluster
                                // before NetworkPrg is indexed with it.
                                int indiceNodo = FormDialogAction.IndiceNodoCluster(_Ram_Globale, cl);
                                if (indiceNodo >= 0 && cluster == _Ram_Globale.LanCluster[cl].NetworkPrg[indiceNodo].MyCluster)
                                {
                                    indice = cl;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        indice = Convert.ToByte(_A[0]);
                    }
                }
                else
                {
                    indice = Convert.ToByte(_A[0]);
                }
            }
            else
                indice = 255;

            return indice;
        }

        /// <summary>
        /// Builds the cluster list. Row "0" comes first, with a fixed string-table caption. Each
        /// present cluster then adds a row captioned with its Label and 1-based position, e.g.
        /// "North (2)", valued by the MyCluster of its gateway node. The method ends with no item
        /// selected.
        /// </summary>
        public void RiempiComboCluster(ref System.Windows.Forms.ComboBox cb)
        {
            //Carico la combo Data
            System.Data.DataSet _ds;
            _ds = new System.Data.DataSet();
            _ds.Tables.Add();

            System.Data.DataColumn myDataColumn;
            // Both columns are typed String, so integers stored under Indice become text (0
            // becomes "0"). That is why callers compare SelectedValue.ToString() with strings.
            myDataColumn = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn myDataColumn1;
            myDataColumn1 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            _ds.Tables[0].Columns.Add(myDataColumn);
            _ds.Tables[0].Columns.Add(myDataColumn1);
            object[] valore = new object[2];

            valore = new object[2];
            valore[0] = 0;
            valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 141, true);
            _ds.Tables[0].Rows.Add(valore);

            // indiceGateway holds, for each of the 20 clusters, the node index of its gateway, or
            // -1 while none is found.
            int[] indiceGateway = new int[20];

            for (int x = 0; x < 20; x++)
                indiceGateway[x] = -1;

            for (int a = 0; a < 20; a++)
            {
                // controllo se esiste il cluster in configurazione
                int contaNodi = 0;
                if (_Ram_Globale.LanCluster[a].IsPresente)
                {
                    // controllo se esiste il gateway
                    for (int b = 0; b < 49; b++)
                    {
                        if (_Ram_Globale.LanCluster[a].Nodo[b].IsPresente)
                        {
                            contaNodi = contaNodi + 1;
                            if (_Ram_Globale.LanCluster[a].NetworkPrg[b].HornetGateway == 1)
                            {
                                indiceGateway[a] = b;
                            }
                        }
                    }
                }
                // A cluster with no flagged gateway and exactly one present node gets node index 1
                // as its gateway entry, whichever slot that node occupies.
                if (indiceGateway[a] == -1 && contaNodi == 1)
                    indiceGateway[a] = 1;
            }

            // isPraU becomes true only when at least one cluster is present and the current panel
            // (_A[0], _A[1]) has model "PRAESIDIA-ULTRA". The loop variable b does not affect the
            // model checked.
            Boolean isPraU = false;

            for (int b = 0; b < 20; b++)
            {
                if (_Ram_Globale.LanCluster[b].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        isPraU = true;
                }
            }


            // The second pass adds the rows. A present cluster with a gateway index uses that
            // node's MyCluster as its value.
            for (int a = 0; a < 20; a++)
            {
                // controllo se esiste il cluster in configurazione
                if (_Ram_Globale.LanCluster[a].IsPresente)
                {
                    if (indiceGateway[a] >= 0)
                    {
                        valore = new object[2];
                        valore[0] = _Ram_Globale.LanCluster[a].NetworkPrg[indiceGateway[a]].MyCluster;
                        valore[1] = _Ram_Globale.LanCluster[a].Label + " (" + Convert.ToString(a + 1) + ")";
                        _ds.Tables[0].Rows.Add(valore);
                    }
                    else
                    {
                        // senza gateway il cluster si aggiunge solo su PRAESIDIA-ULTRA
                        if (!isPraU)
                        {
                            // Unless isPraU is true, the first present cluster without a gateway
                            // shows a warning. The method then returns before binding, so cb keeps
                            // its previous DataSource and the rows built so far are discarded.
                            MessageBox.Show(StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 142, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        valore = new object[2];
                        valore[0] = _Ram_Globale.LanCluster[a].NetworkPrg[_A[0]].MyCluster;
                        valore[1] = _Ram_Globale.LanCluster[a].Label + " (" + Convert.ToString(a + 1) + ")";
                        _ds.Tables[0].Rows.Add(valore);
                    }
                }
            }

            // SelectedIndex -1 clears the selection after binding. SelectedValue stays null until
            // the user picks a row, which indiceClusterFromCombo reads as the current cluster.
            cb.DataSource = _ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Builds the panel list for cluster, used as an index into LanCluster. Row "0", with a
        /// string-table caption, is added only when cluster is the current cluster. Each present
        /// node among the 49 slots adds a row valued by its Hornet.Address and captioned with
        /// Panel.Label and the address, e.g. "Main ( 5)". Both branches add the same row, so a node
        /// with address 0 also gets value "0".
        /// </summary>
        public void RiempiComboPanel(ref System.Windows.Forms.ComboBox cb, byte cluster)
        {
            //Carico la combo Data
            System.Data.DataSet _ds;
            _ds = new System.Data.DataSet();
            _ds.Tables.Add();

            System.Data.DataColumn myDataColumn;
            myDataColumn = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn myDataColumn1;
            myDataColumn1 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            _ds.Tables[0].Columns.Add(myDataColumn);
            _ds.Tables[0].Columns.Add(myDataColumn1);
            object[] valore = new object[2];

            if (cluster == Convert.ToByte(_A[0]))
            {
                valore = new object[2];
                valore[0] = 0;
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 157, true);
                _ds.Tables[0].Rows.Add(valore);
            }

            for (int a = 0; a < 49; a++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[a].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[a].Hornet.Address != 0)
                    {
                        valore = new object[2];
                        valore[0] = _Ram_Globale.LanCluster[cluster].Nodo[a].Hornet.Address;
                        valore[1] = _Ram_Globale.LanCluster[cluster].Nodo[a].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[a].Hornet.Address) + ")";
                        _ds.Tables[0].Rows.Add(valore);
                    }
                    else
                    {
                        valore = new object[2];
                        valore[0] = 0;
                        valore[0] = _Ram_Globale.LanCluster[cluster].Nodo[a].Hornet.Address;
                        valore[1] = _Ram_Globale.LanCluster[cluster].Nodo[a].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[a].Hornet.Address) + ")";
                        _ds.Tables[0].Rows.Add(valore);
                    }
                }
            }

            cb.DataSource = _ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Reconfigures the editor for the committed What code. First it resets panel visibility
        /// and resolves panel1 and cluster1 from the Panel and Cluster combos. Then one branch per
        /// code ("255", "0" to "17") calls pnlOnFF, overrides single panels and refills the combos
        /// that code uses. Lines after pnlOnFF win, so the order of those lines decides what ends
        /// up visible.
        /// </summary>
        private void cmbWhat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Start state: For and EventCode are hidden, the other panels are shown, and
            // lblActionSilence gets its default text back, since code 14 can relabel it.
            pnlFor.Visible = false;
            pnlEventCode.Visible = false;

            pnlPuntoStart.Visible = true;
            pnlBlock.Visible = true;
            pnlLoop.Visible = true;
            pnlHow.Visible = true;

            pnlPuntoStart.Visible = true;
            lblActionSilence.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true);

            // supporto cluster e spinotti a 0
            byte panel1 = 0;
            // A panel value of "0", or no selection, leaves panel1 at 0, which is later replaced
            // by the current panel _A[1]. "255" is kept as is. Any other value is parsed to a
            // byte.
            if (cmbPanel.SelectedValue != null)
            {
                if (cmbPanel.SelectedValue.ToString() == "0")
                {
                    panel1 = 0;
                }
                else if (cmbPanel.SelectedValue.ToString() == "255")
                {
                    panel1 = 255;
                }
                else
                {
                    if (cmbPanel.SelectedValue != null)
                        panel1 = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                }
            }

            // supporto cluster e spinotti a 0
            byte cluster1 = 0;
            // Cluster "0" gives _A[0] directly and "255" is kept. Any other value is a MyCluster
            // number that indiceClusterFromCombo turns into a LanCluster index.
            if (cmbCluster.SelectedValue.ToString() == "0")
            {
                // As for the panel, cluster 0 is mapped to the current cluster here.
                cluster1 = Convert.ToByte(_A[0]);
            }
            else if (cmbCluster.SelectedValue.ToString() == "255")
            {
                cluster1 = 255;
            }
            else
            {
                if (cmbCluster.SelectedValue != null)
                cluster1 = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                cluster1 = indiceClusterFromCombo(cluster1);
            }

            // caso nessuno spinotto considero quello corrente
            if (panel1 == 0)
                panel1 = Convert.ToByte(_A[1]);

            // Code "255" hides all five option panels and the ActionSilence panel.
            if (cmbWhat.SelectedValue.ToString() == "255")
            {
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "0")
            {
                // Uscita
                pnlOnFF(true);
                pnlActionSilence.Visible = false;
                
                // riempiComboBlock_0 must run before CaricaCommonLine, which reads
                // cmbBlock.SelectedValue to choose the lines it lists.
                riempiComboBlock_0(ref cmbBlock, cluster1, panel1);
                riempiComboHow(ref cmbHow, "0");
                riempiComboHow(ref cmbFor, "For");
                
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), cluster1, panel1);
                
                // For code 0 the For panel is shown but locked: cmbFor is set to "65535", nudFor
                // to 0, and both are disabled.
                pnlFor.Visible = true;
                nudFor.Enabled = false;
                cmbFor.SelectedValue = "65535";
                nudFor.Value = 0;
                cmbFor.Enabled = false;
                nudFor.Enabled = false;
                pnlPuntoStart.Visible = true;
                
                return;
            }
            else if (cmbWhat.SelectedValue.ToString() == "1")
            {
                // Silenziamento
                pnlOnFF(false);
                pnlActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "1", cluster1, panel1);
            }
            else if (cmbWhat.SelectedValue.ToString() == "2")
            {
                // Batteria ricaricabile
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "3")
            {
                // SendFault
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "4")
            {
                // Point
                pnlOnFF(true);
                pnlFor.Visible = false;
                pnlActionSilence.Visible = false;
                
                riempiComboBlock_0(ref cmbBlock, cluster1, panel1);
                
                // On models other than PRAESIDIA-MICRO the block is forced to "POINT". On
                // PRAESIDIA-MICRO it keeps what riempiComboBlock_0 selected. Either way the block
                // combo is then disabled.
                if (_Ram_Globale.LanCluster[(cluster1)].Nodo[panel1].MODELLO != "PRAESIDIA-MICRO")
                {
                    cmbBlock.SelectedValue = "POINT";
                }
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), cluster1, panel1);

                riempiComboHow(ref cmbHow, "4");
                pnlPuntoStart.Visible = true;
            }
            else if (cmbWhat.SelectedValue.ToString() == "5")
            {
                // Display
                pnlOnFF(true);
                pnlActionSilence.Visible = false;
                pnlPuntoStart.Visible = true;
                
                // Display uses its own block list from riempiComboBlock_5, and How is enabled and
                // filled with the "5" choices while For stays hidden.
                riempiComboBlock_5(ref cmbBlock, cluster1, panel1);
                cmbHow.Enabled = true;
                riempiComboHow(ref cmbHow, "5");
                pnlFor.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "6")
            {
                // Override Display
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "7")
            {
                // zone
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "8")
            {
                // Evento Evac
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "9")
            {
                // timer
                pnlOnFF(true);
                pnlFor.Visible = false;
                pnlActionSilence.Visible = false;
                
                // Timers take their block list from riempiComboBlock_9. The How panel is hidden
                // for this code.
                riempiComboBlock_9(ref cmbBlock, cluster1, panel1);
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), cluster1, panel1);
                
                pnlHow.Visible = false;
                pnlPuntoStart.Visible = true;
            }
            else if (cmbWhat.SelectedValue.ToString() == "10")
            {
                // VA
                pnlOnFF(false);
                pnlActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "10", cluster1, panel1);
            }
            else if (cmbWhat.SelectedValue.ToString() == "11")
            {
                // Batteria low
                pnlOnFF(false);
                pnlActionSilence.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "12")
            {
                // Pulsante
                pnlOnFF(true);
                pnlFor.Visible = false;
                pnlActionSilence.Visible = false;
                
                // As with code 4, the block is fixed to "POINT" except on PRAESIDIA-MICRO, but
                // here How is hidden.
                riempiComboBlock_0(ref cmbBlock, cluster1, panel1);
                
                if (_Ram_Globale.LanCluster[(cluster1)].Nodo[panel1].MODELLO != "PRAESIDIA-MICRO")
                {
                    cmbBlock.SelectedValue = "POINT";
                }
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), cluster1, panel1); 
                
                pnlHow.Visible = false;
                pnlPuntoStart.Visible = true;
            }
            else if (cmbWhat.SelectedValue.ToString() == "13")
            {
                // Zona
                pnlOnFF(true);
                pnlFor.Visible = false;
                pnlActionSilence.Visible = false;
                
                // For zones the block is forced to "ZONE" on every model. The start-point panel is
                // hidden and How is filled with the "13" choices.
                riempiComboBlock_0(ref cmbBlock, cluster1, panel1);
                cmbBlock.SelectedValue = "ZONE";
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), cluster1, panel1);
                
                pnlHow.Visible = true;
                pnlPuntoStart.Visible = false;
                riempiComboHow(ref cmbHow, "13");
            }
            else if (cmbWhat.SelectedValue.ToString() == "14")
            {
                // Code 14 shows the ActionSilence list of dialer entries and hides start point,
                // block and loop. How gets the "14" choices and For gets the "ForCODE" list.
                pnlOnFF(true);
                pnlActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "14", cluster1, panel1);
                cmbHow.Visible = true;
                
                pnlPuntoStart.Visible = false;
                pnlBlock.Visible = false;
                pnlLoop.Visible = false;
                pnlPuntoStart.Visible = false;
                pnlBlock.Visible = false;
                pnlLoop.Visible = false;
                
                riempiComboHow(ref cmbHow, "14");
                riempiComboHow(ref cmbFor, "ForCODE");
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // handler is called directly to apply the "CONTACTID" choice.
                cmbFor.SelectedValue = "CONTACTID";
                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                
                pnlFor.Visible = true;
                pnlEventCode.Visible = true;

                // Controllo protocollo
                if (cluster1 != 255 && panel1 != 255)
                {
                    // Models other than PRAESIDIA and PRAESIDIA-ULTRA hide the For, How and
                    // EventCode controls and give lblActionSilence a different string-table text.
                    if (_Ram_Globale.LanCluster[(cluster1)].Nodo[panel1].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[(cluster1)].Nodo[panel1].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        // Pra-Micro solo ContactId
                        pnlFor.Visible = false;
                        lblHow.Visible = false;
                        cmbHow.Visible = false;
                        cmbFor.Visible = false;
                        cmbEventCode.Visible = false;
                        lblEventCode.Visible = false;
                        lblActionSilence.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 142, true);
                    }
                }
            }
            else if (cmbWhat.SelectedValue.ToString() == "15")
            {
                // Telefono
                pnlOnFF(true);
                // Code 15 lists 100 numbered entries, fills How with the "15" choices and presets
                // For to "SIA-IP". The For handler is called directly for the same reason as in
                // code 14.
                pnlActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "15", cluster1, panel1);
                
                pnlHow.Visible = true;
                pnlPuntoStart.Visible = false;
                pnlBlock.Visible = false;
                pnlLoop.Visible = false;
                pnlPuntoStart.Visible = false;
                pnlLoop.Visible = false;
                pnlEventCode.Visible = true;
                
                pnlFor.Visible = true;
                
                riempiComboHow(ref cmbHow, "15");
                riempiComboHow(ref cmbFor, "ForCODE");
                cmbFor.SelectedValue = "SIA-IP";
                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
            }
            else if (cmbWhat.SelectedValue.ToString() == "16")
            {
                // Telefono OK
                pnlOnFF(true);
                // Code 16 keeps only the ActionSilence list of 100 entries visible. How, For,
                // EventCode, start point, block and loop are all hidden.
                pnlActionSilence.Visible = true;
                riempiActionSilence(ref cmbActionSilence, "16", cluster1, panel1);
                pnlHow.Visible = false;
                
                pnlPuntoStart.Visible = false;
                pnlBlock.Visible = false;
                pnlLoop.Visible = false;
                pnlPuntoStart.Visible = false;
                pnlLoop.Visible = false;
                pnlEventCode.Visible = false;
                pnlFor.Visible = false;
            }
            else if (cmbWhat.SelectedValue.ToString() == "17")
            {
                // Espansione VA
                pnlOnFF(true);
                // Code 17 fills How with the "17" choices and ActionSilence with 100 expansion
                // entries. How stays visible while start point, block, loop, For and EventCode are
                // hidden.
                pnlActionSilence.Visible = true;
                riempiComboHow(ref cmbHow, "17");
                riempiActionSilence(ref cmbActionSilence, "17", cluster1, panel1);
                pnlHow.Visible = true;
                
                pnlPuntoStart.Visible = false;
                pnlBlock.Visible = false;
                pnlLoop.Visible = false;
                pnlPuntoStart.Visible = false;
                pnlLoop.Visible = false;
                
                pnlEventCode.Visible = false;
                pnlFor.Visible = false;
            }
        }

        public void ControllaProtocolloContact(byte Cluster, byte Panel, byte index)
        {
            byte[] TipoComunicatore;
            TipoComunicatore = new byte[32];

            // The Tipo of each of the 32 NumTel entries of the node is copied into a local array,
            // which both loops below scan.
            for (int a = 0; a < 32; a++)
            {
                TipoComunicatore[a] = _Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].DialerCompact.NumTel[a].Tipo;
            }

            int tip;
            tip = -1;
            // tip takes the type of the first entry, from entry 0 up, whose type is 0 or 1, and
            // stays -1 if there is none. Example: types 3, 1, 0, … give tip 1.
            for (int a = 0; a < 32; a++)
            {
                if (TipoComunicatore[a] == 0)
                {
                    tip = 0;
                    break;
                }
                else if (TipoComunicatore[a] == 1)
                {
                    tip = 1;
                    break;
                }
            }

            if (tip >= 0)
            {
                var allIguali = true;
                // allIguali stays true only when each of the 32 entries equals tip. It stops at
                // the first difference.
                for (int a = 0; a < 32; a++)
                {
                    if (TipoComunicatore[a] >= 0)
                    {
                        if (tip != TipoComunicatore[a])
                        {
                            allIguali = false;
                            break;
                        }
                    }
                }
                if (allIguali)
                {
                }
            }
        }

        /// <summary>
        /// Fills cmb with the sub-choices for What code What. The values are strings "0", "1", …,
        /// and the captions come from the string table, except for code 14 on other models, where
        /// the dialer labels are used. A code not handled here leaves the table empty. Unlike the
        /// cluster and panel fillers, it does not set SelectedIndex.
        /// </summary>
        public void riempiActionSilence(ref System.Windows.Forms.ComboBox cmb, string What, byte Cluster, byte Panel)
        {
            System.Data.DataSet _ds;
            _ds = new System.Data.DataSet();
            _ds.Tables.Add();

            System.Data.DataColumn myDataColumn;
            myDataColumn = new System.Data.DataColumn("Valore", Type.GetType("System.String"));
            System.Data.DataColumn myDataColumn1;
            myDataColumn1 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            _ds.Tables[0].Columns.Add(myDataColumn);
            _ds.Tables[0].Columns.Add(myDataColumn1);

            object[] valore = new object[2];

            // Codes 1 and 10 each get three choices. Their third caption is the same string-table
            // entry.
            if (What == "1")
            {
                valore = new object[2];
                valore[0] = "0";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 143, true);
                _ds.Tables[0].Rows.Add(valore);

                valore = new object[2];
                valore[0] = "1";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 144, true);
                _ds.Tables[0].Rows.Add(valore);

                valore = new object[2];
                valore[0] = "2";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true);
                _ds.Tables[0].Rows.Add(valore);
            }
            else if (What == "10")
            {
                valore = new object[2];
                valore[0] = "0";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 146, true);
                _ds.Tables[0].Rows.Add(valore);

                valore = new object[2];
                valore[0] = "1";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 147, true);
                _ds.Tables[0].Rows.Add(valore);

                valore = new object[2];
                valore[0] = "2";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true);
                _ds.Tables[0].Rows.Add(valore);
            }
            if (What == "11")
            {
                valore = new object[2];
                valore[0] = "0";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 148, true);
                _ds.Tables[0].Rows.Add(valore);

                valore = new object[2];
                valore[0] = "1";
                valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 149, true);
                _ds.Tables[0].Rows.Add(valore);
            }
            // Code 14 lists 100 generic entries on PRAESIDIA or PRAESIDIA-ULTRA, or when cluster
            // or panel is 255. On other models it lists the 32 NumTel labels of that node's
            // compact dialer.
            if (What == "14")
            {
                // invio telefonico
                if (Cluster != 255 && Panel != 255)
                {
                    if (_Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        for (int a = 0; a < 100; a++)
                        {
                            valore = new object[2];
                            valore[0] = a;
                            // The caption is the string-table text followed directly by the
                            // 1-based number, with no space: a = 0 gives the text plus "1".
                            valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (a + 1).ToString();
                            _ds.Tables[0].Rows.Add(valore);
                        }
                    }
                    else
                    {
                        for (int a = 0; a < 32; a++)
                        {
                            valore = new object[2];
                            valore[0] = a;
                            valore[1] = _Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].DialerCompact.NumTel[a].Label;
                            _ds.Tables[0].Rows.Add(valore);
                        }
                    }
                }
                else
                {
                    for (int a = 0; a < 100; a++)
                    {
                        valore = new object[2];
                        valore[0] = a;
                        valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (a + 1).ToString();
                        _ds.Tables[0].Rows.Add(valore);
                    }
                }
            }
            if (What == "15")
            {
                // telefono
                for (int a = 0; a < 100; a++)
                {
                    valore = new object[2];
                    valore[0] = a;
                    valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (a + 1).ToString();
                    _ds.Tables[0].Rows.Add(valore);
                }
            }
            if (What == "16")
            {
                // telefono OK
                for (int a = 0; a < 100; a++)
                {
                    valore = new object[2];
                    valore[0] = a;
                    valore[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (a + 1).ToString();
                    _ds.Tables[0].Rows.Add(valore);
                }
            }
            if (What == "17")
            {
                // espansione VA
                for (int a = 0; a < 100; a++)
                {
                    valore = new object[2];
                    valore[0] = a;
                    valore[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 104, true) + " " + (a + 1).ToString();
                    _ds.Tables[0].Rows.Add(valore);
                }
            }

            // The Valore column is String, so the integer values added for codes 14 to 17 are
            // bound as text "0" to "99".
            cmb.DataSource = _ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Lists the 1000 zones of the node, valued "0" to "999" and captioned "Label (n)" with n
        /// 1-based. Example: zone 0 labelled Hall shows "Hall (1)".
        /// </summary>
        public void RiempiComboZona(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel)
        {
            System.Data.DataSet _ds;
            _ds = new System.Data.DataSet();
            _ds.Tables.Add();

            System.Data.DataColumn myDataColumn;
            myDataColumn = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn myDataColumn1;
            myDataColumn1 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            _ds.Tables[0].Columns.Add(myDataColumn);
            _ds.Tables[0].Columns.Add(myDataColumn1);
            object[] valore = new object[2];

            for (int a = 0; a < 1000; a++)
            {
                valore = new object[2];
                valore[0] = a;
                valore[1] = _Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].Zone[a].Label + " (" + Convert.ToString(a + 1) + ")";
                _ds.Tables[0].Rows.Add(valore);
            }

            cb.DataSource = _ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the 1000 groups of the node in the same way, except that an empty Label gives just
        /// the 1-based number. Example: an unlabelled group 9 shows "10".
        /// </summary>
        public void RiempiComboGruppo(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel)
        {
            System.Data.DataSet _ds;
            _ds = new System.Data.DataSet();
            _ds.Tables.Add();

            System.Data.DataColumn myDataColumn;
            myDataColumn = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn myDataColumn1;
            myDataColumn1 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            _ds.Tables[0].Columns.Add(myDataColumn);
            _ds.Tables[0].Columns.Add(myDataColumn1);
            object[] valore = new object[2];

            for (int a = 0; a < 1000; a++)
            {
                valore = new object[2];
                valore[0] = a;
                if (_Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].Gruppi[a].Label != "")
                    valore[1] = _Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].Gruppi[a].Label + " (" + Convert.ToString(a + 1) + ")";
                else
                    valore[1] = (a + 1).ToString();
                _ds.Tables[0].Rows.Add(valore);
            }

            cb.DataSource = _ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the 32 timers of the node by Label only, valued "0" to "31". A timer with an empty
        /// label shows a blank row.
        /// </summary>
        public void RiempiComboTimer(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel)
        {
            System.Data.DataSet _ds;
            _ds = new System.Data.DataSet();
            _ds.Tables.Add();

            System.Data.DataColumn myDataColumn;
            myDataColumn = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
            System.Data.DataColumn myDataColumn1;
            myDataColumn1 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));

            _ds.Tables[0].Columns.Add(myDataColumn);
            _ds.Tables[0].Columns.Add(myDataColumn1);
            object[] valore = new object[2];

            for (int a = 0; a < 32; a++)
            {
                valore = new object[2];
                valore[0] = a;
                valore[1] = _Ram_Globale.LanCluster[(Cluster)].Nodo[Panel].Timers[a].Label;
                _ds.Tables[0].Rows.Add(valore);
            }

            cb.DataSource = _ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Shows or hides the block, loop, start-point, how and for panels together. Callers must
        /// call it before setting single panels, or it would undo those settings.
        /// </summary>
        public void pnlOnFF(Boolean visibile)
        {
            pnlBlock.Visible = visibile;
            pnlLoop.Visible = visibile;
            pnlPuntoStart.Visible = visibile;
            pnlHow.Visible = visibile;
            pnlFor.Visible = visibile;

        }
    }
}
