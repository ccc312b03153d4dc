/*
 * Fills the ucBacnet control's combo boxes and grids from global panel data. Three methods bind a
 * ComboBox to a two-column table of category codes and captions, and three fill a DataGridView
 * with one row per element of a given list. Every method builds a DataTable first and only then
 * binds it or copies it into the control, and each swallows any exception, so a failure leaves a
 * combo on its previous source and a grid possibly half filled. The combo methods read enrollment
 * flags from the module arrays of the node at _Ram_Globale.LanCluster[_A[0]].Nodo[Panel], with
 * separate handling when MODELLO is "PRAESIDIA-MICRO". The grid methods build each row's label
 * from Panel, Type and Counter and flag rows that match an entry in MyBacnet_bi, MyBacnet_bo or
 * MyBacnet_lsp. Captions come from StringheFunct.CercaStringa over _DatiGlobali.StringheGlobali,
 * written below as a number pair such as 241/101.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucBacnet : UserControl
    {
        /// <summary>
        /// Binds cb to a list that starts with code 255 (caption 241/100), followed by entries for
        /// the module families enrolled on node Panel. Both columns are string-typed, so the
        /// integer codes are stored as text and SelectedValue comes back as a string such as "255".
        /// Panel indexes Nodo directly, so an out-of-range value throws, the catch swallows it, and
        /// cb keeps its old binding.
        /// </summary>
        public void RiempiComboTipoModuli(ref ComboBox cb, byte Panel)
        {
            try
            {
                DataSet dsSourceTipo = new DataSet();
                dsSourceTipo.Tables.Add();
                var myDataColumnIndice = new DataColumn("Indice", Type.GetType("System.String"));
                var myDataColumnDescr = new DataColumn("Descrizione", Type.GetType("System.String"));
                dsSourceTipo.Tables[0].Columns.Add(myDataColumnIndice);
                dsSourceTipo.Tables[0].Columns.Add(myDataColumnDescr);
                object[] myItemArray = new object[2];
                //--------------------------------- tutti
                myItemArray = new object[2];
                myItemArray[0] = 255;
                myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 100, true);
                dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                // The comparison is exact and case-sensitive, so any model string other than
                // "PRAESIDIA-MICRO" takes the first branch. That branch scans the loop, NAC and
                // IO16 arrays; the MICRO branch adds two fixed entries instead.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    // Scans the 8 loop modules; the first enrolled one adds a single zone entry
                    // with code 0. For example, with loops 3 and 5 enrolled the table holds only
                    // 255 and 0 after this scan.
                    for (var i = 0; i < 8; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1)
                        {
                            //--------------------------------- Zone
                            for (var ii = 0; ii < 2; ii++)
                            {
                                // The enclosing two-pass loop breaks after its first pass, so each
                                // entry into it adds exactly one zone row.
                                myItemArray = new object[2];
                                myItemArray[0] = 0;
                                myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 101, true);
                                dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                                break;
                            }

                            // After the first zone row the table holds 2 rows, which ends the
                            // outer scan; without this test every enrolled loop module would add
                            // another zone row.
                            if (dsSourceTipo.Tables[0].Rows.Count > 1)
                                break;
                        }
                    }

                    // Scans the 16 NAC modules. The first enrolled one adds a single siren entry
                    // with code BLOCK_NAC_MODULE_BASE, and the break keeps it to one row.
                    for (var i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1)
                        {
                            //--------------------------------- Sirene
                            myItemArray = new object[2];
                            myItemArray[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                            myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 102, true);
                            dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                            break;
                        }
                    }

                    // This scan has no break, so every enrolled IO16 module among the 4 adds its
                    // own BLOCK_16_IO_MODULE_BASE row. With modules 0 and 2 enrolled, the IO16
                    // caption appears twice.
                    for (var i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1)
                        {
                            //--------------------------------- IO16
                            myItemArray = new object[2];
                            myItemArray[0] = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                            myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 105, true);
                            dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                        }
                    }
                }
                else
                {
                    //--------------------------------- Micro
                    myItemArray = new object[2];
                    // MICRO nodes get the fixed codes 738 and 720 without any enrollment check,
                    // captioned 522/101 and 522/100.
                    myItemArray[0] = 738;
                    myItemArray[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
                    dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                    myItemArray = new object[2];
                    myItemArray[0] = 720;
                    myItemArray[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
                    dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                }

                // The extinguishing scan runs for both models over 24 modules and adds one
                // BLOCK_Extinguish_MODULE_BASE entry for the first enrolled module.
                for (var i = 0; i < 24; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        //--------------------------------- Spegnimento
                        myItemArray = new object[2];
                        myItemArray[0] = AnchiseFunction.BLOCK_Extinguish_MODULE_BASE;
                        myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 106, true);
                        dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                        break;
                    }
                }


                // Binding happens only after the whole table is built, so an exception earlier
                // leaves cb bound to its previous source. DisplayMember and ValueMember must match
                // the column names created above.
                cb.DataSource = dsSourceTipo.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Binds cb to a longer category list than RiempiComboTipoModuli. The loop, NAC and IO16
        /// scans run on every model, relays or a fixed MICRO set follow, then PSU, and BLOCK_ACTION
        /// is always last. The order of the Rows.Add calls is the order shown in the list.
        /// </summary>
        public void RiempiComboTipoModuliBo(ref ComboBox cb, byte Panel)
        {
            try
            {
                DataSet dsSourceTipo = new DataSet();
                dsSourceTipo.Tables.Add();
                var myDataColumnIndice = new DataColumn("Indice", Type.GetType("System.String"));
                var myDataColumnDescr = new DataColumn("Descrizione", Type.GetType("System.String"));
                dsSourceTipo.Tables[0].Columns.Add(myDataColumnIndice);
                dsSourceTipo.Tables[0].Columns.Add(myDataColumnDescr);
                object[] myItemArray = new object[2];
                //--------------------------------- tutti
                myItemArray = new object[2];
                myItemArray[0] = 255;
                myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 100, true);
                dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                // Same single-zone-row scan as in RiempiComboTipoModuli; the Rows.Count > 1 test
                // stops it after the first enrolled loop module, here without a model check.
                for (var i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled ==
                        1)
                    {
                        //--------------------------------- Zone
                        for (var ii = 0; ii < 2; ii++)
                        {
                            myItemArray = new object[2];
                            myItemArray[0] = 0;
                            myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 101, true);
                            dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                            break;
                        }

                        if (dsSourceTipo.Tables[0].Rows.Count > 1)
                            break;
                    }
                }

                // Adds at most one siren row, for the first enrolled NAC module among the 16.
                for (var i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        //--------------------------------- Sirene
                        myItemArray = new object[2];
                        myItemArray[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                        myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 102, true);
                        dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                        break;
                    }
                }

                // Like the IO16 scan in RiempiComboTipoModuli, this one has no break and adds a
                // row for each enrolled module.
                for (var i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        //--------------------------------- IO16
                        myItemArray = new object[2];
                        myItemArray[0] = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                        myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 105, true);
                        dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                    }
                }

                // Non-MICRO nodes take relays from the 16-entry RelayModule array; MICRO nodes
                // instead get four fixed entries captioned from 522.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    for (var i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1)
                        {
                            //--------------------------------- Rele
                            myItemArray = new object[2];
                            // Only the first enrolled relay module adds a row, because of the
                            // break that follows.
                            myItemArray[0] = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                            myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 104, true);
                            dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                            break;
                        }
                    }
                }
                else
                {
                    //--------------------------------- Micro
                    myItemArray = new object[2];
                    // The four MICRO entries are added without checking enrollment: 738, 720, then
                    // the NAC and relay base codes, captioned 522/101, 522/100, 522/102 and
                    // 522/103.
                    myItemArray[0] = 738;
                    myItemArray[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true);
                    dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                    myItemArray = new object[2];
                    myItemArray[0] = 720;
                    myItemArray[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true);
                    dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                    myItemArray = new object[2];
                    // If a NAC module is enrolled, the scan above has already added
                    // BLOCK_NAC_MODULE_BASE. In that case this adds a second row with the same
                    // code and a different caption.
                    myItemArray[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    myItemArray[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true);
                    dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                    myItemArray = new object[2];
                    myItemArray[0] = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    myItemArray[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103, true);
                    dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                }

                // The PSU scan over 4 modules runs for both models and adds one
                // BLOCK_PSU_MODULE_BASE row for the first enrolled module, captioned 241/103.
                for (var i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        //--------------------------------- PSU
                        myItemArray = new object[2];
                        myItemArray[0] = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                        myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 103, true);
                        dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                        break;
                    }
                }

                //--------------------------------- Attivazioni
                myItemArray = new object[2];
                // BLOCK_ACTION is added unconditionally as the last entry, so a node with nothing
                // enrolled still yields the 255 and BLOCK_ACTION choices.
                myItemArray[0] = AnchiseFunction.BLOCK_ACTION;
                myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 107, true);
                dsSourceTipo.Tables[0].Rows.Add(myItemArray);

                cb.DataSource = dsSourceTipo.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds cb to a fixed two-entry list, 255 captioned 241/100 and BLOCK_ACTION captioned
        /// 241/107, without reading any node data.
        /// </summary>
        public void RiempiComboTipoModuliBi(ref ComboBox cb, byte Panel)
        {
            try
            {
                DataSet dsSourceTipo = new DataSet();
                dsSourceTipo.Tables.Add();
                var myDataColumnIndice = new DataColumn("Indice", Type.GetType("System.String"));
                var myDataColumnDescr = new DataColumn("Descrizione", Type.GetType("System.String"));
                dsSourceTipo.Tables[0].Columns.Add(myDataColumnIndice);
                dsSourceTipo.Tables[0].Columns.Add(myDataColumnDescr);
                object[] myItemArray = new object[2];
                //--------------------------------- tutti
                myItemArray = new object[2];
                myItemArray[0] = 255;
                myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 100, true);
                dsSourceTipo.Tables[0].Rows.Add(myItemArray);
                //-------------------------------- Attivazioni
                myItemArray = new object[2];
                myItemArray[0] = AnchiseFunction.BLOCK_ACTION;
                myItemArray[1] = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 107, true);
                dsSourceTipo.Tables[0].Rows.Add(myItemArray);

                // As in the other combo methods, the table is bound only once it is complete.
                cb.DataSource = dsSourceTipo.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds dg with one row per element of lsp. Column 0 shows the padded index, or the
        /// panel label for Type 240 and above; column 1 shows Label; column 2 shows either the list
        /// position or the element's index, depending on toAddOrAdded. A fourth table value,
        /// present, is never shown and only decides row colour in a grid named dgObjectBI.
        /// </summary>
        public void RiempiGridObjToAddBI(ref DataGridView dg, List<T_Bacnet_bi> lsp, int toAddOrAdded)
        {
            try
            {
                var dsObj = new DataSet();
                dsObj.Tables.Add();
                var myDataColumnN = new DataColumn("N", Type.GetType("System.String"));
                var myDataColumnDescr = new DataColumn("Descrizione", Type.GetType("System.String"));
                var myDataColumnidx = new DataColumn("indice", Type.GetType("System.String"));
                var myDataColumnpre = new DataColumn("present", Type.GetType("System.String"));
                dsObj.Tables[0].Columns.Add(myDataColumnN);
                dsObj.Tables[0].Columns.Add(myDataColumnDescr);
                dsObj.Tables[0].Columns.Add(myDataColumnidx);
                dsObj.Tables[0].Columns.Add(myDataColumnpre);

                for (var iii = 0; iii < lsp.Count; iii++)
                {
                    var myItemArray = new object[4];
                    // ToString("000") pads to at least three digits, so 7 becomes "007" while 1234
                    // stays "1234". This is column 0's text unless the Type test below replaces
                    // it.
                    var index = lsp[iii].index;
                    myItemArray[0] = index.ToString("000");

                    // A Panel of 0 reads Nodo[1], while the text in parentheses keeps the original
                    // value, giving a label from node 1 followed by "(0)".
                    byte panel = lsp[iii].Panel;
                    if (panel == 0)
                        panel = 1;
                    // For Type 240 or more, the padded index is replaced by the node's Panel.Label
                    // and the panel number; for example, Panel 3 gives the node 3 label followed
                    // by "(3)".
                    if (lsp[iii].Type >= 240)
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" +
                                         lsp[iii].Panel.ToString() + ")";

                    myItemArray[1] = lsp[iii].Label;
                    byte c = 0;
                    // c is computed from iii but never read afterwards; for iii = 0, (-1) / 8
                    // truncates toward zero to 0, and larger values wrap to a byte without
                    // throwing.
                    c = unchecked((byte)((iii - 1) / 8));
                    // When toAddOrAdded is 1, column 2 holds the element's position in lsp ("0",
                    // "1", "2" ...). Any other value stores the element's own index, which the
                    // string-typed column turns into text.
                    if (toAddOrAdded == 1)
                        myItemArray[2] = iii.ToString();
                    else
                        myItemArray[2] = lsp[iii].index;

                    // Linear search of MyBacnet_bi for an entry with equal Panel, Counter and
                    // Type, using the raw Panel rather than the 0-to-1 remap. The first match sets
                    // present to "1"; otherwise the cell stays empty and reads back as an empty
                    // string.
                    foreach (var row in MyBacnet_bi)
                        if (row.Panel == lsp[iii].Panel && row.Counter == lsp[iii].Counter &&
                            row.Type == lsp[iii].Type)
                        {
                            myItemArray[3] = "1";
                            break;
                        }

                    dsObj.Tables[0].Rows.Add(myItemArray);
                }

                // Clearing the columns also empties the grid's rows, so each row added in the loop
                // below sits at index i. Only three grid columns are created; present stays in the
                // table.
                dg.Columns.Clear();
                dg.Columns.Add("N", "N");
                dg.Columns.Add("Descrizione", "Descrizione");
                dg.Columns.Add("indice", "indice");
                for (var i = 0; i < dsObj.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = dsObj.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = dsObj.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = dsObj.Tables[0].Rows[i][2].ToString();
                    // Highlighting depends on the control's Name, so this method can fill other
                    // grids without colouring; renaming dgObjectBI in the designer stops the green
                    // rows.
                    if (dg.Name == "dgObjectBI")
                        if (dsObj.Tables[0].Rows[i][3].ToString() == "1")
                            dg.Rows[i].DefaultCellStyle.BackColor = Color.LimeGreen;
                }

                // With sorting disabled, grid row order stays equal to lsp order, which the
                // position stored in column 2 relies on when toAddOrAdded is 1.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].Visible = true;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                // Only column 2 accepts edits; the label and description columns are read-only.
                dg.Columns[2].ReadOnly = false;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                // Headers for columns 0 and 1 come from 241/129 and 241/128, while column 2 keeps
                // the literal header "indice".
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 129, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 128, true);
                dg.ClearSelection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills dg for T_Bacnet_bo elements the same way as RiempiGridObjToAddBI, with three
        /// differences. Column 0 is built from Type ranges into a panel label, a caption and a
        /// module or point number. Presence is checked against MyBacnet_bo. Green rows appear only
        /// in a grid named dgObjectBO.
        /// </summary>
        public void RiempiGridObjToAddBO(ref DataGridView dg, List<T_Bacnet_bo> lsp, int toAddOrAdded)
        {
            try
            {
                var dsObj = new DataSet();
                dsObj.Tables.Add();
                var myDataColumnN = new DataColumn("N", Type.GetType("System.String"));
                var myDataColumnDescr = new DataColumn("Descrizione", Type.GetType("System.String"));
                var myDataColumnidx = new DataColumn("indice", Type.GetType("System.String"));
                var myDataColumnpre = new DataColumn("present", Type.GetType("System.String"));
                dsObj.Tables[0].Columns.Add(myDataColumnN);
                dsObj.Tables[0].Columns.Add(myDataColumnDescr);
                dsObj.Tables[0].Columns.Add(myDataColumnidx);
                dsObj.Tables[0].Columns.Add(myDataColumnpre);

                for (var iii = 0; iii < lsp.Count; iii++)
                {
                    var myItemArray = new object[4];
                    var index = lsp[iii].index;
                    myItemArray[0] = index.ToString("000");

                    byte panel = lsp[iii].Panel;
                    if (panel == 0)
                        panel = 1;
                    // Types below 133 give the label, caption 241/101, "L" plus Type+1, and the
                    // raw Counter; for example, Panel 2, Type 0 and Counter 17 give the label,
                    // "(2)", the caption, "L1" and "17".
                    if (lsp[iii].Type < 133)
                    {
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" +
                                         lsp[iii].Panel + ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 101, true);
                        myItemArray[0] += " L" + Convert.ToString(Convert.ToInt32(lsp[iii].Type) + 1);
                        myItemArray[0] += " " + Convert.ToString(lsp[iii].Counter);
                    }
                    else if (lsp[iii].Type >= 133 && lsp[iii].Type < 134)
                    {
                        // Type 133 shows Counter/4+1, so for an integral Counter the values 0 to 3
                        // show 1 and 9 shows 3. Non-MICRO nodes also add caption 241/102; MODELLO
                        // is read from the remapped node, so Panel 0 uses node 1's model.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
                        {
                            myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" +
                                             lsp[iii].Panel + ")";
                            myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 102,
                                true);
                            myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 4) + 1);
                        }
                        else
                        {
                            myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" +
                                             lsp[iii].Panel + ")";
                            myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 4) + 1);
                        }
                    }
                    else if (lsp[iii].Type >= 134 && lsp[iii].Type < 135)
                    {
                        // Type 134 uses the same Counter/4+1 numbering, adding caption 241/104
                        // only when the node is not a MICRO.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
                            myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 104,
                                true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 4) + 1);
                    }
                    else if (lsp[iii].Type >= 135 && lsp[iii].Type < 136)
                    {
                        // Type 135 numbers in groups of three: an integral Counter of 7 gives 7/3
                        // = 2, shown as 3.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 103, true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 3) + 1);
                    }
                    else if (lsp[iii].Type >= 136 && lsp[iii].Type < 138)
                    {
                        // Types 136 and 137 number in groups of 16; for example, Counter 20 gives
                        // 20/16 + 1 = 2.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 105, true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 16) + 1);
                    }
                    else if (lsp[iii].Type >= 138 && lsp[iii].Type < 145)
                    {
                        // Types 138 to 144 show Counter+1 directly, so Counter 0 appears as 1,
                        // after caption 241/106.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 106, true);
                        myItemArray[0] += " " + (Convert.ToInt32(lsp[iii].Counter) + 1);
                    }
                    else if (lsp[iii].Type >= 145)
                    {
                        // Type 145 and above shows only the label and panel number. For
                        // whole-number Types the branches cover every value, so the padded index
                        // text never survives in this method.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                    }

                    myItemArray[1] = lsp[iii].Label;
                    byte c = 0;
                    c = unchecked((byte)((iii - 1) / 8));
                    // As in the BI grid, a toAddOrAdded of 1 stores the position in lsp; any other
                    // value stores the element's index.
                    if (toAddOrAdded == 1)
                        myItemArray[2] = iii.ToString();
                    else
                        myItemArray[2] = lsp[iii].index;

                    // The match uses the raw Panel, not the 0-to-1 remap, so an element with Panel
                    // 0 only matches entries whose Panel is also 0.
                    foreach (var row in MyBacnet_bo)
                        if (row.Panel == lsp[iii].Panel && row.Counter == lsp[iii].Counter &&
                            row.Type == lsp[iii].Type)
                        {
                            myItemArray[3] = "1";
                            break;
                        }

                    dsObj.Tables[0].Rows.Add(myItemArray);
                }

                dg.Columns.Clear();
                dg.Columns.Add("N", "N");
                dg.Columns.Add("Descrizione", "Descrizione");
                dg.Columns.Add("indice", "indice");
                for (var i = 0; i < dsObj.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = dsObj.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = dsObj.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = dsObj.Tables[0].Rows[i][2].ToString();
                    // Only a grid named dgObjectBO gets green rows for matched elements.
                    if (dg.Name == "dgObjectBO")
                        if (dsObj.Tables[0].Rows[i][3].ToString() == "1")
                            dg.Rows[i].DefaultCellStyle.BackColor = Color.LimeGreen;
                }

                // Sorting stays off so grid rows keep lsp order.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].Visible = true;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].ReadOnly = false;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                // Column headers come from 241/129 and 241/128; column 2 keeps "indice".
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 129, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 128, true);
                dg.ClearSelection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills dg for T_Bacnet_lsp elements using the same Type ranges as RiempiGridObjToAddBO,
        /// except that Types 133 and 134 always include their captions whatever the node model.
        /// Presence is checked against MyBacnet_lsp, and green rows appear only in a grid named
        /// dgObject.
        /// </summary>
        public void RiempiGridObjToAddLSP(ref DataGridView dg, List<T_Bacnet_lsp> lsp, int toAddOrAdded)
        {
            try
            {
                var dsObj = new DataSet();
                dsObj.Tables.Add();
                var myDataColumnN = new DataColumn("N", Type.GetType("System.String"));
                var myDataColumnDescr = new DataColumn("Descrizione", Type.GetType("System.String"));
                var myDataColumnidx = new DataColumn("indice", Type.GetType("System.String"));
                var myDataColumnpre = new DataColumn("present", Type.GetType("System.String"));
                dsObj.Tables[0].Columns.Add(myDataColumnN);
                dsObj.Tables[0].Columns.Add(myDataColumnDescr);
                dsObj.Tables[0].Columns.Add(myDataColumnidx);
                dsObj.Tables[0].Columns.Add(myDataColumnpre);

                for (var iii = 0; iii < lsp.Count; iii++)
                {
                    var myItemArray = new object[4];
                    var index = lsp[iii].index;
                    myItemArray[0] = index.ToString("000");

                    byte panel = lsp[iii].Panel;
                    if (panel == 0)
                        panel = 1;
                    // For example, Type 136 with Counter 35 on Panel 4 gives the node 4 label,
                    // "(4)", caption 241/105 and 3, since 35/16 = 2.
                    if (lsp[iii].Type < 133)
                    {
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" +
                                         lsp[iii].Panel + ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 101, true);
                        myItemArray[0] += " L" + Convert.ToString(Convert.ToInt32(lsp[iii].Type) + 1);
                        myItemArray[0] += " " + Convert.ToString(lsp[iii].Counter);
                    }
                    else if (lsp[iii].Type >= 133 && lsp[iii].Type < 134)
                    {
                        // Type 133 adds caption 241/102 on every model, unlike the BO grid, which
                        // leaves it out for MICRO nodes.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 102, true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 4) + 1);
                    }
                    else if (lsp[iii].Type >= 134 && lsp[iii].Type < 135)
                    {
                        // Type 134 likewise always adds caption 241/104 before the Counter/4+1
                        // number.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 104, true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 4) + 1);
                    }
                    else if (lsp[iii].Type >= 135 && lsp[iii].Type < 136)
                    {
                        // Type 135 numbers in groups of three, as in the BO grid.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 103, true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 3) + 1);
                    }
                    else if (lsp[iii].Type >= 136 && lsp[iii].Type < 138)
                    {
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 105, true);
                        myItemArray[0] += " " + Convert.ToString(Convert.ToInt32(lsp[iii].Counter / 16) + 1);
                    }
                    else if (lsp[iii].Type >= 138 && lsp[iii].Type < 145)
                    {
                        // Types 138 to 144 show Counter+1, so Counter 0 appears as 1.
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                        myItemArray[0] += " " + StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 106, true);
                        myItemArray[0] += " " + (Convert.ToInt32(lsp[iii].Counter) + 1);
                    }
                    else if (lsp[iii].Type >= 145)
                    {
                        myItemArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].Panel.Label + "(" + lsp[iii].Panel +
                                         ")";
                    }

                    myItemArray[1] = lsp[iii].Label;
                    byte c = 0;
                    // c is computed from iii but never read afterwards; for iii = 0, (-1) / 8
                    // truncates toward zero to 0, and larger values wrap to a byte without
                    // throwing.
                    c = unchecked((byte)((iii - 1) / 8));
                    // A toAddOrAdded of 1 stores the position in lsp; any other value stores the
                    // element's own index.
                    if (toAddOrAdded == 1)
                        myItemArray[2] = iii.ToString();
                    else
                        myItemArray[2] = lsp[iii].index;

                    // A match on raw Panel, Counter and Type against MyBacnet_lsp sets present to
                    // "1"; the first match ends the scan.
                    foreach (var row in MyBacnet_lsp)
                        if (row.Panel == lsp[iii].Panel && row.Counter == lsp[iii].Counter &&
                            row.Type == lsp[iii].Type)
                        {
                            myItemArray[3] = "1";
                            break;
                        }
                        
                    dsObj.Tables[0].Rows.Add(myItemArray);
                }
                
                // Clearing the columns empties the grid before the rows are rebuilt, so row i is
                // the one just added.
                dg.Columns.Clear();
                dg.Columns.Add("N", "N");
                dg.Columns.Add("Descrizione", "Descrizione");
                dg.Columns.Add("indice", "indice");
                for (var i = 0; i < dsObj.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = dsObj.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = dsObj.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = dsObj.Tables[0].Rows[i][2].ToString();
                    // Only a grid named exactly dgObject is coloured, so the BI and BO grids
                    // filled elsewhere are unaffected by this test.
                    if (dg.Name == "dgObject")
                        if (dsObj.Tables[0].Rows[i][3].ToString() == "1")
                            dg.Rows[i].DefaultCellStyle.BackColor = Color.LimeGreen;
                }

                // Sorting stays off so grid rows keep lsp order.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                // Column 2 is the only editable column.
                dg.Columns[2].ReadOnly = false;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                // Headers come from 241/129 and 241/128, as in the other two grid methods.
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 129, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 128, true);
                dg.ClearSelection();
            }
            catch (Exception)
            {
            }
        }
    }
}
