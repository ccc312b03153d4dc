/*
 * Lets the user edit an array of patterns, each with a length of up to 16 steps and a 16-bit
 * on/off mask. The constructor keeps the caller's pattern array. On load, the form builds a grid
 * with one row per pattern: a number, a text looked up from the global string table, the length,
 * and 16 icon cells. Each icon is taken from imageList1 and shows a set bit, a clear bit, or a
 * step past the length. Clicking an icon cell flips that bit, and editing the length cell stores a
 * clamped value; both then rebuild the whole grid from myPattern and reselect the edited row.
 * Edits go straight into the caller's array, so the caller holds them as soon as they are made.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Reflection.Emit;
using Ionic.Zip;
using PanelAnchise.Properties;

namespace PanelAnchise
{
    public partial class FormIntermittenze : Form
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        /// <summary>
        /// This is the caller's own array, not a copy, so every toggle and length edit is written
        /// into its elements.
        /// </summary>
        public AnchiseGeneral.T_NacPattern[] myPattern;
        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int _tipoCline = 0;

        public FormIntermittenze(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, ref AnchiseGeneral.T_NacPattern[] Pattern)
        {
            // The controls must exist before ImpostaGrafica styles the grid and the OK button.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // The string table in these global data supplies the description texts and column
            // headers used by dgIntermittenze.
            _DatiGlobali = _Main._DatiGlobali;
            myPattern = Pattern;

            ImpostaLingua();
            ImpostaGrafica();
            // Replaces the icon that InitializeComponent loaded from resources with the shared one
            // from the global RAM data.
            this.Icon = _Ram_Globale.Icona;
        }


        private void ImpostaLingua()
        {
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultTable(dgPat, true, true);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Encodes the bitmap in the given format into a memory stream and returns the stream's
        /// buffer. The byte[] image columns of the grid store this buffer.
        /// </summary>
        public byte[] BitmapDataFromBitmap(Bitmap objBitmap, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            MemoryStream ms = new MemoryStream();
            objBitmap.Save(ms, imageFormat);

            return ms.GetBuffer();
        }


        /// <summary>
        /// Rebuilds the grid from scratch on every call: a new DataTable with three text columns
        /// and sixteen byte[] columns, one row per pattern, then a rebind. Rebinding regenerates
        /// the columns, so widths, headers and read-only flags are set again each time. Callers
        /// reselect their row afterwards because the rebuild loses the selection.
        /// </summary>
        public void dgIntermittenze(ref DataGridView dg)
        {
            try
            {
                DataSet ds = new DataSet();

                ds.Tables.Add();
                System.Data.DataColumn dc0 = new System.Data.DataColumn("N", System.Type.GetType("System.String"));
                System.Data.DataColumn dc1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
                System.Data.DataColumn dc2 = new System.Data.DataColumn("Durata", System.Type.GetType("System.String"));
                // Columns the grid generates for byte[] data are image columns, so each of these
                // cells displays the encoded icon.
                System.Data.DataColumn dc5 = new System.Data.DataColumn("Img1", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc6 = new System.Data.DataColumn("Img2", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc7 = new System.Data.DataColumn("Img3", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc8 = new System.Data.DataColumn("Img4", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc9 = new System.Data.DataColumn("Img5", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc10 = new System.Data.DataColumn("Img6", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc11 = new System.Data.DataColumn("Img7", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc12 = new System.Data.DataColumn("Img8", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc13 = new System.Data.DataColumn("Img9", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc14 = new System.Data.DataColumn("Img10", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc15 = new System.Data.DataColumn("Img11", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc16 = new System.Data.DataColumn("Img12", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc17 = new System.Data.DataColumn("Img13", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc18 = new System.Data.DataColumn("Img14", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc19 = new System.Data.DataColumn("Img15", System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn dc20 = new System.Data.DataColumn("Img16", System.Type.GetType("System.Byte[]"));

                ds.Tables[0].Columns.Add(dc0);
                ds.Tables[0].Columns.Add(dc1);
                ds.Tables[0].Columns.Add(dc2);
                ds.Tables[0].Columns.Add(dc5);
                ds.Tables[0].Columns.Add(dc6);
                ds.Tables[0].Columns.Add(dc7);
                ds.Tables[0].Columns.Add(dc8);
                ds.Tables[0].Columns.Add(dc9);
                ds.Tables[0].Columns.Add(dc10);
                ds.Tables[0].Columns.Add(dc11);
                ds.Tables[0].Columns.Add(dc12);
                ds.Tables[0].Columns.Add(dc13);
                ds.Tables[0].Columns.Add(dc14);
                ds.Tables[0].Columns.Add(dc15);
                ds.Tables[0].Columns.Add(dc16);
                ds.Tables[0].Columns.Add(dc17);
                ds.Tables[0].Columns.Add(dc18);
                ds.Tables[0].Columns.Add(dc19);
                ds.Tables[0].Columns.Add(dc20);

                //riempie il datagrid
                for (int i = 0; i < myPattern.Length; i++)
                {
                    // Holds 19 values: number, description, length, then the 16 step icons at
                    // indexes 3 to 18.
                    object[] r = new object[19];
                    // Gives a two-digit row number; row index 4 becomes "05".
                    r[0] = (i + 1).ToString().PadLeft(2, '0');

                    // Text id 161 is the default, used for row 0 and every row after index 3. Rows
                    // 1, 2 and 3 are overridden with ids 163, 164 and 162.
                    r[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 161, true);

                    if (i == 1)
                        r[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 163, true);
                    else if (i == 2)
                        r[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 164, true);
                    else if (i == 3)
                        r[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 162, true);

                    // The byte length is stored in a string column, so the table converts it to
                    // text, which dgPat_CellEndEdit later parses back.
                    r[2] = myPattern[i].Length;

                    // Step b shows image 0 when its bit is set, image 1 when it is clear, and
                    // image 2 when b is at or past the length. With Length 5, steps 0 to 4 show
                    // the mask and steps 5 to 15 show image 2.
                    for (byte b = 0; b < 16; b++)
                    {
                        Bitmap bmpImage = null;
                        if (myPattern[i].Length > b)
                        {
                            if (AnchiseFunction.IsBitSet16(myPattern[i].NacPattern, b))
                            {
                                bmpImage = new Bitmap(imageList1.Images[0]);
                            }
                            else
                            {
                                bmpImage = new Bitmap(imageList1.Images[1]);
                            }
                        }
                        else
                        {
                            bmpImage = new Bitmap(imageList1.Images[2]);
                        }

                        r[b + 3] = BitmapDataFromBitmap(bmpImage, System.Drawing.Imaging.ImageFormat.Png);
                    }

                    ds.Tables[0].Rows.Add(r);
                }

                // Clearing the source first makes the grid drop its old columns before the new
                // table is bound.
                dg.DataSource = null;
                dg.DataSource = ds.Tables[0];

                dg.Columns[0].Width = 30;

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(237, _DatiGlobali.StringheGlobali, 101, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(237, _DatiGlobali.StringheGlobali, 102, true);
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(237, _DatiGlobali.StringheGlobali, 103, true);
                // Number and description are read-only, so only the length cell and the step cells
                // take user input.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;

                // Step columns 3 to 18 get the headers "1" to "16" and a narrow width that fits an
                // icon.
                for (int i = 3; i < dg.ColumnCount; i++)
                {
                    dg.Columns[i].HeaderText = Convert.ToString(i - 2);
                    dg.Columns[i].Width = 25;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void FormIntermittenze_Load(object sender, EventArgs e)
        {
            // Builds the grid for the first time once the form and its image list are ready.
            dgIntermittenze(ref dgPat);
        }

        private void dgPat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the step columns, index 3 and up, react to clicks. Column 3 maps to bit 0, so a
            // click in column 8 toggles bit 5.
            if (e.ColumnIndex > 1)
            {
                if (e.ColumnIndex > 2)
                {
                    // Commits any pending cell edit before the grid is rebuilt beneath it.
                    dgPat.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    if (myPattern[e.RowIndex].Length >= Convert.ToByte(e.ColumnIndex - 3))
                    {
                        int _r = e.RowIndex;
                        if (AnchiseFunction.IsBitSet16(myPattern[e.RowIndex].NacPattern, Convert.ToByte(e.ColumnIndex - 3)))
                        {
                            myPattern[e.RowIndex].NacPattern = AnchiseFunction.SetBit16(myPattern[e.RowIndex].NacPattern, Convert.ToByte(e.ColumnIndex - 3), false);
                        }
                        else
                        {
                            myPattern[e.RowIndex].NacPattern = AnchiseFunction.SetBit16(myPattern[e.RowIndex].NacPattern, Convert.ToByte(e.ColumnIndex - 3), true);
                        }
                        // Rebuilding clears the selection, so the row index saved in _r is used to
                        // select the row again.
                        dgIntermittenze(ref dgPat);
                        dgPat.Rows[_r].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles only the length column, index 2. The typed text becomes a length from 0 to 16,
        /// is written to both the cell and the pattern, and then the grid is rebuilt so the step
        /// icons match the new length.
        /// </summary>
        private void dgPat_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewDataErrorContexts Context = 0;

            dgPat.CommitEdit(Context);

            if (e.ColumnIndex == 2)
            {
                dgPat.CommitEdit(DataGridViewDataErrorContexts.Commit);
                int _r = e.RowIndex;
                byte myres = 0;

                // An empty cell means length 0, and all 16 step icons then show image 2.
                if (dgPat.Rows[e.RowIndex].Cells[2].Value.ToString() == "")
                {
                    dgPat.Rows[e.RowIndex].Cells[2].Value = "0";
                    myPattern[e.RowIndex].Length = Convert.ToByte(dgPat.Rows[e.RowIndex].Cells[2].Value);
                    dgIntermittenze(ref dgPat);
                    dgPat.Rows[_r].Selected = true;
                }
                else if (byte.TryParse(dgPat.Rows[e.RowIndex].Cells[2].Value.ToString(), out myres))
                {
                    // Values above 16 are clamped, so "20" is stored as 16.
                    if (myres > 16)
                    {
                        dgPat.Rows[e.RowIndex].Cells[2].Value = "16";
                        dgPat.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        myPattern[e.RowIndex].Length = 16;
                        dgIntermittenze(ref dgPat);
                        dgPat.Rows[_r].Selected = true;
                    }
                    else
                    {
                        dgPat.Rows[e.RowIndex].Cells[2].Value = myres.ToString();
                        dgPat.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        myPattern[e.RowIndex].Length = Convert.ToByte(myres);
                        dgIntermittenze(ref dgPat);
                        dgPat.Rows[_r].Selected = true;
                    }
                }
                else
                {
                    // Text that does not parse as a byte, such as "abc" or "300" (above 255), is
                    // replaced by 16.
                    dgPat.Rows[e.RowIndex].Cells[2].Value = "16";
                    myPattern[e.RowIndex].Length = 16;
                    dgIntermittenze(ref dgPat);
                    dgPat.Rows[_r].Selected = true;
                }
                // Forces a repaint after the rebuild so the new icons and the reselected row
                // appear at once.
                dgPat.Refresh();
            }
        }

        /// <summary>
        /// Both the OK button and the title-bar close button use this handler, and neither does
        /// anything beyond closing, because edits are already in myPattern.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormIntermittenze_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape's hash code is its numeric value 27, the Escape character. KeyPreview,
            // set in the designer, lets the form receive the key before the grid does.
            if (e.KeyChar == Keys.Escape.GetHashCode())
                btnEsci_Click(sender, e);
        }

        private void dgPat_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == 0)
            {
            }
        }
    }
}
