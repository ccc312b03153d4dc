/*
 * Copies one action record of the global configuration into the editing controls of ucAction, and
 * resets a record back to an unused state. Both methods reach the record through the same path,
 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[n],
 * so _A and IndexRepeater must point at the node and repeater being edited before either is
 * called. StructToForm fills the label, cluster, panel and What selector. It then uses the value
 * shown in cmbWhat to decide which of Where, How and For are loaded and into which combos, calling
 * several SelectionChangeCommitted handlers by hand along the way. It ends by deriving the back
 * and forward buttons and the next-action grid from the NextAction links, which ClearAction cuts
 * when it empties a record.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using MetroFramework.Controls;
using System.Linq;

namespace PanelAnchise
{
    public partial class ucAction : UserControl
    {

        /// <summary>
        /// Fills the form from the action at zero-based position index. Order matters here: the
        /// cluster is committed before the panel is set, and cmbWhat is committed before the
        /// switch, because each handler call may change what the later combos offer or hold.
        /// </summary>
        public void StructToForm(int index)
        {
            // Any exception leads to the empty catch and ends the method with the form only partly
            // filled. Examples are an index past the end of listAction.Items or Action, a null
            // SelectedValue, or a byte conversion overflow.
            try
            {
                // The label shows the position one-based, so index 0 displays 1.
                lblN.Text = Convert.ToString(index + 1);

                // The positional item is only the fallback. The loop below replaces it with the
                // item whose Tag holds index, so the right row is found even when list order
                // differs from action order.
                ListViewItem tmpListActionItem = listAction.Items[index];

                foreach (ListViewItem tmpListViewItem in listAction.Items)
                {
                    // Convert.ToInt32 returns 0 for a null Tag, so an untagged item matches index
                    // 0 unless an earlier item already matched.
                    if (index == Convert.ToInt32(tmpListViewItem.Tag))
                    {
                        tmpListActionItem = tmpListViewItem;
                        break;
                    }
                }

                // ClearAction writes What 255, so cleared records get image 4 and every other
                // record gets image 2.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.What == 255)
                {
                    tmpListActionItem.ImageIndex = 4;
                }
                else
                {
                    tmpListActionItem.ImageIndex = 2;
                }
                txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].Label;
                int tmpBlock = 0;
                int tmpIdx = 0;
                // Setting SelectedValue from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for user changes. The handler is therefore called directly,
                // and it runs before cmbPanel is assigned so it can act on the cluster choice
                // first.
                cmbCluster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].Cluster.ToString();
                cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);
                cmbPanel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].Panel.ToString();

                //setto cmbWhat
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA"))
                {

                    // On models other than PRAESIDIA and PRAESIDIA-ULTRA, a stored What of 15 is
                    // shown as 14. The switch below then handles such records in case 14, decoding
                    // them by dialer type instead of through case 15.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.What == 15)
                        cmbWhat.SelectedValue = "14";
                    else
                        cmbWhat.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.What.ToString();

                }
                else
                {
                    cmbWhat.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.What.ToString();
                }

                // Committed by hand for the same reason as cmbCluster. The switch that follows
                // reads cmbWhat.SelectedValue, not the stored What.
                cmbWhat_SelectionChangeCommitted(cmbWhat, EventArgs.Empty);

                // Cluster and panel default to the node being edited. A combo value of 0 maps back
                // to that node, 255 is kept as is, and any other value is parsed as a byte. For
                // example, with _A = {2, 3}, panel 0 and cluster 5 give actuPanel 3 and
                // actuCluster 5 before the cluster conversion.
                int actuPanel = _A[1];
                int actuCluster = _A[0];
                // When no panel is selected, actuPanel keeps _A[1].
                if (cmbPanel.SelectedValue != null)
                {
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        actuPanel = 0; //local panel
                    }
                    else if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        actuPanel = 255;
                    }
                    else
                    {
                        if (cmbPanel.SelectedValue != null)
                            actuPanel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    }
                }

                // A null cluster selection throws here, and the catch ends the method.
                if (cmbCluster.SelectedValue.ToString() == "0") //local cluster
                {
                    actuCluster = 0;
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    actuCluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null)
                        actuCluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                }

                // Convert.ToByte throws if _A[1] or _A[0] exceeds 255.
                if(actuPanel == 0) actuPanel = Convert.ToByte(_A[1]);
                if(actuCluster == 0) actuCluster = Convert.ToByte(_A[0]);
                // The converted cluster is the index later used into LanCluster when the DIALER
                // block checks the target model.
                actuCluster = indiceClusterFromCombo(Convert.ToByte(actuCluster));
                // ----------------------------------------
                switch (cmbWhat.SelectedValue.ToString())
                {
                    // Generic action. Where.Block and Where.Idx select the block, common line and
                    // start point through SetCommnLineBlock, using the resolved cluster and panel.
                    case "0":
                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;
                        
                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, tmpBlock, tmpIdx, actuCluster, actuPanel);

                        // BESS blocks keep whatever start point SetCommnLineBlock chose; every
                        // other block gets Where.Idx.
                        if (cmbBlock.SelectedValue.ToString() != "BESS")
                            cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);

                        // EXT blocks get the duration controls reset to 0 and locked. Otherwise
                        // For 65535 selects the 65535 entry and disables nudFor, and any other
                        // value goes into nudFor.
                        if (cmbBlock.SelectedValue.ToString() != "EXT")
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For == 65535)
                            {
                                cmbFor.SelectedValue = "65535";
                                nudFor.Enabled = false;
                            }
                            else
                            {
                                cmbFor.SelectedValue = "0";
                                // NumericUpDown rejects a Value outside its Minimum and Maximum
                                // with ArgumentOutOfRangeException, so an out-of-range For ends
                                // the method through the catch.
                                nudFor.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For);
                                nudFor.Enabled = true;
                            }
                        }
                        else
                        {
                            cmbFor.SelectedValue = "0";
                            cmbFor.Enabled = false;
                            nudFor.Enabled = false;
                        }

                        // How is committed before the block checks, so whatever its handler sets
                        // is followed by the block-specific settings below.
                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);
                        cmbHow_SelectionChangeCommitted(cmbHow, EventArgs.Empty);


                        if (cmbWhat.SelectedValue.ToString() == "0")
                        {
                            // Only GROUP, ZONE, TIMER and DIALER blocks enable the duration
                            // controls; other blocks get them disabled with cmbFor 65535 and
                            // nudFor 0. DIALER also hides and locks the start point, and on a
                            // PRAESIDIA or PRAESIDIA-ULTRA target it locks the duration as well.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "DIALER")
                            {
                                cmbFor.Enabled = true;
                                nudFor.Enabled = true;

                                if (cmbBlock.SelectedValue.ToString() == "DIALER")
                                {
                                    pnlPuntoStart.Visible = false;
                                    cmbCommonLine.Enabled = false;
                                    cmbPuntoStart.Enabled = false;

                                    // The model is read from the resolved target node, not the
                                    // edited one, so a DIALER block on another panel follows that
                                    // panel's model.
                                    if ((_Ram_Globale.LanCluster[actuCluster].Nodo[actuPanel].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[actuCluster].Nodo[actuPanel].MODELLO == "PRAESIDIA-ULTRA"))
                                    {
                                        cmbFor.Enabled = false;
                                        nudFor.Enabled = false;
                                        cmbFor.SelectedValue = "65535";
                                        nudFor.Value = 0;
                                    }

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

                        // This repeats the For loading for every block, so it sets the final
                        // cmbFor and nudFor values. For example, a block outside the four above
                        // with For 10 ends with cmbFor 0, nudFor 10 and nudFor enabled, while
                        // cmbFor stays disabled from the branch above.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For == 65535)
                        {
                            cmbFor.SelectedValue = "65535";
                            nudFor.Enabled = false;
                        }
                        else
                        {
                            cmbFor.SelectedValue = "0";
                            nudFor.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For);
                            nudFor.Enabled = true;
                        }

                        break;
                    case "1": //Aux

                        // Aux keeps its option in How, which is shown in cmbActionSilence.
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);
                        break;

                    // This case and the other empty cases load nothing beyond label, cluster,
                    // panel and What.
                    case "2": //Fault


                        break;

                    case "3"://Smoke

                        break;

                    case "4"://Bypass
                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, tmpBlock, tmpIdx, actuCluster, actuPanel);
                        // After SetCommnLineBlock, cmbCommonLine is set to the raw Where.Block
                        // value, and the start point is loaded only for POINT blocks.
                        cmbCommonLine.SelectedValue = Convert.ToString(tmpBlock);

                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);

                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);


                        break;

                    case "5":// Disabled

                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, tmpBlock, tmpIdx, actuCluster, actuPanel);

                        // Disabled loads the start point whatever the block type.
                        cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);
                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);

                        break;

                    case "6"://Blocked

                        break;

                    case "7": //PointNotAssigned

                        break;

                    case "8": // NotExist


                        break;

                    case "9": // Comand

                        // Command, Is_thief and ExitGroup share this pattern: the location comes
                        // through SetCommnLineBlock, and the start point is loaded only for POINT.
                        // Of the three, only ExitGroup also loads How.
                        tmpBlock = 0;
                        tmpIdx = 0;

                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, tmpBlock, tmpIdx, actuCluster, actuPanel);

                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);

                        break;

                    case "10": // Alarm SILENCE - Non Esiste più
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);

                        break;

                    case "11": // Act&Con SILENCE
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);
                        break;

                    case "12": // Is_thief

                        tmpBlock = 0;
                        tmpIdx = 0;

                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, tmpBlock, tmpIdx, actuCluster, actuPanel);

                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);

                        break;

                    case "13": // ExitGroup

                        tmpBlock = 0;
                        tmpIdx = 0;

                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, tmpBlock, tmpIdx, actuCluster, actuPanel);

                        if (cmbBlock.SelectedValue.ToString() == "POINT")
                            cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);

                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);

                        break;

                    case "14": // Siren
                        tmpBlock = 0;
                        tmpIdx = 0;

                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;
               
                        // For Siren, Where.Block is selected in cmbActionSilence and committed.
                        // The code below parses it back from the combo to pick an entry of the
                        // edited node's DialerCompact.NumTel table.
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block);
                        cmbActionSilence_SelectionChangeCommitted(cmbActionSilence, EventArgs.Empty);

                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);

                        #region con NODO0
                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA"))
                        {
                            byte TmpSelected = 0;
                            // If the selection is not numeric, TryParse fails, decoding is
                            // skipped, and cmbFor and cmbEventCode stay as they were. A number
                            // past the end of NumTel throws instead.
                            if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out TmpSelected))
                            {
                                // The entry's Tipo chooses how Where.Idx and For are unpacked. A
                                // Tipo other than 0 to 3 loads nothing more.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[TmpSelected].Tipo == 1) //CONTACT ID
                                {
                                    cmbFor.SelectedValue = "CONTACTID";
                                    cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

                                    // Where.Idx and For are each split into a high and a low byte,
                                    // printed in decimal and joined without padding. For example,
                                    // Idx 786 (3, 18) and For 261 (1, 5) give "31815". A value
                                    // over 65535 produces a high byte above 255, which
                                    // Convert.ToByte rejects.
                                    byte PIndex1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                                    byte PIndex2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
                                    byte PEvent1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For / 256);
                                    byte PEvent2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For % 256);
                                    string PEventCode = Convert.ToString(PIndex1.ToString() + PIndex2.ToString() + PEvent1.ToString() + PEvent2.ToString());
                                    cmbEventCode.SelectedValue = PEventCode.ToString();
                                }
                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[TmpSelected].Tipo == 0)  //SIA
                                {
                                    // SIA applies Block and How again before committing SIA-IP, so
                                    // the values are current when the cmbFor handler runs.
                                    cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block);
                                    cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);
                                    cmbFor.SelectedValue = "SIA-IP";
                                    cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

                                    byte PIndex1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                                    byte PIndex2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx % 256);

                                    // The two Idx bytes become characters by code point, and For
                                    // is not used. For example, Idx 16706 splits into 65 and 66
                                    // and gives "AB".
                                    string PEventCode = string.Concat(Char.ConvertFromUtf32(PIndex1), Char.ConvertFromUtf32(PIndex2));
                                    cmbEventCode.SelectedValue = PEventCode.ToString();
                                }
                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[TmpSelected].Tipo == 2)  //ElvoxProtocol
                                {

                                    byte PIndex1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                                    byte PIndex2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
                                    byte PEvent1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For / 256);
                                    byte PEvent2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For % 256);


                                    // Tipo 2 shows only the high byte of Idx in cmbFor; for
                                    // example, Idx 786 selects "3".
                                    cmbFor.SelectedValue = Convert.ToString(PIndex1);

                                }
                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[TmpSelected].Tipo == 3) //Ethernet Cord Cut
                                {
                                    byte PIndex1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                                    byte PIndex2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
                                    byte PEvent1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For / 256);
                                    byte PEvent2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For % 256);

                                    // Tipo 3 shows only the low byte of For in cmbFor; for
                                    // example, For 261 selects "5".
                                    cmbFor.SelectedValue = Convert.ToString(PEvent2);
                                }
                            }
                        }
                        #endregion
                        #region con PRAESIDIA
                        else
                        {
                            // PRAESIDIA and PRAESIDIA-ULTRA nodes use the same decimal byte layout
                            // as Tipo 1 without consulting the dialer table.
                            cmbFor.SelectedValue = "CONTACTID";
                            cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

                            byte PIndex1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                            byte PIndex2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
                            byte PEvent1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For / 256);
                            byte PEvent2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.For % 256);
                            string PEventCode = Convert.ToString(PIndex1.ToString() + PIndex2.ToString() + PEvent1.ToString() + PEvent2.ToString());
                            cmbEventCode.SelectedValue = PEventCode.ToString();


                        }
                        #endregion
                        break;
                    // Event applies the SIA-IP character encoding of Where.Idx whatever the dialer
                    // type. On other models a stored What of 15 is routed to case 14 instead, as
                    // mapped earlier.
                    case "15": // Event
                        tmpBlock = 0;
                        tmpIdx = 0;

                        tmpBlock = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block;
                        tmpIdx = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx;
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Block);

                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);
                        cmbFor.SelectedValue = "SIA-IP";
                        cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

                        byte _PIndex1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                        byte _PIndex2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
                        string _PEventCode = string.Concat(Char.ConvertFromUtf32(_PIndex1), Char.ConvertFromUtf32(_PIndex2));
                        cmbEventCode.SelectedValue = _PEventCode.ToString();

                        break;

                    case "16":
                        // Case 16 keeps its choice in Where.Idx, not How.
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);
                        break;

                    // Input loads How and shows Where.Idx in cmbActionSilence.
                    case "17": //Input
                        cmbHow.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.How);
                        cmbActionSilence.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].ActionElement.Where.Idx);

                        break;
                }


                //IMPOSTAZIONI NEXT

                bool tobw = false;
                // The grid is cleared on every call, so it holds at most the one successor row
                // added below.
                dgAction.Rows.Clear();
                dgAction.Visible = true;
                // Scans the first 100 records of the repeater. Any record whose NextAction equals
                // index is a predecessor, which enables the back button. If the array has fewer
                // than 100 entries, the catch ends the method here.
                for (int i = 0; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].NextAction == index)
                    {
                        tobw = true;
                        break;
                    }
                }

                btnIndietro1.Enabled = tobw;
                // Both navigation buttons use the primary style when enabled and the secondary
                // style when disabled.
                if (btnIndietro1.Enabled == true) AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnIndietro1); else AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnIndietro1);

                // NextAction 65535 is treated as having no successor, the same value ClearAction
                // writes. Any other value enables the forward button and fills one grid row with
                // the successor's label and number.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].NextAction != 65535)
                {
                    btnAvanti1.Enabled = true;
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAvanti1);

                    dgAction.Rows.Add(1);
                    // NextAction is used directly as an index into the same Action array, so it
                    // must be below that array's length.
                    dgAction.Rows[dgAction.RowCount - 1].Cells["Action"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].NextAction].Label;
                    dgAction.Rows[dgAction.RowCount - 1].Cells["ID"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].NextAction;


                    dgAction.Visible = true;
                    // Both columns get the same header text from the string table lookup.
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 156, true);
                    dgAction.Columns[1].HeaderText = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 156, true);
                }
                else
                {
                    btnAvanti1.Enabled = false;
                    AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnAvanti1);
                }
            }
            catch (Exception)
            {

            }


        }

        /// <summary>
        /// Resets action OldRow to the cleared state and removes every link pointing to it; How,
        /// For, Cluster and Panel keep their values. There is no catch here, so a bad index
        /// propagates to the caller, and neither listAction nor the form is refreshed.
        /// </summary>
        public void ClearAction(int OldRow)
        {

            // The default label is one-based, so OldRow 4 becomes "Action 5".
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[OldRow].Label = "Action " + Convert.ToString(OldRow + 1);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[OldRow].ActionElement.Where = new AnchiseGeneral.T_Where();
            // StructToForm shows What 255 with image 4. Setting NextAction to 65535 drops this
            // record's own successor.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[OldRow].ActionElement.What = 255;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[OldRow].NextAction = 65535;

            // Clears predecessor links among the first 100 records, so StructToForm then finds no
            // back link to OldRow. Records beyond the first 100 are not checked.
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].NextAction == OldRow)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].NextAction = 65535;
                }
            }
        }

    }
}
