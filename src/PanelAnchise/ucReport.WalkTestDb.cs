/*
 * Fills the dgWalkTest grid with one row per logged device entry, taken either from the in-memory
 * logger of the node selected by _A or from rows of a DataSet passed in. Both paths build an
 * 11-column string DataTable first. Each entry's block number is split into a module index (block
 * / 2) and a loop index (block % 2), and these with the point pick the loop, device and zone whose
 * labels, serial and type fill the row. The table is then copied cell by cell into freshly rebuilt
 * grid columns, which both paths style the same way. A button handler also marks the node's
 * initial check list as present and opens FormA1 modally on the shared _Ram_Globale data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ionic.Zip;
using static PanelAnchise.AnchiseGeneral;
using NLog;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        /// <summary>
        /// Rebuilds the grid from logger elements in the inclusive index range cmbDal..cmbAl of
        /// node _A[1] in cluster _A[0], keeping only elements whose EventId is 232; if the start
        /// index is above the end index no rows are added.
        /// </summary>
        private void cmbDal_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();
            // The eleven columns are in the same order as the row arrays and grid columns built
            // below, and every access that follows is by position, so all three must be changed
            // together.
            DataColumn c1 = new DataColumn("Address", Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Loop", Type.GetType("System.String"));
            DataColumn c3 = new DataColumn("Loop/Address", Type.GetType("System.String"));
            DataColumn c4 = new DataColumn("SerialNumber", Type.GetType("System.String"));
            DataColumn c5 = new DataColumn("Label", Type.GetType("System.String"));
            DataColumn c6 = new DataColumn("Zona", Type.GetType("System.String"));
            DataColumn c7 = new DataColumn("DateStamp", Type.GetType("System.String"));
            DataColumn c8 = new DataColumn("TimeStamp", Type.GetType("System.String"));
            DataColumn c9 = new DataColumn("Type", Type.GetType("System.String"));
            DataColumn c10 = new DataColumn("NLoop", Type.GetType("System.String"));
            DataColumn c11 = new DataColumn("NModule", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            ds.Tables[0].Columns.Add(c3);
            ds.Tables[0].Columns.Add(c4);
            ds.Tables[0].Columns.Add(c5);
            ds.Tables[0].Columns.Add(c6);
            ds.Tables[0].Columns.Add(c7);
            ds.Tables[0].Columns.Add(c8);
            ds.Tables[0].Columns.Add(c9);
            ds.Tables[0].Columns.Add(c10);
            ds.Tables[0].Columns.Add(c11);

            // Both bounds are parsed from the combo values on every pass; a non-numeric value
            // throws FormatException and a null SelectedValue throws. Example: start 10 and end 12
            // read elements 10, 11 and 12.
            for (int i = Convert.ToInt32(cmbDal.SelectedValue.ToString()); i <= Convert.ToInt32(cmbAl.SelectedValue.ToString()); i++)
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].EventId == 232)
                {
                    // Two loops share one module: block 5 gives module 2 (5 / 2) and loop 1 (5 %
                    // 2), shown later as loop "2". Convert.ToByte throws OverflowException for a
                    // block outside 0..255.
                    byte iModPrg = Convert.ToByte(Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].Block) / 2);
                    byte iLoopPrg = Convert.ToByte(Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].Block) % 2);

                    // The point is both the device index within the loop and the displayed
                    // address.
                    byte PointPrg = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].Point);

                    // Index 0 is the zero-padded point (7 becomes "007"), index 2 joins the
                    // one-based loop and point as "2/007", and the zone label is found through the
                    // device's Zona index. Indexes 6 and 7 are placeholders filled from the
                    // timestamp below; the two byte indexes at the end go into string columns and
                    // are stored as text.
                    object[] row = { PointPrg.ToString("000"),
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Label,
                                   (iLoopPrg + 1).ToString() + "/" + PointPrg.ToString("000"),
                                   AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].SerialNumber.ToString(), MAX_NUM_READ, 16),
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].CommonLinePrg.Label,
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].CommonLinePrg.Zona].Label,
                                   "",
                                   "",
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].CommonLinePrg.Type,
                                   iLoopPrg,
                                   iModPrg
                    };

                    // TimeDate is a count of seconds turned into a DateTime by SecondsToDateTime;
                    // the date and time texts then follow the current culture's short date and
                    // short time ("t") patterns.
                    DateTime dataConv = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[i].TimeDate);
                    row[6] = dataConv.ToShortDateString();
                    row[7] = dataConv.ToString("t");
                    ds.Tables[0].Rows.Add(row);
                }

            // Clearing the columns also empties the grid's rows, so each call starts from an empty
            // grid instead of adding to the previous result.
            dgWalkTest.Columns.Clear();
            dgWalkTest.Columns.Add("Address", "Address");
            dgWalkTest.Columns.Add("Loop", "Loop");
            dgWalkTest.Columns.Add("Loop/Address", "Loop/Address");
            dgWalkTest.Columns.Add("SerialNumber", "SerialNumber");
            dgWalkTest.Columns.Add("Label", "Label");
            dgWalkTest.Columns.Add("Zona", "Zona");
            dgWalkTest.Columns.Add("DateStamp", "DateStamp");
            dgWalkTest.Columns.Add("TimeStamp", "TimeStamp");
            dgWalkTest.Columns.Add("Type", "Type");
            dgWalkTest.Columns.Add("NLoop", "NLoop");
            dgWalkTest.Columns.Add("NModule", "NModule");

            // The grid must be unbound for Rows.Add to work; adding rows to a bound DataGridView
            // throws InvalidOperationException.
            dgWalkTest.DataSource = null;
            // Grid row i matches table row i because the grid was emptied above.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                dgWalkTest.Rows.Add();
                dgWalkTest.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                dgWalkTest.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                dgWalkTest.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
                dgWalkTest.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();
                dgWalkTest.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i][4].ToString();
                dgWalkTest.Rows[i].Cells[5].Value = ds.Tables[0].Rows[i][5].ToString();
                dgWalkTest.Rows[i].Cells[6].Value = ds.Tables[0].Rows[i][6].ToString();
                dgWalkTest.Rows[i].Cells[7].Value = ds.Tables[0].Rows[i][7].ToString();
                dgWalkTest.Rows[i].Cells[8].Value = ds.Tables[0].Rows[i][8].ToString();
                dgWalkTest.Rows[i].Cells[9].Value = ds.Tables[0].Rows[i][9].ToString();
                dgWalkTest.Rows[i].Cells[10].Value= ds.Tables[0].Rows[i][10].ToString();
                // Only the date and time cells of each row get the crimson background.
                dgWalkTest.Rows[i].Cells[6].Style.BackColor = Color.Crimson;
                dgWalkTest.Rows[i].Cells[7].Style.BackColor = Color.Crimson;
            }

            // The Loop/Address and SerialNumber columns cannot be sorted by clicking their
            // headers.
            dgWalkTest.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgWalkTest.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int i = 0; i < dgWalkTest.Columns.Count; i++)
                dgWalkTest.Columns[i].ReadOnly = true;

            // Widths are set by position: Loop/Address, SerialNumber and Label.
            dgWalkTest.Columns[2].Width = 100;
            dgWalkTest.Columns[3].Width = 140;
            dgWalkTest.Columns[4].Width = 200;

            // NLoop and NModule stay in each row as hidden cells holding the loop and module
            // indexes used to build it.
            dgWalkTest.Columns[9].Visible = false;
            dgWalkTest.Columns[10].Visible = false;

            dgWalkTest.Columns[0].ReadOnly = true;
            // The Address and Loop columns get a distinct background colour.
            dgWalkTest.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
            dgWalkTest.Columns[1].ReadOnly = true;
            dgWalkTest.Columns[1].DefaultCellStyle.BackColor = Color.LightSteelBlue;

            dgWalkTest.AllowUserToDeleteRows = false;
            dgWalkTest.AllowUserToResizeRows = false;

            // Selected cells show white text on DodgerBlue.
            dgWalkTest.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
            dgWalkTest.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            // Removes any default selection so no row appears selected after the rebuild.
            dgWalkTest.ClearSelection();


        }


        /// <summary>
        /// Rebuilds the same grid from dsDB.Tables[0], which must have BLOCK, POINT and TIMEDATE
        /// columns; every row is considered, with no event filter, and rows are skipped only by the
        /// point check below.
        /// </summary>
        public void RiempiGridWalkTestDB(DataSet dsDB)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Address", Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Loop", Type.GetType("System.String"));
            DataColumn c3 = new DataColumn("Loop/Address", Type.GetType("System.String"));
            DataColumn c4 = new DataColumn("SerialNumber", Type.GetType("System.String"));
            DataColumn c5 = new DataColumn("Label", Type.GetType("System.String"));
            DataColumn c6 = new DataColumn("Zona", Type.GetType("System.String"));
            DataColumn c7 = new DataColumn("DateStamp", Type.GetType("System.String"));
            DataColumn c8 = new DataColumn("TimeStamp", Type.GetType("System.String"));
            DataColumn c9 = new DataColumn("Type", Type.GetType("System.String"));
            DataColumn c10 = new DataColumn("NLoop", Type.GetType("System.String"));
            DataColumn c11 = new DataColumn("NModule", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            ds.Tables[0].Columns.Add(c3);
            ds.Tables[0].Columns.Add(c4);
            ds.Tables[0].Columns.Add(c5);
            ds.Tables[0].Columns.Add(c6);
            ds.Tables[0].Columns.Add(c7);
            ds.Tables[0].Columns.Add(c8);
            ds.Tables[0].Columns.Add(c9);
            ds.Tables[0].Columns.Add(c10);
            ds.Tables[0].Columns.Add(c11);

            for (int i = 0; i < dsDB.Tables[0].Rows.Count; i++)
            {
                // BLOCK is read as text and parsed with Convert.ToByte, so a value that is not a
                // number from 0 to 255 throws; module and loop come from it as in the logger path.
                byte iModPrg = Convert.ToByte(Convert.ToByte(dsDB.Tables[0].Rows[i]["BLOCK"].ToString()) / 2);
                byte iLoopPrg = Convert.ToByte(Convert.ToByte(dsDB.Tables[0].Rows[i]["BLOCK"].ToString()) % 2);

                // A POINT above 241 leaves PointPrg at 0, and rows with point 0 are skipped below.
                // Example: POINT 250 gives 0 and the row is dropped, POINT 12 gives device 12. A
                // negative POINT passes the check and then throws in Convert.ToByte.
                byte PointPrg = 0;
                if (Convert.ToInt32(dsDB.Tables[0].Rows[i]["POINT"].ToString()) <= 241)
                    PointPrg = Convert.ToByte(dsDB.Tables[0].Rows[i]["POINT"].ToString());

                if (PointPrg > 0)
                {
                    // Built in the same column order as the logger path, with the timestamp
                    // placeholders at indexes 6 and 7.
                    object[] row = { PointPrg.ToString("000"),
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Label,
                                   (iLoopPrg + 1).ToString() + "/" + PointPrg.ToString("000"),
                                   AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].SerialNumber.ToString(), MAX_NUM_READ, 16),
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].CommonLinePrg.Label,
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].CommonLinePrg.Zona].Label,
                                   "",
                                   "",
                                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iModPrg].LoopPrg[iLoopPrg].Device[PointPrg].CommonLinePrg.Type,
                                   iLoopPrg,
                                   iModPrg
                    };

                    // TIMEDATE is parsed as an unsigned 32-bit seconds value, so a negative or too
                    // large value throws.
                    DateTime dataConv = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[i]["TIMEDATE"].ToString()));
                    row[6] = dataConv.ToShortDateString();
                    row[7] = dataConv.ToString("t");
                    ds.Tables[0].Rows.Add(row);
                }
            }

            // From here on the grid is rebuilt and styled exactly as in
            // cmbDal_SelectionChangeCommitted; changes to one copy have to be made in the other
            // too.
            dgWalkTest.Columns.Clear();
            dgWalkTest.Columns.Add("Address", "Address");
            dgWalkTest.Columns.Add("Loop", "Loop");
            dgWalkTest.Columns.Add("Loop/Address", "Loop/Address");
            dgWalkTest.Columns.Add("SerialNumber", "SerialNumber");
            dgWalkTest.Columns.Add("Label", "Label");
            dgWalkTest.Columns.Add("Zona", "Zona");
            dgWalkTest.Columns.Add("DateStamp", "DateStamp");
            dgWalkTest.Columns.Add("TimeStamp", "TimeStamp");
            dgWalkTest.Columns.Add("Type", "Type");
            dgWalkTest.Columns.Add("NLoop", "NLoop");
            dgWalkTest.Columns.Add("NModule", "NModule");

            // Unbinding is needed before Rows.Add, as in the logger path.
            dgWalkTest.DataSource = null;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                dgWalkTest.Rows.Add();
                dgWalkTest.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                dgWalkTest.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                dgWalkTest.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
                dgWalkTest.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();
                dgWalkTest.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i][4].ToString();
                dgWalkTest.Rows[i].Cells[5].Value = ds.Tables[0].Rows[i][5].ToString();
                dgWalkTest.Rows[i].Cells[6].Value = ds.Tables[0].Rows[i][6].ToString();
                dgWalkTest.Rows[i].Cells[7].Value = ds.Tables[0].Rows[i][7].ToString();
                dgWalkTest.Rows[i].Cells[8].Value = ds.Tables[0].Rows[i][8].ToString();
                dgWalkTest.Rows[i].Cells[9].Value = ds.Tables[0].Rows[i][9].ToString();
                dgWalkTest.Rows[i].Cells[10].Value = ds.Tables[0].Rows[i][10].ToString();
                dgWalkTest.Rows[i].Cells[6].Style.BackColor = Color.Crimson;
                dgWalkTest.Rows[i].Cells[7].Style.BackColor = Color.Crimson;
            }

            // The same columns are made unsortable, read-only and sized as in the logger path.
            dgWalkTest.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgWalkTest.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int i = 0; i < dgWalkTest.Columns.Count; i++)
                dgWalkTest.Columns[i].ReadOnly = true;

            dgWalkTest.Columns[2].Width = 100;
            dgWalkTest.Columns[3].Width = 140;
            dgWalkTest.Columns[4].Width = 200;

            // Hidden loop and module index columns, as in the logger path.
            dgWalkTest.Columns[9].Visible = false;
            dgWalkTest.Columns[10].Visible = false;

            dgWalkTest.Columns[0].ReadOnly = true;
            dgWalkTest.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
            dgWalkTest.Columns[1].ReadOnly = true;
            dgWalkTest.Columns[1].DefaultCellStyle.BackColor = Color.LightSteelBlue;

            dgWalkTest.AllowUserToDeleteRows = false;
            dgWalkTest.AllowUserToResizeRows = false;

            // The same selection colours, and no initial selection.
            dgWalkTest.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
            dgWalkTest.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            dgWalkTest.ClearSelection();
        }

        /// <summary>
        /// Marks the node's initial check list as present and opens FormA1 as a modal dialog over
        /// the shared data.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // presente is set before the form is created, so FormA1 sees the check list as
                // present when it opens.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.presente = 1;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica == 1)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica = 1;

                // _Ram_Globale is passed by ref, so FormA1 can replace the object this control
                // holds; ShowDialog blocks until the form closes.
                FormA1 F = new FormA1(ref _Ram_Globale, _DatiGlobali, _A);
                F.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
