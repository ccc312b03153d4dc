/*
 * Copies one stored action of the panel picked by _A (cluster _A[0], node _A[1]) from the shared
 * _Ram_Globale store into the editing controls of ucActionIAS, and also resets a stored action in
 * that store. StructToForm first sets the list icon, label, cluster, panel and action type,
 * calling the SelectionChangeCommitted handlers by hand after each programmatic selection. It then
 * resolves the target cluster and panel and fills the type-specific controls in a switch on the
 * chosen type. It ends by setting the back and forward buttons from the NextAction links and
 * showing the linked action in dgAction. ClearAction edits the same store, and both methods treat
 * NextAction 65535 as "no next action".
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise.Properties;
using NLog;

namespace PanelAnchise
{
    public partial class ucActionIAS : UserControl
    {
        /// <summary>
        /// Loads stored action `index` of the panel at cluster `_A[0]`, node `_A[1]` into the form
        /// controls. Any exception is logged and shown to the user, so a failure partway leaves the
        /// form half-filled but the user is told.
        /// </summary>
        public void StructToForm(int index)
        {
            try
            {
                // Trovare l'item della ListView tramite il Tag per assicurarsi di modificare
                // Visualizzazione della riga selezionata
                
                ListViewItem lvw = listAction.Items[index];
                // The list may be ordered differently from the stored actions, so the row is found
                // by its Tag, the stored index, rather than by position. Example: if the row at
                // position 3 carries Tag 7, StructToForm(7) picks that row. The item at position
                // index is only a fallback when no Tag matches.
                foreach (ListViewItem lvi in listAction.Items)
                {
                    // Convert.ToInt32 on an object turns a null Tag into 0, so an untagged row can
                    // only match index 0.
                    if (index == Convert.ToInt32(lvi.Tag))
                    {
                        lvw = lvi;
                        break;
                    }
                }
                // Only the list icon reflects whether the action is in use: image 4 for NOTUSED,
                // image 2 for anything else.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What == StructAction.Azione.NOTUSED)
                {
                    lvw.ImageIndex = 4;
                }
                else
                {
                    lvw.ImageIndex = 2;
                }
                txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].Label;
                // L'action e' definita
                int nBlock = 0;
                int nIdx = 0;
                // The stored byte is selected through its string form, so the combo's values must
                // be strings such as "0" or "255".
                cmbCluster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].Cluster.ToString();
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // handler is called directly. It runs before cmbPanel is assigned, so anything it
                // does to cmbPanel happens first and the stored panel is selected afterwards.
                cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);

                cmbPanel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].Panel.ToString();

                // PRAESIDIA Ultra ha le stesse Action di Praesidia
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // For models other than PRAESIDIA and PRAESIDIA-ULTRA, a stored type 15 is
                    // shown as entry "14". The switch below reads the combo and not the stored
                    // value, so for those models a stored 15 is handled by case "14".
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What == 15)
                        cmbWhat.SelectedValue = "14";
                    else
                        cmbWhat.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What.ToString();
                }
                else
                    cmbWhat.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What.ToString();
                // Called by hand for the same reason as the cluster handler. The switch below
                // fills its controls after this handler has run, so those values are applied last.
                cmbWhat_SelectionChangeCommitted(cmbWhat, EventArgs.Empty);

                // Both targets default to the node being edited. They are replaced only from the
                // combos.
                int tmpPanel = _A[1];
                int tmpCluster = _A[0];
                if (cmbPanel.SelectedValue != null)
                {
                    // Panel "0" becomes 0 here and is mapped back to the current node _A[1] below,
                    // while "255" is kept as 255. Any other value is parsed as a byte. A value
                    // above 255 or a non-numeric one throws and lands in the catch.
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        tmpPanel = 0;
                    }
                    else if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        tmpPanel = 255;
                    }
                    else
                    {
                        if (cmbPanel.SelectedValue != null) tmpPanel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    }
                }
                // Same rules as the panel. Example: cluster "0" with _A[0] = 2 gives tmpCluster 2,
                // then "3" gives 3. Either result is then passed through indiceClusterFromCombo
                // before use.
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    tmpCluster = 0;
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    tmpCluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null) tmpCluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                }
                // Maps 0 back to the current node or cluster, so an action stored with target 0 is
                // resolved against the panel being edited when SetCommnLineBlock fills the block
                // and line combos.
                if (tmpPanel == 0)
                {
                    tmpPanel = Convert.ToByte(_A[1]);
                }
                if (tmpCluster == 0)
                {
                    tmpCluster = Convert.ToByte(_A[0]);
                }
                tmpCluster = indiceClusterFromCombo(Convert.ToByte(tmpCluster));

                // There is no default branch, so a type outside 0–20 leaves only the common fields
                // (label, cluster, panel, type) filled.
                switch (cmbWhat.SelectedValue.ToString())
                {
                    case "0": // ACT_PARTIAL_FORCED_LINE
                        // Where.Block and Where.Idx are read first because SetCommnLineBlock needs
                        // them to fill cmbBlock, cmbCommonLine and cmbPuntoStart for the resolved
                        // cluster and panel. The point selection is set again right after, once
                        // the combo has been filled.
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, nBlock, nIdx, tmpCluster, tmpPanel);

                        cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        // Duration is read from For: 65535 selects permanent and disables the
                        // numeric box, and any other value is a timed duration loaded into nudFor.
                        // An EXT block is forced to timed with both controls disabled.
                        if (cmbBlock.SelectedValue.ToString() != "EXT")
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For == 65535)
                            {
                                cmbFor.SelectedValue = "65535";    // permanente
                                nudFor.Enabled = false;
                            }
                            else
                            {
                                cmbFor.SelectedValue = "0";           // timed
                                nudFor.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For);
                                nudFor.Enabled = true;
                            }
                        }
                        else
                        {
                            cmbFor.SelectedValue = "0"; // timed
                            cmbFor.Enabled = false;     // non posso attivare per sempre una linea esterna
                            nudFor.Enabled = false;
                        }
                        // cmbHow_SelectionChangeCommitted runs after cmbHow is set, so the
                        // block-based enable rules below come after whatever that handler changes.
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How.ToString();
                        cmbHow_SelectionChangeCommitted(cmbHow, EventArgs.Empty);
                        if (cmbWhat.SelectedValue.ToString() == "0")
                        {
                            // For GROUP, ZONE, TIMER and DIALER the duration controls are enabled,
                            // and DIALER also hides the start point panel and locks the line and
                            // point combos. Any other block is forced to permanent with a zero,
                            // disabled duration.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP"
                               || cmbBlock.SelectedValue.ToString() == "ZONE"
                               || cmbBlock.SelectedValue.ToString() == "TIMER"
                               || cmbBlock.SelectedValue.ToString() == "DIALER")
                            {
                                cmbFor.Enabled = true;
                                nudFor.Enabled = true;
                                if(cmbBlock.SelectedValue.ToString() == "DIALER")
                                {
                                    pnlPuntoStart.Visible = false; // Dati-Target
                                    cmbCommonLine.Enabled = false; // Vettore
                                    cmbPuntoStart.Enabled = false; // Mode
                                }
                            }
                            else
                            {
                                cmbFor.Enabled = false;
                                nudFor.Enabled = false;
                                cmbFor.SelectedValue = "65535";
                                nudFor.Value = 0;
                            }
                        }
                        // This runs last in case "0", so the stored For value decides the final
                        // cmbFor selection and whether nudFor is enabled, whatever the block
                        // checks above set. They still decide whether cmbFor itself is enabled.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For == 65535)
                        {
                            cmbFor.SelectedValue = "65535";    // permanente
                            nudFor.Enabled = false;
                        }
                        else
                        {
                            cmbFor.SelectedValue = "0";           // timed
                            nudFor.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For);
                            nudFor.Enabled = true;
                        }
                        break;
                    case "1": // ACT_FORCED_CON_AGG
                        // For this type the How field is shown in cmbActionSilence. Cases "10" and
                        // "11" do the same.
                        cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    // Types 2, 3, 6, 7 and 8 fill nothing beyond the common fields already set.
                    case "2": // ACT_FORCED_AGG
                        break;
                    case "3": // ACT_FORCED_CON
                        break;
                    case "4": // TEST_TIME
                        // Same block and line setup as case "0". Here the line combo also selects
                        // nBlock directly, and the point is restored only when the block is POINT.
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, nBlock, nIdx, tmpCluster, tmpPanel);
                        cmbCommonLine.SelectedValue = nBlock;
                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "5": // GO_BACK
                        // Unlike cases 4, 9, 12 and 13, the point is restored whatever block
                        // SetCommnLineBlock selected.
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, nBlock, nIdx, tmpCluster, tmpPanel);
                        cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "6":// GO_TO
                        break;
                    case "7":// CHECK_PLACE
                        break;
                    case "8":// COUNT
                        break;
                    case "9":// TOGGLE_SILENCE_BLOCK
                        // Cases 9, 12 and 13 share one pattern: load the block and line combos,
                        // restore the point only for POINT, and, for 13 only, show How.
                        nBlock = 0;
                        nIdx = 0;
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, nBlock, nIdx, tmpCluster, tmpPanel);
                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        break;
                    case "10": // ACT_NO_TARGET
                        cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "11": // ACT_SILENCE
                        cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "12": // ALARM_CHANGE
                        nBlock = 0;
                        nIdx = 0;
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, nBlock, nIdx, tmpCluster, tmpPanel);
                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        break;
                    case "13": // PUT_OUTPUT
                        nBlock = 0;
                        nIdx = 0;
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, nBlock, nIdx, tmpCluster, tmpPanel);
                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "14": // PARTIAL_SILENCE_LINE
                        nBlock = 0;
                        nIdx = 0;
                        // Here cmbActionSilence takes Where.Block, and its handler runs before How
                        // is set. Its selected value is then parsed below to pick an entry of
                        // DialerCompact.NumTel.
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        cmbActionSilence_SelectionChangeCommitted(cmbActionSilence, EventArgs.Empty);
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        // PRAESIDIA ignora le Action DIALER_EVENT e DIALER_TEST e utilizza le DIALER_INIT_EVENTS e DIALER_INIT_TEST
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                        {
                            byte tmp = 0;
                            // If the selection does not parse as a byte, no format branch runs and
                            // only the fields set above stay filled. A null selection throws and
                            // is handled by the catch.
                            if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out tmp))
                            {
                                // The number's Tipo decides how Where.Idx and For are shown. Tipo
                                // 1 uses the CONTACTID format, Tipo 0 uses SIA-IP, and Tipos 2 and
                                // 3 only select the high byte of Where.Idx in cmbFor.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[tmp].Tipo == 1)
                                {
                                    cmbFor.SelectedValue = "CONTACTID";
                                    cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                    // Each 16-bit field is split into its high and low byte.
                                    // Example: Idx 258 gives b1 = 1 and b2 = 2. With For 5 (b3 =
                                    // 0, b4 = 5) the code becomes "1205", because each byte is
                                    // written as unpadded decimal text.
                                    byte b1 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
                                    byte b2 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
                                    byte b3 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
                                    byte b4 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);
                                    string tmpCharB1B2B3B4 = Convert.ToString(b1.ToString() + b2.ToString() + b3.ToString() + b4.ToString());
                                    cmbEventCode.SelectedValue = tmpCharB1B2B3B4.ToString();
                                }
                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[tmp].Tipo == 0)
                                {
                                    // The block and How are set again after the Tipo check, and
                                    // then cmbFor_SelectionChangeCommitted runs before the event
                                    // code is chosen.
                                    cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                                    cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                                    cmbFor.SelectedValue = "SIA-IP";
                                    cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                    byte b1 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
                                    byte b2 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
                                    // In SIA-IP form each byte of Where.Idx is treated as a
                                    // character code. Example: Idx 16706 gives b1 = 65 and b2 =
                                    // 66, which gives the event code "AB". For is not used.
                                    string tmpCharB1B2B3B4 = char.ConvertFromUtf32(b1) + char.ConvertFromUtf32(b2);
                                    cmbEventCode.SelectedValue = tmpCharB1B2B3B4.ToString();
                                }
                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[tmp].Tipo == 2)
                                {
                                    byte b1 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
                                    byte b2 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
                                    byte b3 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
                                    byte b4 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);
                                    cmbFor.SelectedValue = b1;
                                }
                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[tmp].Tipo == 3)
                                {
                                    byte b1 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
                                    byte b2 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
                                    byte b3 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
                                    byte b4 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);
                                    cmbFor.SelectedValue = b1;
                                }
                            }
                        }
                        else
                        {
                            // PRAESIDIA and PRAESIDIA-ULTRA always show the CONTACTID form,
                            // whatever the dialer number's Tipo, and use the same byte split and
                            // decimal concatenation as the Tipo 1 branch.
                            cmbFor.SelectedValue = "CONTACTID";
                            cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                            byte b1 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
                            byte b2 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
                            byte b3 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
                            byte b4 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);
                            string tmpCharB1B2B3B4 = Convert.ToString(b1.ToString() + b2.ToString() + b3.ToString() + b4.ToString());
                            cmbEventCode.SelectedValue = tmpCharB1B2B3B4.ToString();
                        }
                        break;
                    case "15": // SEND_TEST
                        nBlock = 0;
                        nIdx = 0;
                        nBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        nIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        // Send-test is always shown in SIA-IP form. The number is taken from
                        // Where.Block, and the two-character code comes from the bytes of
                        // Where.Idx as in the Tipo 0 branch.
                        cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        cmbFor.SelectedValue = "SIA-IP";
                        cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                        byte b001 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
                        byte b002 = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
                        string tmpCharB1B2 = char.ConvertFromUtf32(b001) + char.ConvertFromUtf32(b002);
                        cmbEventCode.SelectedValue = tmpCharB1B2.ToString();
                        break;
                    case "16": // MODIFY_USER_OUT
                        // This type maps fields differently from the rest: Where.Idx goes to
                        // cmbHow, How goes to cmbFor, and For goes to nudFor. Setting nudFor.Value
                        // outside the control's Minimum and Maximum throws and is handled by the
                        // catch.
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbFor.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        nudFor.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For;
                        break;
                    case "17": // RECORD_RESET
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        // Here the stored block is selected directly in cmbBlock, without
                        // SetCommnLineBlock or the block handler.
                        cmbBlock.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        break;
                    case "18": // MOVE
                        cmbBlock.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
                        // The block handler runs before cmbFor is assigned, so whatever it does to
                        // cmbFor comes first and Where.Idx is selected in it last.
                        cmbBlock_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);
                        cmbFor.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "19": //GETDATE
                        // Where.Idx is shown in cmbFor and How in cmbHow. No block or line is
                        // loaded.
                        cmbFor.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
                        break;
                    case "20": //SYSTEM_SILENCE
                        // Only Where.Idx is shown, in cmbActionSilence.
                        cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
                        break;
                }
                bool bMostra = false;
                // The linked-action grid is cleared on every load, so a row appears only when this
                // action has a next action.
                dgAction.Rows.Clear();
                dgAction.Visible = true;
                // The back button is enabled when any of the first 100 actions names this one as
                // its NextAction. This assumes ActionIAS holds at least 100 entries.
                for (int i = 0; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction == index)
                    {
                        bMostra = true;
                        break;
                    }
                }
                btnIndietro1.Enabled = bMostra;
                // The button style follows its enabled state: primary when enabled, secondary when
                // disabled.
                if (btnIndietro1.Enabled) AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnIndietro1);
                else AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnIndietro1);

                // A NextAction other than 65535 is used directly as an index into ActionIAS to
                // read the linked action's label. Its number goes in the ID column, and the
                // forward button is enabled.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].NextAction != 65535)
                {
                    btnAvanti1.Enabled = true;
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAvanti1);
                    dgAction.Rows.Add(1);
                    dgAction.Rows[dgAction.RowCount - 1].Cells["Action"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].NextAction].Label;
                    dgAction.Rows[dgAction.RowCount - 1].Cells["ID"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].NextAction;
                    dgAction.Visible = true;
                    // Both columns get the same localized header from the global string table.
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 156, true); // Linked Action
                    dgAction.Columns[1].HeaderText = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 156, true); // Linked Action
                }
                else
                {
                    btnAvanti1.Enabled = false;
                    AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnAvanti1);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with its stack through NLog. Only the message is shown to
                // the user.
                LogManager.GetCurrentClassLogger().Error(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets the stored action at OldRow to an unused state in the shared store. The label
        /// becomes a 1-based default (OldRow 0 gives "Action 1"), Where is replaced by a new
        /// T_Where, What becomes NOTUSED, and NextAction becomes 65535. How, For, Cluster and Panel
        /// are left unchanged. The form is not refreshed here.
        /// </summary>
        public void ClearAction(int OldRow)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[OldRow].Label = "Action " + Convert.ToString(OldRow + 1);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[OldRow].ActionElement.Where = new T_Where();
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[OldRow].ActionElement.What = StructAction.Azione.NOTUSED;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[OldRow].NextAction = 65535;
            // Any of the first 100 actions that pointed to OldRow is unlinked (set to 65535), so
            // no chain is left leading to the cleared action and StructToForm will not enable a
            // back link to it.
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction == OldRow)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction = 65535;
                }
            }
        }

    }
}
