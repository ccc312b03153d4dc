/*
 * Lets the user reorder the event types of one panel and stores that order as priority bytes in
 * the shared _Ram_Globale structure. The panel is either a node's own panel or one of its
 * repeaters. On Load, one of two fill methods reads ActiveEvtPriority for eight event slots, sorts
 * them by descending value into the grid, and hides the index and value columns so only
 * descriptions show. The up and down buttons swap whole rows through Swap, and the selection moves
 * with the row. When the form closes, by any path, FormClosed turns each row's position back into
 * a priority and writes it into the same array it was read from, so IndexRepeater and _A must not
 * change between Load and close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class FormEventPriority : Form
    {
        public FormMain _Main;
        /// <summary>
        /// Starts as an empty instance, but the constructor replaces it with the owner form's
        /// _DatiGlobali, which ImpostaLingua and both fill methods use to look up strings.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Path to the edited panel: _A[0] indexes LanCluster and _A[1] indexes Nodo; only these
        /// two entries are read.
        /// </summary>
        public int[] _A;
        public int _index = -1;
        public string _type = "";
        /// <summary>
        /// Zero targets the node's own Panel; any other value targets
        /// Repeater[IndexRepeater].Panel. The constructor does not set it, so the caller must
        /// assign it before the form is shown, because Load reads it.
        /// </summary>
        public int IndexRepeater = 0;
       
        /// <summary>
        /// Order matters: _DatiGlobali must be assigned before ImpostaLingua runs, since the title
        /// lookup reads it. The grid is not filled here but in Load, after the caller has had a
        /// chance to set IndexRepeater.
        /// </summary>
        public FormEventPriority(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Main = Main;
            _DatiGlobali = Main._DatiGlobali;
            ImpostaLingua();

            ImpostaGrafica();
            Icon = _Ram_Globale.Icona;
        }
        private void ImpostaLingua()
        {
            lblTitle.Text = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 107, true);
        }

        /// <summary>
        /// Applies the shared colour scheme to the form and the grid style to dgEvent, then forces
        /// a repaint so the new colours show at once.
        /// </summary>
        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgEvent, false, false);
            Refresh();
            Invalidate();
        }


        /// <summary>
        /// Closing by this button still runs FormClosed, which writes the current row order back
        /// into the priority array.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rows are read in display order, so priority comes from position: with the eight rows,
        /// index 0 becomes |0-11| = 11 and index 7 becomes |7-11| = 4. The hidden column 0 holds
        /// the slot number, which Convert.ToByte also parses when Swap has turned it into a string.
        /// </summary>
        private void FormEventPriority_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (IndexRepeater == 0)
            {
                foreach (DataGridViewRow Riga in dgEvent.Rows)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[Convert.ToByte(Riga.Cells[0].Value)] = Convert.ToByte(Math.Abs(Riga.Index - 11));
                }

                // Slots 1, 8 and 9 have no row of their own: slot 1 takes slot 0's new priority
                // and slots 8 and 9 take slot 10's.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[0];
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[10];
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[9] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[10];
            }
            else
            {
                // Same write-back as above, aimed at the selected repeater's panel instead of the
                // node's own.
                foreach (DataGridViewRow Riga in dgEvent.Rows)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[Convert.ToByte(Riga.Cells[0].Value)] = Convert.ToByte(Math.Abs(Riga.Index - 11));
                }
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[0];
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[10];
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[9] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[10];
            }

        }

        /// <summary>
        /// Builds an eight-row table for slots 0, 2, 3, 4, 5, 6, 7 and 10 of the node panel's
        /// ActiveEvtPriority, each holding the slot number, a looked-up description and the current
        /// priority. It then copies the rows into the grid in descending priority order.
        /// </summary>
        public void RiempiGridAction(ref DataGridView dg)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn colIndex;
            DataColumn colDes;
            DataColumn colDoApriori;
            // The table columns are typed Int32 so the DataView sort on Value compares numbers,
            // not text.
            colIndex = new DataColumn("Indice", Type.GetType("System.Int32"));
            colDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            colDoApriori = new DataColumn("Value", Type.GetType("System.Int32"));
            ds.Tables[0].Columns.Add(colIndex);
            ds.Tables[0].Columns.Add(colDes);
            ds.Tables[0].Columns.Add(colDoApriori);

            //******** RIGA MEMORIA
            object[] row0 = new object[3];
            row0[0] = 0;
            row0[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 102, true);
            row0[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[0];
            ds.Tables[0].Rows.Add(row0);

            //******** RIGA olocale
            object[] row2 = new object[3];
            row2[0] = 2;
            row2[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 103, true);
            row2[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[2];
            ds.Tables[0].Rows.Add(row2);

            object[] row3 = new object[3];
            row3[0] = 3;
            row3[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 104, true);
            row3[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[3];
            ds.Tables[0].Rows.Add(row3);

            //******** RIGA MODEM
            object[] row4 = new object[3];
            row4[0] = 4;
            row4[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 105, true);
            row4[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[4];
            ds.Tables[0].Rows.Add(row4);
            //******** RIGA TRASF
            object[] row5 = new object[3];
            row5[0] = 5;
            row5[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 106, true);
            row5[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[5];
            ds.Tables[0].Rows.Add(row5);
            //******** RIGA GSM
            object[] row6 = new object[3];
            row6[0] = 6;
            row6[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 107, true);
            row6[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[6];
            ds.Tables[0].Rows.Add(row6);
            //******** RIGA GPRS
            object[] row7 = new object[3];
            row7[0] = 7;
            row7[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 108, true);
            row7[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[7];
            ds.Tables[0].Rows.Add(row7);
            object[] row12 = new object[3];
            row12[0] = 10;
            row12[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 109, true);
            row12[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Panel.ActiveEvtPriority[10];
            ds.Tables[0].Rows.Add(row12);

            // Sorting by Value descending puts the highest current priority at the top, which
            // matches FormClosed giving the top row the largest value.
            DataView dv = new DataView(ds.Tables[0]);
            dv.Sort = "Value DESC";

            // The grid is rebuilt from scratch, so calling this again drops any reordering not yet
            // written back.
            dg.Rows.Clear();
            dg.Columns.Clear();
            dg.Columns.Add("Index", "Index");
            dg.Columns.Add("Event", StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 100, true));
            dg.Columns.Add("Value", "Value");
            foreach (DataRowView dv1 in dv)
            {
                dg.Rows.Add();
                dg.Rows[dg.Rows.Count - 1].Cells[0].Value = dv1[0];
                dg.Rows[dg.Rows.Count - 1].Cells[1].Value = dv1[1];
                dg.Rows[dg.Rows.Count - 1].Cells[2].Value = dv1[2];
            }
            // Index and Value are hidden but kept: FormClosed reads the slot number from column 0,
            // and Swap moves all three cells together.
            dg.Columns[0].Visible = false;
            dg.Columns[1].Width = 200;
            dg.Columns[2].Visible = false;

        }

        /// <summary>
        /// Load fires when the form is first shown, so IndexRepeater must already hold its final
        /// value here; it picks which panel's priorities fill the grid.
        /// </summary>
        private void FormEventPriority_Load(object sender, EventArgs e)
        {
            if (IndexRepeater == 0)
                RiempiGridAction(ref dgEvent);
            else
                RiempiGridActionRepeater(ref dgEvent);
        }

        /// <summary>
        /// Same table layout, slot set and sort as RiempiGridAction, but it reads from
        /// Repeater[IndexRepeater].Panel, so IndexRepeater must be a valid repeater index.
        /// </summary>
        public void RiempiGridActionRepeater(ref DataGridView dg)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn colIndex;
            DataColumn colDes;
            DataColumn colDoApriori;
            colIndex = new DataColumn("Indice", Type.GetType("System.Int32"));
            colDes = new DataColumn("Descrizione", Type.GetType("System.String"));
            colDoApriori = new DataColumn("Value", Type.GetType("System.Int32"));
            ds.Tables[0].Columns.Add(colIndex);
            ds.Tables[0].Columns.Add(colDes);
            ds.Tables[0].Columns.Add(colDoApriori);

            //******** RIGA MEMORIA
            object[] row0 = new object[3];
            row0[0] = 0;
            row0[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 102, true);
            row0[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[0];
            ds.Tables[0].Rows.Add(row0);

            //******** RIGA olocale
            object[] row2 = new object[3];
            row2[0] = 2;
            row2[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 103, true);
            row2[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[2];
            ds.Tables[0].Rows.Add(row2);

            object[] row3 = new object[3];
            row3[0] = 3;
            row3[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 104, true);
            row3[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[3];
            ds.Tables[0].Rows.Add(row3);

            //******** RIGA MODEM
            object[] row4 = new object[3];
            row4[0] = 4;
            row4[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 105, true);
            row4[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[4];
            ds.Tables[0].Rows.Add(row4);
            //******** RIGA TRASF
            object[] row5 = new object[3];
            row5[0] = 5;
            row5[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 106, true);
            row5[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[5];
            ds.Tables[0].Rows.Add(row5);
            //******** RIGA GSM
            object[] row6 = new object[3];
            row6[0] = 6;
            row6[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 107, true);
            row6[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[6];
            ds.Tables[0].Rows.Add(row6);
            //******** RIGA GPRS
            object[] row7 = new object[3];
            row7[0] = 7;
            row7[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 108, true);
            row7[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[7];
            ds.Tables[0].Rows.Add(row7);
            object[] row12 = new object[3];
            row12[0] = 10;
            row12[1] = StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 109, true);
            row12[2] = _Ram_Globale.
                LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].Panel.ActiveEvtPriority[10];
            ds.Tables[0].Rows.Add(row12);

            DataView dv = new DataView(ds.Tables[0]);
            dv.Sort = "Value DESC";

            dg.Rows.Clear();
            dg.Columns.Clear();
            dg.Columns.Add("Index", "Index");
            dg.Columns.Add("Event", StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali, 100, true));
            dg.Columns.Add("Value", "Value");
            foreach (DataRowView dv1 in dv)
            {
                dg.Rows.Add();
                dg.Rows[dg.Rows.Count - 1].Cells[0].Value = dv1[0];
                dg.Rows[dg.Rows.Count - 1].Cells[1].Value = dv1[1];
                dg.Rows[dg.Rows.Count - 1].Cells[2].Value = dv1[2];
            }
            dg.Columns[0].Visible = false;
            dg.Columns[1].Width = 200;
            dg.Columns[2].Visible = false;

        }

        /// <summary>
        /// Wired to btnOk in the designer. It finds the first selected row; with MultiSelect off
        /// there is at most one. Nothing happens when no row is selected (-1) or the top row is
        /// selected (0), because there is no row above.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            DataGridView l1 = dgEvent;
            int rowselected = -1;

            foreach (DataGridViewRow R1 in l1.Rows)
            {
                if (R1.Selected)
                {
                    rowselected = R1.Index;
                    break;
                }
            }

            if (rowselected > 0)
                Swap(rowselected, "UP");

        }

        /// <summary>
        /// Wired to button1 in the designer. The upper bound keeps the last row from swapping with
        /// a row that does not exist.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            DataGridView l1 = dgEvent;
            int rowselected = -1;

            foreach (DataGridViewRow R1 in l1.Rows)
            {
                if (R1.Selected)
                {
                    rowselected = R1.Index;
                    break;
                }
            }

            if (rowselected >= 0 && rowselected < dgEvent.RowCount - 1)
                Swap(rowselected, "DOWN");
        }

        /// <summary>
        /// Exchanges the contents of all three cells of rowid with the row above for "UP"; any
        /// other option swaps with the row below. Values pass through a string, so the moved cells
        /// end up holding text, which FormClosed parses back. The selection follows the moved row,
        /// so repeated clicks keep moving the same event.
        /// </summary>
        void Swap(int rowid, string option)
        {
            if (option == "UP")
            {
                for (int i = 0; i <= 2; i++)
                {
                    string temp = dgEvent.Rows[rowid - 1].Cells[i].Value.ToString();
                    dgEvent.Rows[rowid - 1].Cells[i].Value = dgEvent.Rows[rowid].Cells[i].Value;
                    dgEvent.Rows[rowid].Cells[i].Value = temp;
                    dgEvent.Rows[rowid].Selected = false;
                    dgEvent.Rows[rowid - 1].Selected = true;
                }
            }
            else
            {
                for (int i = 0; i <= 2; i++)
                {
                    string temp = dgEvent.Rows[rowid].Cells[i].Value.ToString();
                    dgEvent.Rows[rowid].Cells[i].Value = dgEvent.Rows[rowid + 1].Cells[i].Value;
                    dgEvent.Rows[rowid + 1].Cells[i].Value = temp;
                    dgEvent.Rows[rowid].Selected = false;
                    dgEvent.Rows[rowid + 1].Selected = true;
                }
            }

        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the grid has
        /// focus. It closes the form through the same path as the close button, which also saves
        /// the order.
        /// </summary>
        private void FormEventPriority_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnEsci_Click(sender, e);

        }
    }
}
