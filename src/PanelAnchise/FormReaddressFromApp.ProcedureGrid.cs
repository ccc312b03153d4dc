/*
 * Lets the user reorder rows of the loop grid by typing a row number into column 1. The
 * end-of-edit handler swaps the edited row's data with the row at the typed number, while each row
 * keeps its own number in column 1. It then mirrors the swap into LogiciRamStep1 and into the
 * Tpoint entries of _Ram_Globale.TempLoop[0], and finally calls controllaDifferenzaRamProcedure.
 * Mouse-move handlers show an I-beam cursor over column 1 of both grids.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormReaddressFromApp : Form
    {
        private void dgLoopFromProcedure_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                int Logical_partenza;
                // Input that is not a number, or is outside 1..RowCount, is replaced by the row's
                // own three-digit number and nothing else changes; for example, row index 4 shows
                // "005".
                if (!int.TryParse(Convert.ToString(dgLoopFromProcedure.Rows[e.RowIndex].Cells[1].Value), out Logical_partenza)
                    || Logical_partenza < 1 || Logical_partenza > dgLoopFromProcedure.RowCount)
                {
                    dgLoopFromProcedure.Rows[e.RowIndex].Cells[1].Value = (e.RowIndex + 1).ToString("000");
                    return;
                }
                int Logical_arrivo = 0;
                // Saves the edited row's cells so that the next two loops can swap them with the
                // target row. Column 1 is skipped throughout, so both rows keep their numbers.
                object[] oo = new object[dgLoopFromProcedure.ColumnCount];
                for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                {
                    if (i == 1)
                    {
                        //LASCIO Logical
                        continue;
                    }
                    oo[i] = dgLoopFromProcedure.Rows[e.RowIndex].Cells[i].Value;
                }
                for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                {
                    if (i == 1)
                    {
                        //LASCIO Logical
                        continue;
                    }
                    dgLoopFromProcedure.Rows[e.RowIndex].Cells[i].Value = dgLoopFromProcedure.Rows[Logical_partenza - 1].Cells[i].Value;
                }
                for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                {
                    if (i == 1)
                    {
                        //LASCIO Logical
                        continue;
                    }
                    dgLoopFromProcedure.Rows[Logical_partenza - 1].Cells[i].Value = oo[i];
                }

                // The typed value is overwritten with the row's own number, which becomes
                // Logical_arrivo.
                dgLoopFromProcedure.Rows[e.RowIndex].Cells[1].Value = (e.RowIndex + 1).ToString("000");
                Logical_arrivo = e.RowIndex + 1;

                dgLoopFromProcedure.ClearSelection();
                dgLoopFromProcedure.Rows[Logical_partenza - 1].Selected = true;

                // Swaps the two numbers wherever they appear in the list. Editing row 3 to 5 turns
                // a 5 into 3 and a 3 into 5; if only one of them appears, it takes the other's
                // value.
                if (LogiciRamStep1.Contains(Logical_partenza))
                {
                    int indice_trovato = LogiciRamStep1.IndexOf(Logical_partenza);
                    int indice_arrivo = -1;
                    if (LogiciRamStep1.Contains(Logical_arrivo))
                    {
                        indice_arrivo = LogiciRamStep1.IndexOf(Logical_arrivo);
                        LogiciRamStep1[indice_arrivo] = Logical_partenza;
                    }
                    LogiciRamStep1[indice_trovato] = Logical_arrivo;
                }
                else if (LogiciRamStep1.Contains(Logical_arrivo))
                {
                    int indice_trovato = LogiciRamStep1.IndexOf(Logical_arrivo);
                    LogiciRamStep1[indice_trovato] = Logical_partenza;
                }
                // A result of 255 is treated as no matching Tpoint, so that side is left
                // unchanged.
                Byte p = FindTempFromLogico(Convert.ToByte(Logical_arrivo));
                Byte q = FindTempFromLogico(Convert.ToByte(Logical_partenza));
                if (p != 255)
                {
                    _Ram_Globale.TempLoop[0].Tpoint[p].Logical = Convert.ToByte(Logical_partenza);
                }
                if (q != 255)
                {
                    _Ram_Globale.TempLoop[0].Tpoint[q].Logical = Convert.ToByte(Logical_arrivo);
                }
                controllaDifferenzaRamProcedure();
            }
        }
        private void dgFromApp_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Shows an I-beam over column 1, where row numbers are typed, and the default cursor
            // elsewhere.
            if (e.ColumnIndex == 1)
            {
                this.Cursor = Cursors.IBeam;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void dgLoopFromProcedure_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Applies the same cursor rule to the loop grid.
            if (e.ColumnIndex == 1)
            {
                this.Cursor = Cursors.IBeam;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, then lets the base
            // form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
