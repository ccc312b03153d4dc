/*
 * Drives a multi-step form that compares and edits device loop tables in the grids dgLoop,
 * dgFromApp and dgLoopFromProcedure, then writes chosen entries into the device records under
 * _Ram_Globale. Grid handlers turn a numeric status in column 6 into tooltips, swap rows up or
 * down while leaving column 1 in place, keep the grids sized and scrolled together, and call
 * controllaDifferenzaRam_App after dgFromApp changes. aggiornaDeviceFromApp relies on row N of
 * dgFromApp and row N of dgLoop describing the same slot. It records each address in four parallel
 * lists and then sends an action code to an insert, update or delete helper. PROCEDURA_AGGIORNA
 * wraps a loop command between commandInOutPrg(1) and commandInOutPrg(0), and each of those opens
 * its own connection to the panel.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace PanelAnchise
{
    public partial class FormReaddressFromApp : Form
    {
        /// <summary>
        /// Sets the tooltip of a column-0 cell in dgLoopFromProcedure from the status number held
        /// in column 6 of the same row. Each status maps to a string fetched by
        /// StringheFunct.CercaStringa from _DatiGlobali.StringheGlobali. Because this runs whenever
        /// the cell is formatted, the tooltip follows any change to column 6 with no separate
        /// refresh step.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgLoopFromProcedure.Columns[0].Index)
            {
             
                // No tooltip is assigned when column 6 is null or empty, so whatever tooltip the
                // cell already had is kept.
                if (dgLoopFromProcedure.Rows[e.RowIndex].Cells[6].Value != null)
                {
                    if (dgLoopFromProcedure.Rows[e.RowIndex].Cells[6].Value.ToString() != "")
                    {
                        DataGridViewCell cell = dgLoopFromProcedure.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        // Column 6 must hold text that Convert.ToInt32 can parse; text that is not
                        // an integer throws FormatException from inside the formatting event.
                        int inStatus = Convert.ToInt32(dgLoopFromProcedure[6, e.RowIndex].Value);
                        string inStatusStr = "";
                        // Several statuses share one string: for example 50 and 60 both give the
                        // 524/107 lookup, and 57, 67, 77, 87 and 33 all give 524/106.
                        switch (inStatus)
                        {
                            case 0:
                                inStatusStr = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 133, true);
                                break;
                            case 102:
                                inStatusStr = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 137, true);
                                break;
                            case 101:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 100, true);
                                break;
                            case 40:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 101, true);
                                break;
                            case 41:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 102, true);
                                break;
                            case 10:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 101, true);
                                break;
                            case 11:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 102, true);
                                break;
                            case 1:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 102, true);//POT
                                break;
                            case 30:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 103, true);
                                break;
                            case 31:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 104, true);
                                break;
                            case 32:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 105, true);
                                break;
                            case 4:
                                inStatusStr = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 137, true);
                                break;
                            case 33:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 106, true);
                                break;
                            case 57://DO4R
                            case 67:
                            case 77:
                            case 87:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 106, true);
                                break;
                            case 50://DUO
                            case 60:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 107, true);
                                break;
                            case 70:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 108, true);
                                break;
                            case 51:
                            case 61://DUOPLUS_OR
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 107, true);
                                break;
                            case 71:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 108, true);
                                break;
                            case 82:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 108, true);
                                break;
                            case 52:
                            case 62://PTR
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 105, true);
                                break;
                            case 72:
                                inStatusStr = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 108, true);
                                break;
                        }
                        // A status matched by no case leaves inStatusStr as "", so that cell's
                        // tooltip is cleared rather than left stale.
                        cell.ToolTipText = inStatusStr;
                    }
                }
            }
        }//fine


        /// <summary>
        /// While the pointer moves over dgLoopFromProcedure, shows a hand cursor and, in column 0,
        /// writes a tooltip chosen from the row's column-6 status. The mapping differs from
        /// dgLoopFromProcedure's CellFormatting handler: here statuses 1 to 3 use group 323, and
        /// status 101 uses a fixed text.
        /// </summary>
        private void dgLoop2_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row index -1 is the column header row, which has no cells to read, so the handler
            // returns before indexing Rows.
            if (e.RowIndex < 0) return;
           
            Cursor = Cursors.Hand;

            // The cursor change above applies to every column, but tooltip work happens only for
            // column 0.
            if (e.ColumnIndex == 0)
            {
                if (dgLoopFromProcedure.Rows[e.RowIndex].Cells[6].Value != null)
                {
                    if (dgLoopFromProcedure.Rows[e.RowIndex].Cells[6].Value.ToString() != "")
                    {
                        // The hovered row's column-0 tooltip is cleared first. Every assignment
                        // below then goes to CurrentCell, the grid's selected cell, which may be a
                        // different cell from the hovered one.
                        dgLoopFromProcedure.Rows[e.RowIndex].Cells[0].ToolTipText = "";

                        int inStatus = Convert.ToInt32(dgLoopFromProcedure[6, e.RowIndex].Value);
         
                        switch (inStatus)
                        {
                            case 0:
                                // Only statuses 0 and 101 also call VisualizzaToolTip with the new
                                // text. The other cases just store the text on the cell.
                                dgLoopFromProcedure.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 133, true);
                                VisualizzaToolTip(dgLoopFromProcedure, dgLoopFromProcedure.CurrentCell.ToolTipText);
                                break;
                            case 1:
                                dgLoopFromProcedure.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 134, true);
                                break;
                            case 2:
                                dgLoopFromProcedure.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 135, true);
                                break;
                            case 3:
                                dgLoopFromProcedure.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136, true);
                                break;
                            case 4:
                                dgLoopFromProcedure.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 137, true);
                                break;
                            case 101:
                                dgLoopFromProcedure.CurrentCell.ToolTipText = "AAA BBB CCC";
                                VisualizzaToolTip(dgLoopFromProcedure, dgLoopFromProcedure.CurrentCell.ToolTipText);
                                break;
                            
                        }

                    }
                }
                else dgLoopFromProcedure.CurrentCell.ToolTipText = "";
        }
        }

      

        
        /// <summary>
        /// Puts back the default cursor that CellMouseMove swapped for a hand.
        /// </summary>
        private void dgLoop2_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            Cursor = Cursors.Default;

        }//fine

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            timer2.Enabled = false;
            timer2.Enabled = true;
        }

        /// <summary>
        /// Resizes the three grids and the panel to follow the form height and places the back and
        /// forward buttons just under dgLoop. For example, a form 600 high gives grids 510 high,
        /// pnlRam 534, and button tops at 537.
        /// </summary>
        private void FormReaddressFromApp_ResizeEnd(object sender, EventArgs e)
        {
            dgLoop.Height = this.Height - 90;
            dgLoopFromProcedure.Height = this.Height - 90;
            dgFromApp.Height = this.Height - 90;
            pnlRam.Height = this.Height - 66;


            btnBack.Top = dgLoop.Height + 27;
            btnForward.Top = dgLoop.Height + 27;
        }//fine

        #region Step1
        /// <summary>
        /// Moves the selected row of dgLoop up one place by swapping cell values with the row
        /// above. Column 1 takes no part in the swap, so it stays tied to its row position. Any
        /// exception is caught and dropped.
        /// </summary>
        private void btnSuRam_Click(object sender, EventArgs e)
        {
            try
            {
                int indice = -1;
                // Only the first entry of SelectedRows is used. If nothing is selected, indice
                // stays -1 and nothing moves.
                foreach (DataGridViewRow r in dgLoop.SelectedRows)
                {
                    indice = r.Index;
                    break;
                }

                // Index 0 is excluded because the top row has no row above it.
                if (indice > 0)
                {
                    /* memorizzo la riga corrente */
                    object[] ordine = new object[dgLoop.ColumnCount];
                    // The row above is copied into ordine before it is overwritten. ordine is
                    // sized to the full column count, so its slot 1 is never filled and never
                    // read.
                    for (int j = 0; j < dgLoop.ColumnCount; j++)
                    {
                        // For example, selecting row 3 copies rows 2 and 3 into each other in
                        // every column except column 1, which keeps its old values in both rows.
                        if (j != 1)
                            ordine[j] = dgLoop.Rows[indice - 1].Cells[j].Value;
                    }

                    /* sposto la riga superiore */
                    for (int j = 0; j < dgLoop.ColumnCount; j++)
                    {
                        if (j != 1)
                            dgLoop.Rows[indice - 1].Cells[j].Value = dgLoop.Rows[indice].Cells[j].Value;
                    }

                    /* sposto la riga corrente */
                    for (int j = 0; j < dgLoop.ColumnCount; j++)
                    {
                        if (j != 1)
                            dgLoop.Rows[indice].Cells[j].Value = ordine[j];
                    }

                    /* resetto la selezione e riselezione la riga modificata */
                    dgLoop.ClearSelection();
                    // The selection moves with the data, so pressing the button again keeps moving
                    // the same entry upward.
                    dgLoop.Rows[indice - 1].Selected = true;
                  }
            }
        catch (Exception ex)
            {
            }
        }//fine

        /// <summary>
        /// Mirror of btnSuRam_Click that moves the selected dgLoop row down by swapping it with the
        /// row below, again leaving column 1 in place.
        /// </summary>
        private void btnGiuRam_Click(object sender, EventArgs e)
        {
            int indice = -1;
            foreach (DataGridViewRow r in dgLoop.SelectedRows)
            {
                indice = r.Index;
                break;
            }

            // The upper bound RowCount-1 keeps indice+1 inside the grid. With 10 rows, selecting
            // row 9 does nothing and row 8 swaps with row 9.
            if (indice >= 0 && indice < dgLoop.RowCount-1)
            {
                /* memorizzo la riga corrente */
                object[] ordine = new object[dgLoop.ColumnCount];
                for (int j = 0; j < dgLoop.ColumnCount; j++)
                {
                    if (j != 1)
                        ordine[j] = dgLoop.Rows[indice + 1].Cells[j].Value;
                }

                /* sposto la riga superiore */
                for (int j = 0; j < dgLoop.ColumnCount; j++)
                {
                    if (j != 1)
                        dgLoop.Rows[indice + 1].Cells[j].Value = dgLoop.Rows[indice].Cells[j].Value;
                }

                /* sposto la riga corrente */
                for (int j = 0; j < dgLoop.ColumnCount; j++)
                {
                    if (j != 1)
                        dgLoop.Rows[indice].Cells[j].Value = ordine[j];
                }

                /* resetto la selezione e riselezione la riga modificata */
                dgLoop.ClearSelection();
                // The row below now holds the moved entry and becomes the selection.
                dgLoop.Rows[indice + 1].Selected = true;


            }
        }//fine

        /// <summary>
        /// The same upward swap as btnSuRam_Click, applied to dgFromApp, with column 1 kept in
        /// place.
        /// </summary>
        private void btnSu_Click(object sender, EventArgs e)
        {
            try
            {
                int indice = -1;
                foreach (DataGridViewRow r in dgFromApp.SelectedRows)
                {
                    indice = r.Index;
                    break;
                }

                if (indice > 0)
                {
                    /* memorizzo la riga corrente */
                    object[] ordine = new object[dgFromApp.ColumnCount];
                    for (int j = 0; j < dgFromApp.ColumnCount; j++)
                    {
                        if (j != 1)
                            ordine[j] = dgFromApp.Rows[indice - 1].Cells[j].Value;
                    }

                    /* sposto la riga superiore */
                    for (int j = 0; j < dgFromApp.ColumnCount; j++)
                    {
                        if (j != 1)
                            dgFromApp.Rows[indice - 1].Cells[j].Value = dgFromApp.Rows[indice].Cells[j].Value;
                    }

                    /* sposto la riga corrente */
                    for (int j = 0; j < dgFromApp.ColumnCount; j++)
                    {
                        if (j != 1)
                            dgFromApp.Rows[indice].Cells[j].Value = ordine[j];
                    }

                    /* resetto la selezione e riselezione la riga modificata */
                    dgFromApp.ClearSelection();
                    dgFromApp.Rows[indice - 1].Selected = true;

                    // After the order of dgFromApp changes, the comparison with dgLoop is run
                    // again, because rows of the two grids are matched by position.
                    controllaDifferenzaRam_App();
                }
            }
            catch (Exception ex)
            {
            }

        }//fine

        /// <summary>
        /// Downward swap for dgFromApp with the same bounds as btnGiuRam_Click. Unlike the upward
        /// version, exceptions are not caught here.
        /// </summary>
        private void btGiu_Click(object sender, EventArgs e)
        {
            int indice = -1;
            foreach (DataGridViewRow r in dgFromApp.SelectedRows)
            {
                indice = r.Index;
                break;
            }

            if (indice >= 0 && indice < dgFromApp.RowCount-1)
            {
                /* memorizzo la riga corrente */
                object[] ordine = new object[dgFromApp.ColumnCount];
                for (int j = 0; j < dgFromApp.ColumnCount; j++)
                {
                    if (j != 1)
                        ordine[j] = dgFromApp.Rows[indice + 1].Cells[j].Value;
                }

                /* sposto la riga superiore */
                for (int j = 0; j < dgFromApp.ColumnCount; j++)
                {
                    if (j != 1)
                        dgFromApp.Rows[indice + 1].Cells[j].Value = dgFromApp.Rows[indice].Cells[j].Value;
                }

                /* sposto la riga corrente */
                for (int j = 0; j < dgFromApp.ColumnCount; j++)
                {
                    if (j != 1)
                        dgFromApp.Rows[indice].Cells[j].Value = ordine[j];
                }

                /* resetto la selezione e riselezione la riga modificata */
                dgFromApp.ClearSelection();
                dgFromApp.Rows[indice + 1].Selected = true;

                // Recomputes the row-by-row comparison, since the swap changed which dgFromApp row
                // sits beside each dgLoop row.
                controllaDifferenzaRam_App();
            }
        }//fine




        /// <summary>
        /// Reloads dgLoop and dgFromApp for nCent and nLoop, compares them, and resets the scroll
        /// position that aggiornaDeviceFromApp restores after each update.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            RiempiLoop(ref dgLoop, nCent, nLoop);
            RiempiLoopFromApp(ref dgFromApp, nCent, nLoop);

            controllaDifferenzaRam_App();
            // ScrollingRowIndex is read back by aggiornaDeviceFromApp, so after a reload the grids
            // return to the top.
            ScrollingRowIndex = 0;
        }
        #endregion



  
   

        private void btnViewMap_Click(object sender, EventArgs e)
        {
            CopiaTempSuAppoggio();

        }//fine



        /// <summary>
        /// When ok is set and ClickOk is not, asks for confirmation before the form closes. The
        /// message is two looked-up strings joined by a newline.
        /// </summary>
        private void FormReaddressFromApp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            if (ok)
            {
                if (!ClickOk)
                {
                    var res = MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 138, true) + Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res == DialogResult.No)
                    {
                        // Answering No sets e.Cancel, which keeps the form open with its state
                        // unchanged.
                        e.Cancel = true;
                        return;
                    }
                    // Answering Yes clears ok, so another closing attempt later on will not ask
                    // again.
                    ok = false;
                }
            }
        }//fine



        #region STEP2
        #endregion




        /// <summary>
        /// _CurrentStep is changed before ImpostaStep is called, so ImpostaStep receives the new
        /// step number.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
        {
            _CurrentStep++;
            ImpostaStep(_CurrentStep);
        }
        
        private void btnBack_Click(object sender, EventArgs e)
        {
            _CurrentStep--;
            ImpostaStep(_CurrentStep);
        }
        /// <summary>
        /// Copies dgFromApp's first visible row to dgLoop so that rows with the same index stay
        /// side by side while the user scrolls.
        /// </summary>
        private void dgFromApp_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            dgLoop.FirstDisplayedScrollingRowIndex = dgFromApp.FirstDisplayedScrollingRowIndex;
        }



        #region STEP3
        /* aggiorna scheda temporanea di aap da temporanea di panel (il addres è quelli della temporanea dell'app) */


        private void dgFromApp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex < 0) return;

                  

                  
                }
            }
            catch (Exception ex)
            {
            }
        }//fine

    
        /// <summary>
        /// Handles one dgFromApp row. It first stores that row's type, value and dgLoop serial
        /// against its address in the parallel lists LogiciRamStep1, TypeOperation, ValueOperation
        /// and FisiciRamStep1. It then runs the helper chosen by caso. Any nonzero caso, including
        /// one with no case, reloads dgLoop and restores the saved scroll position.
        /// </summary>
        private void aggiornaDeviceFromApp(int caso, int rowIndex)
        {
            byte addressRam;
            byte addressTemp=0;
            // Column 1 of dgFromApp gives the address. Convert.ToByte throws OverflowException for
            // values above 255 and FormatException for text that is not a number.
            addressRam = Convert.ToByte(dgFromApp[1, rowIndex].Value);
            // The row index doubles as the address used by the helpers, so rowIndex must fit in a
            // byte (0 to 255).
            addressTemp = Convert.ToByte(rowIndex);

            /*primo step aggiorno tutti gli id che sono presenti sia su panel che su app */
            if (LogiciRamStep1.Contains(addressRam))
            {
                // All four lists share one index per address. An address already present is
                // overwritten in place, so no address appears twice.
                int ind = LogiciRamStep1.IndexOf(addressRam);
                TypeOperation[ind] = dgFromApp[5, rowIndex].Value.ToString();
                ValueOperation[ind] = dgFromApp[6, rowIndex].Value.ToString();
                // The serial comes from dgLoop at the same rowIndex, which assumes the two grids
                // are row-aligned. The hex text goes through ConvertAny2Any with 16 and 10, and
                // the result is parsed with Convert.ToUInt32. An empty cell stores 0.
                if (dgLoop[1, rowIndex].Value.ToString() != "")
                    FisiciRamStep1[ind] = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoop[1, rowIndex].Value.ToString(), 16, 10));
                else FisiciRamStep1[ind] = 0;
            }
            else
            {
                // A new address is appended to all four lists together, which keeps them the same
                // length.
                LogiciRamStep1.Add(addressRam);
                TypeOperation.Add(dgFromApp[5, rowIndex].Value.ToString());
                ValueOperation.Add(dgFromApp[6, rowIndex].Value.ToString());
                if (dgLoop[1, rowIndex].Value.ToString() != "")
                    FisiciRamStep1.Add(Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoop[1, rowIndex].Value.ToString(), 16, 10)));
                else FisiciRamStep1.Add(0);
            }

            // Cases 1 and 4 both insert into an empty slot, 2 and 3 both call aggiornaRamFromApp,
            // 5 to 8 all call aggiornaFisicoFromApp, and 9 deletes the address.
            switch (caso)
            {
                // Case 0 only records the row in the lists above. The refresh below is also
                // skipped for it.
                case 0:
                  
                    break;
                case 1:
                    /*caso di inserimento in ram di un device in app libero 1 ->270 */
                    inserisciRamFromApp_InVuoto(addressRam, addressTemp);
                    break;
                case 2:
                    /*caso di spostamento in ram da indirizzo giusto verso indirizzo libero*/
                    aggiornaRamFromApp(addressRam, addressTemp);
                    break;
                case 3:
                    /* caso di shift devo spostare il fisico pre rendere libero il posto in temp*/
                    aggiornaRamFromApp(addressRam, addressTemp);
                    break;
                case 4:
                   
                    /*caso di inserimento in ram di un device in app libero 270 -> ram 1/270 */
                    inserisciRamFromApp_InVuoto(addressRam, addressTemp);
                    break;
                case 5:

                    /* il device invertito è in ram si va a sostituire il fisico a quello presente in ram*/
                    aggiornaFisicoFromApp(addressRam, addressTemp );
                    break;
                case 6:
                    /* il device invertito nuovo è libero si va a sostituire il fisico a quello presente in ram al posto dela temo*/
                    aggiornaFisicoFromApp(addressRam, addressTemp);
                    break;
                case 7:
                     /* il device non è più presente*/
                    aggiornaFisicoFromApp(addressRam, addressTemp);
                    break;
                case 8:

                     /* il device  è presente ma non ci sono aggiornamenti*/
                    aggiornaFisicoFromApp(addressRam, addressTemp);

                    break;

                    case 9:

                    eliminaInRam(addressRam);

                    break;
            }
            // After any change, dgLoop is rebuilt from memory and compared again, so the grids
            // show the updated devices.
            if (caso != 0)
            {
                RiempiLoop(ref dgLoop, nCent, nLoop);
                controllaDifferenzaRam_App();

                // Both grids jump to ScrollingRowIndex, so the user does not lose their place
                // after the reload.
                dgFromApp.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;

            }

        }//fine

        /// <summary>
        /// Fills the device at addressRam from dgFromApp row addressTemp. It sets the enrolled flag
        /// and type, then takes the extra flags from the TempLoop[0] point whose serial matches.
        /// After initializing the device, it sets the serial and builds a label from the type, the
        /// flags and the address.
        /// </summary>
        private void inserisciRamFromApp(byte addressRam, byte addressTemp)
        {
 
            //aggiorno il flag di inserito
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x10;
            /* per Step 1 non devo mai scrivere niete su panel devo memoriizare localmente tutte le informazioni */
            /* nel caso in cui il tipo non sia stato impostato lo imposto sano poichè ad esempio sugli inserite da app non c'è*/
            if (dgFromApp.Rows[addressTemp].Cells[5].Value.ToString() == "")
                dgFromApp.Rows[addressTemp].Cells[5].Value = "1";

                // This line runs whether or not the check above replaced an empty cell. That
                // replacement exists because Convert.ToByte("") would throw, so a blank type is
                // treated as 1.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = Convert.ToByte(dgFromApp.Rows[addressTemp].Cells[5].Value.ToString());


            //imposto il fisico
            uint fisico = 0;
            // Column 2 holds the serial as hex text, converted in the same way as in
            // aggiornaDeviceFromApp.
            fisico = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            // Only the first point with a matching SerialNumeber is used. If none matches,
            // IsMultiModule and MoreInfo keep their earlier values.
            foreach (AnchiseGeneral.T_tppoint temp in _Ram_Globale.TempLoop[0].Tpoint)
            {
                if (temp.SerialNumeber == fisico)
                {
                    // The choice between the two flag layouts is made by
                    // AnchiseFunction.IsNewMoreInfo from the panel's FirmaRom and MODELLO.
                    if (!AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        // In this layout, bit 0 of byByte is IsMultiModule and the remaining bits
                        // shifted down form MoreInfo. For example, byByte 0x07 gives IsMultiModule
                        // 1 and MoreInfo 0x03.
                        if (AnchiseFunction.IsBitSet(temp.byByte, 0))
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 1;
                        }
                        else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0;

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = (byte)(temp.byByte >> 1);
                    }
                    else
                    {
                        // VariusToMoreInfo returns the MoreInfo value and also writes
                        // IsMultiModule through its ref argument.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(temp, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    }
                    break;
                }
            }


            // SerialNumber and Label are assigned after inizializzaDeviceLoop, so the values set
            // below are the ones left on the device.
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = fisico;
            // The label string index is 100 plus the device type, so type 5 looks up entry 105.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type, true); ;
            /*serve per impostare il tipo del device e il label */
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0))
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 1)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
            // Like the bit-0 check above it, this replaces the type-based label only when both the
            // MoreInfo bit and the type match (bit 5 with type 12).
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5))
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);
            // The address is appended as three digits with leading zeros: address 7 gives the
            // suffix " 007".
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");

        }//FINE

        /// <summary>
        /// Looks through device slots 0 to 240, skipping LogicoRamInserito, for an enrolled device
        /// whose SerialNumber equals fisico. The first one found has its Enrolled flags and serial
        /// reset to zero, so a serial stays on only the newly inserted slot.
        /// </summary>
        public void CheckFisicoRam(byte LogicoRamInserito,uint fisico)
        {
            for (int i=0;i<241;i++)
            {
                // The enrolled test uses bit 4, the bit that the 0x10 value written by the insert
                // methods sets.
                if (LogicoRamInserito != i)
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber== fisico)
                        {
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = 0x00;
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber = 0;
                                // It returns after the first match, so if a serial appears in more
                                // than one other slot, only the lowest-numbered one is cleared.
                                return;
                            }
                        }
            }
        }//fine

        /// <summary>
        /// Fills the device at addressRam from dgFromApp row addressTemp for the insert cases. It
        /// sets the enrolled flag, type 1, the serial from column 2 and the label from column 3. It
        /// then sets the zone from the Tag of column 7.
        /// </summary>
        private void inserisciRamFromApp_InVuoto(byte addressRam, byte addressTemp)
        {
     

            //aggiorno il flag di inserito
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x10;
            // Here the type is always 1 and the label comes straight from column 3, unlike
            // inserisciRamFromApp, which takes both from lookups.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = 1;
 
            //imposto il fisico
            uint fisico = 0;
            fisico = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = fisico;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = dgFromApp.Rows[addressTemp].Cells[3].Value.ToString();

            //imposto la zona
            ushort zona=0;
            // If ZoneRamDefinite is empty, the tag number is used directly. Otherwise it is mapped
            // through ZoneAppDefinite to ZoneRamDefinite by position.
            if (ZoneRamDefinite.Count==0)
                {
                if (dgFromApp.Rows[addressTemp].Cells[7].Tag != null)
                {
                    // The tag is one higher than the stored zone: a tag of "3" stores zone 2. A
                    // tag of "0" gives -1, for which Convert.ToUInt16 throws OverflowException.
                    if (UInt16.TryParse(dgFromApp.Rows[addressTemp].Cells[7].Tag.ToString(), out zona))
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Zona = Convert.ToUInt16(zona - 1);
                }
            }
            else
            {
                if (dgFromApp.Rows[addressTemp].Cells[7].Tag != null)
                {
                    // A null tag, or a tag that is not a valid UInt16, leaves Zona unchanged in
                    // both branches.
                    if (UInt16.TryParse(dgFromApp.Rows[addressTemp].Cells[7].Tag.ToString(), out zona))
                        for (int i = 0; i < ZoneAppDefinite.Count; i++)
                        {
                            // The two zone lists are parallel: a match at ZoneAppDefinite[i] takes
                            // ZoneRamDefinite[i]. With no match, Zona keeps its previous value.
                            if (ZoneAppDefinite[i] == zona)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Zona = Convert.ToUInt16(ZoneRamDefinite[i]);
                                break;
                            }
                        }
                }
            }



        }//fine


        #endregion






        private void btnAcquireFromPanel_Click(object sender, EventArgs e)
        {
            PROCEDURA_AGGIORNA();
        }//fine

        /// <summary>
        /// Puts the panel into programming mode, sends loop command 107, and on success fills
        /// dgLoopFromProcedure, compares it, and lines dgLoop up with it. It then takes the panel
        /// out of programming mode. Exceptions are caught and dropped.
        /// </summary>
        public void PROCEDURA_AGGIORNA()
        {
            try
            {
                commandInOutPrg(1);/*attivazione processo*/
                // The grid is refilled and compared only when commandToLoopAggiorna returns true.
                // Otherwise the procedure goes straight to leaving programming mode.
                if (commandToLoopAggiorna(107, 0, false, false, false))
                {
                    RiempiLoop2NewAGGIORNA_FROM_APP(ref dgLoopFromProcedure,0,0);
                    controllaDifferenzaRamProcedure();
                    // dgLoop is scrolled to match the freshly filled procedure grid so that their
                    // rows line up.
                    dgLoop.FirstDisplayedScrollingRowIndex = dgLoopFromProcedure.FirstDisplayedScrollingRowIndex;
                }
                commandInOutPrg(0);//* disattivazione del processo
                // Thread.Sleep blocks the calling thread for five seconds after programming mode
                // is left.
                System.Threading.Thread.Sleep(5000);
                
            }
            catch (Exception ex)
            {
            }
        }//fine procedura


        /// <summary>
        /// Opens a fresh connection to the panel on each call, sends the programming-mode request
        /// with the current user's PIN, and closes the connection again. An argument of 1 passes 1
        /// to inOutProgrammazione, and any other value passes 0. Errors are caught by the outer
        /// handler and dropped.
        /// </summary>
        public void commandInOutPrg(int InOutPrg)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A new AnchiseComm replaces _Comm on each call, so no connection state is carried
                // from the enter call to the exit call.
                _Comm = new AnchiseComm(this._Canale);

                // When the node's channel has hornetGateway set, the address, port, type, serial
                // settings and firmware come from the cluster's indexCanaleNodo channel. The
                // hornetGateway flag itself always comes from the node's own channel.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                }
                // MaxTent is set to 3 on the copied channel before the AnchiseChannel is built
                // from it, so the channel is built with this value.
                _Comm._myCanale.MaxTent = 3;
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                _Comm._DatiGlobali = _DatiGlobali;

                // The PIN message is sent only when openSenzaClose returns zero or more. Either
                // way, execution reaches the close call below unless an exception is rethrown.
                if (_Comm.openSenzaClose() >= 0)
                {
                    try
                    {
                        // All five bytes start as 0xfe, and each PIN character then overwrites one
                        // byte, so unused positions keep 0xfe.
                        byte[] msg = new byte[5];
                        for (int i = 0; i < msg.Length; i++) msg[i] = 0xfe;
                        // Each PIN character is converted on its own. For example, PIN "1234"
                        // gives the bytes 1, 2, 3, 4, 0xfe. A non-digit character throws
                        // FormatException, and a PIN longer than five characters throws
                        // IndexOutOfRangeException.
                        for (int i = 0; i < _Ram_Globale.CurrentUser.Pin_Panel.Length; i++) msg[i] = Convert.ToByte(_Ram_Globale.CurrentUser.Pin_Panel.Substring(i, 1));


                        if(InOutPrg==1)
                            _Comm.inOutProgrammazione(1, 0, msg, 0, 0);
                        else
                            _Comm.inOutProgrammazione(0, 0, msg, 0, 0);
                    }
                    catch (Exception)
                    {
                        // On failure, the connection is closed here before the exception is
                        // rethrown to the outer catch, because that path skips the close call
                        // after this block.
                        _Comm.close();
                        throw;
                    }
                }
                _Comm.close();

            }
            catch (Exception ex)
            {
            }
        }//fine inizio

    }//fine classe
}
