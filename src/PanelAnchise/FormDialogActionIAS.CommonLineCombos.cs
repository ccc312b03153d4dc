/*
 * Builds the pick lists this dialog uses to choose a common line and one of its points for a given
 * block type, cluster and panel, reading labels and enrolment flags from the panel configuration
 * held in _Ram_Globale. When a block is committed in cmbBlock, cmbBlock_SelectionChangeCommitted
 * works out cluster and panel from cmbCluster and cmbPanel, calls CaricaCommonLine to refill
 * cmbCommonLine, then enables or resets cmbHow, cmbFor and nudFor according to cmbWhat. When a
 * common line is committed, SelectCommnLineBlock decodes its value back into a block code and a
 * module index and fills cmbPuntoStart through RiempiComboPoint, RiempiComboNac, RiempiComboPsu,
 * RiempiComboRele or RiempiCombo16IO. Each list is a new single-table DataSet with a value column
 * and a "Descrizione" display column, bound through DataSource, DisplayMember and ValueMember.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormDialogActionIAS : Form
    {

        /// <summary>
        /// The combo and cmbPuntoStart are unbound first, so no point list from an earlier choice
        /// stays visible. For GROUP, ZONE, TIMER and EQUATION the work is handed to other fillers
        /// and the table built here is dropped. For LED, unknown types, and 16IO on non-PRAESIDIA
        /// models the method returns before binding, which leaves cb with no DataSource.
        /// </summary>
        public void CaricaCommonLine(ref ComboBox cb, String tipo, Byte Cluster, Byte Panel)
        {
            cb.DataSource = null;
            cmbPuntoStart.Enabled = false;
            cmbPuntoStart.DataSource = null;

            // The table's first row is a placeholder whose value is the text "<seleziona>" and
            // whose caption comes from the string table. Because that value is not numeric, the
            // numeric conversions in SelectCommnLineBlock throw if it is committed, and
            // cmbCommonLine_SelectionChangeCommitted swallows the exception.
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);

            object[] PkRow = new object[2];
            PkRow = new object[2];
            PkRow[0] = "<seleziona>";
            PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            myDataSet.Tables[0].Rows.Add(PkRow);


            // minore is a base offset added to each module index, so one value carries both the
            // block kind and the module number. For example, NAC module 2 is stored as
            // BLOCK_NAC_MODULE_BASE + 2, and SelectCommnLineBlock subtracts the same base to get 2
            // back. The POINT and AUDIO SOURCE rows don't add it.
            int minore = 0;
            switch (tipo)
            {
                case "GROUP":
                    RiempiComboGruppo(ref cb, Cluster, Panel);
                    return;
                case "ZONE":
                    RiempiComboZona(ref cb, Cluster, Panel);
                    return;
                case "TIMER":
                    RiempiComboTimer(ref cb, Cluster, Panel);
                    return;
                case "EQUATION":
                    RiempiComboEquation(ref cb, Cluster, Panel);
                    return;
                case "POINT":
                    // Both halves of the model check read the chosen cluster/panel.
                    // PRAESIDIA-family panels list two loops per enrolled loop module, and any
                    // other model takes the else branch.
                    if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        cmbPuntoStart.Enabled = true;
                        minore = AnchiseFunction.BLOCK_LOOP_BASE;

                        // Every enrolled loop module adds two rows, one per loop, each with the
                        // value module*2 + loop as a string. For example, module 3 loop 1 gives
                        // "7", which SelectCommnLineBlock splits again with /2 and %2. Modules
                        // that are not enrolled leave gaps in the numbering.
                        for (int index1 = 0; index1 < AnchiseGeneral.MAX_NUM_LOOP_MODULE; index1++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[index1].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int index2 = 0; index2 < 2; index2++)
                                {
                                    PkRow = new object[2];
                                    PkRow[0] = ((index1 * 2) + index2).ToString();
                                    PkRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[index1].LoopPrg[index2].Label;
                                    myDataSet.Tables[0].Rows.Add(PkRow);
                                }

                            }
                        }
                    }
                    else
                    {
                        cmbPuntoStart.Enabled = true;
                        minore = AnchiseFunction.BLOCK_LOOP_BASE;
                        int numeroLoop = 0;
                        //CONTROLLI SULLE CENTRALI

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2))
                        {
                            numeroLoop = 1;
                        }
                        else
                        {
                            numeroLoop = 2;
                        }
                        for (int index = 0; index < numeroLoop; index++)
                        {

                            PkRow = new object[2];
                            PkRow[0] = ((0 * 2) + index).ToString();
                            PkRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[0].LoopPrg[index].Label;
                            myDataSet.Tables[0].Rows.Add(PkRow);
                        }

                    }
                    break;
                case "NAC":
                    minore = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    // On PRAESIDIA models a NAC module is listed only if it is enrolled and its
                    // Arbitraggio is 1. Any other model gets a single fixed row whose value is the
                    // base plus 0, with a caption from a different string group.
                    if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    {

                        for (int index = 0; index < AnchiseGeneral.MAX_NUM_NAC_MODULE; index++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[index].Arbitraggio == 1)
                                {
                                    PkRow = new object[2];
                                    PkRow[0] = index + minore;
                                    PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (index + 1).ToString();
                                    myDataSet.Tables[0].Rows.Add(PkRow);
                                }
                            }

                        }
                    }


                    else
                    {
                        int i = 0;
                        PkRow = new object[2];
                        PkRow[0] = i + minore;
                        PkRow[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                        myDataSet.Tables[0].Rows.Add(PkRow);

                    }

                    break;
                case "PSU":
                    minore = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    // PSU has no model check. It scans a fixed four modules and keeps those that
                    // are enrolled with Arbitraggio 1.
                    for (int index = 0; index < 4; index++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[index].Arbitraggio == 1)
                            {
                                PkRow = new object[2];
                                PkRow[0] = index + minore;
                                PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (index + 1).ToString();
                                myDataSet.Tables[0].Rows.Add(PkRow);
                            }
                        }

                    }
                    break;

                case "RELE":
                    minore = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    // Relay modules follow the same enrolled-and-Arbitraggio filter, up to
                    // MAX_NUM_RELAY_MODULE, and each caption is the string-table text plus the
                    // module number counted from 1.
                    for (int index = 0; index < AnchiseGeneral.MAX_NUM_RELAY_MODULE; index++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[index].Arbitraggio == 1)
                            {
                                PkRow = new object[2];
                                PkRow[0] = index + minore;
                                PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (index + 1).ToString();
                                myDataSet.Tables[0].Rows.Add(PkRow);
                            }
                        }

                    }
                    break;
                // LED returns at once, so after the reset above cb has no data source.
                case "LED":
                    //[{18/02/2021} {Feature} {Inizio modifica}]
                    {

                        return;
                    }

                //[{18/02/2021} {Feature} {Fine modifica}]

                case "16IO":
                    // 16IO is offered only on PRAESIDIA and PRAESIDIA-ULTRA. For other models the
                    // method returns and cb stays unbound.
                    if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") || ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")))
                    {
                        minore = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                        for (int index = 0; index < 4; index++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[index].Arbitraggio == 1)
                                {
                                    PkRow = new object[2];
                                    PkRow[0] = index + minore;
                                    PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + " " + (index + 1).ToString();
                                    myDataSet.Tables[0].Rows.Add(PkRow);
                                }
                            }

                        }
                    }
                    else
                    {
                        return;
                    }
                    break;

                case "EXT":
                    minore = AnchiseFunction.BLOCK_Extinguish_MODULE_BASE;
                    // Here the model check reads the node at _A[0], _A[1], while enrolment is read
                    // from the Cluster and Panel arguments. Extinguishing modules are listed on
                    // enrolment alone; Arbitraggio is not checked.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")))
                    {
                        for (int index = 0; index < AnchiseGeneral.MAX_NUM_EXTING_MODULE; index++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {

                                PkRow = new object[2];
                                PkRow[0] = index + minore;
                                PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (index + 1).ToString();
                                myDataSet.Tables[0].Rows.Add(PkRow);

                            }

                        }
                    }
                    else
                    {
                        // On other models one extinguishing entry with value minore is added only
                        // when bit 1 of Panel.Model is set. If the bit is clear, the list holds
                        // just the placeholder.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                        {
                            PkRow = new object[2];
                            PkRow[0] = minore;
                            PkRow[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (1).ToString();
                            myDataSet.Tables[0].Rows.Add(PkRow);
                        }
                    }
                    break;

                //[{23/02/2021} {Feature} {Inflinea targhe sonore}]
                // [{09/06/2021} {Feature} {Corretto errore inffline targhe acustiche}]
                // [{27/09/2021} {Enhancement} {Ripristinati stringhe perse}]
                case "AUDIO SOURCE":
                    {
                        // minore is set, but the eight rows carry the raw values 0 to 7, each with
                        // its own fixed caption. If the IFAMEVAC module is not enrolled, only the
                        // placeholder row is bound.
                        minore = AnchiseFunction.BLOCK_AUDIO_SOURCE;
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int index = 0; index < 8; index++)
                            {
                                PkRow = new object[2];
                                PkRow[0] = index;

                                switch (index)
                                {
                                    case 0:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 131, true);
                                        break;
                                    case 1:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 132, true);
                                        break;
                                    case 2:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 133, true);
                                        break;
                                    case 3:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 134, true);
                                        break;
                                    case 4:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 135, true);
                                        break;
                                    case 5:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 136, true);
                                        break;
                                    case 6:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 137, true);
                                        break;
                                    case 7:
                                        PkRow[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 138, true);
                                        break;
                                }
                                myDataSet.Tables[0].Rows.Add(PkRow);

                            }
                        }
                        break;

                        //[{23/02/2021} {Feature} {Inflinea targhe sonore}] 
                    }
                default:
                    return;
            }
            // Binding happens only for the cases that reach the closing break. DisplayMember and
            // ValueMember name the columns created above.
            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";




        }


        /// <summary>
        /// Cluster and panel are resolved the same way in SelectCommnLineBlock. "0" and "255" are
        /// matched as text, and other values are parsed as bytes.
        /// </summary>
        private void cmbBlock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Byte Panel = 0;
            if (cmbPanel.SelectedValue.ToString() == "0")
            {
                Panel = 0;
            }
            else if (cmbPanel.SelectedValue.ToString() == "255")
            {
                Panel = 255;
            }
            else
            {
                if (cmbPanel.SelectedValue != null) Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            }

            Byte Cluster = 0;
            if (cmbCluster.SelectedValue.ToString() == "0")
            {
                Cluster = 0;
            }
            else if (cmbCluster.SelectedValue.ToString() == "255")
            {
                Cluster = 255;
            }
            else
            {
                if (cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
            }

            // Zero counts as "not chosen" and is replaced by _A[1] or _A[0]. For example, panel
            // "0" becomes Convert.ToByte(_A[1]). The cluster number is then passed through
            // indiceClusterFromCombo before it is used as an index.
            if (Panel == 0) Panel = Convert.ToByte(_A[1]);
            if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);
            Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));

            // Every block commit reloads cmbCommonLine, and through CaricaCommonLine also clears
            // and disables cmbPuntoStart, before the What-dependent rules below run.
            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);
            // GROUP with What "5" disables cmbHow. EXT with What "0" enables it with the "EXT-0"
            // set and puts the three fixed extinguisher entries in cmbPuntoStart. Any other block
            // with What "5" enables cmbHow with the "5" set.
            if (cmbBlock.SelectedValue.ToString() == "GROUP")
            {
                if (cmbWhat.SelectedValue.ToString() == "5")
                {
                    cmbHow.Enabled = false;
                }
                else cmbHow.Enabled = true;
            }
            else if (cmbBlock.SelectedValue.ToString() == "EXT")
            {

                if (cmbWhat.SelectedValue.ToString() == "0")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "EXT-0");
                    RiempiComboExtPointIdx(ref cmbPuntoStart);
                }

            }
            else
            {
                if (cmbWhat.SelectedValue.ToString() == "5")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "5");
                }
            }

            // This only settles cmbFor for the EXT case. For What "0" the block below decides
            // again: NAC with What "0" is enabled here and then disabled and reset at the else
            // branch.
            if (cmbBlock.SelectedValue.ToString() == "EXT" && cmbWhat.SelectedValue.ToString() == "0") cmbFor.Enabled = false;
            else if (cmbWhat.SelectedValue.ToString() == "0") cmbFor.Enabled = true;

            // With What "0", only GROUP, ZONE, TIMER, DIALER and EQUATION keep the For controls
            // active. Every other block has them disabled and reset to "65535" and 0, so a value
            // chosen for an earlier block is not carried over.
            if (cmbWhat.SelectedValue.ToString() == "0")
            {

                if ((cmbBlock.SelectedValue.ToString() == "GROUP") || (cmbBlock.SelectedValue.ToString() == "ZONE") || (cmbBlock.SelectedValue.ToString() == "TIMER") || (cmbBlock.SelectedValue.ToString() == "DIALER") || (cmbBlock.SelectedValue.ToString() == "EQUATION"))
                {
                    cmbFor.Enabled = true;
                    nudFor.Enabled = true;

                    // DIALER also turns off the common line and point combos.
                    if (cmbBlock.SelectedValue.ToString() == "DIALER")
                    {
                        cmbCommonLine.Enabled = false;
                        cmbPuntoStart.Enabled = false;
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
            else if (cmbWhat.SelectedValue.ToString() == "18")
            {
                // With What "18", the block value is compared with "0" and "1", and cmbFor is
                // refilled with one of two timer index sets; any other block value leaves cmbFor
                // unchanged.
                if (cmbBlock.SelectedValue.ToString() == "0")
                {
                    riempiComboHow(ref cmbFor, "18-IDX-TIMER");
                }
                else if (cmbBlock.SelectedValue.ToString() == "1")
                {
                    riempiComboHow(ref cmbFor, "18-IDX-PERTIMER");
                }
            }
        }


        /// <summary>
        /// All exceptions are swallowed. If the committed value can't be converted, such as the
        /// "&lt;seleziona&gt;" placeholder, the controls stay as they were when the exception was
        /// thrown.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                int commonlineIvalue = -1;
                int indexCommonLine = 0;


                // The two output values are not used after this call. It is called for its side
                // effects of filling and enabling cmbPuntoStart.
                SelectCommnLineBlock(cmbBlock, (ComboBox)sender, ref cmbPuntoStart, ref commonlineIvalue, ref indexCommonLine);


                if (cmbBlock.SelectedValue.ToString() == "GROUP")
                {
                    if (cmbWhat.SelectedValue.ToString() == "5")
                    {
                        cmbHow.Enabled = true;
                        // The How set depends on the group number: 239 or below uses "5-G<240",
                        // and 240 or above uses "5-G>240".
                        if (Convert.ToInt32(cmbCommonLine.SelectedValue.ToString()) <= 239) riempiComboHow(ref cmbHow, "5-G<240");
                        else riempiComboHow(ref cmbHow, "5-G>240");
                    }
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lists the devices of one loop whose CommonLinePrg.Flags.Enrolled has bit 4 set. The
        /// value is the device index and the caption is its label. There is no placeholder row, and
        /// if no device qualifies the bound table is empty. Block is the loop module index and loop
        /// is 0 or 1.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, Byte Block, Byte loop, byte Cluster, byte Panel)
        {

            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);
            object[] row = new object[2];
            for (int index = 0; index < AnchiseGeneral.MAX_NUM_LOOP_DEVICE; index++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[index].CommonLinePrg.Flags.Enrolled, 4))
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[index].CommonLinePrg.Label;
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }

            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Resets the outputs to -1 and 0 and disables Point, then resolves cluster and panel as
        /// the block handler does, but with null-safe reads of SelectedValue. It returns early if
        /// no block is selected. Each branch sets commonlineIvalue to a block code or a raw combo
        /// value, and indexCommonLine to an index.
        /// </summary>
        public void SelectCommnLineBlock(ComboBox Block, ComboBox CommonLine, ref ComboBox Point, ref int commonlineIvalue, ref int indexCommonLine)
        {
            commonlineIvalue = -1;
            indexCommonLine = 0;

            Point.Enabled = false;
            // Both start from the _A entries, so a combo with no selection keeps that default.
            Decimal Panel = _A[1];
            Decimal Cluster = _A[0];

            if (cmbPanel.SelectedValue?.ToString() == "0")
            {
                Panel = 0;
            }
            else if (cmbPanel.SelectedValue?.ToString() == "255")
            {
                Panel = 255;
            }
            else
            {
                if (cmbPanel.SelectedValue != null) Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            }

            if (cmbCluster.SelectedValue?.ToString() == "0")
            {
                Cluster = 0;
            }
            else if (cmbCluster.SelectedValue?.ToString() == "255")
            {
                Cluster = 255;
            }
            else
            {
                if (cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
            }

            if (Panel == 0) Panel = Convert.ToByte(_A[1]);
            if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);
            Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));
            if (Block.SelectedValue == null) return;
            if (Block.SelectedValue.ToString() == "GROUP")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
                // GROUP and ZONE read cmbCommonLine directly and allow values up to 65535. TIMER
                // and EQUATION use byte conversion, which throws OverflowException above 255.
                indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "ZONE")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
                indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "TIMER")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
                indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "EQUATION")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
                indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "POINT")
            {
                // For POINT, commonlineIvalue keeps the combined loop value and indexCommonLine
                // stays 0. For example, "7" gives module 3 and loop 1, whose enrolled devices fill
                // Point.
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                Byte loop = 0;
                Byte riga = 0;
                loop = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
                riga = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                RiempiComboPoint(ref Point, loop, riga, Convert.ToByte(Cluster), Convert.ToByte(Panel));
                Point.Enabled = true;
            }
            else if (Block.SelectedValue.ToString() == "NAC")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "PSU")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                // The same decoding is used with the PSU base, and RiempiComboPsu lists three
                // lines.
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "RELE")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                // The same decoding is used with the relay base. RiempiComboRele lists four lines
                // on PRAESIDIA models and one otherwise.
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "LED")
            {
                // LED decodes its index against BLOCK_LED_MODULE_BASE but fills no point list, and
                // Point stays disabled.
                Point.Enabled = false;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
            }
            else if (Block.SelectedValue.ToString() == "16IO")
            {
                Point.Enabled = true;
                commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "EXT")
            {

                // EXT only enables Point and leaves the outputs at -1 and 0. Its point list was
                // filled with RiempiComboExtPointIdx when the block was committed.
                Point.Enabled = true;

            }

            //[{23/02/2021} {Enhancement} {Inflinea targhe sonore}]
            else if (Block.SelectedValue.ToString() == "AUDIO SOURCE")
            {
                // AUDIO SOURCE stores the raw 0 to 7 value as the index. It then rebuilds
                // cmbCommonLine and selects that value again by its string form, because the
                // table's value column is a string. The rebuild also clears cmbPuntoStart, which
                // is left disabled.
                commonlineIvalue = AnchiseFunction.BLOCK_AUDIO_SOURCE;
                indexCommonLine = Convert.ToByte(CommonLine.SelectedValue);
                Block.SelectedValue = "AUDIO SOURCE";
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
                CommonLine.SelectedValue = indexCommonLine.ToString();
                Point.Enabled = false;


            }
            else if (Block.SelectedValue.ToString() == "255")
            {
                // A block value of "255" sets both outputs to 255 and fills no point list.
                commonlineIvalue = 255;
                indexCommonLine = 255;
            }
        }


        /// <summary>
        /// Fills cb with three fixed entries, "0", "1" and "2", whose captions come from the string
        /// table, and enables it. The contents do not depend on cluster, panel or configuration.
        /// </summary>
        public void RiempiComboExtPointIdx(ref ComboBox cb)
        {
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);

            object[] row = new object[2];
            row[0] = "0";
            row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 162, true);
            myDataSet.Tables[0].Rows.Add(row);

            row = new object[2];
            row[0] = "1";
            row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 163, true);
            myDataSet.Tables[0].Rows.Add(row);

            row = new object[2];
            row[0] = "2";
            row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 164, true);
            myDataSet.Tables[0].Rows.Add(row);

            row = new object[2];

            cb.Enabled = true;
            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";


        }

        /// <summary>
        /// Lists NAC lines DaNac to 3 of module Block, with the line index as the value. If cluster
        /// or panel is 255, each caption is a generic text plus the line number counted from 1;
        /// otherwise it is the configured label. For example, DaNac 0 gives values 0, 1, 2 and 3,
        /// and a DaNac of 4 or more gives an empty list.
        /// </summary>
        public void RiempiComboNac(ref ComboBox cb, Byte Block, Byte Cluster, Byte Panel, Byte DaNac)
        {
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);
            object[] row = new object[2];

            if ((Cluster != 255) && (Panel != 255))
            {
                for (int index = DaNac; index < 4; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[index].CommonLinePrg.Label;
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int index = DaNac; index < 4; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (index + 1).ToString();
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }

            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Works like RiempiComboNac but covers three lines, 0 to 2, and takes labels from
        /// PSUModule[Block].NacPrg, with the generic PSU caption used when cluster or panel is 255.
        /// </summary>
        public void RiempiComboPsu(ref ComboBox cb, Byte Block, Byte Cluster, Byte Panel, Byte DaNac)
        {
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);
            object[] row = new object[2];

            if ((Cluster != 255) && (Panel != 255))
            {
                for (int index = DaNac; index < 3; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[index].CommonLinePrg.Label;
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int index = DaNac; index < 3; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (index + 1).ToString();
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }

            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiComboRele(ref ComboBox cb, Byte Block, Byte Cluster, Byte Panel, Byte DaNac)
        {
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);
            object[] row = new object[2];

            // j is the exclusive upper bound of relay indices: 4 on PRAESIDIA and PRAESIDIA-ULTRA,
            // 1 on other models. With DaNac 0 that gives rows 0 to 3, or only row 0.
            Int32 j = 4;
            if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA") && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")) j = 1;
            if ((Cluster != 255) && (Panel != 255))
            {
                for (int index = DaNac; index < j; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[index].Label;
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int index = DaNac; index < j; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (index + 1).ToString();
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }

            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// The configured branch stops at MAX_NUM_16_IO_COMMON_LINE, while the generic branch used
        /// for cluster or panel 255 always lists 16 entries. Values are line indices starting at
        /// DaNac.
        /// </summary>
        public void RiempiCombo16IO(ref ComboBox cb, Byte Block, Byte Cluster, Byte Panel, Byte DaNac)
        {
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add();
            DataColumn myDataColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn myDataColumn2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(myDataColumn);
            myDataSet.Tables[0].Columns.Add(myDataColumn2);
            object[] row = new object[2];

            if ((Cluster != 255) && (Panel != 255))
            {
                for (int index = DaNac; index < AnchiseGeneral.MAX_NUM_16_IO_COMMON_LINE; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    // [{09/06/2021} {Enhancement} {Inflinea targhe acustiche}]
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[index].Label;
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                for (int index = DaNac; index < 16; index++)
                {
                    row = new object[2];
                    row[0] = index;
                    row[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + " " + (index + 1).ToString();
                    myDataSet.Tables[0].Rows.Add(row);
                }
            }

            cb.DataSource = myDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
