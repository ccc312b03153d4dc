/*
 * Estimates the current drawn by a loop's devices in standby and in alarm, the resistance of its
 * cable, and the value left at the far end in both states, then shows each result with a pass or
 * fail icon. CheckConsumi reads device counts, type codes and options from the dgLoop and
 * dgConvenzionali grids and adds per-type figures into the shared fields Istby and Iall. It then
 * adds two lump loads from numeric inputs and derives the cable resistance from length and section
 * and a drop from the currents. The DoppioDriving flag and the two panel settings come from
 * _Ram_Globale, addressed by _A, Modulo and Loop. ApplyConsumi only judges and displays finished
 * numbers, and CheckConsumi calls it last, only when the summed device count of dgLoop is above
 * zero.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucConsumiLoop : UserControl
    {
        /// <summary>
        /// Recomputes every figure from scratch on each call. Any exception ends the method through
        /// the empty catch at the bottom, leaving the fields partly updated and the display
        /// unchanged: a null cell whose Value.ToString() throws, text that does not parse as a
        /// number, or a table index out of range.
        /// </summary>
        private void CheckConsumi()
        {

            try
            {

                // Committing and ending the edits first makes a value the user is still typing
                // take part, because a cell's Value only holds the last committed value until
                // then.
                dgLoop.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgLoop.EndEdit();
                dgConvenzionali.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgConvenzionali.EndEdit();
                // These fields are zeroed because every step below only adds to them; without
                // this, totals from the previous call would carry over.
                Istby = 0;
                Iall = 0;
                ResistenzaSezioneCavo = 0;
                ResistenzaTot = 0;
                // Total device count over all dgLoop rows. It drives the cable resistance and the
                // drop sums, and dgConvenzionali rows add current but are not counted here.
                int numeroSensoriTot = 0;
                vminAll = 0;
                vminStby = 0;
                // In each dgLoop row, cell 2 holds the number of devices and cell 5 a type code
                // compared as text, "1" to "21". Cells 3 and 4 hold tier positions or counts of
                // devices in the higher-draw state, cell 6 a table index, and cells 7 and 8 option
                // selectors. A code outside this list adds to the device count but to neither
                // current.
                for (int i = 0; i < dgLoop.RowCount; i++)
                {
                    // The count is added before the type is checked, so every row counts. A
                    // fractional count such as "2.5" makes Convert.ToInt32 on the string throw.
                    numeroSensoriTot = numeroSensoriTot + Convert.ToInt32(dgLoop.Rows[i].Cells[2].Value.ToString());
                    if (dgLoop.Rows[i].Cells[5].Value.ToString() == "1")//SEN
                    {
                        // Standby grows by a fixed figure per device in the row, a pattern every
                        // type below repeats with its own figure.
                        Istby = Istby + (0.35 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        double t1 = Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString());
                        double t2 = Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString());

                        // Alarm current is built device by device, comparing each position j with
                        // the two thresholds. For example, 10 devices with t1 = 2 and t2 = 5 give
                        // 2×7 + 3×16 + 5×0.35 = 63.75.
                        for (int j = 1; j <= Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()); j++)
                        {
                            // t2 is a position, not a count of its own, so when t2 is not above t1
                            // the middle tier is skipped and the devices after t1 take the last
                            // figure.
                            if (j <= t1)
                            {
                                Iall = Iall + 7;
                            }
                            else if (j <= t2)
                            {
                                Iall = Iall + 16;
                            }
                            else
                            {
                                Iall = Iall + 0.35;
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "2")//IONICO
                    {
                        // Same position tiers as type "1", with 6.5, 2.5 and 0.45 per device.
                        Istby = Istby + (0.45 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        double t1 = Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString());
                        double t2 = Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString());
                        for (int j = 1; j <= Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()); j++)
                        {
                            if (j <= t1)
                            {
                                Iall = Iall + 6.5;
                            }
                            else if (j <= t2)
                            {
                                Iall = Iall + 2.5;
                            }
                            else
                            {
                                Iall = Iall + 0.45;
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "3")//multifunzione
                    {
                        // Types "3", "5" and "11" treat cell 3 as the number of devices in the
                        // higher state; the rest of the row keeps the standby figure.
                        Istby = Istby + (0.45 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        // Example: 20 devices with cell 3 = 2 add 7×2 + 0.45×18 = 22.1, and with
                        // cell 3 = 0 they add 0.45×20 = 9.
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.45 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (7 * Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.45 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "4")//ES0370
                    {
                        // Position tiers again, with 60, 5.5 and 3 per device.
                        Istby = Istby + (3 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        double t1 = Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString());
                        double t2 = Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString());
                        for (int j = 1; j <= Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()); j++)
                        {
                            if (j <= t1)
                            {
                                Iall = Iall + 60;
                            }
                            else if (j <= t2)
                            {
                                Iall = Iall + 5.5;
                            }
                            else
                            {
                                Iall = Iall + 3;
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "5")//SA/MCP
                    {
                        // Both branches below use 0.4, so Iall grows by 0.4 times cell 2 whatever
                        // cell 3 holds: 0.4×k + 0.4×(n−k).
                        Istby = Istby + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "6")//GAS
                    {
                        // Position tiers with 13, 7 and 5 per device.
                        Istby = Istby + (5 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        double t1 = Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString());
                        double t2 = Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString());
                        for (int j = 1; j <= Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()); j++)
                        {
                            if (j <= t1)
                            {
                                Iall = Iall + 13;
                            }
                            else if (j <= t2)
                            {
                                Iall = Iall + 7;
                            }
                            else
                            {
                                Iall = Iall + 5;
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "7")//CL
                    {
                        // From this type on, cell 4 rather than cell 3 holds the number of devices
                        // in the higher state.
                        Istby = Istby + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        // Example: 10 devices with cell 4 = 3 add 13×3 + 0.4×7 = 41.8.
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (13 * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }

                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "8")//GMTG
                    {
                        // Types "8", "9" and "12" add the same figure to both currents, so their
                        // alarm draw equals their standby draw.
                        Istby = Istby + (0.5 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Iall = Iall + (0.5 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "9")//GMTGL
                    {
                        Istby = Istby + (0.5 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Iall = Iall + (0.5 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "10")//SAV
                    {
                        // Example: 8 devices with cell 4 = 2 add 6×2 + 0.25×6 = 13.5 to Iall and
                        // 0.25×8 = 2 to Istby.
                        Istby = Istby + (0.25 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.25 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (6 * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.25 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "11")//GM3P
                    {
                        // Uses cell 3 like type "3", with 5.3 per device in the higher state and
                        // 0.35 for the rest.
                        Istby = Istby + (0.35 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.35 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (5.3 * Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.35 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "12")//GMTHL
                    {
                        Istby = Istby + (0.45 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Iall = Iall + (0.45 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "13")//LBUS
                    {
                        Istby = Istby + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        // Convert.ToInt32 on the raw Value turns a null cell 6 into 0, so the
                        // first es0020 entry is used.
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            // Each device counted in cell 4 draws its es0020 entry less 6, and the
                            // remaining devices draw 0.4.
                            Iall = Iall + ((es0020[tononormale] - 6) * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()))); //il resto
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "14")//LIBUS
                    {
                        Istby = Istby + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        // Cell 7 = −1 selects the es0020 entry less 6, as in type "13"; any other
                        // value uses the entry unchanged.
                        if (Convert.ToInt32(dgLoop.Rows[i].Cells[7].Value) == -1)
                        {
                            if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                            {
                                Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                Iall = Iall + ((es0020[tononormale] - 6) * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                                Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                            }
                        }
                        else
                        {
                            if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                            {
                                Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                Iall = Iall + ((es0020[tononormale]) * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                                Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "15")//TK3
                    {
                        Istby = Istby + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        // Cell 7 picks the per-device figure: −1 uses the es0020 entry, 0 adds 20
                        // to it, and 1 adds 40. Any other value adds nothing to Iall for this row,
                        // although Istby has already grown above.
                        if (Convert.ToInt32(dgLoop.Rows[i].Cells[7].Value) == -1)
                        {
                            if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                            {
                                Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                Iall = Iall + ((es0020[tononormale]) * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                                Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                            }
                        }
                        else if (Convert.ToInt32(dgLoop.Rows[i].Cells[7].Value) == 0)
                        {
                            if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                            {
                                Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                // Example: with an es0020 entry of e and cell 4 = 2 out of 6
                                // devices, this branch adds 2×(e + 20) + 0.4×4.
                                Iall = Iall + ((es0020[tononormale] + 20) * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                                Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                            }
                        }
                        else if (Convert.ToInt32(dgLoop.Rows[i].Cells[7].Value) == 1)
                        {
                            if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                            {
                                Iall = Iall + (0.4 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                Iall = Iall + ((es0020[tononormale] + 40) * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                                Iall = Iall + (0.4 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "16")//TK2GTT
                    {
                        // Types "16" to "21" use 0.9 per device for standby and for devices not in
                        // the higher state. Devices counted in cell 4 take a figure from a table
                        // indexed by cell 6.
                        Istby = Istby + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            // Example: 5 devices with cell 4 = 2 add 2×consumiTono[index] + 0.9×3.
                            Iall = Iall + (consumiTono[tononormale] * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "17")//TK2GBT
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        double ionok = 0;
                        // Cell 8 chooses the table: −1 selects consumiTono, 0 selects
                        // consumiTonoFlashLow, and any other value selects consumiTonoFlashHigh. A
                        // null cell 8 converts to 0 and so picks the FlashLow table.
                        if (Convert.ToInt32(dgLoop.Rows[i].Cells[8].Value) == -1) ionok = consumiTono[tononormale];
                        else if (Convert.ToInt32(dgLoop.Rows[i].Cells[8].Value) == (0)) ionok = consumiTonoFlashLow[tononormale];
                        else ionok = consumiTonoFlashHigh[tononormale];
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (ionok * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "18")//TK2GSD
                    {
                        // Same rule as type "16".
                        Istby = Istby + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (consumiTono[tononormale] * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "19")//TK2GSD
                    {
                        // Same rule as type "17", including the cell 8 table choice.
                        Istby = Istby + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        double ionok = 0;
                        if (Convert.ToInt32(dgLoop.Rows[i].Cells[8].Value) == -1) ionok = consumiTono[tononormale];
                        else if (Convert.ToInt32(dgLoop.Rows[i].Cells[8].Value) == (0)) ionok = consumiTonoFlashLow[tononormale];
                        else ionok = consumiTonoFlashHigh[tononormale];
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (ionok * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "20")//TK2G B/LOW T
                    {
                        // Like type "16" but with the consumiTono_Low table.
                        Istby = Istby + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (consumiTono_Low[tononormale] * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[5].Value.ToString() == "21")//TK2G B/LOW T
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgLoop.Rows[i].Cells[6].Value);
                        double ionok = 0;

                        // Low-table counterpart of the cell 8 choice: −1 selects consumiTono_Low,
                        // 0 selects consumiTono_LowFlashLow, and anything else selects
                        // consumiTono_LowFlashHigh.
                        if (Convert.ToInt32(dgLoop.Rows[i].Cells[8].Value) == -1) ionok = consumiTono_Low[tononormale];
                        else if (Convert.ToInt32(dgLoop.Rows[i].Cells[8].Value) == (0)) ionok = consumiTono_LowFlashLow[tononormale];
                        else ionok = consumiTono_LowFlashHigh[tononormale];

                        if (Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (ionok * Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgLoop.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgLoop.Rows[i].Cells[4].Value.ToString())));
                        }
                    }
                }
                // dgConvenzionali rows are typed by position rather than by a code column. Rows 0
                // to 5 follow the dgLoop rules for types "16" to "21" in order, and rows after 5
                // add nothing. The columns are shifted: cell 2 holds the count, cell 3 the devices
                // in the higher state, cell 4 the table index and cell 5 the table selector.
                for (int i = 0; i < dgConvenzionali.RowCount; i++)
                {
                    // The row index is compared as text, which matches only the exact indexes 0 to
                    // 5.
                    if (i.ToString() == "0")//TK2GTT
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        // A null cell 4 converts to index 0, as in the loop grid.
                        Int32 tononormale = Convert.ToInt32(dgConvenzionali.Rows[i].Cells[4].Value);
                        if (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (consumiTono[tononormale] * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (i.ToString() == "1")//TK2GBT
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgConvenzionali.Rows[i].Cells[4].Value);
                        double ionok = 0;
                        // Same −1 / 0 / other selector as in dgLoop, but read from cell 5.
                        if (Convert.ToInt32(dgConvenzionali.Rows[i].Cells[5].Value) == -1) ionok = consumiTono[tononormale];
                        else if (Convert.ToInt32(dgConvenzionali.Rows[i].Cells[5].Value) == (0)) ionok = consumiTonoFlashLow[tononormale];
                        else ionok = consumiTonoFlashHigh[tononormale];
                        if (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (ionok * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (i.ToString() == "2")//TK2GSD
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgConvenzionali.Rows[i].Cells[4].Value);
                        if (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (consumiTono[tononormale] * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (i.ToString() == "3")//TK2GSD
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgConvenzionali.Rows[i].Cells[4].Value);
                        double ionok = 0;
                        if (Convert.ToInt32(dgConvenzionali.Rows[i].Cells[5].Value) == -1) ionok = consumiTono[tononormale];
                        else if (Convert.ToInt32(dgConvenzionali.Rows[i].Cells[5].Value) == (0)) ionok = consumiTonoFlashLow[tononormale];
                        else ionok = consumiTonoFlashHigh[tononormale];
                        if (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (ionok * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (i.ToString() == "4")//TK2G B/LOW T
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgConvenzionali.Rows[i].Cells[4].Value);
                        if (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (consumiTono_Low[tononormale] * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                    else if (i.ToString() == "5")//TK2G B/LOW T
                    {
                        Istby = Istby + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        Int32 tononormale = Convert.ToInt32(dgConvenzionali.Rows[i].Cells[4].Value);
                        double ionok = 0;
                        // Low tables chosen by cell 5, as for type "21".
                        if (Convert.ToInt32(dgConvenzionali.Rows[i].Cells[5].Value) == -1) ionok = consumiTono_Low[tononormale];
                        else if (Convert.ToInt32(dgConvenzionali.Rows[i].Cells[5].Value) == (0)) ionok = consumiTono_LowFlashLow[tononormale];
                        else ionok = consumiTono_LowFlashHigh[tononormale];
                        if (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()) == 0)
                        {
                            Iall = Iall + (0.9 * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()));
                        }
                        else
                        {
                            Iall = Iall + (ionok * Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString()));
                            Iall = Iall + (0.9 * (Convert.ToDouble(dgConvenzionali.Rows[i].Cells[2].Value.ToString()) - Convert.ToDouble(dgConvenzionali.Rows[i].Cells[3].Value.ToString())));
                        }
                    }
                }
                // Fixed resistance added per device alongside the cable segment. It enters
                // ResistenzaTot and every term of both drop sums.
                double resistenzaLoopAperto = 0.18;
                double Istby1 = 0;
                double Iall1 = 0;
                double vmin1 = 0;
                double vmin2 = 0;

                // The two numeric inputs add a lump load on top of the devices, before any
                // halving, so they also appear in the displayed totals.
                Istby = Istby + Convert.ToDouble(nudCaricoStandBy.Value);
                Iall = Iall + Convert.ToDouble(nudCaricoAllarm.Value);

                // Istby1 and Iall1 keep the full currents for display, while the fields Istby and
                // Iall may be halved below.
                Istby1 = Istby;
                // When DoppioDriving is 1, the standby current used in the drop sum is half the
                // total.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].LoopFlags.DoppioDriving == 1)
                {
                    Istby = Convert.ToDouble(Istby / 2);
                }
                Iall1 = Iall;

                // The halved Iall stays only in the field; the alarm drop below reads Iall1 and
                // instead sums fewer terms.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].LoopFlags.DoppioDriving == 1)
                {
                    Iall = Convert.ToDouble(Iall / 2);
                }
                decimal lung = nudLungezza.Value;
                // Cable resistance per device segment is ResistnzaCavo times length over section,
                // split into numeroSensoriTot equal parts. A null SelectedValue converts to 0 and,
                // like a zero count, makes this double division yield infinity or NaN rather than
                // throw.
                ResistenzaSezioneCavo = ResistnzaCavo * (double)(double)lung / (Convert.ToDouble(cmbSezione.SelectedValue) * numeroSensoriTot);
                // Example: if ResistnzaCavo × length / section is 20 and there are 10 devices,
                // each segment is 2, doubled to 4.
                ResistenzaSezioneCavo = ResistenzaSezioneCavo * 2;//perche' è sia + che -

                // The cable part multiplies back by the count, so it equals 2 × ResistnzaCavo ×
                // length / section whatever the count; only the 0.18 part grows with the devices.
                // Continuing the example: 4×10 + 0.18×10 = 41.8.
                ResistenzaTot = ResistenzaSezioneCavo * numeroSensoriTot + resistenzaLoopAperto * numeroSensoriTot;

                double vLoopStby = 0;

                double vLoopAll = 0;



                // Sums (segment + 0.18) × i × (Istby / n) for i from n down to 1, weighting each
                // segment by i equal shares of the current. This equals (segment + 0.18) × Istby ×
                // (n + 1) / 2. Example: segment + 0.18 = 1, Istby = 100 and n = 4 give 25 ×
                // (4+3+2+1) = 250.
                for (int i = numeroSensoriTot; i > 0; i--)
                {
                    vLoopStby = vLoopStby + ((ResistenzaSezioneCavo + resistenzaLoopAperto) * i * (Istby / numeroSensoriTot));
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].LoopFlags.DoppioDriving == 1)
                {
                    // With DoppioDriving only the first ceil(n/2) terms are summed, with h adding
                    // one for an odd count. For n = 5, h = 1 and i runs 3, 2, 1: 6 shares of Iall1
                    // / 5 instead of 15.
                    Int32 h = numeroSensoriTot % 2;
                    for (int i = (numeroSensoriTot / 2) + h; i > 0; i--)
                    {
                        vLoopAll = vLoopAll + ((ResistenzaSezioneCavo + resistenzaLoopAperto) * i * (Iall1 / numeroSensoriTot));
                    }
                }
                else
                {
                    // Without DoppioDriving all n terms are summed, as for standby.
                    for (int i = numeroSensoriTot; i > 0; i--)
                    {
                        vLoopAll = vLoopAll + ((ResistenzaSezioneCavo + resistenzaLoopAperto) * i * (Iall1 / numeroSensoriTot));
                    }
                }

                // Both sums are scaled down by 1000 before they are subtracted from the panel
                // settings; the standby example above becomes 0.25.
                vLoopStby = vLoopStby / 1000;
                vLoopAll = vLoopAll / 1000;

                //leggi la tensione imessa dal pannello,sulla G1 a riposo:
                double HighQuiet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].InimPhy.VHighQuiet;
                // A stored 0 is treated as 140, which the mapping below turns into 27.5.
                if (HighQuiet == 0) HighQuiet = 140;

                // Linear mapping of the stored setting: 27.5 at 140 plus 0.225 per step, so 160
                // gives 32 and 120 gives 23.
                HighQuiet = 27.5 + Convert.ToDouble(Convert.ToDouble(Convert.ToDouble(HighQuiet) - 140) * 0.225);
                //leggi la tensione imessa dal pannello,sulla G1 ad allarme:
                double HighAlarm = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[Loop].InimPhy.VHighAlarm;
                // The alarm setting gets the same default and the same mapping.
                if (HighAlarm == 0) HighAlarm = 140;
                HighAlarm = 27.5 + Convert.ToDouble(Convert.ToDouble(Convert.ToDouble(HighAlarm) - 140) * 0.225);
                // The value left at the far end is the mapped setting less the scaled drop; a
                // setting of 32 with a drop of 0.25 leaves 31.75.
                vminAll = HighAlarm - vLoopAll;
                vminStby = HighQuiet - vLoopStby;
                // With a count of zero, ResistenzaTot is NaN, and this guard leaves the labels and
                // icons from the previous call on screen even though the fields already hold the
                // new values.
                if (numeroSensoriTot > 0)
                {
                    // Passes the unhalved currents Istby1 and Iall1, so the displayed currents do
                    // not depend on DoppioDriving, while both far-end values do.
                    ApplyConsumi(Istby1, Iall1, ResistenzaTot, vminStby, vminAll);
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Judges and shows the five results. It reads and writes only controls, so calling it
        /// again with the same numbers just redraws them.
        /// </summary>
        private void ApplyConsumi(double _Istby, double _Iall, double _ResistenzaTot, double _vminStby, double _vminAll)
        {

            // A current passes only when strictly below 500, so exactly 500 shows alert_error. A
            // NaN fails every test in this method because comparisons with NaN are false.
            if (_Istby < 500) pictureBox3.Image = Properties.Resources.alert_verified; else pictureBox3.Image = Properties.Resources.alert_error;
            if (_Iall < 500) pictureBox5.Image = Properties.Resources.alert_verified; else pictureBox5.Image = Properties.Resources.alert_error;
            // Values are rounded to two decimals and formatted with the current culture, so the
            // decimal separator follows the system settings.
            lblRis1.Text = Math.Round(_Istby, 2).ToString();
            lblRis1_2.Text = Math.Round(_Iall, 2).ToString();

            // Resistance passes up to and including 80; the 41.8 example above passes.
            if (_ResistenzaTot <= 80) pictureBox7.Image = Properties.Resources.alert_verified; else pictureBox7.Image = Properties.Resources.alert_error;
            lblRis2.Text = Math.Round(_ResistenzaTot, 2).ToString();

            // A far-end value passes at 16 or more, so exactly 16 passes.
            if (_vminStby >= 16) pictureBox2.Image = Properties.Resources.alert_verified; else pictureBox2.Image = Properties.Resources.alert_error;
            lblRis3.Text = Math.Round(_vminStby, 2).ToString();

            // The alarm value uses the same 16 limit as standby; the 31.75 example above passes.
            if (_vminAll >= 16) pictureBox4.Image = Properties.Resources.alert_verified; else pictureBox4.Image = Properties.Resources.alert_error;
            lblRis4.Text = Math.Round(_vminAll, 2).ToString();
        }
    }
}
