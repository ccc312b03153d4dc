/*
 * Keeps the trigger control's block, common line and point combo boxes in step with a numeric
 * common line value, in both directions. SelectCommnLineBlock reads the chosen block and common
 * line, then refills the point combo. It reports the common line value through its ref parameters,
 * and for module blocks the line's index within the module as well. SetCommnLineBlock starts from
 * stored values: it picks the matching block, runs the block handler, selects the common line and
 * refills the point combo. cmbPuntoStart_SelectionChangeCommitted refills the stop combo from the
 * chosen start point. All three read the panel and cluster combos the same way and take zero
 * values from _A; controlloCombo maps an exact start/stop pair to an EventFast entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucTrigger : System.Windows.Forms.UserControl
	{
            /// <summary>
            /// Handler for a committed start point. It works out panel and cluster, then chooses a
            /// fill routine for cmbPuntoStop by the range that cmbCommonLine's value falls in,
            /// passing the selected start point as an extra argument. A common line value outside
            /// every tested range leaves cmbPuntoStop unchanged.
            /// </summary>
            private void cmbPuntoStart_SelectionChangeCommitted(object sender, EventArgs e)
            {
                // Convert.ToByte throws for anything that is not a number from 0 to 255, so the
                // common line value is always a byte here even though it is held in an int.
                int commonlineIvalue = Convert.ToByte(cmbCommonLine.SelectedValue);
                int panel = -1, cluster = -1;
                // The special strings 0 and 255 are matched before any numeric parse; the same
                // pattern repeats for cluster below.
                if (cmbPanel.SelectedValue.ToString() == "0")
                {
                    panel = 0;
                }
                else if (cmbPanel.SelectedValue.ToString() == "255")
                {
                    panel = 255;
                }
                else
                {
                    // Any other selection is parsed with Convert.ToInt32, which throws on a
                    // non-numeric value.
                    if (cmbPanel.SelectedValue != null)
                        panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
                }
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    cluster = 0;
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    cluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null)
                        cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
                }

                // A panel or cluster value of 0 falls back to the entries in _A. Panel 255 is
                // replaced as well, as in SetCommnLineBlock.
                if (panel == 0 || panel == 255)
                    panel = _A[1];
                // Cluster 255, unlike panel 255, is not replaced and reaches
                // indiceClusterFromCombo as 255.
                if (cluster == 0)
                    cluster = _A[0];
                // From here on cluster is the value returned by indiceClusterFromCombo, and that
                // value indexes _Ram_Globale.LanCluster in the model checks below.
                cluster = indiceClusterFromCombo(Convert.ToByte(cluster));
             // Each branch turns the common line value into what its fill routine takes. Module
             // blocks subtract their base, the line and terminal blocks pass their range's start
             // constant, and the four expansion blocks add a position from 0 to 3 as the last
             // argument.
             if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                    {
                        byte nloop = 0, nibboard = 0;
                        nloop = Convert.ToByte(Convert.ToByte(commonlineIvalue)/2);
                        nibboard = Convert.ToByte(Convert.ToByte(commonlineIvalue)%2);
                        // This RiempiComboPoint call takes the start point before cluster and
                        // panel, one argument more than the call in SelectCommnLineBlock.
                        RiempiComboPoint(ref cmbPuntoStop,nloop, nibboard, Convert.ToByte(Convert.ToByte(cmbPuntoStart.SelectedValue)), Convert.ToByte(cluster), Convert.ToByte(panel));
                    }
                    else if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                    {
                        // The node's MODELLO string decides between the NAC fill and the IO fill.
                        // The node is looked up with the mapped cluster and the panel worked out
                        // above.
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
                        {
                            // A value 2 above BLOCK_NAC_MODULE_BASE gives NAC module index 2. The
                            // subtraction cannot go negative, because the branch test requires the
                            // value to be at least the base.
                            commonlineIvalue = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                            RiempiComboNac(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                        }
                        else
                        {
                            // For the model tested above, every value in the NAC range is replaced
                            // by the range's base, so the IO fill always receives the base itself.
                            commonlineIvalue = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                            RiempiComboIO(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                        }
                    }
                    else if (commonlineIvalue >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                    {
                        // Same base subtraction for PSU modules, so base + 1 gives index 1.
                        commonlineIvalue = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                        RiempiComboPsu(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                    }
                    else if (commonlineIvalue >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                    {
                        // Here the relay range runs up to BLOCK_16_IO_MODULE_BASE, and this
                        // handler has no LED branch. SetCommnLineBlock ends the relay range at
                        // BLOCK_LED_MODULE_BASE and handles LED separately.
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
                        {
                            commonlineIvalue = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                            RiempiComboRele(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                        }
                        else
                        {
                            // As with NAC, the tested model gets the range base and the RELE_T
                            // fill instead of the relay fill.
                            commonlineIvalue = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                            RiempiComboRELE_T(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                        }
                    }
                    else if (commonlineIvalue >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && commonlineIvalue < (AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 4))
                    {
                        // Only four 16 IO modules are accepted: base to base + 3 map to indexes 0
                        // to 3, and base + 4 and above fall through to the later tests.
                        commonlineIvalue = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                        RiempiCombo16IO(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                    }
                    else if (commonlineIvalue >= AnchiseFunction.BLOCK_L_TERM && commonlineIvalue < AnchiseFunction.BLOCK_T_TERM)
                    {
                        // Line and terminal values are not reduced to an index; every value in
                        // each range passes that range's start constant.
                        commonlineIvalue = AnchiseFunction.BLOCK_L_TERM;
                        RiempiComboLINE(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                    }
                    else if (commonlineIvalue >= AnchiseFunction.BLOCK_T_TERM && commonlineIvalue < AnchiseFunction.BLOCK_CONV_EXP_BASE)
                    {
                        commonlineIvalue = AnchiseFunction.BLOCK_T_TERM;
                        RiempiComboTERMINALI(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                    }
                    else if (commonlineIvalue == AnchiseFunction.BLOCK_CONV_EXP_1)
                    {
                        // Each expansion block is matched by equality, and its position from 0 to
                        // 3 goes in the last argument of RiempiComboLine_EXP.
                        commonlineIvalue = AnchiseFunction.BLOCK_CONV_EXP_1;
                        RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 0);
                    }
                    else if (commonlineIvalue == AnchiseFunction.BLOCK_CONV_EXP_2)
                    {
                        commonlineIvalue = AnchiseFunction.BLOCK_CONV_EXP_2;
                        RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 1);
                    }
                    else if (commonlineIvalue == AnchiseFunction.BLOCK_CONV_EXP_3)
                    {
                        commonlineIvalue = AnchiseFunction.BLOCK_CONV_EXP_3;
                        RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 2);
                    }
                    else if (commonlineIvalue == AnchiseFunction.BLOCK_CONV_EXP_4)
                    {
                        commonlineIvalue = AnchiseFunction.BLOCK_CONV_EXP_4;
                        RiempiComboLine_EXP(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue), 3);
                    }
                    else if (commonlineIvalue == AnchiseFunction.BLOCK_MICRO_IO_BOARD)
                    {
                        // The micro IO board is a single value with its own fill routine and no
                        // extra index.
                        commonlineIvalue = AnchiseFunction.BLOCK_MICRO_IO_BOARD;
                        RiempiComboLine_BOARD(ref cmbPuntoStop, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), Convert.ToByte(cmbPuntoStart.SelectedValue));
                    }
            }

            /// <summary>
            /// Passing inOut 0 makes SelectCommnLineBlock take panel and cluster from _A instead of
            /// the combos, with the block read from cmbOutBlock.
            /// </summary>
            private void cmbCommonLineOut_SelectionChangeCommitted(object sender, EventArgs e)
            {
                int commonlineIvalue = -1;
                byte indexCommonLine = 0;
                // The sender is cast to ComboBox and used as the common line combo, so this
                // handler works only when attached to a ComboBox.
                SelectCommnLineBlock(cmbOutBlock, (ComboBox)sender, ref cmbOutAddress, ref commonlineIvalue, ref indexCommonLine, 0);
            }

            /// <summary>
            /// Reads Block and CommonLine, refills Point and returns the common line value through
            /// the ref parameters, plus the index within the module for module blocks. With inOut 0
            /// panel and cluster come from _A; any other value uses the combos, with cluster mapped
            /// through indiceClusterFromCombo.
            /// </summary>
            public void SelectCommnLineBlock(ComboBox Block, ComboBox CommonLine, ref ComboBox Point, ref int commonlineIvalue, ref byte indexCommonLine, byte inOut)
            {
                // Every exception in the body is caught and dropped without a message, whether it
                // comes from a null combo value, an out-of-range byte conversion or a fill
                // routine.
                try
                {
                    // Resetting first means an early return or a swallowed exception leaves
                    // commonlineIvalue -1 and indexCommonLine 0, unless a later step has already
                    // set them.
                    commonlineIvalue = -1; indexCommonLine = 0;
                    // Point starts enabled; only the 255 block disables it.
                    Point.Enabled = true;
                    int panel = -1, cluster = -1;
                    if (cmbPanel.SelectedValue.ToString() == "0")
                    {
                        panel = 0;
                    }
                    else if (cmbPanel.SelectedValue.ToString() == "255")
                    {
                        panel = 255;
                    }
                    else
                    {
                        if (cmbPanel.SelectedValue != null)
                            panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
                    }
                    if (cmbCluster.SelectedValue.ToString() == "0")
                    {
                        cluster = 0;
                    }
                    else if (cmbCluster.SelectedValue.ToString() == "255")
                    {
                        cluster = 255;
                    }
                    else
                    {
                        if (cmbCluster.SelectedValue != null)
                            cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
                    }
                    // Panel 255 is kept in this method; it is overwritten only when inOut is 0.
                    if (panel == 0)
                        panel = _A[1];
                    if (cluster == 0)
                        cluster = _A[0];
                    // For inOut 0 the combo values are discarded. The _A cluster is then used
                    // without the indiceClusterFromCombo mapping that the other path applies.
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    else
                    {
                        cluster = indiceClusterFromCombo(Convert.ToByte(cluster));
                    }
                    // With no block selected the method returns with the reset outputs, and Point
                    // stays enabled with its old items.
                    if (Block.SelectedValue == null) return;
                    // Block values are compared as strings: named blocks use text values, the
                    // others numeric strings.
                    if (Block.SelectedValue.ToString() == "255")
                    {
                        // The 255 block outputs 255 and has no point list, so Point is disabled
                        // and not refilled.
                        commonlineIvalue = Convert.ToByte(Block.SelectedValue);
                        Point.Enabled = false;
                    }
                    else if (Block.SelectedValue.ToString() == "POINT")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        // As in the start point handler, the line splits into loop and board, so 7
                        // gives nloop 3 and nibboard 1. indexCommonLine stays 0 for point lines.
                        byte nloop = 0, nibboard = 0;
                        nloop = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                        nibboard = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                        RiempiComboPoint(ref Point, nloop, nibboard, Convert.ToByte(cluster), Convert.ToByte(panel));
                    }
                    else if (Block.SelectedValue.ToString() == "NAC")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                        // The last argument is 0 here, where the start point handler passes the
                        // selected start point.
                        RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "PSU")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                        RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "RELE")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                        RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "LED")
                    {
                        // LED selections set both outputs but fill nothing, so Point keeps its
                        // previous items and stays enabled.
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
                    }
                    else if (Block.SelectedValue.ToString() == "16IO")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                        RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "LINE")
                    {
                        // For LINE and every block after it, indexCommonLine is never computed. It
                        // is still 0 from the reset, so the fill routine receives 0 and the caller
                        // gets 0 back.
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboLINE(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "191")
                    {
                        // The block strings 191 to 194 choose expansion position 0 to 3 for
                        // RiempiComboLine_EXP.
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 0);
                    }
                    else if (Block.SelectedValue.ToString() == "192")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 1);
                    }
                    else if (Block.SelectedValue.ToString() == "193")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 2);
                    }
                    else if (Block.SelectedValue.ToString() == "194")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboLine_EXP(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0, 3);
                    }
                    else if (Block.SelectedValue.ToString() == "248")
                    {
                        // Block 248 uses the board fill, and like the expansion cases it passes
                        // the still-zero indexCommonLine.
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboLine_BOARD(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "TERMINALI")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboTERMINALI(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "IO")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        // IO and RELE-M are the block values that SetCommnLineBlock selects for
                        // the model it tests in the NAC and relay ranges.
                        RiempiComboIO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else if (Block.SelectedValue.ToString() == "RELE-M")
                    {
                        commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                        RiempiComboRELE_T(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                }
                catch (Exception)
                {

                }
            }

            /// <summary>
            /// Works the other way from SelectCommnLineBlock. From a stored common line number in
            /// indexCommonLine it selects the block, runs the matching block handler, selects the
            /// common line and refills Point. inOut 1 uses cmbBlock_SelectionChangeCommitted and
            /// inOut 0 uses cmbOutBlock_SelectionChangeCommitted; this method catches no
            /// exceptions.
            /// </summary>
            public void SetCommnLineBlock(ref ComboBox Block, ref ComboBox CommonLine, ref ComboBox Point, int commonlineIvalue, byte indexCommonLine, byte inOut)
            {
                // Panel and cluster are read exactly as in the other two methods.
                int panel = -1, cluster = -1;
                if (cmbPanel.SelectedValue.ToString() == "0")
                {
                    panel = 0;
                }
                else if (cmbPanel.SelectedValue.ToString() == "255")
                {
                    panel = 255;
                }
                else
                {
                    if (cmbPanel.SelectedValue != null)
                        panel = Convert.ToInt32(cmbPanel.SelectedValue.ToString());
                }
                if (cmbCluster.SelectedValue.ToString() == "0")
                {
                    cluster = 0;
                }
                else if (cmbCluster.SelectedValue.ToString() == "255")
                {
                    cluster = 255;
                }
                else
                {
                    if (cmbCluster.SelectedValue != null)
                        cluster = Convert.ToInt32(cmbCluster.SelectedValue.ToString());
                }
                // Unlike SelectCommnLineBlock, panel 255 is also replaced here, so the model
                // lookup below always indexes a real node.
                if (panel == 0 || panel == 255)
                    panel = _A[1];
                if (cluster == 0)
                    cluster = _A[0];
                // The model lookups use this mapped cluster and panel. For inOut 0, each branch
                // switches to the _A entries only after its lookup, just before its fill call.
                cluster = indiceClusterFromCombo(Convert.ToByte(cluster));
                // Only the POINT branch turns Point back on. Every other branch, and a value that
                // matches no branch, leaves it disabled.
                Point.Enabled = false;
                if (indexCommonLine < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                {
                    Block.SelectedValue = "POINT";
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted, which
                    // WinForms raises only for user changes, so the block handler is called
                    // directly. The null guard tests cmbBlock or cmbOutBlock rather than the Block
                    // parameter, and Block is passed as sender.
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    // CommonLine is set after the handler runs, so the stored line is selected
                    // only once the handler has finished with the combos. The value is matched as
                    // a string.
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);

                    byte nloop = 0, nibboard = 0;
                    // Same loop and board split as elsewhere, taken from the stored line number: 9
                    // gives nloop 4 and nibboard 1.
                    nloop = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                    nibboard = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                    // For inOut 0, panel and cluster go back to the _A entries without mapping,
                    // matching SelectCommnLineBlock.
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboPoint(ref Point, nloop, nibboard, Convert.ToByte(cluster), Convert.ToByte(panel));
                    Point.Enabled = true;
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                {
                    // The model lookup picks NAC or IO as the block value, as the start point
                    // handler does. It indexes _Ram_Globale with the combo-derived panel and
                    // mapped cluster even when inOut is 0.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
                    {
                        Block.SelectedValue = "NAC";
                        if (inOut == 1)
                        {
                            if (cmbBlock.SelectedValue != null)
                                cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        else if (inOut == 0)
                        {
                            if (cmbOutBlock.SelectedValue != null)
                                cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                        if (inOut == 0)
                        {
                            panel = _A[1];
                            cluster = _A[0];
                        }
                        // In this method the second argument of each fill routine is
                        // commonlineIvalue, as the caller gave it.
                        RiempiComboNac(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else
                    {
                        // For the tested model the NAC range is shown under the IO block, which
                        // SelectCommnLineBlock reads back through its IO case.
                        Block.SelectedValue = "IO";
                        if (inOut == 1)
                        {
                            if (cmbBlock.SelectedValue != null)
                                cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        else if (inOut == 0)
                        {
                            if (cmbOutBlock.SelectedValue != null)
                                cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                        indexCommonLine = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                        if (inOut == 0)
                        {
                            panel = _A[1];
                            cluster = _A[0];
                        }
                        RiempiComboIO(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                {
                    Block.SelectedValue = "PSU";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboPsu(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_LED_MODULE_BASE)
                {
                    // Here the relay range ends at BLOCK_LED_MODULE_BASE, leaving the LED range to
                    // the next branch; the model check chooses RELE or RELE-M.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
                    {
                        Block.SelectedValue = "RELE";
                        if (inOut == 1)
                        {
                            if (cmbBlock.SelectedValue != null)
                                cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        else if (inOut == 0)
                        {
                            if (cmbOutBlock.SelectedValue != null)
                                cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                        indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                        if (inOut == 0)
                        {
                            panel = _A[1];
                            cluster = _A[0];
                        }
                        RiempiComboRele(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                    else
                    {
                        Block.SelectedValue = "RELE-M";
                        if (inOut == 1)
                        {
                            if (cmbBlock.SelectedValue != null)
                                cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        else if (inOut == 0)
                        {
                            if (cmbOutBlock.SelectedValue != null)
                                cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                        }
                        CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                        indexCommonLine = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                        if (inOut == 0)
                        {
                            panel = _A[1];
                            cluster = _A[0];
                        }
                        RiempiComboRELE_T(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                    }
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_LED_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                {
                    // LED selections pick the block and common line but refill nothing, so Point
                    // stays disabled with its old items.
                    Block.SelectedValue = "LED";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_L_TERM)
                {
                    // This 16 IO range runs up to BLOCK_L_TERM, which can be wider than the four
                    // modules the start point handler accepts.
                    Block.SelectedValue = "16IO";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiCombo16IO(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }

                else if (indexCommonLine >= AnchiseFunction.BLOCK_L_TERM && indexCommonLine < AnchiseFunction.BLOCK_T_TERM)
                {
                    // LINE and TERMINALI each cover a range of numbers under one block value; the
                    // exact number goes only into CommonLine.
                    Block.SelectedValue = "LINE";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = AnchiseFunction.BLOCK_L_TERM;
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboLINE(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_T_TERM && indexCommonLine < AnchiseFunction.BLOCK_CONV_EXP_1)
                {
                    Block.SelectedValue = "TERMINALI";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = AnchiseFunction.BLOCK_T_TERM;
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboTERMINALI(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_CONV_EXP_1 && indexCommonLine <= AnchiseFunction.BLOCK_CONV_EXP_4)
                {
                    // For the expansion range the block value is the line number itself as a
                    // string. The expansion position is its distance from BLOCK_CONV_EXP_1, so
                    // BLOCK_CONV_EXP_1 + 2 gives position 2.
                    Block.SelectedValue = Convert.ToString(indexCommonLine);
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboLine_EXP(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0, Convert.ToByte(indexCommonLine - AnchiseFunction.BLOCK_CONV_EXP_1));
                }
                else if (indexCommonLine == AnchiseFunction.BLOCK_MICRO_IO_BOARD)
                {
                    // The micro IO board is also shown under the IO block, but filled by
                    // RiempiComboLine_BOARD instead of RiempiComboIO.
                    Block.SelectedValue = "IO";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    if (inOut == 0)
                    {
                        panel = _A[1];
                        cluster = _A[0];
                    }
                    RiempiComboLine_BOARD(ref Point, Convert.ToByte(commonlineIvalue), Convert.ToByte(cluster), Convert.ToByte(panel), 0);
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_COUNTERS && indexCommonLine < AnchiseFunction.BLOCK_ACTION)
                {
                    // Counter and action ranges select block 239 or 240 and call the output block
                    // handler with cmbBlock as sender, whatever inOut is. CommonLine and Point are
                    // left as they are.
                    Block.SelectedValue = "239";
                    cmbOutBlock_SelectionChangeCommitted(cmbBlock, new EventArgs());
                }
                else if (indexCommonLine >= AnchiseFunction.BLOCK_ACTION && indexCommonLine < 255)
                {
                    Block.SelectedValue = "240";
                    cmbOutBlock_SelectionChangeCommitted(cmbBlock, new EventArgs());
                }
                else if (indexCommonLine == 255)
                {
                    Block.SelectedValue = "255";
                    if (inOut == 1)
                    {
                        if (cmbBlock.SelectedValue != null)
                            cmbBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    else if (inOut == 0)
                    {
                        if (cmbOutBlock.SelectedValue != null)
                            cmbOutBlock_SelectionChangeCommitted(Block, new EventArgs());
                    }
                    CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue));
                }
            }

            /// <summary>
            /// Chooses the EventFast entry for a start/stop pair, and only an exact match of both
            /// numbers counts. Start 44 with stop 45 selects 3, while 44 with 46 falls to 10; 255
            /// with 255 selects 255.
            /// </summary>
            public void controlloCombo(int start, int stop, ref ComboBox EventFast)
            {
                if (start == 0 && stop == 25)
                {
                    EventFast.SelectedValue = "0";
                }
                else if (start == 30 && stop == 35)
                {
                    EventFast.SelectedValue = "1";
                }
                else if (start == 40 && stop == 41)
                {
                    EventFast.SelectedValue = "2";
                }
                else if (start == 44 && stop == 45)
                {
                    EventFast.SelectedValue = "3";
                }
                else if (start == 46 && stop == 47)
                {
                    EventFast.SelectedValue = "4";
                }
                else if (start == 48 && stop == 49)
                {
                    EventFast.SelectedValue = "5";
                }
                else if (start == 50 && stop == 51)
                {
                    EventFast.SelectedValue = "6";
                }
                else if (start == 60 && stop == 117)
                {
                    EventFast.SelectedValue = "7";
                }
                else if (start == 140 && stop == 141)
                {
                    EventFast.SelectedValue = "8";
                }
                else if (start == 150 && stop == 151)
                {
                    EventFast.SelectedValue = "9";
                }
                else if (start == 255 && stop == 255)
                {
                    EventFast.SelectedValue = "255";
                }
                else
                {
                    // Any other pair selects 10, including one where only start or only stop
                    // matches.
                    EventFast.SelectedValue = "10";
                }
            }
    }
}
