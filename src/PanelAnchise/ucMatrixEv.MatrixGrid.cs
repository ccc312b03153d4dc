/*
 * Shows and edits the 240-by-240 group matrix of the node picked by _A[0] and _A[1], where a
 * non-zero byte at GrupMatrix[i].Row[j] links group i to group j. The grid has a label column 0
 * and image columns, and each linked cell shows image 1 and carries Tag "X". RiempiGridMatrix
 * followed by ShowPrg build the full layout, where row i and column j + 1 stand for groups i and
 * j. RiempiGridMatrixFill builds a compact layout whose newRow and newCol lists map grid positions
 * back to groups, and onlyFill tells the double-click editor which mapping to use. Printing and
 * CSV export read the cell Tags, not the matrix, and the Desc and AutoAlarmDelay caches let
 * printed labels carry a group's delay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using static PanelAnchise.AnchiseGeneral;


namespace PanelAnchise
{
    public partial class ucMatrixEv : UserControl
    {
        #region funzione per stampare gruppi programmati
        /// <summary>
        /// Prints the grid by filling a DataTable with one row per visible grid row and handing a
        /// copy to FormStampe; each row holds the label, with any group delay appended, and the "X"
        /// or empty Tag of each cell. Headers go to frm.par in the same order as the G columns.
        /// Every exception is swallowed, so a failure just ends printing without a message.
        /// </summary>
        public void Stampa()
        {
            try
            {
                // Counts visible columns, the label column 0 included.
                int visibleColumnsCount = 0;

                for (int c = 0; c < dgMatrix.Columns.Count; c++)
                {
                    if (dgMatrix.Columns[c].Visible)
                        visibleColumnsCount += 1;
                }

                // Above 27 visible columns the output is split into pages of 27 table columns,
                // Punti, Zona and G0 to G24, that is 25 grid cells per page. Pages step through
                // grid columns by index, so inside a page hidden columns are printed as well;
                // hidden rows are still left out.
                if (visibleColumnsCount > 27) //max numero di colonne
                {
                    int counterNumberMax = 0;

                    for (int firstCol = 0; firstCol < dgMatrix.Columns.Count; firstCol++)
                    {
                        // A page starts only where firstCol lands on a visible column; otherwise
                        // the loop just moves on by one.
                        if (dgMatrix.Columns[firstCol].Visible)
                        {
                            // Each page gets its own FormStampe and table and is shown as its own
                            // modal dialog.
                            FormStampe frm = new FormStampe(_Ram_Globale, _DatiGlobali);

                            //Creazione tabella                   
                            DataSet dsMain = new DataSet();

                            DataTable dt = new DataTable();
                            dsMain.Tables.Add(dt);

                            int idx = 0;

                            dt.Columns.Add("Punti", Type.GetType("System.String"));
                            dt.Columns.Add("Zona", Type.GetType("System.String"));

                            for (int j = 0; j < 25; j++)
                            {
                                dt.Columns.Add("G" + j.ToString(), Type.GetType("System.String"));
                            }

                            //imposto le intestazioni del report
                            frm.par.Clear();

                            // First-page headers come from grid columns 1 to 25, later pages from
                            // firstCol to firstCol + 24, matching the cells copied below. The loop
                            // stops at the last grid column, so the final page can have fewer
                            // headers than G columns.
                            for (int lastCol = firstCol; lastCol < firstCol + 25; lastCol++) //da dove fino a dove visualizzo le colonne
                            {
                                if (dgMatrix.Columns.Count > lastCol)
                                {
                                    if (firstCol > 0) frm.par.Add(dgMatrix.Columns[lastCol].HeaderText);
                                    else frm.par.Add(dgMatrix.Columns[lastCol + 1].HeaderText);
                                }
                                else
                                {
                                    break;
                                }
                            }

                            foreach (DataGridViewRow row in dgMatrix.Rows)
                            {
                                if (row.Visible)
                                {
                                    object[] vals = new object[27]; //nuovo array
                                    vals[0] = row.Cells[0].Value;

                                    idx = 0;
                                    // Looks the row label up in Desc; the first equal entry gives
                                    // the index into AutoAlarmDelay, so with duplicate labels the
                                    // first group's delay is used. A delay other than 65535 is
                                    // appended after a looked-up string.
                                    foreach (string s in Desc)
                                    {
                                        //Controllo label
                                        if (s == row.Cells[0].Value.ToString())
                                        {
                                            if (AutoAlarmDelay[idx] != 65535)
                                            {
                                                vals[0] += " " + StringheFunct.CercaStringa(127, _DatiGlobali.StringheGlobali, 103, true);
                                                vals[0] += " " + AutoAlarmDelay[idx].ToString();
                                            }
                                            break;
                                        }
                                        idx++;
                                    }

                                    // Zona takes the Value of grid cell 1, while on the first page
                                    // the Tag of that same cell goes to G0.
                                    vals[1] = row.Cells[1].Value;

                                    // Later pages: k runs from firstCol + 1 to firstCol + 25, so
                                    // with firstCol 26 the cells 26 to 50 fill slots 2 to 26. The
                                    // count check stops once k passes the column count, leaving
                                    // the remaining slots null, and a cell with a null Tag is
                                    // skipped by the empty catch.
                                    if (firstCol > 0)
                                    {
                                        for (int k = firstCol + 1; k < firstCol + 26; k++) //nuovo array
                                        { 
                                            try
                                            {
                                                if (dgMatrix.Columns.Count >= k)
                                                {
                                                    // The page's first column sets the shift of grid
                                                    // column k back into the 27-slot row.
                                                    vals[k - firstCol + 1] = row.Cells[k - 1].Tag.ToString();
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // First page: slots 2 to 26 take the Tags of grid cells 1
                                        // to 25.
                                        for (int k = 2; k < 27; k++)
                                        {
                                            // Tags are "" or "X". A null Tag, as left by
                                            // RiempiGridMatrixFill, gives an empty value.
                                            vals[k] = Convert.ToString(row.Cells[k - 1].Tag);
                                        }
                                    }

                                    dt.Rows.Add(vals);
                                }
                            }

                            // The dialog opens only if at least one visible row was added; a page
                            // with no rows shows nothing.
                            if (dsMain.Tables[0].Rows.Count > 0)
                            {
                                frm.dsMain = dsMain.Copy();
                                frm.tipo = 14;
                                frm.Titolo = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 106, true);
                                frm.ShowDialog();
                            }

                            // Together with the loop's own increment this moves to the next page
                            // start: from 0 to 26, then to 51, then to 76, matching the 25 cells
                            // each page copies.
                            if (firstCol == 0)
                            { 
                                firstCol += 25;
                            }
                            else firstCol += 24;
                        }

                        counterNumberMax++;
                    }
                }
                else
                {
                    // Up to 27 visible columns: a single table holds every visible column, and
                    // hidden columns are left out of both headers and values.
                    FormStampe frm = new FormStampe(_Ram_Globale, _DatiGlobali);

                    //Creazione tabella                   
                    DataSet dsMain = new DataSet();

                    DataTable dt = new DataTable();
                    dsMain.Tables.Add(dt);

                    int j = 0;

                    //imposto le intestazioni del report
                    foreach (DataGridViewColumn colonna in dgMatrix.Columns)
                    {
                        // The first visible column, the label column, gives no header, so par
                        // starts with the first visible image column.
                        if (colonna.Visible)
                        {
                            if (j > 0) frm.par.Add(colonna.HeaderText);
                            j++;
                        }
                    }

                    //le intestazioni coincidono con i nomi delle colonne del DataTable
                    dt.Columns.Add("Punti", Type.GetType("System.String"));
                    dt.Columns.Add("Zona", Type.GetType("System.String"));

                    // One G column is added for each visible column from index 2 on, then one more
                    // after the loop, so with columns 0 and 1 both visible the table has
                    // visibleColumnsCount + 1 columns, the length of each row array.
                    int i = 0;

                    foreach (DataGridViewColumn colonna in dgMatrix.Columns)
                    {
                        if (colonna.Visible)
                        {
                            if (colonna.Index > 1)
                            {
                                dt.Columns.Add("G" + i.ToString(), Type.GetType("System.String"));
                                i++;
                            }
                        }
                    }

                    //la colonna vuota seguente le altre colonne
                    dt.Columns.Add("G" + i.ToString(), Type.GetType("System.String"));

                    //righe della datagridview diverse da quella corrente
                    foreach (DataGridViewRow riga in dgMatrix.Rows)
                    {
                        if (riga.Visible)
                        {
                            //crea un array di object contenete n elementi nell'array pari al numero delle colonne della standard grid 
                            object[] vals = new object[visibleColumnsCount + 1];

                            // pos counts visible cells from 1, and image cells are stored at
                            // vals[pos], so the first visible image cell lands in slot 2 and Zona
                            // stays empty. Example: with columns 0 to 3 visible, the label goes to
                            // vals[0] and cells 1, 2 and 3 go to vals[2], vals[3] and vals[4].
                            int pos = 0;
                            foreach (DataGridViewCell cella in riga.Cells)
                            {
                                if (cella.Visible)
                                {
                                    pos++;
                                    if (cella.ColumnIndex > 0)
                                    {
                                        try
                                        {
                                            if (cella.ColumnIndex == 1)
                                            {
                                                if (cella.Tag != null)
                                                {
                                                    // Only non-empty Tags are written; a null or empty
                                                    // Tag leaves the slot null.
                                                    if (!string.IsNullOrEmpty(cella.Tag.ToString())) vals[pos] = cella.Tag.ToString();
                                                }
                                            }
                                            else
                                            {
                                                if (cella.Tag != null)
                                                {
                                                    if (!string.IsNullOrEmpty(cella.Tag.ToString())) vals[pos] = cella.Tag.ToString();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // The label cell goes to vals[0] by column index rather
                                        // than by pos, and gets the same delay suffix as in the
                                        // paged branch.
                                        vals[cella.ColumnIndex] = cella.Value;

                                        //Controllo label
                                        int x = 0;
                                        foreach (string s in Desc)
                                        {
                                            try
                                            {
                                                if (s == cella.Value.ToString())
                                                {
                                                    if (AutoAlarmDelay[x] != 65535)
                                                    {
                                                        vals[cella.ColumnIndex] += " " + StringheFunct.CercaStringa(127, _DatiGlobali.StringheGlobali, 103, true);
                                                        vals[cella.ColumnIndex] += " " + AutoAlarmDelay[x].ToString();
                                                    }
                                                    break;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            x++;
                                        }
                                    }
                                }
                            }

                            dt.Rows.Add(vals);
                        }
                    }

                    if (dsMain.Tables[0].Rows.Count > 0)
                    {
                        frm.dsMain = dsMain.Copy();
                        frm.tipo = 14;
                        frm.Titolo = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 106, true);
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Funzione di caricamento e visualizzazione matrice
        /// <summary>
        /// Builds the full layout: label column 0 plus 240 image columns, where column c + 1 stands
        /// for group c, and 240 rows, where row i stands for group i. Every cell starts with Tag ""
        /// and no link image, and ShowPrg adds the marks afterwards. The Desc and AutoAlarmDelay
        /// caches are refreshed for all 240 groups along the way.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg)
        {
            dg.Columns.Clear();                    // Cancella colonne
            dg.Columns.Add("0", "");               // Genera 1 colonna

            for (int colGroup = 0; colGroup < 240; colGroup++)
            {
                DataGridViewImageColumn newCol = new DataGridViewImageColumn();                      // Nuova colonna

                newCol.HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[colGroup].Label;
                AutoAlarmDelay[colGroup] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[colGroup].AutoAlarmDelay;
                Desc[colGroup] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[colGroup].Label;

                newCol.Width = 30;                     // Larghezza generica
                // The column Image is what cells without a Value of their own display, so unlinked
                // cells show image 0.
                newCol.Image = imageList1.Images[0];                    // Imposta immagine di default
                newCol.Tag = "";

                //append dati alla gridview a destra
                dg.Columns.Add(newCol);

                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;

                // A group with neither GroupIN nor GroupOUT entries gets a column that is shown
                // only when view_all is set; rows follow the same rule below.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[colGroup].GroupIN.Count == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[colGroup].GroupOUT.Count == 0)
                {
                    dg.Columns[dg.ColumnCount - 1].Visible = view_all;
                }
            }

            for (int i = 0; i < 240; i++)
            {
                //chiamo globale, sottoglobale ecc..
                dg.Rows.Add(new object[] { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label });

                // Sets Tag "" on every cell of the new row, so print and export see an empty
                // string rather than null for unlinked cells.
                for (int j = 0; j < dg.ColumnCount; j++)
                {
                    dg.Rows[dg.Rows.Count - 1].Cells[j].Tag = "";
                }

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count == 0)
                {
                    dg.Rows[dg.RowCount - 1].Visible = view_all;
                }
            }

            //imposto le colonne statiche
            if (dg.ColumnCount > 0)
            {
                // Column 0 is made wider and read-only, and sorting is switched off on the first
                // two columns, keeping rows in group-index order, which ShowPrg and the
                // double-click editor assume.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dg.ColumnCount > 1)
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 150;
                dg.Columns[0].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
            }
        }
        #endregion

        #region funzioni di gestione gui
        /// <summary>
        /// Marks linked cells on the full layout: for each non-zero GrupMatrix[i].Row[j], the cell
        /// at row i, column j + 1 gets image 1 and Tag "X". It only adds marks and clears none, so
        /// it expects a grid freshly built by RiempiGridMatrix. With filtro false, the rows of
        /// groups with neither GroupIN nor GroupOUT entries are skipped; these are the rows
        /// RiempiGridMatrix hides when view_all is off, and callers pass view_all.
        /// </summary>
        public void ShowPrg(bool filtro)
        {
            //la colonna 0 non è scrollabile
            dgMatrix.Columns[0].Frozen = true;

            //Strettamente standard
            try
            {
                if (filtro == false)
                {
                    //Righe
                    for (int i = 0; i < 240; i++)
                    {
                        //Colonne
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                        {
                            for (int j = 0; j < 240; j++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] == 0)
                                {
                                }
                                else
                                {
                                    //imposto immagine di programmazione evacuazioni
                                    DataGridViewImageCell dgcprog = (DataGridViewImageCell)dgMatrix.Rows[i].Cells[j + 1];
                                    dgcprog.Value = imageList1.Images[1];
                                    dgcprog.Tag = "X";
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 240; i++)
                    {
                        for (int j = 0; j < 240; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] == 0)
                            {
                            }
                            else
                            {
                                //imposto immagine di programmazione evacuazioni
                                DataGridViewImageCell dgcprog = (DataGridViewImageCell)dgMatrix.Rows[i].Cells[j + 1];
                                dgcprog.Value = imageList1.Images[1];
                                dgcprog.Tag = "X";
                            }
                        }
                    }
                }
            }
            catch (Exception exFromPanel)
            {
                // An error, such as a grid smaller than 240 rows by 241 columns, stops the marking
                // and is logged, and any marks already set stay.
                logger.Error(exFromPanel.Message);
            }
        }
        #endregion

        #region SCELTA DEGLI EVACUATORI PROPAGATORI
        /// <summary>
        /// Edits one link in a modal FormGroupPropag. The clicked cell is translated to a row group
        /// and a column group: directly in the full layout (row, column − 1), or through newRow and
        /// newCol in the compact one. Cells whose two groups are the same can't be edited, and
        /// clicks on headers or on the label column are ignored.
        /// </summary>
        private void dgMatrix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 1)
            {
                //blocco cella diagonale
                if (onlyFill ? e.RowIndex < newRow.Count && newRow[e.RowIndex] != newCol[e.ColumnIndex - 1] : e.ColumnIndex - 1 != e.RowIndex)
                {
                    if (!onlyFill) //caricamento standard tabella
                    {
                        //la connessione da sola è un ciclo e non e permessa
                        byte FromPanel_Old = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[e.RowIndex].Row[e.ColumnIndex - 1];
                        string old_cell = "";
                        if (dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null) old_cell = dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();

                        FormGroupPropag frm;
                        // The dialog gets a ref to the matrix byte plus both group indices. After
                        // it closes, frm._FromPanel is written back as the new value, whatever way
                        // the dialog was closed.
                        frm = new FormGroupPropag(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[e.RowIndex].Row[e.ColumnIndex - 1], _Ram_Globale, _DatiGlobali, e.RowIndex, e.ColumnIndex - 1);
                        frm._A = _A;
                        frm.ShowDialog();

                        //frm._FromPanel indica il gruppo di evacuazione che deve essere acceso quando si verifica il gruppo di allarme specificato
                        //passa il nuovo valore letto sul form di configurazione, aggiorna i vari parametri
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[e.RowIndex].Row[e.ColumnIndex - 1] = frm._FromPanel;

                        // The cell image and Tag change only when the value changed: a non-zero
                        // value marks the cell with image 1 and "X", and zero restores image 0 and
                        // an empty Tag.
                        if (FromPanel_Old != frm._FromPanel)
                        {
                            if (frm._FromPanel != 0)
                            {
                                dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                                dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "X";
                            }
                            else
                            {
                                dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                                dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = string.Empty;
                            }
                        }

                        // The row group takes the dialog's input delay and the column group its
                        // output delay; the caches are then reloaded for all 240 groups so
                        // printing shows the new delays.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[e.RowIndex].AutoAlarmDelay = frm._AutoAlarmDelay;
                        if (e.RowIndex != e.ColumnIndex - 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[e.ColumnIndex - 1].AutoAlarmDelay = frm._AutoAlarmDelayOut;

                        for (int i = 0; i < 240; i++)
                        {
                            AutoAlarmDelay[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].AutoAlarmDelay;
                            Desc[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label;
                        }
                    }
                    else //tabella contenente solo evacuatori attivi
                    {
                        // Compact mode: counter and counter2 are the groups behind the clicked row
                        // and column, taken from newRow and newCol as built by
                        // RiempiGridMatrixFill. Example: with newRow [3, 5] and newCol [2, 10],
                        // the cell at row 1, column 2 edits GrupMatrix[5].Row[10]. Errors are
                        // swallowed.
                        try
                        {
                            int counter = 0;
                            int counter2 = 0;

                            counter = newRow[e.RowIndex];
                            counter2 = newCol[e.ColumnIndex - 1];

                            //la connessione da sola è un ciclo e non e permessa
                            byte FromPanel_Old = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[counter].Row[counter2];
                            string old_cell = "";
                            if (dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null) old_cell = dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();

                            FormGroupPropag frm;
                            frm = new FormGroupPropag(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[counter].Row[counter2], _Ram_Globale, _DatiGlobali, counter, counter2);
                            frm._A = _A;
                            frm.ShowDialog();

                            //frm._FromPanel indica il gruppo di evacuazione che deve essere acceso quando si verifica il gruppo di allarme specificato
                            //passa il nuovo valore letto sul form di configurazione, aggiorna i vari parametri
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[counter].Row[counter2] = frm._FromPanel;

                            // Setting a link to zero here only blanks the cell; its row and column
                            // stay in the grid until the compact layout is rebuilt.
                            if (FromPanel_Old != frm._FromPanel)
                            {
                                if (frm._FromPanel != 0)
                                {
                                    dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                                    dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "X";
                                }
                                else
                                {
                                    dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                                    dgMatrix.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = string.Empty;
                                }
                            }

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[counter].AutoAlarmDelay = frm._AutoAlarmDelay;
                            // In compact mode the diagonal check above compares the translated
                            // groups, so this test keeps a group from getting both delays as well.
                            if (counter != counter2) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[counter2].AutoAlarmDelay = frm._AutoAlarmDelayOut;

                            for (int i = 0; i < 240; i++)
                            {
                                AutoAlarmDelay[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].AutoAlarmDelay;
                                Desc[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        #endregion

        #region FUNZIONI VARIE

        /// <summary>
        /// Sets every byte of the node's 240-by-240 matrix to zero, then returns to the full
        /// layout: the fill button gets the primary colour back, onlyFill is cleared, and the grid
        /// is rebuilt and marked. Group delays in Gruppi are left as they were.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) //svuota la matrice dei gruppi
        {
            for (int i = 0; i < 240; i++)
            {
                for (int j = 0; j < 240; j++)
                {
                    //imposto 0 tutti gli elementi
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] != 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] = 0;
                }
            }

            btnFill.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            onlyFill = false;
            RiempiGridMatrix(ref dgMatrix);
            ShowPrg(view_all);
        }

        /// <summary>
        /// Toggles view_all and rebuilds the full layout, which shows or hides the rows and columns
        /// of groups with no GroupIN or GroupOUT entries; this also leaves compact mode.
        /// </summary>
        private void btnHideEmpty_Click(object sender, EventArgs e) //mostra tutte le righe e colonne, anche quelle non utilizzate
        {
            view_all = !view_all;
            RiempiGridMatrix(ref dgMatrix);
            ShowPrg(view_all);
            btnFill.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            onlyFill = false;
        }

        //funzione stampa
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Stampa();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region color function on row selected
        /// <summary>
        /// Highlights the clicked column's header and sets the row label's selection colours, then
        /// stores the column in colSel for dgMatrix_CellPainting. Every header is first reset to
        /// the standard header colour, so only one stays highlighted. A click on the header row
        /// gives RowIndex −1, which throws at the row lookup and is caught before colSel is stored.
        /// </summary>
        private void dgMatrix_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int idC = e.ColumnIndex;
                int idR = e.RowIndex;

                foreach (DataGridViewColumn col in dgMatrix.Columns)
                {
                    if (col.HeaderCell.Style.BackColor != AnchiseGraphics.praesidia_tab_header_color)
                    {
                        col.HeaderCell.Style.BackColor = AnchiseGraphics.praesidia_tab_header_color;
                    }
                }

                dgMatrix.Columns[idC].HeaderCell.Style.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
                dgMatrix.Columns[idC].HeaderCell.Style.ForeColor = AnchiseGraphics.praesidia_font_color_light;

                dgMatrix.Rows[idR].Cells[0].Style.SelectionBackColor = AnchiseGraphics.praesidia_btn_color_primary;
                dgMatrix.Rows[idR].Cells[0].Style.SelectionForeColor = AnchiseGraphics.praesidia_font_color_light;

                colSel = e.ColumnIndex;

                dgMatrix.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like a click but on hover and without setting a header colour: hovering moves
        /// colSel, so the crimson header drawn in dgMatrix_CellPainting follows the mouse, and any
        /// header colour set by a click is cleared.
        /// </summary>
        private void dgMatrix_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int idC = e.ColumnIndex;
                int idR = e.RowIndex;

                foreach (DataGridViewColumn col in dgMatrix.Columns)
                {
                    if (col.HeaderCell.Style.BackColor != AnchiseGraphics.praesidia_tab_header_color)
                    {
                        col.HeaderCell.Style.BackColor = AnchiseGraphics.praesidia_tab_header_color;
                    }
                }

                dgMatrix.Rows[idR].Cells[0].Style.SelectionBackColor = AnchiseGraphics.praesidia_btn_color_primary;
                dgMatrix.Rows[idR].Cells[0].Style.SelectionForeColor = AnchiseGraphics.praesidia_font_color_light;

                colSel = e.ColumnIndex;
                dgMatrix.Refresh();
            }
            catch (Exception)
            {
            }
        }

        private void dgMatrix_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        #endregion

        #region funzioni riempimento matrice pesante EV
        private void btnFill_Click(object sender, EventArgs e)
        {
            /* Con questa modalità di riempimento della matrice, i dati caricati non 
             * saranno più nella posizione nella quale sono stati salvati, ma la tabella verrà compattata e 
             * verranno rappresentati solo gli impianti effettivamente evacuabili
             */ 
            RiempiGridMatrixFill(ref dgMatrix);
            // onlyFill is set only after the grid is built, and it tells dgMatrix_CellDoubleClick
            // to translate cells through newRow and newCol.
            btnFill.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
            onlyFill = true;
        }

        /// <summary>
        /// Builds the compact layout: groups with a non-zero byte in their matrix row get a grid
        /// row, and groups with one in their matrix column get a grid column, while newRow and
        /// newCol record which group each grid row and column (offset by one) stands for. view_all
        /// hides nothing here, and ShowPrg's index mapping does not match this grid.
        /// </summary>
        public void RiempiGridMatrixFill(ref DataGridView dg)
        {
            dg.Columns.Clear();                    // Cancella colonne
            dg.Columns.Add("0", "");               // Genera 1 colonna

            List<int> moved_Col = new List<int>();

            for (int i = 0; i < 240; i++)
            {
                for (int j = 0; j < 240; j++)
                {
                    //Controllo che il gruppo sia utilizzato come evacuatore
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] != 0)
                    {
                        if (!moved_Col.Contains(j))
                        {
                            moved_Col.Add(j);
                        }
                    }
                }
            }

            //compattamento array tabella
            newCol.Clear();
            newRow.Clear();

            // Moves the collected column groups into newCol in ascending order by repeatedly
            // taking the minimum. Example: links at (3, 10), (5, 2) and (7, 10) collect [10, 2]
            // and give newCol [2, 10].
            while (moved_Col.Count > 0)
            {
                newCol.Add(moved_Col.Min());
                moved_Col.Remove(moved_Col.Min());
            }

            //solo le celle necessarie appaiono nella gridview
            foreach (int gg in newCol)
            {
                // Inside this loop newCol is the new grid column, which hides the field list the
                // foreach walks. Only the Desc and AutoAlarmDelay entries of the listed groups are
                // refreshed.
                DataGridViewImageColumn newCol = new DataGridViewImageColumn();                                             // Nuova colonna 

                newCol.HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[gg].Label;
                AutoAlarmDelay[gg] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[gg].AutoAlarmDelay;
                Desc[gg] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[gg].Label;
                newCol.Width = 30;
                newCol.Image = imageList1.Images[0];               // Imposta immagine di default
                newCol.Tag = "";

                dg.Columns.Add(newCol);

                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }

            // A row is appended the first time a group is found with a non-zero byte while i
            // counts upward, so newRow is ascending too; the example above gives [3, 5, 7].
            for (int i = 0; i < 240; i++)
            {
                for (int j = 0; j < 240; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] != 0)
                    {
                        if (!newRow.Contains(i))
                        {
                            newRow.Add(i);
                            //aggiunge righe solo di quelle utilizzate!!
                            dg.Rows.Add(new object[] { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label });
                        }
                    }
                }
            }

            // Marks each link at row newRow.IndexOf(i), column newCol.IndexOf(j) + 1, and unlinked
            // cells keep a null Tag. With no links at all, the grid has only the label column and
            // no rows.
            for (int i = 0; i < 240; i++)
            {
                for (int j = 0; j < 240; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupMatrix[i].Row[j] != 0)
                    {
                        try
                        {
                            if (newCol.IndexOf(j) + 1 > 0)
                            {
                                dg.Rows[newRow.IndexOf(i)].Cells[newCol.IndexOf(j) + 1].Tag = "X";
                                dg.Rows[newRow.IndexOf(i)].Cells[newCol.IndexOf(j) + 1].Value = imageList1.Images[1];
                            }
                        }
                        catch (Exception) 
                        {
                        }
                    }
                }
            }

            //imposto le colonne statiche
            if (dg.ColumnCount > 0)
            {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dg.ColumnCount > 1)
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 150;
                dg.Columns[0].ReadOnly = true;

                //impedisce la cancellazione di righe con tasto cancella
                dg.AllowUserToDeleteRows = false;
            }
        }
        #endregion

        #region extra
        private void btnCsv_Click(object sender, EventArgs e)
        {
            exportCsv();
        }
        /// <summary>
        /// Writes the grid as semicolon-separated text: a header line with each column's header
        /// text, then one line per row with the label and each cell's Tag. Every column and row is
        /// written, hidden ones included, and each line ends with a trailing semicolon.
        /// </summary>
        public void exportCsv()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Csv files (*.csv)|*.csv";
                saveFileDialog.RestoreDirectory = true;
                // The suggested file name is built from the current date and time parts without
                // zero padding, so a one-digit month or minute gives a single digit.
                string filtro = "EvacuationMatrix-" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString() + "-" + DateTime.Now.Second.ToString() + ".csv";
                saveFileDialog.FileName = filtro;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The false argument overwrites, so picking an existing file replaces its
                    // contents with this export.
                    StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false);
                    string rigaScritta = "";

                    // salva la riga delle intestazioni:
                    for (int col = 0; col < dgMatrix.ColumnCount; col++)
                    {
                        // Column 0 has an empty header, so the header line starts with a
                        // semicolon.
                        rigaScritta = rigaScritta + dgMatrix.Columns[col].HeaderText + ";";
                    }
                    sw.WriteLine(rigaScritta);

                    //salvataggio del resto dei dati
                    for (int r = 0; r < dgMatrix.RowCount; r++)
                    {
                        rigaScritta = "";
                        // A null label throws here and ends the export through the catch.
                        rigaScritta = rigaScritta + dgMatrix.Rows[r].Cells[0].Value.ToString() + ";";

                        for (int c = 1; c < dgMatrix.ColumnCount; c++)
                        {
                            // Null Tags, as in the compact grid, and empty Tags both give an empty
                            // field.
                            if (dgMatrix.Rows[r].Cells[c].Tag != null) rigaScritta = rigaScritta + dgMatrix.Rows[r].Cells[c].Tag.ToString() + ";";
                            else rigaScritta += ";";
                        }
                        sw.WriteLine(rigaScritta);
                    }
                    sw.Close();
                }
            }
            catch (Exception exCsv) 
            {
                // Errors, including a file that can't be opened, are logged as warnings and
                // reported in a message box with a looked-up string.
                logger.Warn(exCsv.Message);
                MessageBox.Show(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 127, true));
            }
        }
        #endregion
    }
}
