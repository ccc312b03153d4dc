/*
 * Recomputes standby and alarm load figures for the rows of two grids, dgLoop and dgConvenzionali,
 * each time a cell edit ends, and builds a DataSet from both grids for a print dialog. Each row
 * gets a per-unit coefficient or table lookup multiplied by the counts in its cells. Loop rows
 * pick their formula from a type code in column 5. Conventional rows pick theirs from their row
 * position. StampaConsumi calls RiempiDataSource, which copies the rows of both grids with a
 * positive count into one table, and then passes a copy of it to FormStampe along with values read
 * from the control's inputs and labels.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucConsumiLoop : UserControl
    {

        /// <summary>
        /// Runs after any cell in dgLoop leaves edit mode. An edit in column 2 may first replace
        /// the combo cells in columns 3 and 4. The method then recomputes columns 9 and 10 for
        /// every row, not only the edited one.
        /// </summary>
        private void dgLoop_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
			double cariStdBy, cariAlarm;
            // Only an edit of column 2, the count column, rebuilds the combo choices.
            if(e.ColumnIndex==2)
            {
                int nDispositivi;
                // Text that is not an integer is treated as 0 and written back, so the sums below
                // read a number from column 2.
                if (!int.TryParse(System.Convert.ToString(dgLoop.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out nDispositivi))
                {
                    nDispositivi = 0;
                    dgLoop.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                }
                // Columns 3 and 4 are turned into combo cells only when NumeroRilevatori is zero;
                // otherwise those cells keep their current type and value.
                if(NumeroRilevatori==0)
                {
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add();
                    DataColumn dc1 = new DataColumn("Indice", Type.GetType("System.String"));
                    DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));
                    ds1.Tables[0].Columns.Add(dc1);
                    ds1.Tables[0].Columns.Add(dc2);
                    DataGridViewComboBoxCell cell1;
                    DataGridViewComboBoxCell cell2;
                    // Builds choices 0 through nDispositivi inclusive. For example, a count of 3
                    // gives the rows 0, 1, 2 and 3, which is four choices. The values are kept as
                    // text because both columns are typed String.
                    for (int i = 0; i < nDispositivi + 1; i++)
                    {
                        object[] obj = new object[2];
                        obj[0] = i;
                        obj[1] = i;
                        ds1.Tables[0].Rows.Add(obj);
                    }
                    // Both new cells share the same table as their data source. Their initial
                    // Value "0" is a string, so it matches the String-typed ValueMember.
                    cell1 = new DataGridViewComboBoxCell();
                    cell2 = new DataGridViewComboBoxCell();
                    cell1.FlatStyle = FlatStyle.Flat;
                    cell1.DataSource = ds1.Tables[0];
                    cell1.DisplayMember = "Descrizione";
                    cell1.ValueMember = "Indice";
                    cell1.Value = "0";
                    cell2.FlatStyle = FlatStyle.Flat;
                    cell2.DataSource = ds1.Tables[0];
                    cell2.DisplayMember = "Descrizione";
                    cell2.ValueMember = "Indice";
                    cell2.Value = "0";
                    // Swapping in new cell objects drops whatever was chosen before in columns 3
                    // and 4 of this row, so both reset to 0.
                    dgLoop.Rows[e.RowIndex].Cells[3] = cell1;
                    dgLoop.Rows[e.RowIndex].Cells[4] = cell2;
                }
            }
            cariStdBy = 0;
            cariAlarm = 0;
            // Every row is recomputed on each edit. Both totals are reset at the top of each pass,
            // so the figures in a row depend only on that row's own cells.
            for (int k = 0; k < dgLoop.RowCount; k++)
            {
                cariStdBy = 0;
                cariAlarm = 0;
                // The type code in column 5 picks the coefficients. Standby is a coefficient times
                // column 2. Alarm is a coefficient times column 3, column 4, or both. For example,
                // with code "2" and columns 2, 3 and 4 holding 10, 3 and 2: standby = 0.45×10 =
                // 4.5 and alarm = 6.5×3 + 2.5×2 = 24.5. A code that matches no branch leaves both
                // totals at 0. Each row needs non-null numeric values in the cells it reads.
                if (dgLoop.Rows[k].Cells[5].Value.ToString() == "1")
                {
                    cariStdBy += 0.35 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 7.0 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "2")
                {
                    cariStdBy += 0.45 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 6.5 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                    cariAlarm += 2.5 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "3")
                {
                    cariStdBy += 0.45 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 7.0 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "4")
                {
                    // Code "4" uses the same cells as code "2" but with larger coefficients. For
                    // example, 2, 1 and 1 in columns 2, 3 and 4 give standby 6 and alarm 60 + 5.5
                    // = 65.5.
                    cariStdBy += 3 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 60 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                    cariAlarm += 5.5 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "5")
                {
                    cariStdBy += 0.4 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 0.4 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "6")
                {
                    cariStdBy += 5 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 13 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                    cariAlarm += 7 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "7")
                {
                    cariStdBy += 0.4 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    // Code "7" takes its alarm from column 4 only; column 3 is not read.
                    cariAlarm += 13 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "8")
                {
                    // Codes "8", "9" and "12" add only to standby, so their alarm stays 0.
                    cariStdBy += 0.5 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "9")
                {
                    cariStdBy += 0.5 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "10")
                {
                    cariStdBy += 0.25 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 6 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "11")
                {
                    cariStdBy += 0.35 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    cariAlarm += 5.3 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "12")
                {
                    cariStdBy += 0.45 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "13")
                {
                    cariStdBy += 0.4 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    // Column 6 holds an index into es0020, so it must lie within the bounds of
                    // that array.
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    // The alarm per unit in column 4 is the table value minus 6.0. For example,
                    // es0020[z] = 20 with column 4 at 2 gives (20−6)×2 = 28.
                    cariAlarm += (es0020[z] - 6.0) * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "14")
                {
                    cariStdBy += 0.4 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    // Column 8 set to −1 takes 6.0 off the table value. Any other value uses the
                    // full table value.
                    if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value.ToString()) == -1)
                        cariAlarm += (es0020[z] - 6.0) * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                    else
                        cariAlarm += es0020[z] * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "15")
                {
                    cariStdBy += 0.4 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    // Column 8 chooses an offset: −1 adds nothing, 0 adds 20.0 and 1 adds 40.0.
                    // Any other value leaves this row's alarm at 0.
                    if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == -1)
                        cariAlarm += es0020[z] * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                    else if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == 0)
                        cariAlarm += (es0020[z] + 20.0) * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                    else if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == 1)
                        cariAlarm += (es0020[z] + 40.0) * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "16")
                {
                    // Codes "16" and "18" use the same formula: 0.9 per unit for standby, and the
                    // consumiTono entry chosen by column 6 times column 4 for alarm.
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    cariAlarm += consumiTono[z] * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "17")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    double cons = 0.0;
                    // Column 8 at −1 picks the plain tone table and 0 picks the flash-low table.
                    // Every other value picks the flash-high table. Codes "17" and "19" share this
                    // rule.
                    if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == -1)
                        cons = consumiTono[z];
                    else if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == 0)
                        cons = consumiTonoFlashLow[z];
                    else
                        cons = consumiTonoFlashHigh[z];
                    cariAlarm += cons * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "18")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    cariAlarm += consumiTono[z] * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "19")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    double cons = 0.0;
                    if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == -1)
                        cons = consumiTono[z];
                    else if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == 0)
                        cons = consumiTonoFlashLow[z];
                    else
                        cons = consumiTonoFlashHigh[z];
                    cariAlarm += cons * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }

                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "20")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    // Codes "20" and "21" mirror "16" and "17" but read the _Low family of tables.
                    cariAlarm += consumiTono_Low[z] * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                else if (dgLoop.Rows[k].Cells[5].Value.ToString() == "21")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgLoop.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgLoop.Rows[k].Cells[6].Value);
                    double cons = 0.0;
                    if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == -1)
                        cons = consumiTono_Low[z];
                    else if (System.Convert.ToInt32(dgLoop.Rows[k].Cells[8].Value) == 0)
                        cons = consumiTono_LowFlashLow[z];
                    else
                        cons = consumiTono_LowFlashHigh[z];
                    cariAlarm += cons * System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString());
                }
                // Column 9 is always overwritten. Column 10 gets the alarm total when column 3 or
                // column 4 is positive, and 0 when both are zero. If neither case holds, as with a
                // negative value and no positive one, column 10 keeps its previous value.
                dgLoop.Rows[k].Cells[9].Value = cariStdBy;
                if (System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString()) > 0 || System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString()) > 0)
                    dgLoop.Rows[k].Cells[10].Value = cariAlarm;
                else if (System.Convert.ToDouble(dgLoop.Rows[k].Cells[4].Value.ToString()) == 0 && System.Convert.ToDouble(dgLoop.Rows[k].Cells[3].Value.ToString()) == 0)
                    dgLoop.Rows[k].Cells[10].Value = 0;
            }
        }
        /// <summary>
        /// Recomputes columns 6 and 7 of every row of dgConvenzionali after any cell edit. The row
        /// position, not a type column, selects the formula. Rows 0–3 use the consumiTono family
        /// and rows 4–5 use the _Low family. Any row from index 6 on gets 0 in both columns.
        /// </summary>
        private void dgConvenzionali_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double cariStdBy;
            double cariAlarm;
            cariStdBy = 0;
            cariAlarm = 0;

            for (int k = 0; k < dgConvenzionali.RowCount; k++)
            {
                cariStdBy = 0;
                cariAlarm = 0;
                // Comparing k's text with "0" is the same as testing k == 0.
                if (k.ToString() == "0")
                {
                    // In this grid, column 2 is the count for standby, column 3 the count for
                    // alarm, column 4 the tone index and column 5 the flash setting. For example,
                    // 4 units at 0.9 give a standby of 3.6.
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[4].Value);
                    cariAlarm += consumiTono[z] * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString());
                }
                else if (k.ToString() == "1")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[4].Value);
                    double cons = 0.0;
                    // The flash rule matches the loop grid: −1 plain, 0 flash-low, any other value
                    // flash-high.
                    if (System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[5].Value) == -1)
                        cons = consumiTono[z];
                    else if (System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[5].Value) == 0)
                        cons = consumiTonoFlashLow[z];
                    else
                        cons = consumiTonoFlashHigh[z];
                    cariAlarm += cons * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString());
                }
                else if (k.ToString() == "2")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[4].Value);
                    cariAlarm += consumiTono[z] * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString());
                }
                else if (k.ToString() == "3")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[4].Value);
                    double cons = 0.0;
                    if (System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[5].Value) == -1)
                        cons = consumiTono[z];
                    else if (System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[5].Value) == 0)
                        cons = consumiTonoFlashLow[z];
                    else
                        cons = consumiTonoFlashHigh[z];
                    cariAlarm += cons * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString());
                }

                // This starts a new if chain, but k can match only one of the tests, so rows 0–3
                // never reach these branches.
                if (k.ToString() == "4")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[4].Value);
                    cariAlarm += consumiTono_Low[z] * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString());
                }
                else if (k.ToString() == "5")
                {
                    cariStdBy += 0.9 * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[2].Value.ToString());
                    int z = System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[4].Value);
                    double cons = 0.0;
                    if (System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[5].Value) == -1)
                        cons = consumiTono_Low[z];
                    else if (System.Convert.ToInt32(dgConvenzionali.Rows[k].Cells[5].Value) == 0)
                        cons = consumiTono_LowFlashLow[z];
                    else
                        cons = consumiTono_LowFlashHigh[z];
                    cariAlarm += cons * System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString());
                }
                dgConvenzionali.Rows[k].Cells[6].Value = cariStdBy;
                // Column 7 shows the alarm total only when column 3 is positive; otherwise it
                // shows 0.
                if (System.Convert.ToDouble(dgConvenzionali.Rows[k].Cells[3].Value.ToString()) > 0)
                    dgConvenzionali.Rows[k].Cells[7].Value = cariAlarm;
                else
                    dgConvenzionali.Rows[k].Cells[7].Value = 0;
            }
        }

        /// <summary>
        /// Every value change in dgLoop, including those made by the recalculation above, calls
        /// CheckConsumi.
        /// </summary>
        private void dgLoop_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CheckConsumi();
        }

        /// <summary>
        /// When attached to the grid's DataError event, this empty body drops conversion and
        /// formatting errors instead of letting the grid show its default error dialog.
        /// </summary>
        private void dgConvenzionali_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Same as the handler above, for dgLoop.
        /// </summary>
        private void dgLoop_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            StampaConsumi();
        }
        /// <summary>
        /// Builds the print data and opens FormStampe only when the table has at least one row. Any
        /// exception is logged with its message only, and no dialog is shown.
        /// </summary>
        public void StampaConsumi()
        {
            try
            {
                FormStampe f = new FormStampe(_Ram_Globale,_DatiGlobali);
                DataSet ds;
                ds = new DataSet();
                // The DataSet created just above is replaced by the one that RiempiDataSource
                // returns.
                ds = RiempiDataSource();
                if (ds.Tables[0].Rows.Count > 0)
                {

                    // The form receives a copy, so later changes to ds do not reach it.
                    f.dsMain = ds.Copy();
                    f.tipo = 15;
                    // The title ends with the loop label addressed by _A[0], _A[1], _A[3] and
                    // _A[4], plus a 1-based loop number; for example, _A[4] = 2 shows "(L 3)".
                    f.Titolo = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 126, true).ToUpper() + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label + " (L " + Convert.ToString(_A[4] + 1) + ")";
                    // The order of par entries matters to the receiving form: standby load, alarm
                    // load, selected section, length, then the five result labels.
                    f.par.Add(nudCaricoStandBy.Value.ToString());
                    f.par.Add(nudCaricoAllarm.Value.ToString());
                    f.par.Add(cmbSezione.SelectedValue.ToString());
                    f.par.Add(nudLungezza.Value.ToString());
                    f.par.Add(lblRis1.Text.ToString());
                    f.par.Add(lblRis1_2.Text.ToString());
                    f.par.Add(lblRis2.Text.ToString());
                    f.par.Add(lblRis3.Text.ToString());
                    f.par.Add(lblRis4.Text.ToString());
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Builds a single table named "DataFromDGV". Conventional rows come first, then loop rows.
        /// A row is added only when its count in column 2 converts to an integer above 0.
        /// </summary>
        public DataSet RiempiDataSource()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("DataFromDGV");
            DataGridViewTextBoxColumn gvcText = new DataGridViewTextBoxColumn();
            DataGridViewImageColumn gvcImage = new DataGridViewImageColumn();
            DataGridViewTextBoxColumn gvcText2 = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn gvcText3 = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn gvcText3_2 = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn gvcText4 = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn gvcText5 = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn gvcText6 = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn gvcText7 = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn gvcText8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gvcText9 = new DataGridViewTextBoxColumn();
            // The table's column order must match the loop grid's column indexes, because loop
            // rows are copied by cell ColumnIndex.
            DataColumn dcDevice = new DataColumn("Device", Type.GetType("System.String"));
            DataColumn dcImage = new DataColumn("img", Type.GetType("System.Byte[]"));
            DataColumn dcNumero = new DataColumn("Numero", Type.GetType("System.String"));
            DataColumn dcDevActive = new DataColumn("DeviceActive", Type.GetType("System.String"));
            DataColumn dcOutActive = new DataColumn("OutActive", Type.GetType("System.String"));
            DataColumn dcTipo = new DataColumn("Tipo", Type.GetType("System.String"));
            DataColumn dcTono = new DataColumn("Tono", Type.GetType("System.String"));
            DataColumn dcLivello = new DataColumn("Livello", Type.GetType("System.String"));
            DataColumn dcFlash = new DataColumn("Flash", Type.GetType("System.String"));
            DataColumn dcStdBy = new DataColumn("Stdby", Type.GetType("System.String"));
            DataColumn dcAllarm = new DataColumn("Allarm", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dcDevice);
            ds.Tables[0].Columns.Add(dcImage);
            ds.Tables[0].Columns.Add(dcNumero);
            ds.Tables[0].Columns.Add(dcDevActive);
            ds.Tables[0].Columns.Add(dcOutActive);
            ds.Tables[0].Columns.Add(dcTipo);
            ds.Tables[0].Columns.Add(dcTono);
            ds.Tables[0].Columns.Add(dcLivello);
            ds.Tables[0].Columns.Add(dcFlash);
            ds.Tables[0].Columns.Add(dcStdBy);
            ds.Tables[0].Columns.Add(dcAllarm);

            // Conventional rows are remapped: grid cells 3, 4 and 5 go to OutActive, Tono and
            // Flash, and cells 6 and 7 go to Stdby and Allarm. DeviceActive, Tipo and Livello are
            // filled with "0".
            foreach (DataGridViewRow Row in dgConvenzionali.Rows)
            {
                object[] obj = new object[11];
                obj[0] = Row.Cells[0].Value;
                // Cell 1 must hold an Image. It is stored as GIF bytes to fit the Byte[] column.
                Image img = (Image)Row.Cells[1].Value;
                MemoryStream stream = new MemoryStream();
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
                obj[1] = stream.ToArray();
                obj[2] = Row.Cells[2].Value;
                obj[3] = "0";
                obj[4] = Row.Cells[3].Value;
                obj[5] = "0";
                obj[6] = Row.Cells[4].Value;
                obj[7] = "0";
                obj[8] = Row.Cells[5].Value;
                obj[9] = Row.Cells[6].Value;
                obj[10] = Row.Cells[7].Value;
                // Convert.ToInt32 parses the count, so a text count of "0" skips the row.
                if (System.Convert.ToInt32(obj[2]) > 0)
                    ds.Tables[0].Rows.Add(obj);
            }
            foreach (DataGridViewRow Row in dgLoop.Rows)
            {
                object[] obj = new object[11];
                int i = 0;
                // Each cell goes to the slot given by its ColumnIndex, and the slot array has 11
                // entries, so dgLoop rows must have at most 11 cells. The counter i skips the
                // value copy for the second cell, which is converted to GIF bytes instead.
                foreach (DataGridViewCell drow in Row.Cells)
                {
                    if (i != 1)
                        obj[drow.ColumnIndex] = drow.Value;
                    else
                    {
                        Image img = (Image)drow.Value;
                        MemoryStream stream = new MemoryStream();
                        img.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
                        obj[1] = stream.ToArray();
                    }
                    i++;
                }
                if (System.Convert.ToInt32(obj[2]) > 0)
                    ds.Tables[0].Rows.Add(obj);
            }
            return ds;
        }

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. The base class is
            // always called so that it can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
