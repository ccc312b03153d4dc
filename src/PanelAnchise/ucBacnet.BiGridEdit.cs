using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PanelAnchise
{
    public partial class ucBacnet : UserControl
    {
        private void dgBI_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // Column 2 holds the point index. An empty or non-numeric edited cell gets back the
                // value captured on cell entry; otherwise every other row's value is parsed as an integer.
                int ValoreCorrente;
                if (!LeggiIndiceDigitato(dgBI, e.RowIndex, out ValoreCorrente)) return;
                bool Mess = false;
                for (int jj = 0; jj < dgBI.RowCount; jj++)
                {
                    if (jj != e.RowIndex)
                    {
                        if (ValoreCorrente == Convert.ToInt32(dgBI.Rows[jj].Cells[2].Value.ToString()))
                        { Mess = true; break; }
                    }
                }
                if (Mess)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 167, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restores the value captured on cell entry. A value of -1 means nothing was
                    // captured, and the duplicate is then left in place.
                    if (bckIndex != -1) { dgBI.Rows[e.RowIndex].Cells[2].Value = bckIndex; }
                }
                else
                {
                    // The grid is copied into the stored structure only once the index is unique.
                    FormToStructBi();
                }
            }
        }
        /// <summary>
        /// Remembers the index before editing so a rejected duplicate can be rolled back. Empty
        /// cells clear the backup.
        /// </summary>
        private void dgBI_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            { if (dgBI.Rows[e.RowIndex].Cells[2].Value != null) bckIndex = Convert.ToInt32(dgBI.Rows[e.RowIndex].Cells[2].Value.ToString()); else bckIndex = -1; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
