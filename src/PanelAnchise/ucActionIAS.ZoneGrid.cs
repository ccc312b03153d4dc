/*
 * Builds a zone grid with a read-only label column and one image column, one row per audio zone of
 * the node selected by _A; OK passes the selected action's ZonesMask by ref to AudioZoneToStruct,
 * while Cancel only hides the panel.
 */
using System;
using static PanelAnchise.AnchiseGeneral;
using NLog;
using System.Windows.Forms;
using PanelAnchise.Properties;

namespace PanelAnchise
{
    public partial class ucActionIAS : UserControl
    {
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {
            // Clearing first means repeated calls rebuild the grid instead of adding more columns.
            dg.Columns.Clear();

            dg.Columns.Add("ZoneAudio", "ZoneAudio");
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns[dg.ColumnCount - 1].Width = 205;
            // With columnCount fixed at 1, each row has cell 0 for the label and cell 1 for the
            // image.
            int columnCount = 1;
            for (int c = 0; c < columnCount; c++)
            {
                DataGridViewImageColumn IC = new DataGridViewImageColumn();
                IC.HeaderText = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 103, true) + " " +
                                c.ToString();
                IC.Width = 40;
                IC.Image = imageList2.Images[0];
                IC.Tag = "false";
                dg.Columns.Add(IC);
                // This width of 30 replaces the 40 set on IC before it was added.
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }

            dg.ColumnHeadersVisible = false;
            for (int r = 0; r < numZone; r++)
            {
                dg.Rows.Add();
                // AudioZone is indexed by r, so numZone above that array's length throws.
                dg.Rows[r].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[r].Label;
                for (int c = 0; c < columnCount; c++)
                {
                    dg.Rows[r].Cells[c + 1].Tag = "false";
                }
            }

            if (dg.ColumnCount > 0)
            {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dg.ColumnCount > 1) dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlZoneAudio.Visible = false;
            // oldRow picks which ActionIAS entry receives the mask.
            AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.ZonesMask);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlZoneAudio.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The components are disposed only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
