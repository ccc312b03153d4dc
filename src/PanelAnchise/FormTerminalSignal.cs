/*
 * Lets the user tick which of a node's 71 lines, of one type (terminal, output or zone), are set
 * in a bit mask, then writes the ticks back when the form closes. The caller sets _TerminalSignal
 * before the form is shown, and Load uses it to build the grid with one of the three dgSET_
 * methods. Each row's ticked state lives in the Tag of its image cell as the text "True" or
 * "False". A click toggles that Tag, and FormClosing copies every row's Tag into the mask bits
 * inside _Ram_Globale. The mask is either TerminalPrg[_A[5]].NewIOPrg or, when _A[5] is negative,
 * RelePrg.NewIOPrg.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace PanelAnchise
{
    public partial class FormTerminalSignal : Form
    {
        public bool AggiornaStruttura = true;
        /// <summary>
        /// The constructor replaces this instance with the main form's, and the string lookups for
        /// headers and button text read from it.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Line type to list: 1 terminals, 2 outputs, 3 zones. It must be set after construction
        /// and before Load. With any other value, Load builds nothing, so the grid has no rows and
        /// closing writes nothing.
        /// </summary>
        public int _TerminalSignal = 0;
        /// <summary>
        /// This form reads only elements 0 and 1, which pick the cluster and node, and element 5,
        /// which picks the terminal program whose mask is edited (negative means the relay
        /// program).
        /// </summary>
        public int[] _A;

        public FormTerminalSignal(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Controls must exist before ImpostaLingua and ImpostaGrafica touch btnOk and dgPat.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;

            // Reads _DatiGlobali, so it has to run after the assignment just above.
            ImpostaLingua();
            ImpostaGrafica();
            Icon = _Ram_Globale.Icona;
        }

        private void ImpostaLingua()
        {
            // The OK caption comes from the global string table rather than the designer's fixed
            // text.
            btnOk.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 165, true);
        }

        private void ImpostaGrafica()
        {
            // Applies the program's shared table and primary-button styles over the designer
            // settings.
            AnchiseGraphics.SetDefaultTable(dgPat, true, true);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Encodes the bitmap in the given format into memory and returns the bytes.
        /// </summary>
        public byte[] BitmapDataFromBitmap(Bitmap objBitmap, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream();
            objBitmap.Save(objMemoryStream, imageFormat);
            // GetBuffer returns the stream's whole internal array, whose length can be greater
            // than the number of bytes written.
            return objMemoryStream.GetBuffer();
        }

        /// <summary>
        /// Rebuilds the grid with the output lines (type 2). It keeps the same five-column layout
        /// as dgSET_TERMINAL and dgSET_ZONE: hidden index, number, an unfilled type column, label
        /// and tick image.
        /// </summary>
        public void dgSET_OUTPUT(ref DataGridView dg)
        {
            try
            {
                // Clearing rows and columns first lets the grid be rebuilt from scratch on each
                // call.
                dg.Rows.Clear();
                dg.Columns.Clear();

                // colonne x la fisica
                dg.Columns.Add("Index", "Index");
                dg.Columns.Add("N°", "N°");
                dg.Columns.Add("Output", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 114, true));
                dg.Columns.Add("Label", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true));
                DataGridViewImageColumn imgcolumn = new DataGridViewImageColumn();
                imgcolumn.HeaderText = " ";
                imgcolumn.Width = 40;
                imgcolumn.Image = imgButton.Images[0];
                imgcolumn.Tag = "false";
                dg.Columns.Add(imgcolumn);
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;     // colonne non modificabili
                // The hidden column holds the raw line index. FormClosing uses it to find the mask
                // bit, because filtering means row position and line index differ.
                dg.Columns[0].Visible = false;

                // righe x la fisica
                for (byte i = 0; i < 71; i++)
                {
                    // Output
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 2)
                    {
                        bool ok = false;

                        // ex_01
                        if (i >= 11 && i <= 25)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) ok = true;
                        }
                        // ex_02
                        else if (i >= 26 && i <= 40)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) ok = true;
                        }
                        else if (i >= 41 && i <= 55)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) ok = true;
                        }
                        // ex_04
                        else if (i >= 56 && i <= 70)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) ok = true;
                        }
                        // PAN
                        else if (i < 11) ok = true;

                        if (ok)
                        {
                            Object[] obj = new Object[5];
                            obj[0] = i;

                            if (i < 10) obj[1] = i + 1;
                            else obj[1] = i;
                            obj[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;

                            byte pos = 0;
                            pos = Convert.ToByte(i / 8);
                            bool flag = false;

                            // A non-negative _A[5] reads the chosen terminal program's mask;
                            // otherwise the relay program's mask is used.
                            if (_A[5] >= 0) flag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_A[5]].NewIOPrg.TerminalMask[pos], Convert.ToByte(i - (pos * 8)));
                            else flag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg.TerminalMask[pos], Convert.ToByte(i - (pos * 8)));

                            if (flag) obj[4] = imgButton.Images[1];
                            else obj[4] = imgButton.Images[0];
                            dg.Rows.Add(obj);
                            // The Tag string, not the image, is the row's state: the click handler
                            // flips it and FormClosing parses it back with Convert.ToBoolean.
                            dg.Rows[dg.RowCount - 1].Cells[4].Tag = flag.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same construction as dgSET_OUTPUT, but it keeps only lines of type 1 and titles the
        /// third column for terminals.
        /// </summary>
        public void dgSET_TERMINAL(ref DataGridView dg)
        {
            try
            {
                dg.Rows.Clear();
                dg.Columns.Clear();

                // colonne x la fisica
                dg.Columns.Add("Index", "Index");
                dg.Columns.Add("N°", "N°");
                dg.Columns.Add("Terminal", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 100, true));
                dg.Columns.Add("Label", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true));
                DataGridViewImageColumn imgcolumn = new DataGridViewImageColumn();
                imgcolumn.HeaderText = " ";
                imgcolumn.Width = 40;
                imgcolumn.Image = imgButton.Images[0];
                imgcolumn.Tag = "false";
                dg.Columns.Add(imgcolumn);
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;     // colonne non modificabili
                dg.Columns[0].Visible = false;

                // righe x la fisica
                for (byte i = 0; i < 71; i++)
                {
                    // Terminal
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 1)
                    {
                        bool ok = false;

                        // ex_01
                        if (i >= 11 && i <= 25)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) ok = true;
                        }
                        // ex_02
                        else if (i >= 26 && i <= 40)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) ok = true;
                        }
                        else if (i >= 41 && i <= 55)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) ok = true;
                        }
                        // ex_04
                        else if (i >= 56 && i <= 70)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) ok = true;
                        }
                        // PAN
                        else if (i < 11) ok = true;

                        // The row is added only when the line's block is present, so absent
                        // expansions leave gaps in the index sequence.
                        if (ok)
                        {
                            Object[] obj = new Object[5];
                            obj[0] = i;

                            if (i < 10) obj[1] = i + 1;
                            else obj[1] = i;
                            obj[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;

                            byte pos = 0;
                            pos = Convert.ToByte(i / 8);
                            bool flag = false;

                            if (_A[5] >= 0) flag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_A[5]].NewIOPrg.TerminalMask[pos], Convert.ToByte(i - (pos * 8)));
                            else flag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg.TerminalMask[pos], Convert.ToByte(i - (pos * 8)));

                            if (flag) obj[4] = imgButton.Images[1];
                            else obj[4] = imgButton.Images[0];

                            dg.Rows.Add(obj);
                            dg.Rows[dg.RowCount - 1].Cells[4].Tag = flag.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same construction again for lines of type 3, with a zone header on the third column.
        /// </summary>
        public void dgSET_ZONE(ref DataGridView dg)
        {
            try
            {
                dg.Rows.Clear();
                dg.Columns.Clear();

                // colonne x la fisica
                dg.Columns.Add("Index", "Index");
                dg.Columns.Add("N°", "N°");
                dg.Columns.Add("ZONE", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 106, true));
                dg.Columns.Add("Label", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true));
                DataGridViewImageColumn imgcolumn = new DataGridViewImageColumn();
                imgcolumn.HeaderText = " ";
                imgcolumn.Width = 40;
                imgcolumn.Image = imgButton.Images[0];
                imgcolumn.Tag = "false";
                dg.Columns.Add(imgcolumn);
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;     // colonne non modificabili
                dg.Columns[0].Visible = false;

                // righe x la fisica
                for (byte i = 0; i < 71; i++)
                {
                    // Zone
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 3)
                    {
                        bool ok = false;

                        // ex_01
                        if (i >= 11 && i <= 25)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) ok = true;
                        }
                        // ex_02
                        else if (i >= 26 && i <= 40)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) ok = true;
                        }
                        else if (i >= 41 && i <= 55)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) ok = true;
                        }
                        // ex_04
                        else if (i >= 56 && i <= 70)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) ok = true;
                        }
                        // PAN
                        else if (i < 11) ok = true;

                        // Visible rows go through the same index-to-byte/bit mapping, so a zone
                        // tick edits the same mask as a terminal or output tick.
                        if (ok)
                        {
                            Object[] obj = new Object[5];
                            obj[0] = i;

                            if (i < 10) obj[1] = i + 1;
                            else obj[1] = i;
                            obj[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;

                            byte pos = 0;
                            pos = Convert.ToByte(i / 8);
                            bool flag = false;

                            if (_A[5] >= 0) flag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_A[5]].NewIOPrg.TerminalMask[pos], Convert.ToByte(i - (pos * 8)));
                            else flag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg.TerminalMask[pos], Convert.ToByte(i - (pos * 8)));

                            if (flag) obj[4] = imgButton.Images[1];
                            else obj[4] = imgButton.Images[0];
                            dg.Rows.Add(obj);
                            dg.Rows[dg.RowCount - 1].Cells[4].Tag = flag.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Chooses the grid builder from _TerminalSignal; the designer-set columns of dgPat are
        /// discarded by the builder's Columns.Clear.
        /// </summary>
        private void FormTerminalSignal_Load(object sender, EventArgs e)
        {
            if (_TerminalSignal == 1) dgSET_TERMINAL(ref dgPat);
            else if (_TerminalSignal == 3) dgSET_ZONE(ref dgPat);
            else if (_TerminalSignal == 2) dgSET_OUTPUT(ref dgPat);
        }

        /// <summary>
        /// Toggles a row's tick: it flips the text in the cell Tag and swaps the image between
        /// imgButton entries 1 (checked) and 0 (empty).
        /// </summary>
        private void dgPat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            // Columns 0–3 are text, so only the image column at index 4 reacts.
            if (e.ColumnIndex > 3)
            {
                dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // Rows built by the dgSET_ methods always have a Tag here; the check skips cells
                // that were never given one.
                if (dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                {
                    bool flag = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
                    flag = !flag;
                    if (flag) dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1];
                    else dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = flag.ToString();
                }
            }
        }

        private void dgPat_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Both OK and the title-bar close button end here, and any close raises FormClosing, which
        /// saves the ticks, so there is no cancel path.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormTerminalSignal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview lets the form see keys first. The character is compared with the numeric
            // value of Keys.Escape (27), so Esc closes and saves like OK.
            if (e.KeyChar == Keys.Escape.GetHashCode()) btnEsci_Click(sender, e);
        }

        /// <summary>
        /// Writes each listed row's tick into the mask bit for its line; lines that were not listed
        /// keep their existing bits.
        /// </summary>
        private void FormTerminalSignal_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < dgPat.RowCount; i++)
            {
                if (dgPat.Rows[i].Cells[4].Tag != null)
                {
                    // The line index comes from the hidden column 0, not from the row number.
                    int n = Convert.ToInt32(dgPat.Rows[i].Cells[0].Value.ToString());
                    bool flag = Convert.ToBoolean(dgPat.Rows[i].Cells[4].Tag.ToString());

                    // Same split as when reading: byte n / 8, bit n - byte * 8.
                    byte pos = Convert.ToByte(n / 8);

                    if (_A[5] >= 0)
                    {
                        // SetBit returns the updated byte, which must be stored back into the
                        // array for the change to take effect.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_A[5]].NewIOPrg.TerminalMask[pos] =
                            AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_A[5]].NewIOPrg.TerminalMask[pos], Convert.ToByte(n - (pos * 8)), Convert.ToBoolean(dgPat.Rows[i].Cells[4].Tag));
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg.TerminalMask[pos] =
                                AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg.TerminalMask[pos], Convert.ToByte(n - (pos * 8)), Convert.ToBoolean(dgPat.Rows[i].Cells[4].Tag));
                    }
                }
            }
        }
    }
}
