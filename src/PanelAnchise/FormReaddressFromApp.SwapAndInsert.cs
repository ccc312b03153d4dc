/*
 * Compares the loop devices held in _Ram_Globale with the rows of the dgLoopFromProcedure grid,
 * shows the result as icons, and writes chosen changes back into the RAM device slots. Every RAM
 * access follows the same path, _A[0], _A[1], _A[3] and _A[4], to one loop's Device array.
 * CaseSwapToProcedure turns a row into a two-digit status code, and FindImageByValue maps codes of
 * that form to icon indexes for the CellPainting handlers. aggiornaDeviceNew sends a row's action
 * to the insert, update or delete helper, then refills dgLoop and restores the scroll position of
 * both grids. Row i of dgLoopFromProcedure is compared with row i of dgLoop, so the scroll handler
 * keeps the two grids aligned row for row.
 */
using Ionic.Zip;
using NLog;
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Permissions;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormReaddressFromApp : Form
    {
        /// <summary>
        /// Builds a two-digit status code for grid row indexRowGrid. The tens digit is the
        /// operation in ValueOperation[index1] ("5" to "8"). The units digit is 0 to 3 when
        /// FindOldSerial is false for the procedure serial, and 4 to 7 when it is true. Within each
        /// group, +0 means the serials match and the types are equal, +1 means the types differ but
        /// both are 3 or less, +2 means the types differ otherwise, and +3 means the serials
        /// differ. Any other operation value returns "".
        /// </summary>
        private string CaseSwapToProcedure(int addressLogico, int index1, int indexRowGrid)
        {
            string result = "";
            // All four cases repeat the same decision tree and differ only in their tens digit.
            // For example, operation "7" with FindOldSerial false, equal serials, RAM type 2 and
            // grid type 3 gives "71".
            switch (ValueOperation[index1])
            {
                case "6":
                    // Column 2 of the procedure row holds the serial text. It and the column 1
                    // cell of dgLoop must be non-null, because ToString is called on them
                    // directly.
                    if (FindOldSerial(dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString()))
                    {
                        // The serial is compared as text with column 1 of the same row index in
                        // dgLoop. The result is only meaningful while both grids list devices in
                        // the same order.
                        if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                        {
                            // addressLogico picks the RAM device whose type is compared with the
                            // byte in column 3 of the procedure row. If that cell's value can't be
                            // converted to a byte, Convert.ToByte throws.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                            {
                                result = "64";
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                            {
                                result = "65";
                            }
                            else result = "66";
                        }
                        else result = "67";
                    }
                    else if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                    {
                        // This is the same comparison as the branch above. It is reached when
                        // FindOldSerial is false, so the codes here end in 0 to 3 instead of 4 to
                        // 7.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                        {
                            result = "60";
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                        {
                            result = "61";
                        }
                        else result = "62";
                    }
                    else result = "63";
                    break;
                // For operation "5" the codes run from 50 to 57 with the same meanings as in the
                // other cases.
                case "5":
                    if (FindOldSerial(dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString()))
                    {
                        if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                            {
                                result = "54";
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                            {
                                result = "55";
                            }
                            else result = "56";
                        }
                        else result = "57";
                    }
                    else if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                        {
                            result = "50";
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                        {
                            result = "51";
                        }
                        else result = "52";
                    }
                    else result = "53";
                    break;
                case "7":
                    if (FindOldSerial(dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString()))
                    {
                        if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                            {
                                result = "74";
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                            {
                                result = "75";
                            }
                            else result = "76";
                        }
                        else result = "77";
                    }
                    else if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                        {
                            result = "70";
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                        {
                            result = "71";
                        }
                        else result = "72";
                    }
                    else result = "73";
                    break;
                case "8":
                    if (FindOldSerial(dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString()))
                    {
                        if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                            {
                                result = "84";
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                            {
                                result = "85";
                            }
                            else result = "86";
                        }
                        else result = "87";
                    }
                    else if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
                        {
                            result = "80";
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && System.Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
                        {
                            result = "81";
                        }
                        else result = "82";
                    }
                    else result = "83";
                    break;
            }
            // An empty string comes back when the operation is not one of "5", "6", "7" or "8".
            // FindImageByValue maps that value to its default index, 17.
            return result;
        }

        /// <summary>
        /// Draws icons in column 0 of dgFromApp. It first paints the default image 11 in every data
        /// row. If column 6 of the row holds a value, it repaints the cell with the image whose
        /// index is that value. Header cells (RowIndex -1) and the other columns keep their normal
        /// painting.
        /// </summary>
        private void dgFromApp_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        // The cell background and content are painted first, and the icon is drawn
                        // on top at a fixed 60x20 size. Setting Handled stops the grid from
                        // painting over it.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        e.Graphics.DrawImage(imagelistApp.Images[11], e.CellBounds.Left, e.CellBounds.Top, 60, 20);
                        e.Handled = true;
                        // Column 6 must hold a number that is a valid index into imagelistApp. A
                        // value that fails conversion or is out of range throws, and the empty
                        // catch leaves the cell with the default icon already drawn.
                        if (dgFromApp[6, e.RowIndex].Value != null)
                        {
                            if (dgFromApp[6, e.RowIndex].Value.ToString() != "")
                            {
                                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                                e.Graphics.DrawImage(imagelistApp.Images[System.Convert.ToInt32(dgFromApp[6, e.RowIndex].Value)], e.CellBounds.Left, e.CellBounds.Top, 60, 20);
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Paints the status icon in column 0 of dgLoopFromProcedure, whichever grid raised the
        /// event. Rows whose column 6 is null or empty are not marked Handled, so the grid paints
        /// them normally.
        /// </summary>
        private void dgLoop2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (dgLoopFromProcedure[6, e.RowIndex].Value != null)
                        {
                            if (dgLoopFromProcedure[6, e.RowIndex].Value.ToString() != "")
                            {
                                try
                                {
                                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                                    // The code in column 6 is mapped to an imgProcedure index by
                                    // FindImageByValue. For example, "61" maps to index 10.
                                    e.Graphics.DrawImage(imgProcedure.Images[FindImageByValue(dgLoopFromProcedure[6, e.RowIndex].Value)], e.CellBounds.Left, e.CellBounds.Top, 60, 20);
                                    e.Handled = true;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps a status code string to an icon index in imgProcedure. It works on the text of the
        /// value, so "00" and "000" are distinct keys that both map to 0. A null value or any code
        /// not listed gives 17. For example, "64" and "80" are not listed and both return 17.
        /// </summary>
        private int FindImageByValue(object value)
        {
            var result = 17;
            if (value != null)
            {
                // The codes matched here include those built by CaseSwapToProcedure. Codes 50 to
                // 53, 60 to 63 and 70 to 73 map to 8, 10, 12 and 15 by their units digit, and
                // codes ending in 7 map to 13.
                switch (value.ToString())
                {
                    case "00":
                    case "000":
                    case "30":
                        result = 0;
                        break;
                    case "31":
                        result = 1;
                        break;
                    case "32":
                        result = 2;
                        break;
                    case "10":
                    case "40":
                        result = 3;
                        break;
                    case "102":
                    case "01":
                    case "33":
                    case "63":
                    case "53":
                    case "73":
                        result = 15;
                        break;
                    case "11":
                    case "41":
                    case "83":
                        result = 14;
                        break;
                    case "101":
                        result = 16;
                        break;
                    // Codes 90, 91 and 92 share index 13 with the codes that end in 7.
                    case "90":
                    case "91":
                    case "92":
                    case "67":
                    case "57":
                    case "77":
                    case "87":
                        result = 13;
                        break;
                    // Code 82 maps to index 8, the same as 50, 60 and 70, while 80 and 81 fall
                    // through to the default.
                    case "60":
                    case "50":
                    case "70":
                    case "82":
                        result = 8;
                        break;
                    case "61":
                    case "51":
                    case "71":
                        result = 10;
                        break;
                    case "62":
                    case "52":
                    case "72":
                        result = 12;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Attaches Testo as the tooltip of cont. ShowAlways makes toolTip1 show even when the form
        /// is not the active window, and the setting applies to every control that uses toolTip1.
        /// </summary>
        public void VisualizzaToolTip(Control cont, string Testo)
        {
            toolTip1.SetToolTip(cont, Testo);
            toolTip1.ShowAlways = true;
        }

        /// <summary>
        /// Keeps dgLoop scrolled to the same first row as dgLoopFromProcedure. Because of this,
        /// matching row indexes in the two grids stay side by side on screen.
        /// </summary>
        private void dgLoop2_Scroll(object sender, ScrollEventArgs e)
        {
            dgLoop.FirstDisplayedScrollingRowIndex = dgLoopFromProcedure.FirstDisplayedScrollingRowIndex;
        }

        private void dgLoop2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex >= 0)
                {
                }
            }
        }

        /// <summary>
        /// Applies one action to the procedure row rowIndex. 1 inserts it into RAM, 2 updates the
        /// RAM device from it, 3 calls aggiornaFisicoNew, 4 clears the RAM slot, and 0 does
        /// nothing. Any value other than 0, including ones with no case, still refills dgLoop and
        /// restores the scroll position.
        /// </summary>
        private void aggiornaDeviceNew(int caso, int rowIndex)
        {
            byte ramLogAddress;
            byte tempAddress = 0;
            // Column 1 of the procedure row gives the RAM logical address of the device, which
            // must fit in a byte.
            ramLogAddress = System.Convert.ToByte(dgLoopFromProcedure[1, rowIndex].Value);
            // The row index also serves as the grid row that the helpers read type and serial
            // from. Convert.ToByte throws OverflowException for rows past 255.
            tempAddress = System.Convert.ToByte(rowIndex);
            switch (caso)
            {
                case 0:
                    break;
                case 1:
                    inserisciRamNew(ramLogAddress, tempAddress);
                    break;
                case 2:
                    aggiornaRamNew(ramLogAddress, tempAddress);
                    break;
                case 3:
                    aggiornaFisicoNew(ramLogAddress, tempAddress);
                    break;
                case 4:
                    eliminaInRam(ramLogAddress);
                    break;
            }
            if (caso != 0)
            {
                // The refill runs after the RAM write so dgLoop shows the new contents, and the
                // RAM and procedure comparison runs after it. Both grids are then put back on
                // ScrollingRowIndex so they stay aligned.
                RiempiLoop(ref dgLoop, nCent, nLoop);
                controllaDifferenzaRamProcedure();
                dgLoopFromProcedure.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
            }
        }

        /// <summary>
        /// Empties one RAM device slot by zeroing its enrolled flag, type and serial number, then
        /// runs the common device initialisation with argument 4.
        /// </summary>
        private void eliminaInRam(byte addressRam)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = 0x0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = 0x0;
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);
        }

        /// <summary>
        /// Enrolls the procedure row addressTemp into RAM slot addressRam. It takes the type from
        /// column 3 and the serial from column 2, copies the flag bits of the matching TempLoop
        /// point, runs the common initialisation, then stores the serial and builds the label.
        /// </summary>
        private void inserisciRamNew(byte addressRam, byte addressTemp)     //new
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x10;
            // Column 3 must hold text that parses as a byte, or Convert.ToByte throws
            // FormatException or OverflowException.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = System.Convert.ToByte(dgLoopFromProcedure.Rows[addressTemp].Cells[3].Value.ToString());
            // The grid shows the serial as base-16 text. ConvertAny2Any is called with bases 16
            // and 10 so that the result can be parsed as a UInt32.
            var serialNumber = System.Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoopFromProcedure.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            // Only the first TempLoop[0] point with the same serial is used, because of the break.
            // If none matches, MoreInfo and IsMultiModule keep whatever the slot held before.
            foreach (var variable in _Ram_Globale.TempLoop[0].Tpoint)
            {
                if (variable.SerialNumeber == serialNumber)
                {
                    // The flag layout depends on the panel's FirmaRom and MODELLO. When
                    // IsNewMoreInfo is false, bit 0 of byByte is the multi-module flag and the
                    // remaining bits shifted down are MoreInfo. For example, byByte 0x0B gives
                    // IsMultiModule 1 and MoreInfo 0x05.
                    if (!AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        if (AnchiseFunction.IsBitSet(variable.byByte, 0))
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0x1;
                        }
                        else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0x0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = (byte)(variable.byByte >> 0x1);
                    }
                    else
                    {
                        // With the newer layout, VariusToMoreInfo returns MoreInfo and is given
                        // IsMultiModule by ref, so it can set both from the TempLoop point.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(variable, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    }
                    break;
                }
            }
            // Initialisation runs after the flags are set, and the serial and label are written
            // after it.
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = serialNumber;
            // The default label is string table entry 100 plus the device type, so type 5 reads
            // entry 105. Two special cases replace it: bit 0 of MoreInfo with type 1 selects entry
            // 116, and bit 5 with type 12 selects entry 117. Only one of the two can apply,
            // because the types differ.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 0x1)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);
            // The label ends with the RAM address padded to three digits, so address 7 adds "
            // 007".
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }

        /// <summary>
        /// Enrolls a device straight from TempLoop[0].Tpoint[addressTemp] rather than from the
        /// grid. It resets the slot first, then sets the enrolled flag, type, serial and label.
        /// MoreInfo is not set here, so the label checks see whatever value the reset left.
        /// </summary>
        private void inserisciRam(byte addressRam, byte addressTemp)
        {
            byte adrProtoc = 0;
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x10;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[0].Tpoint[addressTemp].Type;
            // The serial is built from the four Address bytes with the first byte as most
            // significant. For example, bytes 01, 02, 03 and 04 give 0x01020304, which is
            // 16909060.
            var serialNumber = System.Convert.ToUInt32((((System.Convert.ToUInt32(_Ram_Globale.TempLoop[adrProtoc].Tpoint[addressTemp].Address[0]) * 0x100) + _Ram_Globale.TempLoop[adrProtoc].Tpoint[addressTemp].Address[1]) * 0x100 + _Ram_Globale.TempLoop[adrProtoc].Tpoint[addressTemp].Address[2]) * 0x100 + _Ram_Globale.TempLoop[adrProtoc].Tpoint[addressTemp].Address[3]);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = serialNumber;
            // The label is built by the same rules as in inserisciRamNew: entry 100 plus type, the
            // 116 and 117 special cases, and the three-digit address suffix.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 0x1)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }

        /// <summary>
        /// Overwrites RAM slot addressRam with TempLoop[0].Tpoint[addressTemp] and keeps the slot's
        /// zone. It builds the serial from the Address bytes in the same way as inserisciRam.
        /// </summary>
        private void aggiornaRamFromProcedure(byte addressRam, byte addressTemp)
        {
            byte addressProt = 0;
            // The zone is read before the reset and written back after it, so the device keeps the
            // zone it had whatever inizializzaDeviceLoop does to it.
            var zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Zona;
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x10;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[addressProt].Tpoint[addressTemp].Type;
            var serialNumber = System.Convert.ToUInt32((((System.Convert.ToUInt32(_Ram_Globale.TempLoop[addressProt].Tpoint[addressTemp].Address[0]) * 0x100) + _Ram_Globale.TempLoop[addressProt].Tpoint[addressTemp].Address[1]) * 0x100 + _Ram_Globale.TempLoop[addressProt].Tpoint[addressTemp].Address[2]) * 0x100 + _Ram_Globale.TempLoop[addressProt].Tpoint[addressTemp].Address[3]);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = serialNumber;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Zona = zona;
            // A label is generated from the type only when the slot's Label is empty at this
            // point. Otherwise the existing text is kept, and no address suffix is added.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label == "")
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type, true);
        }

        /// <summary>
        /// Updates an enrolled RAM slot from procedure row addressTemp without resetting it. Only
        /// the enrolled flag, type, serial, MoreInfo and IsMultiModule are written, so the label,
        /// zone and other settings stay as they were.
        /// </summary>
        private void aggiornaRamNew(byte addressRam, byte addressTemp)     //new
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0x10;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = System.Convert.ToByte(dgLoopFromProcedure.Rows[addressTemp].Cells[3].Value.ToString());
            // The serial comes from the grid's base-16 text, as in inserisciRamNew. It is stored
            // before the TempLoop search, so it is written even when no point matches.
            var serialNumber = System.Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoopFromProcedure.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = serialNumber;
            // The first TempLoop[0] point with this serial supplies the flags, decoded by firmware
            // layout as in inserisciRamNew. With no match, the previous MoreInfo and IsMultiModule
            // remain.
            foreach (var variable in _Ram_Globale.TempLoop[0].Tpoint)
            {
                if (variable.SerialNumeber == serialNumber)
                {
                    if (!AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        if (AnchiseFunction.IsBitSet(variable.byByte, 0))
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0x1;
                        }
                        else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0x0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = (byte)(variable.byByte >> 0x1);
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(variable, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    }
                    break;
                }
            }
        }
    }
}
