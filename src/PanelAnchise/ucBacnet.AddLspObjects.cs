/*
 * Turns the panel configuration held in _Ram_Globale.LanCluster into lists of candidate points and
 * shows them in grids. A module chosen in cmbModuli is routed by its block number or type code to
 * one builder. That builder clears the list it is given and refills it with T_Bacnet_lsp or
 * T_Bacnet_bo entries, each with a type code, counter, panel number and label; the handler then
 * redraws dgObject from the list. The builders read cmbPanel or cmbPanelBO while they run, so the
 * panel combo must already hold a numeric value. RiempiGridObjToAddLSZ shows zone entries and
 * marks those already in MyBacnet_lsz.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucBacnet : UserControl
    {
        #region RIEMPI DATAGRID

        /// <summary>
        /// Rebuilds dg from scratch with three columns (N, Descrizione, indice), one row per entry
        /// of lsz in list order. toAddOrAdded == 1 makes the indice column the position in lsz; any
        /// other value copies each entry's own index. Any exception, such as a missing panel node
        /// or an empty lookup string, is swallowed and leaves the grid in whatever state it had
        /// reached.
        /// </summary>
        public void RiempiGridObjToAddLSZ(ref DataGridView dg, List<T_Bacnet_lsz> lsz, int toAddOrAdded)
        {

            try
            {
                // The rows are first built in a DataTable of string columns. Its fourth column
                // carries a presence marker that is used for colouring but never becomes a grid
                // column.
                DataSet dataset = new DataSet();
                dataset.Tables.Add();
                DataColumn dc0 = new DataColumn("N", Type.GetType("System.String"));
                DataColumn dc1 = new DataColumn("Descrizione", Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("indice", Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("Present", Type.GetType("System.String"));
                dataset.Tables[0].Columns.Add(dc0);
                dataset.Tables[0].Columns.Add(dc1);
                dataset.Tables[0].Columns.Add(dc2);
                dataset.Tables[0].Columns.Add(dc3);
                for (int k = 0; k < lsz.Count; k++)
                {
                    object[] row = new object[4];
                    // Zones are shown one-based and zero-padded, so Zona 4 gives iRiga 5, printed
                    // as "005".
                    int iRiga = lsz[k].Zona + 1;
                    byte p = lsz[k].Panel;
                    // Panel 0 is read as panel 1 for the label lookup only. The number in brackets
                    // still shows the entry's own Panel value.
                    if (p == 0)
                        p = 1;
                    // For an entry with Panel 0 and Zona 4, this and the next line give the label
                    // of node 1 followed by "(0) 005".
                    row[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[p].Panel.Label + "(" + lsz[k].Panel.ToString() + ") ";
                    row[0] = row[0]?.ToString() + iRiga.ToString("000");
                    row[1] = lsz[k].Label;
                    byte loop = 0;
                    loop = Convert.ToByte(Convert.ToByte(((k - 1) / 8)));

                    // With 1, indice is the row position k (0, 1, 2, ...). Otherwise it is the
                    // index stored in the entry.
                    if (toAddOrAdded == 1)
                        row[2] = k.ToString();
                    else
                        row[2] = lsz[k].index;
                    // An entry counts as present when MyBacnet_lsz holds one with the same Panel
                    // and Zona; the label and index are not compared. Entries with no match leave
                    // row[3] unset, which the colouring test below treats as absent.
                    foreach (T_Bacnet_lsz s in MyBacnet_lsz)
                    {
                        if(s.Panel == lsz[k].Panel && s.Zona == lsz[k].Zona)
                        {
                            row[3] = "1";
                            break;
                        }
                    }
                    dataset.Tables[0].Rows.Add(row);
                }
                // Clearing the columns resets the grid's layout before the three display columns
                // are added again. Grid row i is filled from table row i.
                dg.Columns.Clear();
                dg.Columns.Add("N", "N");
                dg.Columns.Add("Descrizione", "Descrizione");
                dg.Columns.Add("indice", "indice");
                for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = dataset.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = dataset.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = dataset.Tables[0].Rows[i][2].ToString();
                    // Only the grid named dgObjectLSZ is coloured. Every other grid filled by this
                    // method shows all rows alike.
                    if (dg.Name == "dgObjectLSZ")
                    {
                      
                        if (dataset.Tables[0].Rows[i][3].ToString() == "1")
                        {
                            dg.Rows[i].DefaultCellStyle.BackColor = Color.LimeGreen;
                        }
                    }
                }
                // Sorting is turned off on all three columns, so grid rows keep the order of lsz
                // and row i stays aligned with entry i. Only indice can be edited.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].Visible = true;
                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].ReadOnly = false;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // The headers of the first two columns come from the shared string table. Indice
                // keeps its literal name.
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 130, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 128, true);

                dg.ClearSelection();
            }
            catch (Exception ex)
            {
            }
        }


        #endregion

        #region GESTIONE GRIGLIA


        #region CLUSTER

        /// <summary>
        /// Double-clicking column 4 of any data row flips the installed flag of that same row in
        /// dgLSP, not in the grid that raised the event. Header clicks have RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void dgCluster_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                // Column 2 must hold the text "True" or "False". An empty cell or any other text
                // throws here, and this handler has no catch.
                bool installato = Convert.ToBoolean(dgLSP.Rows[e.RowIndex].Cells[2].Value.ToString());
                installato = !installato;
                // Image 1 of imageList1 stands for the installed state and image 0 for the
                // uninstalled one. The toggled flag is written back as text, so the next click
                // reads it correctly.
                if (installato)
                    dgLSP.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgLSP.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgLSP.Rows[e.RowIndex].Cells[2].Value = installato.ToString();
            }
        }


        #endregion

        #region PANEL
        /// <summary>
        /// Same toggle as the cluster handler, but it acts on row e.RowIndex of dgObject when
        /// column 4 is double-clicked.
        /// </summary>
        private void dgPanel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool installato = Convert.ToBoolean(dgObject.Rows[e.RowIndex].Cells[2].Value.ToString());
                installato = !installato;
                if (installato)
                    dgObject.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgObject.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgObject.Rows[e.RowIndex].Cells[2].Value = installato.ToString();
            }
        }

        /// <summary>
        /// Unlike the other toggles, this one fires on a single click and watches column 3. It
        /// still keeps the flag as text in column 2 of dgObjectLSZ.
        /// </summary>
        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                bool installato = Convert.ToBoolean(dgObjectLSZ.Rows[e.RowIndex].Cells[2].Value.ToString());
                installato = !installato;
                if (installato)
                    dgObjectLSZ.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgObjectLSZ.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgObjectLSZ.Rows[e.RowIndex].Cells[2].Value = installato.ToString();
            }
        }
        #endregion

        #region EVENT
        /// <summary>
        /// Double-clicking column 4 toggles the flag in column 2 of dgLSZ and swaps the icon in
        /// column 4 to match.
        /// </summary>
        private void dgEventi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool installato = Convert.ToBoolean(dgLSZ.Rows[e.RowIndex].Cells[2].Value.ToString());
                installato = !installato;
                if (installato)
                    dgLSZ.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgLSZ.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgLSZ.Rows[e.RowIndex].Cells[2].Value = installato.ToString();
            }
        }




        #endregion


        #endregion

        #region LOAD E VISUALIZZA

        private void ucBacnet_Load(object sender, EventArgs e)
        {
        }


        #endregion

        

        /// <summary>
        /// Rebuilds the candidate list for the module just picked in cmbModuli and redraws dgObject
        /// from it. Any exception, such as a null SelectedValue, a non-numeric panel value or a
        /// builder failing, is swallowed, and dgObject is then not redrawn.
        /// </summary>
        private void cmbModuli_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                byte Block = 0;
                int TypeOfModuleAdd = 0;
                // Values from 0 to 255 are treated as block numbers. Anything larger, such as 720
                // or 738, is kept as a module type code, and Block is set to 255 as a marker.
                if (byte.TryParse(cmbModuli.SelectedValue.ToString(), out Block))
                {

                }
                else
                {
                    TypeOfModuleAdd = Convert.ToInt32(cmbModuli.SelectedValue.ToString());
                    Block = 0xff;
                }
                // Panel 0 is replaced by 1 for reading the configuration. The builders still store
                // the raw combo value in each entry's Panel.
                byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                if (Panel == 0)
                {
                    Panel = 1;
                }
                // The block ranges are tested in this order with bounds taken from
                // AnchiseFunction. The 720 and 738 type codes are reached only when the marker 255
                // falls in none of the ranges above them. A block or type that matches nothing
                // leaves the list unchanged, and the grid is simply redrawn.
                if (Block < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                {
                    byte temp = 0;
                    byte temp1 = 0;
                    byte loop = 0;
                    if (Block == 255)
                    {
                    }
                    else
                    {
                        // Each loop module carries two loops, so the block number splits into
                        // module and loop. For example, Block 5 gives module 2 and loop 1, and
                        // Block 4 gives module 2 and loop 0.
                        temp = Convert.ToByte(Convert.ToByte(Block) / 2);
                        temp1 = Convert.ToByte(temp + 1);
                        loop = Convert.ToByte(Convert.ToByte(Block) % 2);
                    }
                    // With the marker 255 the module and loop stay 0, so module 0, loop 0 is read.
                    AggiungiPoint(temp, loop, Convert.ToByte(_A[0]), Panel, ref MyBacnet_lspApp);
                }
                else if (Block >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && Block < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                {
                    // The NAC builder works with module numbers starting at 0, so the range base
                    // is subtracted first. For example, base + 2 becomes module 2. Passing 0 as
                    // the last argument scans every NAC line of that module.
                    Block = Convert.ToByte(Block - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    AggiungiNac(Convert.ToByte(Block), Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_lspApp);
                }
                else if (Block >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && Block < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                {
                    // As with the NAC range, the module number here is taken relative to the
                    // extinguishing range base.
                    Block = Convert.ToByte(Block - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE);
                    AggiungiExtinguish(Convert.ToByte(Block), Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_lspApp);
                }
                else if (Block >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && Block < AnchiseFunction.BLOCK_HORNET)
                {
                    // As with the NAC range, the module number here is taken relative to the 16
                    // I/O range base.
                    Block = Convert.ToByte(Block - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    Aggiungi16IO(Convert.ToByte(Block), Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_lspApp);
                }
                else if (TypeOfModuleAdd == 720)
                {
                    // For type codes the type itself is passed as the block argument, and the
                    // terminal builders read the node of the chosen panel.
                    AggiungiTERMINALI_L(TypeOfModuleAdd, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_lspApp);
                }
                else if (TypeOfModuleAdd == 738)
                {
                    AggiungiTERMINALI_T(TypeOfModuleAdd, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_lspApp);
                }

                // The list is passed with 1, which the grid filler receives as its last argument.
                RiempiGridObjToAddLSP(ref dgObject, MyBacnet_lspApp, 1);
            }
            catch (Exception ex)
            {
            }
        }
        #region AGGIUNGI GLI STATI


        /// <summary>
        /// Collects the enrolled devices of one loop whose class is 1, 2, 4 or 6, or whose
        /// peripheral type is ModuleExpFirealarm. All 241 device slots (0 to 240) are scanned. The
        /// class is worked out from the device and the loop type read through cluster _A[0]; the
        /// caller passes _A[0] as Cluster, so both lookups hit the same node.
        /// </summary>
        public void AggiungiPoint(byte Block, byte loop, byte Cluster, byte Panel, ref List<T_Bacnet_lsp> MyBacnet_lspApp)
        {
            // The list is always emptied first, so it ends up holding only this loop's devices.
            MyBacnet_lspApp.Clear();
            for (int i = 0; i < 241; i++)
            {
                // A slot is considered only when bit 4 of its Enrolled flags is set. Empty or
                // unenrolled slots are skipped.
                if (AnchiseFunction.IsBitSet((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    byte TipoDispositivo = 0;
                    TipoDispositivo = (AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Type));
                    if (TipoDispositivo == 1 || TipoDispositivo == 2 || TipoDispositivo == 4 || TipoDispositivo == 6 || _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Type == (byte)AnchiseGeneral.LpPeriphericalType.ModuleExpFirealarm)
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        // Type re-encodes module and loop as Block*2+loop, the reverse of the
                        // caller's split. For example, module 2 and loop 1 give 5. Counter is the
                        // device slot, from 0 to 240.
                        temp.Type = Convert.ToByte(Block * 2 + loop);
                        temp.Counter = Convert.ToByte(i);
                        temp.Panel = Panel;
                        // The Panel set just above is overwritten by the raw cmbPanel value. A
                        // combo value of 0 therefore stays 0 in the entry even though node 1 was
                        // read.
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i]).CommonLinePrg.Label;
                        // An entry is added only if no entry already in the list is Equal to it.
                        bool trovato = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato = true;
                                break;
                            }
                        if (!trovato)
                            MyBacnet_lspApp.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the enrolled lines of one NAC module whose line type is 5, 6 or 7. Lines of any
        /// other type are skipped even when enrolled. Each entry gets type code 133.
        /// </summary>
        public void AggiungiNac(byte Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_lsp> MyBacnet_lspApp)
        {
            MyBacnet_lspApp.Clear();
            for (int i = Nac; i < 4; i++)
            {
                if (AnchiseFunction.IsBitSet((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    if (((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Type == 5) || ((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Type == 6) || ((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Type == 7))
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        temp.Type = 133;
                        temp.Counter = Convert.ToByte(Block * 4 + i);
                        temp.Panel = Panel;
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label);
                        bool trovato = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato = true;
                                break;
                            }
                        if (!trovato)
                            MyBacnet_lspApp.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Collects every enrolled line of one PSU module, starting at line Nac. There are three
        /// lines per module and no type filter. Each entry gets type code 135.
        /// </summary>
        public void AggiungiPsu(byte Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_lsp> MyBacnet_lspApp)
        {
            MyBacnet_lspApp.Clear();
            for (int i = Nac; i < 3; i++)
            {
                if (AnchiseFunction.IsBitSet((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    T_Bacnet_lsp temp;
                    temp = new T_Bacnet_lsp();
                    temp.Type = 135;
                    temp.Counter = Convert.ToByte(Block * 3 + i);
                    temp.Panel = Panel;
                    byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    temp.Panel = tempP;
                    temp.Label = ((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label);
                    bool trovato = false;
                    foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                        if (aa.Equals(temp))
                        {
                            trovato = true;
                            break;
                        }
                    if (!trovato)
                        MyBacnet_lspApp.Add(temp);
                }
            }
        }


        /// <summary>
        /// Collects every enrolled relay of one relay module, four per module, starting at relay
        /// Nac. Each entry gets type code 134.
        /// </summary>
        public void AggiungiRele(byte Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_lsp> MyBacnet_lspApp)
        {
            MyBacnet_lspApp.Clear();
            for (int i = Nac; i < 4; i++)
            {
                // The relays keep their Enrolled flags and Label directly on RelePrg, not under
                // CommonLinePrg as the other line kinds do.
                if (AnchiseFunction.IsBitSet((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Flags.Enrolled, 4))
                {
                    T_Bacnet_lsp temp;
                    temp = new T_Bacnet_lsp();
                    temp.Type = 134;
                    // Numbering is four per module. For example, module 3, relay 1 gives 13.
                    temp.Counter = Convert.ToByte(Block * 4 + i);
                    temp.Panel = Panel;
                    byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    temp.Panel = tempP;
                    temp.Label = ((_Ram_Globale.LanCluster)[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label);
                    bool trovato = false;
                    foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                        if (aa.Equals(temp))
                        {
                            trovato = true;
                            break;
                        }
                    if (!trovato)
                        MyBacnet_lspApp.Add(temp);
                }
            }
        }

        /// <summary>
        /// Collects digital-output terminals of the chosen panel's node in cluster _A[0], all with
        /// type code 146. The Block, Cluster and Nac arguments are not read. Terminal slots 0 to 70
        /// are scanned.
        /// </summary>
        public void AggiungiTERMINALI_L(int Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_lsp> MyBacnet_lspApp)
        {
            MyBacnet_lspApp.Clear();

            for (byte i = 0; i < 71; i++)
            {
                bool trovato = false;
                // Only terminals configured as UseOutputDigital are considered. Any other
                // configuration skips the slot.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == (int)TerminalsXConfig.UseOutputDigital)
                {
                    // Four blocks of eight slots (11–18, 26–33, 41–48, 56–63) belong to expansions
                    // 0 to 3. They count only when that expansion's type is not NotPresent. Slots
                    // 0–3 are taken from the base board. Every other slot, and every slot of an
                    // absent expansion, is skipped.
                    if (i >= 11 && i <= 18 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != (byte)ExpansionType.NotPresent)
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        temp.Type = 146;
                        // Expansion 0 continues the base board's numbering. Slot 11 gives 4 and
                        // slot 18 gives 11.
                        temp.Counter = Convert.ToByte(i - 7);
                        temp.Panel = Panel;
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                        bool trovato1 = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato1 = true;
                                break;
                            }
                        if (!trovato1)
                            MyBacnet_lspApp.Add(temp);
                    }
                    else if (i >= 26 && i <= 33 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != (byte)ExpansionType.NotPresent)
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        temp.Type = 146;
                        // Slot 26 gives 12 and slot 33 gives 19, following straight after
                        // expansion 0.
                        temp.Counter = Convert.ToByte(i - 14);
                        temp.Panel = Panel;
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                        bool trovato1 = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato1 = true;
                                break;
                            }
                        if (!trovato1)
                            MyBacnet_lspApp.Add(temp);
                    }
                    else if (i >= 41 && i <= 48 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != (byte)ExpansionType.NotPresent)
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        temp.Type = 146;
                        // Slot 41 gives 20 and slot 48 gives 27.
                        temp.Counter = Convert.ToByte(i - 21);
                        temp.Panel = Panel;
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                        bool trovato1 = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato1 = true;
                                break;
                            }
                        if (!trovato1)
                            MyBacnet_lspApp.Add(temp);
                    }
                    else if (i >= 56 && i <= 63 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != (byte)ExpansionType.NotPresent)
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        temp.Type = 146;
                        // Slot 56 gives 28 and slot 63 gives 35. Base and expansion outputs
                        // together therefore number 0 to 35.
                        temp.Counter = Convert.ToByte(i - 28);
                        temp.Panel = Panel;
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                        bool trovato1 = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato1 = true;
                                break;
                            }
                        if (!trovato1)
                            MyBacnet_lspApp.Add(temp);
                    }
                    else if (i < 4)
                    {
                        T_Bacnet_lsp temp;
                        temp = new T_Bacnet_lsp();
                        temp.Type = 146;
                        // Base-board outputs keep their slot number (0 to 3) as the counter.
                        temp.Counter = Convert.ToByte(i);
                        temp.Panel = Panel;
                        byte tempP = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                        bool trovato1 = false;
                        foreach (T_Bacnet_lsp aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato1 = true;
                                break;
                            }
                        if (!trovato1)
                            MyBacnet_lspApp.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Collects terminals configured as UseOCIO that AnchiseFunction.IsIO accepts, as
        /// T_Bacnet_bo entries with type code 133. Data is read from the node of cluster _A[0], and
        /// the panel number comes from cmbPanelBO rather than cmbPanel.
        /// </summary>
        public void AggiungiTERMINALI_IO(int Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_bo> MyBacnet_lspApp)
        {
            MyBacnet_lspApp.Clear();
            for (byte i = 0; i < 71; i++)
            {
                bool trovato = false;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == (int)TerminalsXConfig.UseOCIO)
                {
                    int nTerminal = 0;
                    // IsIO both filters the slot and returns through nTerminal the number that
                    // becomes the entry's Counter. A value outside 0 to 255 would make
                    // Convert.ToByte throw.
                    if (AnchiseFunction.IsIO(i, ref nTerminal))
                    {
                        T_Bacnet_bo temp;
                        temp = new T_Bacnet_bo();
                        temp.Type = 133;
                        temp.Counter = Convert.ToByte(nTerminal);
                        temp.Panel = Panel;
                        // The combo value replaces the Panel parameter, so entries carry whatever
                        // cmbPanelBO shows. Panel 0 is not mapped to 1 here.
                        byte tempP = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                        temp.Panel = tempP;
                        temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                        bool trovato1 = false;
                        foreach (T_Bacnet_bo aa in MyBacnet_lspApp)
                            if (aa.Equals(temp))
                            {
                                trovato1 = true;
                                break;
                            }
                        if (!trovato1)
                            MyBacnet_lspApp.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Collects UseOCIO terminals that AnchiseFunction.IsTerminal accepts, as T_Bacnet_bo
        /// entries with type code 145. The counter comes from the slot position, not from
        /// nTerminal, and the panel number comes from cmbPanelBO.
        /// </summary>
        public void AggiungiTERMINALI_T(int Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_bo> MyBacnet_lspApp)
        {
            MyBacnet_lspApp.Clear();

            for (byte i = 0; i < 71; i++)
            {
                bool trovato = false;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == (int)TerminalsXConfig.UseOCIO)
                {
                    int nTerminal = 0;
                    // Beyond accepting the slot, only the true or false result of IsTerminal is
                    // used here.
                    if (AnchiseFunction.IsTerminal(i, ref nTerminal))
                    {
                        // Six-slot blocks (19–24, 34–39, 49–54, 64–69) belong to expansions 0 to 3
                        // and need that expansion's type to be other than NotPresent. Slots 4–8
                        // come from the base board.
                        if (i >= 19 && i <= 24 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != (byte)ExpansionType.NotPresent)
                        {
                            T_Bacnet_bo temp;
                            temp = new T_Bacnet_bo();
                            temp.Type = 145;
                            // For example, slot 19 gives 4 and slot 24 gives 9.
                            temp.Counter = Convert.ToByte(i - 15);
                            temp.Panel = Panel;
                            byte tempP = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            temp.Panel = tempP;
                            temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                            bool trovato1 = false;
                            foreach (T_Bacnet_bo aa in MyBacnet_lspApp)
                                if (aa.Equals(temp))
                                {
                                    trovato1 = true;
                                    break;
                                }
                            if (!trovato1)
                                MyBacnet_lspApp.Add(temp);
                        }
                        else if (i >= 34 && i <= 39 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != (byte)ExpansionType.NotPresent)
                        {
                            T_Bacnet_bo temp;
                            temp = new T_Bacnet_bo();
                            temp.Type = 145;
                            // For example, slot 34 gives 9 and slot 39 gives 14.
                            temp.Counter = Convert.ToByte(i - 25);
                            temp.Panel = Panel;
                            byte tempP = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            temp.Panel = tempP;
                            temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                            bool trovato1 = false;
                            foreach (T_Bacnet_bo aa in MyBacnet_lspApp)
                                if (aa.Equals(temp))
                                {
                                    trovato1 = true;
                                    break;
                                }
                            if (!trovato1)
                                MyBacnet_lspApp.Add(temp);
                        }
                        else if (i >= 49 && i <= 54 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != (byte)ExpansionType.NotPresent)
                        {
                            T_Bacnet_bo temp;
                            temp = new T_Bacnet_bo();
                            temp.Type = 145;
                            // For example, slot 49 gives 14 and slot 54 gives 19.
                            temp.Counter = Convert.ToByte(i - 35);
                            temp.Panel = Panel;
                            byte tempP = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            temp.Panel = tempP;
                            temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                            bool trovato1 = false;
                            foreach (T_Bacnet_bo aa in MyBacnet_lspApp)
                                if (aa.Equals(temp))
                                {
                                    trovato1 = true;
                                    break;
                                }
                            if (!trovato1)
                                MyBacnet_lspApp.Add(temp);
                        }
                        else if (i >= 64 && i <= 69 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != (byte)ExpansionType.NotPresent)
                        {
                            T_Bacnet_bo temp;
                            temp = new T_Bacnet_bo();
                            temp.Type = 145;
                            // For example, slot 64 gives 19 and slot 69 gives 24.
                            temp.Counter = Convert.ToByte(i - 45);
                            temp.Panel = Panel;
                            byte tempP = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            temp.Panel = tempP;
                            temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                            bool trovato1 = false;
                            foreach (T_Bacnet_bo aa in MyBacnet_lspApp)
                                if (aa.Equals(temp))
                                {
                                    trovato1 = true;
                                    break;
                                }
                            if (!trovato1)
                                MyBacnet_lspApp.Add(temp);
                        }
                        else if (i >= 4 && i <= 8)
                        {
                            T_Bacnet_bo temp;
                            temp = new T_Bacnet_bo();
                            temp.Type = 145;
                            // Base-board slots 4 to 8 are renumbered from 0, so slot 4 gives 0 and
                            // slot 8 gives 4.
                            temp.Counter = Convert.ToByte(i - 4);
                            temp.Panel = Panel;
                            byte tempP = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                            temp.Panel = tempP;
                            temp.Label = ((_Ram_Globale.LanCluster)[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label);
                            bool trovato1 = false;
                            foreach (T_Bacnet_bo aa in MyBacnet_lspApp)
                                if (aa.Equals(temp))
                                {
                                    trovato1 = true;
                                    break;
                                }
                            if (!trovato1)
                                MyBacnet_lspApp.Add(temp);
                        }
                    }
                }
            }
        }

        #endregion


    }
}
