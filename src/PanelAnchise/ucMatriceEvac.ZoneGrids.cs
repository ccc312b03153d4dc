/*
 * Rebuilds the dgMatrix grid whenever a matrix type is committed in cmbType, and offers printing
 * and an equation editor on double-click. The zone matrices list, for each zone, the inputs or
 * outputs of node _A[1] in cluster _A[0] that CaricaIngressiZone finds there. Each of them then
 * marks every active group column according to how many of those points also appear in the
 * form-wide Ingressi or Uscite lists. The selection handler first empties those lists and sets
 * IndexVertical, and the fill methods read both, so the handler's reset must run before any fill.
 * Stampa slices the finished grid into pages of at most 25 group columns for FormStampe. The
 * double-click handler may point _A[1] at another node while the equation form is open, and
 * restores it afterwards.
 */
using MetroFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Label = System.Windows.Forms.Label;
using Timer = System.Windows.Forms.Timer;

namespace PanelAnchise
{
    public partial class ucMatriceEvac : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Resets the view state, then dispatches on the string form of cmbType.SelectedValue to
        /// one fill method per matrix type "1" to "11". A value outside that set still clears the
        /// lists and hides the legend and panel selector, but leaves the grid as it was.
        /// </summary>
        private void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            lblPanel.Visible = false;
            cmbPanel.Visible = false;
            // The zone matrices count matches against these form-wide lists, so they are emptied
            // before every rebuild. Otherwise entries gathered for the previously shown matrix
            // would leak into the new counts.
            Ingressi.Clear();
            IngressiNoGruppo.Clear();
            IngressiHornet.Clear();
            Uscite.Clear();
            UsciteHornet.Clear();
            UsciteNOGruppo.Clear();
            // The fill methods hide grid column 1 while IndexVertical is below 2. Types 4, 6, 9,
            // 10 and 11 raise it to 2 before filling so that column stays visible.
            IndexVertical = 1;
            lblLegend.Visible = false;
            this.Cursor = Cursors.WaitCursor;
            // The filter field and the panel combo are reset together, so they agree when types 10
            // and 11 show the combo again below.
            _PanelFilter = 255;
            cmbPanel.SelectedValue = 255;
            // Each branch hides dgMatrix while its fill adds columns and rows and shows it again
            // afterwards. Every call passes MaxGruppi 1000 and LabelGruppi false, so columns get
            // generated names and group labels only as header text.
            if (cmbType.SelectedValue.ToString() == "1")
            {
                dgMatrix.Visible = false;
                RiempiGrigliaUscite(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "2")
            {
                dgMatrix.Visible = false;
                RiempiGrigliaIngressi(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "3")
            {
                dgMatrix.Visible = false;
                RiempiGrigliaIngressiUscite(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "4")
            {
                IndexVertical = 2;
                dgMatrix.Visible = false;
                RiempiGrigliaUsciteZone(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "5")
            {
                IndexVertical = 1;
                dgMatrix.Visible = false;
                RiempiGrigliaZoneUscite(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
                // A two-line legend, built from entries 100 and 101 of string table 247, is shown
                // only for types 5 and 7, the zone-by-group views whose cells hold X and 0 marks.
                lblLegend.Text = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 100, true);
                lblLegend.Text += Environment.NewLine + StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 101, true);
                lblLegend.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "6")
            {
                IndexVertical = 2;
                dgMatrix.Visible = false;
                RiempiGrigliaIngressiZone(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "7")
            {
                IndexVertical = 1;
                dgMatrix.Visible = false;
                RiempiGrigliaZoneIngressi(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
                lblLegend.Text = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 100, true);
                lblLegend.Text += Environment.NewLine + StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 101, true);
                lblLegend.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "8")
            {
                dgMatrix.Visible = false;
                RiempiGrigliaEquationAttivano(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "9")
            {
                IndexVertical = 2;
                dgMatrix.Visible = false;
                // Both fills receive the same DataSet by reference, so the second call works on
                // whatever the first one left in it. Their order matters.
                DataSet dsTemp = new DataSet();
                RiempiGrigliaIngressiZone_and_Equation(1000, false, ref dgMatrix, ref dsTemp);
                RiempiGrigliaEquationAttivano_and_InputConZone(1000, false, ref dgMatrix, ref dsTemp);
                dgMatrix.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "10")
            {
                IndexVertical = 2;
                dgMatrix.Visible = false;
                DataSet dsTemp = new DataSet();
                RiempiGrigliaIngressiZone_and_Equation_Hornet(1000, false, ref dgMatrix, ref dsTemp);
                RiempiGrigliaEquationAttivano_and_InputConZone_Hornet(1000, false, ref dgMatrix, ref dsTemp);
                dgMatrix.Visible = true;
                // The panel selector is visible only for types 10 and 11; every other type leaves
                // it hidden from the reset above.
                lblPanel.Visible = true;
                cmbPanel.Visible = true;
            }
            else if (cmbType.SelectedValue.ToString() == "11")
            {
                IndexVertical = 2;
                dgMatrix.Visible = false;
                RiempiGrigliaUsciteZone_Hornet(1000, false, ref dgMatrix);
                lblPanel.Visible = true;
                cmbPanel.Visible = true;
                dgMatrix.Visible = true;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a zone-by-group table: one row per zone 0..999 that has outputs, and one column
        /// per active group. A cell is "X" when every output of the zone matches a group-g entry in
        /// Uscite, "0" when only some do, and empty when none do.
        /// </summary>
        public void RiempiGrigliaZoneUscite(int MaxGruppi, bool LabelGruppi, ref DataGridView dg)
        {
            // Any exception ends the fill silently. dg then keeps whatever columns or DataSource
            // had been set before the failure.
            try
            {
                dg.Columns.Clear();
                // A group counts as active when its MyGrupList entry has any input or output
                // member. IndexGruppi keeps the active indexes in ascending order, and position k
                // in it becomes grid column k + 2.
                List<int> IndexGruppi = new List<int>();
                for (int i = 0; i < MaxGruppi; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        IndexGruppi.Add(i);
                    }
                }
                int _myInt = 0;
                DataSet ds = new DataSet();
                ds.Tables.Add("Data");
                // Column 0 holds the zone label and column 1 stays empty for every row. The grid
                // hides it when IndexVertical is below 2.
                ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 112, true), System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true), System.Type.GetType("System.String"));
                for (int i = 0; i < IndexGruppi.Count; i++)
                {
                    if (_myInt <= MaxGruppi)
                    {
                        // DataTable column names must be unique, so with LabelGruppi true two
                        // groups sharing a label throw DuplicateNameException, which the outer
                        // catch absorbs. The "G" + i names are always distinct, and the labels are
                        // applied later as HeaderText, where repeats are allowed.
                        if (LabelGruppi)
                            ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[IndexGruppi[i]].Label, System.Type.GetType("System.String"));
                        else
                            ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
                    }
                    else
                    {
                        break;
                    }
                }

                // The matching loop below reads only the form-wide Uscite list. The X/0 marks
                // therefore depend on what that list holds once this call returns.
                CaricaUsciteApparteneti("", "", "", "", "", 0, IndexGruppi, ref ds);

                // Each of the 1000 zone numbers triggers a full scan of the node's enrolled
                // modules through CaricaIngressiZone.
                for (int i = 0; i < 1000; i++)
                {
                    List<IngressoUscite> Ingresso = new List<IngressoUscite>();
                    List<IngressoUscite> Uscita = new List<IngressoUscite>();
                    // The lists are passed crosswise to the callee's parameter order, so the local
                    // Ingresso receives the callee's Uscita list: the outputs found in zone i. The
                    // local Uscita receives its inputs.
                    CaricaIngressiZone("", i.ToString(), "1", "", "", "", ref Uscita, ref Ingresso);
                    // A zone without outputs produces no row at all.
                    if (Ingresso.Count > 0)
                    {
                        object[] objRow = new object[2];
                        if (IndexGruppi.Count > MaxGruppi)
                            objRow = new object[MaxGruppi + 2];
                        else
                            objRow = new object[IndexGruppi.Count + 2];
                        // Filling starts at index 1, so column 1 and every group cell begin as
                        // empty strings. Only the zone label at index 0 differs.
                        for (int t = 1; t < objRow.Length; t++)
                        {
                            objRow[t] = "";
                        }
                        objRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                        ds.Tables[0].Rows.Add(objRow);
                        // For each group, cnt counts pairs (zone point, Uscite entry) whose
                        // CreaStringInOut keys are equal and whose entry belongs to that group. It
                        // counts pairs, not distinct points, so a point listed twice in Uscite for
                        // the same group adds 2.
                        for (int t = 0; t < IndexGruppi.Count; t++)
                        {
                            int cnt = 0;
                            foreach (IngressoUscite ing in Ingresso)
                            {
                                foreach (IngressoUscite isss in Uscite)
                                {
                                    if (CreaStringInOut(ing) == CreaStringInOut(isss))
                                    {
                                        if (isss.gruppo == IndexGruppi[t])
                                        {
                                            cnt += 1;
                                        }
                                    }
                                }
                            }
                            // Worked example: a zone with 3 outputs, 2 of them in group 5, gives
                            // cnt 2 and "0" in that column; all 3 give "X". A cnt above the point
                            // count matches no branch, and the cell keeps the "" it was created
                            // with.
                            if (cnt == 0)
                                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][t + 2] = "";
                            else if (cnt == Ingresso.Count)
                            {
                                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][t + 2] = "X";
                            }
                            else if (cnt < Ingresso.Count)
                            {
                                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][t + 2] = "0";
                            }
                        }
                    }
                }
                // The Columns.Clear at the start removed the previous view's columns before this
                // table is bound.
                dg.DataSource = ds.Tables[0];
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (dg.ColumnCount > 1)
                        dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // Only the label column is made read-only and widened; the group cells remain
                    // editable in the grid.
                    dg.Columns[0].Width = 300;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    if (IndexVertical < 2)
                        dg.Columns[1].Visible = false;
                }
                // With generated column names, the header of column t shows the label of group
                // IndexGruppi[t - 2], mapping each column back to the group it was built for.
                if (!LabelGruppi)
                {
                    for (int t = 2; t < dg.Columns.Count; t++)
                    {
                        if (_myInt <= MaxGruppi)
                        {
                            dg.Columns[t].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[IndexGruppi[t - 2]].Label;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mirror of RiempiGrigliaZoneUscite for inputs. Rows are zones that contain inputs, and
        /// marks count matches against the form-wide Ingressi list. Column 0 is titled from string
        /// 101 of table 128, and column 1 is the literal "Zona".
        /// </summary>
        public void RiempiGrigliaZoneIngressi(int MaxGruppi, bool LabelGruppi, ref DataGridView dg)
        {
            try
            {
                dg.Columns.Clear();
                List<int> IndexGruppi = new List<int>();
                for (int i = 0; i < MaxGruppi; i++)
                {
                    // Active groups are chosen with the same rule as in the outputs version: any
                    // input or output member.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        IndexGruppi.Add(i);
                    }
                }
                int _myInt = 0;
                DataSet ds = new DataSet();
                ds.Tables.Add("Data");
                ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true), System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add("Zona", System.Type.GetType("System.String"));
                for (int i = 0; i < IndexGruppi.Count; i++)
                {
                    if (_myInt <= MaxGruppi)
                    {
                        if (LabelGruppi)
                            ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[IndexGruppi[i]].Label, System.Type.GetType("System.String"));
                        else
                            ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
                    }
                    else
                    {
                        break;
                    }
                }

                // The loop below reads only Ingressi, so the marks depend on what that list holds
                // after this call.
                CaricaIngressiApparteneti("1", "", "", "", "", "", 0, IndexGruppi, ref ds);

                for (int i = 0; i < 1000; i++)
                {
                    List<IngressoUscite> Ingresso = new List<IngressoUscite>();
                    List<IngressoUscite> Uscita = new List<IngressoUscite>();
                    // Because of the crosswise arguments, the local Uscita receives the callee's
                    // Ingresso list: the inputs found in zone i.
                    CaricaIngressiZone("", i.ToString(), "1", "", "", "", ref Uscita, ref Ingresso);
                    if (Uscita.Count > 0)
                    {
                        object[] objRow = new object[2];
                        if (IndexGruppi.Count > MaxGruppi)
                            objRow = new object[MaxGruppi + 2];
                        else
                            objRow = new object[IndexGruppi.Count + 2];
                        for (int t = 1; t < objRow.Length; t++)
                        {
                            objRow[t] = "";
                        }
                        objRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                        ds.Tables[0].Rows.Add(objRow);
                        for (int t = 0; t < IndexGruppi.Count; t++)
                        {
                            int cnt = 0;
                            // Each input of the zone is compared by CreaStringInOut key with every
                            // Ingressi entry of the current group; duplicates count once per pair.
                            foreach (IngressoUscite ing in Uscita)
                            {
                                foreach (IngressoUscite isss in Ingressi)
                                {
                                    if (CreaStringInOut(ing) == CreaStringInOut(isss))
                                    {
                                        if (isss.gruppo == IndexGruppi[t])
                                        {
                                            cnt += 1;
                                        }
                                    }
                                }
                            }
                            // The same mapping applies as for outputs: all inputs matched gives
                            // "X", some gives "0", none or an overcount leaves "".
                            if (cnt == 0)
                                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][t + 2] = "";
                            else if (cnt == Uscita.Count)
                            {
                                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][t + 2] = "X";
                            }
                            else if (cnt < Uscita.Count)
                            {
                                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][t + 2] = "0";
                            }
                        }
                    }
                }
                dg.DataSource = ds.Tables[0];
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (dg.ColumnCount > 1)
                        dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                    dg.Columns[0].Width = 300;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    // The zone matrices are filled with IndexVertical 1 from cmbType, so column 1
                    // ends up hidden there.
                    if (IndexVertical < 2)
                        dg.Columns[1].Visible = false;
                }
                if (!LabelGruppi)
                {
                    for (int t = 2; t < dg.Columns.Count; t++)
                    {
                        if (_myInt <= MaxGruppi)
                        {
                            dg.Columns[t].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[IndexGruppi[t - 2]].Label;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #region CaricaIngressiZone e UsciteZone
        /// <summary>
        /// Lists the inputs and outputs of node _A[1] across its module families. It returns both
        /// lists empty unless filtroOggetto is "1". Empty filter strings mean "any"; zone, module
        /// and type filters must parse as numbers, or Convert throws FormatException. FiltroModulo
        /// picks one family ("1" loop, "2" NAC, "4" 16-line IO, "3" relay, "5" PSU) or all of them
        /// when empty.
        /// </summary>
        public void CaricaIngressiZone(string FiltroModulo, string filtroZona, string filtroOggetto, string filtroLoop, string indiceModulo, string filtroType,
           ref List<IngressoUscite> Ingresso, ref List<IngressoUscite> Uscita)
        {
            // Both caller lists are cleared first, so after the call they hold only this call's
            // results.
            Ingresso.Clear();
            Uscita.Clear();
            if (filtroOggetto == "1")
            {
                if (FiltroModulo == "1" || FiltroModulo == "")
                {
                    for (int eg = 0; eg < 8; eg++)
                    {
                        // Boards whose Enrolled flag is not exactly 1 are skipped entirely, in
                        // this and every family below.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int loop = 0; loop < 2; loop++)
                            {
                                // Only the last character of filtroLoop is parsed: a value ending
                                // in "0" keeps loop 0, one ending in "1" keeps loop 1. A non-digit
                                // last character throws FormatException.
                                if (filtroLoop == "" || Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == loop)
                                {
                                    // Every loop has 241 device slots (0..240). A slot is taken
                                    // only when bit 4 of its Enrolled flags is set.
                                    for (int time = 0; time < 241; time++)
                                    {
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Flags.Enrolled, 4))
                                        {
                                            byte _myClass = 0; _myClass = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time],
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Type);
                                            // A device counts as an input when its class is 1, 2,
                                            // 4 or 6, or its line type is 11. The output test
                                            // below accepts class 3, 4 or 5, or type 13, so a
                                            // class-4 device is added to both lists.
                                            if (_myClass == 0x1 || _myClass == 0x2 || _myClass == 0x4 || _myClass == 0x6
                                                || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Type == 11)
                                            {
                                                // Any non-empty filtroType excludes all loop
                                                // devices, because this test accepts only an empty
                                                // type filter.
                                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Zona)
                                                    && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == eg)
                                                    && filtroType == "")
                                                {
                                                    IngressoUscite CI = new IngressoUscite();
                                                    // The cabinet field receives the line's zone number.
                                                    // tipo marks the module family: 1 loop, 2 NAC, 4
                                                    // IO16, 3 relay, 5 PSU.
                                                    CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Zona;
                                                    CI.loopModulo = eg;
                                                    CI.loopOnModulo = loop;
                                                    CI.indice = time;
                                                    CI.tipo = 1;
                                                    CI.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Type;
                                                    CI.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Type;
                                                    Ingresso.Add(CI);
                                                }
                                            }
                                            if (_myClass == 0x5 || _myClass == 0x3 || _myClass == 0x4
                                                || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Type == 13)
                                            {
                                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Zona)
                                                    && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == eg)
                                                    && filtroType == "")
                                                {
                                                    IngressoUscite CI = new IngressoUscite();
                                                    CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Zona;
                                                    CI.loopModulo = eg;
                                                    CI.loopOnModulo = loop;
                                                    CI.indice = time;
                                                    CI.tipo = 1;
                                                    CI.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Type;
                                                    CI.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[eg].LoopPrg[loop].Device[time].CommonLinePrg.Type;
                                                    Uscita.Add(CI);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // NAC boards (16 × 4 lines) are skipped whenever a loop filter is set, since only
                // loop devices have loops.
                if ((FiltroModulo == "2" || FiltroModulo == "") && filtroLoop == "")
                {
                    for (int eg = 0; eg < 16; eg++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int itm = 0; itm < 4; itm++)
                            {
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Zona)
                                   && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == eg)
                                    && (filtroType == "" || Convert.ToInt32(filtroType) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type))
                                {
                                    // NAC line types 5, 6 and 7 become inputs and type 1 becomes
                                    // an output. Other types pass the filters but land in neither
                                    // list.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type == 0x05 ||
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type == 0x06 ||
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type == 0x07)
                                    {
                                        IngressoUscite CI = new IngressoUscite();
                                        CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Zona;
                                        CI.loopModulo = eg;
                                        // Non-loop points always store loopOnModulo 0 and leave
                                        // protocollo at its default; indice is the line number on
                                        // the board.
                                        CI.loopOnModulo = 0;
                                        CI.indice = itm;
                                        CI.tipo = 2;
                                        CI.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type;
                                        Ingresso.Add(CI);
                                    }
                                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type == 0x01)
                                    {
                                        IngressoUscite CI = new IngressoUscite();
                                        CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Zona;
                                        CI.loopModulo = eg;
                                        CI.loopOnModulo = 0;
                                        CI.indice = itm;
                                        CI.tipo = 2;
                                        CI.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[eg].NacPrg[itm].CommonLinePrg.Type;
                                        Uscita.Add(CI);
                                    }
                                }
                            }
                        }
                    }
                }
                // The IO16 block applies zone and module filters but no type filter.
                if ((FiltroModulo == "4" || FiltroModulo == "") && filtroLoop == "")
                {
                    for (int eg = 0; eg < 4; eg++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int itm = 0; itm < 16; itm++)
                            {
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Zona)
                                  && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == eg))
                                {
                                    // Line type 1 is an input and type 0 an output; other types
                                    // are dropped.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Type == 0x01)
                                    {
                                        IngressoUscite CI = new IngressoUscite();
                                        CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Zona;
                                        CI.loopModulo = eg;
                                        CI.loopOnModulo = 0;
                                        CI.indice = itm;
                                        CI.tipo = 4;
                                        CI.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Type;
                                        Ingresso.Add(CI);
                                    }
                                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Type == 0x00)
                                    {
                                        IngressoUscite CI = new IngressoUscite();
                                        CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Zona;
                                        CI.loopModulo = eg;
                                        CI.loopOnModulo = 0;
                                        CI.indice = itm;
                                        CI.tipo = 4;
                                        CI.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[eg].LinePrg[itm].Type;
                                        Uscita.Add(CI);
                                    }
                                }
                            }
                        }
                    }
                }
                // Relays apply only the zone filter. They are listed even when a loop, module
                // index or type filter is set, and every relay in the zone becomes an output with
                // tipoDevice left at its default.
                if (FiltroModulo == "3" || FiltroModulo == "")
                {
                    for (int eg = 0; eg < 16; eg++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[eg].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int itm = 0; itm < 4; itm++)
                            {
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[eg].RelePrg[itm].Zona))
                                {
                                    IngressoUscite CI = new IngressoUscite();
                                    CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[eg].RelePrg[itm].Zona;
                                    CI.loopModulo = eg;
                                    CI.loopOnModulo = 0;
                                    CI.indice = itm;
                                    CI.tipo = 3;
                                    Uscita.Add(CI);
                                }
                            }
                        }
                    }
                }
                // filtro Zone moduli PSU
                if (FiltroModulo == "5" || FiltroModulo == "")
                {
                    // PSU boards (4 × 3 lines) likewise apply only the zone filter and contribute
                    // outputs only.
                    for (int eg = 0; eg < 4; eg++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[eg].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int itm = 0; itm < 3; itm++)
                            {
                                if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[eg].NacPrg[itm].CommonLinePrg.Zona))
                                {
                                    IngressoUscite CI = new IngressoUscite();
                                    CI.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[eg].NacPrg[itm].CommonLinePrg.Zona;
                                    CI.loopModulo = eg;
                                    CI.loopOnModulo = 0;
                                    CI.indice = itm;
                                    CI.tipo = 5;
                                    Uscita.Add(CI);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #region Stampa
        /// <summary>
        /// Sends dgMatrix to FormStampe as report type 14, titled with the current cmbType text.
        /// Wider grids are split into several modal print dialogs; any exception stops printing
        /// silently.
        /// </summary>
        public void Stampa()
        {
            try
            {
                // 27 is the two label columns plus 25 group columns. A grid with more columns is
                // printed in slices of at most 25 group columns each.
                if (dgMatrix.Columns.Count > 27)
                {
                    for (int z = 0; z < dgMatrix.Columns.Count; z++)
                    {
                        // Each page gets its own FormStampe and table with Punti, Zona and
                        // G0..G24. All 25 G columns are always added here because the grid has
                        // more than 27 columns.
                        FormStampe ft = new FormStampe(_Ram_Globale, _DatiGlobali);
                        DataSet ds = new DataSet();
                        DataTable dt = new DataTable();
                        ds.Tables.Add(dt);
                        int contatore = 0;
                        dt.Columns.Add("Punti", System.Type.GetType("System.String"));
                        dt.Columns.Add("Zona", System.Type.GetType("System.String"));
                        for (int i = 0; i < 25; i++)
                        {
                            if (dgMatrix.Columns.Count > i)
                            {
                                dt.Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
                            }
                        }
                        ft.par.Clear();
                        // HEADRER
                        for (int t = z; t < z + 25; t++)
                        {
                            if (dgMatrix.Columns.Count > t)
                            {
                                // On the first page (z = 0) the headers come from grid columns
                                // 2..26. On later pages z already points past the label columns,
                                // so columns z..z+24 are read directly.
                                if (z > 0)
                                    ft.par.Add(dgMatrix.Columns[t].HeaderText);
                                else
                                    ft.par.Add(dgMatrix.Columns[t + 2].HeaderText);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // ROWS
                        foreach (DataGridViewRow row in dgMatrix.Rows)
                        {
                            // Cells left unfilled on a short last page stay null. For example,
                            // with 40 grid columns the page at z = 27 fills values 2..14 from
                            // columns 27..39, and values 15..26 stay empty.
                            object[] values = new object[27];
                            values[0] = row.Cells[0].Value;
                            values[1] = row.Cells[1].Value;
                            if (z > 0)
                            {
                                for (int t = z; t < z + 25; t++)
                                {
                                    if (dgMatrix.Columns.Count > t)
                                    {
                                        // t - (z - 2) shifts the slice to start at index 2. For
                                        // example, z = 27 and t = 27 write into values[2].
                                        values[t - (z - 2)] = row.Cells[t].Value;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The first page copies grid columns 2..26, which exist because
                                // this branch needs more than 27 columns.
                                for (int t = 2; t < 27; t++)
                                {
                                    values[t] = row.Cells[t].Value;
                                }
                            }
                            dt.Rows.Add(values);
                        }
                        // Pages with no rows are not shown. ShowDialog is modal, so each page's
                        // dialog must close before the next page is built.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // The form receives a copy of the DataSet, so later pages building new
                            // tables do not touch data it already holds.
                            ft.dsMain = ds.Copy();
                            ft.tipo = 14;
                            ft.Titolo = cmbType.Text;
                            ft.ShowDialog();
                        }
                        // Together with the loop's own increment, z advances by 27 after the first
                        // page and by 25 after later pages.
                        z += (z > 0) ? 24 : 26;
                    }
                }
                else
                {
                    // A grid of 27 columns or fewer prints as a single page that mirrors the grid
                    // column for column.
                    FormStampe ft = new FormStampe(_Ram_Globale, _DatiGlobali);
                    DataSet ds = new DataSet();
                    DataTable dt = new DataTable();
                    ds.Tables.Add(dt);
                    int contatore = 0;
                    dt.Columns.Add("Punti", System.Type.GetType("System.String"));
                    dt.Columns.Add("Zona", System.Type.GetType("System.String"));
                    // HEADRER
                    foreach (DataGridViewColumn cell in dgMatrix.Columns)
                    {
                        // The first two grid columns are skipped because Punti and Zona already
                        // stand for them. The rest reuse the grid column names for the table and
                        // pass their header texts to the form.
                        if (contatore > 1)
                        {
                            dt.Columns.Add(cell.Name, System.Type.GetType("System.String"));
                            if (contatore > 1)
                                ft.par.Add(cell.HeaderText);
                        }
                        contatore += 1;
                    }
                    // ROWS
                    foreach (DataGridViewRow row in dgMatrix.Rows)
                    {
                        // Values are placed by ColumnIndex. The table has exactly as many columns
                        // as the grid, so every cell keeps its position, including the hidden
                        // column 1.
                        object[] values = new object[row.Cells.Count];
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            values[cell.ColumnIndex] = cell.Value;
                        }
                        dt.Rows.Add(values);
                    }
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ft.dsMain = ds.Copy();
                        ft.tipo = 14;
                        ft.Titolo = cmbType.Text;
                        ft.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Stampa();
        }

        /// <summary>
        /// Opens the equation editor for the equation named in column 0 of the double-clicked row.
        /// Column 1 may name the node whose equations are searched.
        /// </summary>
        private void dgMatrix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only types 8, 9 and 10 are handled; in them column 0 holds an equation name and
            // column 1 a node number or an empty string.
            if (cmbType.SelectedValue.ToString() == "8" || cmbType.SelectedValue.ToString() == "9" || cmbType.SelectedValue.ToString() == "10")
            {
                // Header-row clicks (RowIndex -1) and clicks outside column 0 are ignored.
                if (e.ColumnIndex == 0 && !(e.RowIndex < 0))
                {
                    string nomeEquazione = dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    int indiceEqu = -1;
                    // 255 means that column 1 named no node, and the current node _A[1] is
                    // searched. A non-empty cell must parse as a byte, or Convert.ToByte throws.
                    int _myNcu = 255;
                    int _BK = _A[1];
                    if (dgMatrix.Rows[e.RowIndex].Cells[1].Value.ToString() != "")
                        _myNcu = Convert.ToByte(dgMatrix.Rows[e.RowIndex].Cells[1].Value.ToString());
                    if (_myNcu != 255)
                    {
                        // The first of the 256 equations whose label occurs anywhere inside the
                        // cell text wins, so a label contained in a longer one at a lower index is
                        // chosen first.
                        for (int i = 0; i < 256; i++)
                        {
                            if (nomeEquazione.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_myNcu].Equation[i].Label))
                            {
                                indiceEqu = i;
                                break;
                            }
                        }
                        if (indiceEqu >= 0)
                        {
                            // _A[1] is switched to the named node only when an equation was found
                            // there.
                            _A[1] = _myNcu;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 256; i++)
                        {
                            if (nomeEquazione.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label))
                            {
                                indiceEqu = i;
                                break;
                            }
                        }
                    }
                    if (indiceEqu >= 0)
                    {
                        // _A is an array, so the form receives the same array object and sees the
                        // switched node for as long as the dialog is open.
                        PanelAnchise.FormEquationList ft = new PanelAnchise.FormEquationList(ref _Main, ref _Ram_Globale, _A, indiceEqu);
                        ft.ShowDialog();
                    }
                    // The saved node index is restored after the modal dialog closes, whether or
                    // not an equation was found, so the rest of the control keeps working on its
                    // own node.
                    _A[1] = _BK;
                }
            }
        }
        private void btnCsv_Click(object sender, EventArgs e)
        {
            exportCsv();
        }
    }
}
