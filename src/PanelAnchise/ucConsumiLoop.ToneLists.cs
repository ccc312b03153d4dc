/*
 * Builds the choice lists and the grid layout for a consumption editor on this user control. Three
 * private builders each return a two-column string table ("Indice", "Descrizione") whose rows
 * depend on a position index and a flag, with descriptions taken from StringheFunct.CercaStringa
 * over _DatiGlobali.StringheGlobali. SetGridConvenzionali rebuilds a DataGridView's columns, then
 * adds one row per Convenzionali entry. It binds one combo cell to a numeric range table and two
 * others to the ListaToni and ListaFlash results for that row's position. The remaining handlers
 * set the verify button's enabled state from CheckCampi, keep lblNoValid as its opposite, and call
 * CheckConsumi when the section, the stand-by value or the button changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise

{
    
    public partial class ucConsumiLoop : UserControl
    {
        /// <summary>
        /// Picks the tone options for one position. With Convenzionale false only indexes 15–20 get
        /// real lists, and 17 and 18 get the long one; with it true the same happens for 0–5, with
        /// 2 and 3 getting the long one. Any other index gets a single placeholder row. Example:
        /// index 17 with false gives 14 + 18 + 16 + 16 + 29 = 93 rows, while index 15 gives only
        /// the 14 rows for 0–13.
        /// </summary>
        private DataTable ListaToni(int index, bool Convenzionale)
        {
            // The DataSet only serves as a holder; only its first table is filled and returned to
            // the caller.
            DataSet tbl = new DataSet();
            tbl.Tables.Add();

            // Both columns are strings, so combo cells bound with ValueMember "Indice" must be
            // given string values such as "0" or "-1" to match a row.
            DataColumn IndiceT = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneT = new DataColumn("Descrizione", Type.GetType("System.String"));


            tbl.Tables[0].Columns.Add(IndiceT);
            tbl.Tables[0].Columns.Add(DescrizioneT);


            object[] row = new object[2];
            // The two branches produce the same shapes of output; only the accepted index window
            // differs, 15–20 here versus 0–5 below.
            if (Convenzionale == false)
            {
                if (index == 15 || index == 16 || index == 17 || index == 18 || index == 19 || index == 20)
                {
                    switch (index)
                    {
                        case 17:
                        case 18:
                        {
                            // Each description is looked up by id 100 + i, so the Indice value and
                            // the string id stay in step within these blocks.
                            for (int i = 0; i < 14; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            // The blocks skip 14–16, 35–36, 53–57 and 74–78, so the Indice values
                            // in the long list are not contiguous and callers can't treat a row
                            // position as its Indice.
                            for (int i = 17; i < 35; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            for (int i = 37; i < 53; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            for (int i = 58; i < 74; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            // This is the one block that runs past 99, and from 100 the lookup id
                            // switches from 100 + i to 500 + i. For example, i = 99 reads id 199,
                            // while i = 100 reads id 600 instead of 200 and i = 107 reads 607.
                            for (int i = 79; i < 108; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 500 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            break;
                        }
                        // Indexes 15, 16, 19 and 20 get only the first block, Indice 0 to 13.
                        default:
                        {
                            for (int i = 0; i < 14; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            break;
                        }
                    }
                }
                else
                {
                    // Outside the accepted window the list has one row, Indice "-1", whose literal
                    // "NO" text is not looked up, so a cell bound to it can only hold "-1".
                    row = new object[2];
                    row[0] = "-1";
                    row[1] = "NO";
                    tbl.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                // Mirrors the branch above with the window shifted to 0–5; here 2 and 3 take the
                // long list that 17 and 18 take there.
                if (index == 0 || index == 1 || index == 2 || index == 3 || index == 4 || index == 5)
                {
                    switch (index)
                    {
                        case 2:
                        case 3:
                        {
                            for (int i = 0; i < 14; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            for (int i = 17; i < 35; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            for (int i = 37; i < 53; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            for (int i = 58; i < 74; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            // As in the other branch, i = 100..107 switch to ids 600..607 while
                            // lower values keep 100 + i.
                            for (int i = 79; i < 108; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 500 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            break;
                        }
                        default:
                        {
                            for (int i = 0; i < 14; i++)
                            {
                                row = new object[2];
                                row[0] = i.ToString();
                                row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 100 + i, true);
                                if (i > 99) row[1] = StringheFunct.CercaStringa(250,_DatiGlobali.StringheGlobali, 400 + i, true);

                                tbl.Tables[0].Rows.Add(row);
                            }

                            break;
                        }
                    }
                }
                else
                {
                    // Any index outside 0–5 falls back to the single "-1"/"NO" row.
                    row = new object[2];
                    row[0] = "-1";
                    row[1] = "NO";
                    tbl.Tables[0].Rows.Add(row);
                }
            }

            return tbl.Tables[0];
        }

        /// <summary>
        /// Builds the flash options for one position. Every branch starts with an Indice -1 row
        /// described by id 141, so "-1" is always a valid value for a cell bound to the result.
        /// With Convenzionale false, the even indexes 14–20 add rows 0 and 1 (ids 142, 143), index
        /// 13 adds only row 1 (id 107), and all others keep just -1. With it true, indexes 1, 3 and
        /// 5 add rows 0 and 1.
        /// </summary>
        private DataTable ListaFlash(int index, bool Convenzionale)
        {
            DataSet tbl = new DataSet();
            tbl.Tables.Add();

            DataColumn IndiceT = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneT = new DataColumn("Descrizione", Type.GetType("System.String"));


            tbl.Tables[0].Columns.Add(IndiceT);
            tbl.Tables[0].Columns.Add(DescrizioneT);


            object[] row = new object[2];
            if (Convenzionale == false)
            {
                if (index == 14 || index == 16 || index == 18 || index == 20)
                {
                   
                        // The Indice values are added as integers but land in a string column,
                        // where the table converts them to text such as "-1".
                        row = new object[2];
                        row[0] = -1;
                        row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 141, true);
                        tbl.Tables[0].Rows.Add(row);
                        row = new object[2];
                        row = new object[2];
                        row[0] = 0;
                        row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 142, true);
                        tbl.Tables[0].Rows.Add(row);
                        row = new object[2];
                        row[0] = 1;
                        row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 143, true);
                        tbl.Tables[0].Rows.Add(row);
                }
                else if (index == 13)
                {
               
                    // Index 13 has no 0 row, so a value of "0" would not match anything in its
                    // list.
                    row = new object[2];
                    row[0] = -1;
                    row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 141, true);
                    tbl.Tables[0].Rows.Add(row);
                    row = new object[2];
                    row[0] = 1;
                    row[1] = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 107, true);
                    tbl.Tables[0].Rows.Add(row);
                }
                else
                {
                    // Here "-1" is added as a string rather than an int; both forms end up as the
                    // same text in the column.
                    row = new object[2];
                    row[0] = "-1";
                    row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 141, true);
                    tbl.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                // With the flag set only the odd positions 1, 3 and 5 get the full three-row list;
                // 0, 2 and 4 get just -1.
                if (index == 1 || index == 3 || index == 5 )
                {
                   
                        row = new object[2];
                        row[0] = -1;
                        row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 141, true);
                        tbl.Tables[0].Rows.Add(row);
                        row = new object[2];
                        row[0] = 0;
                        row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 142, true);
                        tbl.Tables[0].Rows.Add(row);
                        row = new object[2];
                        row[0] = 1;
                        row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 143, true);
                        tbl.Tables[0].Rows.Add(row);
                  
                }
                else
                {
                    row = new object[2];
                    row[0] = "-1";
                    row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 141, true);
                    tbl.Tables[0].Rows.Add(row);
                }
            }

            return tbl.Tables[0];
        }

        /// <summary>
        /// Builds the tone-level options. With Convenzionale false, indexes 15–20 get rows 0 and 1
        /// (ids 142, 143) and any other index gets only -1 (id 141). With the flag true, the index
        /// is not consulted and the result is always the two rows 0 and 1.
        /// </summary>
        private DataTable ListaLivelloTono(int index, bool Convenzionale)
        {
            DataSet tbl = new DataSet();
            tbl.Tables.Add();

         
            DataColumn IndiceT = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneT = new DataColumn("Descrizione", Type.GetType("System.String"));


            tbl.Tables[0].Columns.Add(IndiceT);
            tbl.Tables[0].Columns.Add(DescrizioneT);


            object[] row = new object[2];
            if (Convenzionale == false)
            {
                if (index == 15 || index == 16 || index == 17 || index == 18 || index == 19  || index == 20)
                {
                   
                    row = new object[2];
                    row[0] = 0;
                    row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 142, true);
                    tbl.Tables[0].Rows.Add(row);
                    row = new object[2];
                    row[0] = 1;
                    row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 143, true);
                    tbl.Tables[0].Rows.Add(row);
                }
                else
                {
                    row = new object[2];
                    row[0] = "-1";
                    row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 141, true);
                    tbl.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                // This branch never reads index, so every position gets the same 0/1 list and
                // never the -1 row.
                row = new object[2];
                row[0] = 0;
                row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 142, true);
                tbl.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 1;
                row[1] = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 143, true);
                tbl.Tables[0].Rows.Add(row);
            
            }

            return tbl.Tables[0];
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It adds eight columns, then one row per Convenzionali
        /// entry whose first six cells are filled and bound here. Any exception ends the build
        /// without notice, so the grid can be left with only part of its columns or rows.
        /// </summary>
        public void SetGridConvenzionali(ref DataGridView dg)
        {
            try
            {
                // Clearing first keeps a repeated call from stacking a second set of columns onto
                // the grid.
                dg.Columns.Clear();

                DataGridViewTextBoxColumn Indiciconvenzionali = new DataGridViewTextBoxColumn();
                DataGridViewImageColumn InviaLivello = new DataGridViewImageColumn();
                DataGridViewTextBoxColumn Tensione = new DataGridViewTextBoxColumn();
                DataGridViewComboBoxColumn Tono = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn TonoLivello = new DataGridViewComboBoxColumn();
              
                DataGridViewComboBoxColumn Flash = new DataGridViewComboBoxColumn();
                DataGridViewTextBoxColumn Ncu = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn Nca = new DataGridViewTextBoxColumn();


                InviaLivello.HeaderText = "";
                InviaLivello.Width = 30;
                dg.Columns.Add(Indiciconvenzionali);
                dg.Columns.Add(InviaLivello);
                dg.Columns.Add(Tensione);
                dg.Columns.Add(Tono);
                dg.Columns.Add(TonoLivello);
            
                dg.Columns.Add(Flash);
                dg.Columns.Add(Ncu);
                dg.Columns.Add(Nca);
                // Headers are looked up by id in string group 255 (100, 101, 103, 106–109). Column
                // 1, the image column, keeps an empty header.
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = "";
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 101, true);
                dg.Columns[3].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 103, true);
                dg.Columns[4].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 106, true);
                dg.Columns[5].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 107, true);
                dg.Columns[6].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 108, true);
                dg.Columns[7].HeaderText = StringheFunct.CercaStringa(255,_DatiGlobali.StringheGlobali, 109, true);
                // Only the first six columns get explicit widths; Ncu and Nca keep the grid's
                // default.
                dg.Columns[0].Width = 120;
                dg.Columns[1].Width = 30;
                dg.Columns[2].Width = 140;
                dg.Columns[3].Width = 140;
                dg.Columns[4].Width = 140;
                dg.Columns[5].Width = 140;
                dg.Columns[0].ReadOnly = true;

                // The loop counter j is both the row position and the index passed to ListaToni
                // and ListaFlash with the flag true. Only rows 0–5 can therefore get lists beyond
                // the placeholder.
                for (int j = 0; j < Convenzionali.Count; j++)
                {
                    // A fresh table is made for each row because every Tono combo cell gets its
                    // own data source.
                    DataSet tbl = new DataSet();
                    tbl.Tables.Add();


                    DataColumn Indice = new DataColumn("Indice", Type.GetType("System.String"));
                    DataColumn Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));


                    tbl.Tables[0].Columns.Add(Indice);
                    tbl.Tables[0].Columns.Add(Descrizione);

                    DataGridViewRow nuovaRiga = new DataGridViewRow();


                    DataGridViewCell Convenzionale = new DataGridViewTextBoxCell();
                    DataGridViewCell ImmagineRiga = new DataGridViewImageCell();
                    DataGridViewCell ValoreTensione = new DataGridViewTextBoxCell();


                    DataGridViewComboBoxCell TonoF = new DataGridViewComboBoxCell();
                    DataGridViewComboBoxCell ToniLivello = new DataGridViewComboBoxCell();
               

                    DataGridViewComboBoxCell FlashF = new DataGridViewComboBoxCell();

                    Convenzionale.Value = Convenzionali[j];
                    // The row image is taken from position 6 of imgLST_Inim_H, so that list must
                    // hold at least seven images or the exception ends the build.
                    ImmagineRiga.Value = imgLST_Inim_H.Images[6];

                    // The Tono range runs from 0 to NumeroRilevatori inclusive. For example, 3
                    // gives the four rows 0, 1, 2 and 3, while zero or less falls back to the
                    // fixed range 0–239.
                    if (NumeroRilevatori > 0)
                    {
                        ValoreTensione.Value = "0";
                        for (int i = 0; i < NumeroRilevatori + 1; i++)
                        {
                            // Index and description carry the same number; the int is stored as
                            // text in the string columns, so row 0 becomes "0".
                            object[] row = new object[2];
                            row[0] = i;
                            row[1] = i;

                            tbl.Tables[0].Rows.Add(row);
                        }
                    }
                    else
                    {
                        ValoreTensione.Value = "0";
                        for (int i = 0; i < 240; i++)
                        {
                            object[] row = new object[2];
                            row[0] = i;
                            row[1] = i;
                            tbl.Tables[0].Rows.Add(row);
                        }
                    }

                    TonoF.FlatStyle = FlatStyle.Flat;
                    // Both ranges start at 0, so the "0" set below always matches an Indice row;
                    // DataSource is set before the member names and the value.
                    TonoF.DataSource = tbl.Tables[0];
                    TonoF.DisplayMember = "Descrizione";
                    TonoF.ValueMember = "Indice";
                    TonoF.Value = "0";


                    ToniLivello.FlatStyle = FlatStyle.Flat;
                    // With the flag true, rows 2 and 3 get the 93-entry list, rows 0, 1, 4 and 5
                    // get 0–13, and every later row gets the single "-1"/"NO" entry.
                    ToniLivello.DataSource = ListaToni(j, true);
                    ToniLivello.DisplayMember = "Descrizione";
                    ToniLivello.ValueMember = "Indice";
                    ToniLivello.Value = "-1";
                    // The switch picks a value that exists in the list just bound. Rows 0–5 get
                    // "0", which each of their lists holds, and later rows get "-1", the only row
                    // of their placeholder list. The earlier "-1" assignment is overwritten either
                    // way.
                    switch (j)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            ToniLivello.Value = "0";
                            break;
                        default:
                            ToniLivello.Value = "-1";
                            break;
                    }

                    FlashF.FlatStyle = FlatStyle.Flat;
                    // Every ListaFlash result contains -1, so "-1" is valid for every row whatever
                    // j is.
                    FlashF.DataSource = ListaFlash(j, true);
                    FlashF.DisplayMember = "Descrizione";
                    FlashF.ValueMember = "Indice";
                    FlashF.Value = "-1";
                    // Cells must be added in the same order as the columns above: text, image,
                    // text, Tono, tone level, Flash. No cells are created here for the Ncu and Nca
                    // columns.
                    nuovaRiga.Cells.Add(Convenzionale);
                    nuovaRiga.Cells.Add(ImmagineRiga);
                    nuovaRiga.Cells.Add(ValoreTensione);
                    nuovaRiga.Cells.Add(TonoF);
                    nuovaRiga.Cells.Add(ToniLivello);
         
                    nuovaRiga.Cells.Add(FlashF);

                    dg.Rows.Add(nuovaRiga);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any change to the stand-by value recomputes whether the inputs are complete, then reruns
        /// CheckConsumi.
        /// </summary>
        private void nudCaricoStandBy_ValueChanged(object sender, EventArgs e)
        {
            // lblNoValid is kept as the exact opposite of the button's enabled state, so it shows
            // only while verification is blocked.
            btnVerifica.Enabled = CheckCampi();
            lblNoValid.Visible = !btnVerifica.Enabled;
            // CheckConsumi runs whatever CheckCampi returned, so it is called even while the
            // fields are incomplete.
            CheckConsumi();
        }
        /// <summary>
        /// Same steps as the stand-by handler, on a committed section change.
        /// </summary>
        private void cmbSezione_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btnVerifica.Enabled = CheckCampi();
            lblNoValid.Visible = !btnVerifica.Enabled;
            CheckConsumi();
        }
        /// <summary>
        /// Returns false when no section is selected, when the selected value's text is
        /// "&lt;select&gt;", or when nudLungezza is zero or negative. Otherwise it returns true,
        /// since r is never changed. The stand-by value is not checked here, even though its
        /// handler calls this method.
        /// </summary>
        public bool CheckCampi()
        {
            bool r = true;
            // The null test must come before ToString, which would throw on a null selection.
            if (cmbSezione.SelectedValue == null) return false;
            if (cmbSezione.SelectedValue.ToString() == "<select>") return false;
            if (nudLungezza.Value <= 0) return false;

            return r;
        }
        /// <summary>
        /// The click only calls CheckConsumi; it relies on the button being disabled whenever
        /// CheckCampi fails and does not run the check again.
        /// </summary>
        private void btnVerifica_Click(object sender, EventArgs e)
        {
            CheckConsumi();
        }
    }
}
