/*
 * Carries editor settings between the form's controls and bitmap entry _index of a display in the
 * global RAM image of the node reached through _A[0] and _A[1]. A 16-bit mask moves through
 * checkboxes and panels looked up by name at run time: visibilitaMask and MaskToForm put a mask on
 * screen, and FormToMask reads it back. FormToStruct and FormToStruct_DisplayIAS store the panel,
 * turn the register combo code plus the line and number combos into a register number, and then
 * call FormToMask on the entry's Mask. The mask helpers swallow their own exceptions; the two
 * writers do not.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Drawing;
using System.Security.AccessControl;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Policy;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace PanelAnchise
{
    public partial class frmPropertyObject : Form
    {
        /// <summary>
        /// Resets all 16 checkboxes ckb1..ckb16 to unchecked. It then shows panel pnlVn only where
        /// bit n-1 of val is set, so val acts as the mask of editable bits. If a control is
        /// missing, Find(...)[0] throws; the exception is swallowed and the remaining bits are left
        /// untouched.
        /// </summary>
        public void visibilitaMask(ushort val)
        {
            // LabelMask runs inside the same try, so if it throws, no checkbox is cleared and
            // every panel keeps its visibility.
            try
            {
                LabelMask(val);
                // c runs from 0 to 15 as a byte while c + 1 is an int, so the names built are ckb1
                // to ckb16 and pnlV1 to pnlV16 with no leading zeros. Find with true also searches
                // nested containers, and [0] takes the first match when a name occurs more than
                // once.
                for (byte c = 0; c < 16; c++)
                {
                    // A control with the right name but another type fails the cast and ends the
                    // loop through the empty catch, just like a missing control.
                    MetroFramework.Controls.MetroCheckBox nomCheck = (MetroFramework.Controls.MetroCheckBox)Controls.Find("ckb" + Convert.ToString(c + 1), true)[0];
                    nomCheck.Checked = false;
                    Panel nomPanel = (Panel)Controls.Find("pnlV" + Convert.ToString(c + 1), true)[0];
                    // Example: val 0x0005 shows pnlV1 and pnlV3 and hides the other fourteen
                    // panels, while all sixteen checkboxes end up unchecked.
                    nomPanel.Visible = AnchiseFunction.IsBitSet16(val, c);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Loads val into checkbox set 0 (ckbN), 1 (ckbN_1) or 2 (ckbN_2). Any other mask value
        /// targets a new, unattached checkbox, so nothing visible changes.
        /// </summary>
        public void MaskToForm(ushort val, int mask)
        {
            // The set is the same on every pass, so a missing ckb7_2, for example, stops the loop
            // at bit 6 with ckb1_2 to ckb6_2 already loaded and ckb7_2 to ckb16_2 left as they
            // were.
            try
            {
                for (byte c = 0; c < 16; c++)
                {
                    // Example: val 0x8001 with mask 1 checks ckb1_1 and ckb16_1 and clears ckb2_1
                    // to ckb15_1, while mask 3 sets only throwaway checkboxes.
                    MetroFramework.Controls.MetroCheckBox nomCheck;
                    if (mask == 0)
                        nomCheck = (MetroFramework.Controls.MetroCheckBox)Controls.Find("ckb" + Convert.ToString(c + 1), true)[0];
                    else if (mask == 1)
                        nomCheck = (MetroFramework.Controls.MetroCheckBox)Controls.Find("ckb" + Convert.ToString(c + 1) + "_1", true)[0];
                    else if (mask == 2)
                        nomCheck = (MetroFramework.Controls.MetroCheckBox)Controls.Find("ckb" + Convert.ToString(c + 1) + "_2", true)[0];
                    else
                        nomCheck = new MetroFramework.Controls.MetroCheckBox();
                    // Bit c maps to checkbox c + 1: bit 0 drives ckb1 and bit 15 drives ckb16.
                    nomCheck.Checked = AnchiseFunction.IsBitSet16(val, c);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reads only set 0 (ckbN) back into val. Bits are written one at a time, so an exception
        /// partway through leaves the low bits updated and the high bits as they were.
        /// </summary>
        public void FormToMask(ref ushort val)
        {
            // All sixteen bits are rewritten from the checkboxes, so after a full pass nothing of
            // the old val is left: ckb2 and ckb4 checked with the rest clear give 0x000A, whatever
            // val held before.
            try
            {
                for (byte c = 0; c < 16; c++)
                {
                    MetroFramework.Controls.MetroCheckBox nomCheck = (MetroFramework.Controls.MetroCheckBox)Controls.Find("ckb" + Convert.ToString(c + 1), true)[0];
                    // Because val is passed by ref, each bit reaches the caller's variable at
                    // once; the writers below pass the Mask field of a bitmap entry, so the RAM
                    // image changes in place.
                    val = AnchiseFunction.SetBit16(val, c, nomCheck.Checked);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies the editor state into the global RAM image for the element _index. The order is:
        /// panel, then register, then state mask. DisplayIAS decides whether the repeater
        /// Display[IndexRepeater] or the alarm DisplayIAS is written. The panel falls back to 0
        /// when nothing is selected.
        /// </summary>
        public void FormToStruct()
        {
            // The panel value is parsed from its text: "12" stores 12, non-numeric text throws
            // FormatException, and anything above 255 throws OverflowException. Nothing here
            // catches them, so such a failure reaches the caller before the register and mask are
            // touched.
            if (!DisplayIAS)
            {
                // In either branch, no panel selection stores 0, so a previously stored panel is
                // overwritten rather than kept.
                if (cmbPanel.SelectedValue != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsPanel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                else
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsPanel = 0;
            }
            else
            {
                if (cmbPanel.SelectedValue != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsPanel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                else
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsPanel = 0;
            }

            // Every register case below writes into Display[IndexRepeater].Bitmap[_index],
            // whatever DisplayIAS says; only the panel above and the mask at the end follow the
            // flag.
            if (cmbRegistro.SelectedValue != null)
            {
                // The value goes through ToString before Int32 parsing, so a combo bound to
                // numbers and one bound to numeric strings behave the same. Non-numeric text
                // throws FormatException after the panel is already stored.
                switch (Convert.ToInt32(cmbRegistro.SelectedValue.ToString()))
                {
                    // The registro combo value picks a register family, and for some families the
                    // line and number combos give the offset. If cmbRegistro has no selection, the
                    // whole switch is skipped and BmsRegister keeps its previous value. A value
                    // with no matching case also leaves it unchanged. Two consecutive numbers
                    // share one register here: number 5 gives 100 + 5/2 = 102, and number 4 gives
                    // 102 as well.
                    case (100)://Tot. Impulsi Solenoidi
                        // Convert.ToUInt16 on the number throws for a negative value or one above
                        // 65535. With integer halving, numbers 0 and 1 both land on 100, and no
                        // number selection leaves the register unchanged.
                        if (cmbNum.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(100 + Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) / 2));
                        break;
                    case (600)://Tot. Eventi selettore
                        // The same halving applies from base 600: numbers 6 and 7 both give 603.
                        if (cmbNum.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(600 + Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) / 2));
                        break;
                    // These fixed codes are stored as the register number itself in the repeater
                    // bitmap.
                    case (7378)://Presenza Lan
                        // The fixed codes ignore the line and number combos, so whatever is still
                        // selected there has no effect on the result.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7378);
                        break;
                    case (7379)://Fault Lan
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7379);
                        break;
                    case (7376)://Presenza Relè
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7376);
                        break;
                    case (7377)://Fault Relè
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7377);
                        break;

                    // Every code from 7376 to 7386 has a case, while a code just outside that
                    // range has none and leaves the register unchanged.
                    case (7380)://AC Fail
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7380);
                        break;

                    case (7381)://Battery Fail
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7381);
                        break;

                    case (7382)://Sounder Fail
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7382);
                        break;

                    case (7383)://Teleprocessing Fail
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7383);
                        break;

                    case (7384)://Relè 1 Bidirectional Tamper
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7384);
                        break;

                    case (7385)://Ethernet Fail
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7385);
                        break;

                    case (7386)://Swap Fail
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7386);
                        break;

                    // Each external module takes three registers: number 4 gives 3000 + 4 * 3 =
                    // 3012. Convert.ToUInt16 throws OverflowException if the sum exceeds 65535,
                    // and nothing in this method catches it.
                    case (3000)://Terminali Moduli Esterni
                        // Without a number selection nothing is written, unlike Bus LSC below,
                        // which still stores the line base. Number 0 gives 3000 itself.
                        if (cmbNum.SelectedValue != null)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(3000 + Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) * 3));
                        }
                        break;
                    // Bus LSC register = 1000 + line * 120 + 1 + (number - 1) / 2, using integer
                    // division. For example, line 2 and number 5 give 1000 + 240 + 1 + 2 = 1243.
                    // Number 0 yields (0 - 1) / 2 = 0 because integer division truncates toward
                    // zero, so it lands on the same register as numbers 1 and 2. If the number
                    // combo is empty, only the line base + 1 is stored.
                    case (1001)://Bus LSC
                        if (cmbCommonLine.SelectedValue != null)
                        {
                            // The multiplication is done in int, so only the outer conversion can
                            // overflow: line value 537 gives 65440 and fits, while 546 gives 66520
                            // and throws. Line value 0 gives the base 1000.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(1000 + Convert.ToUInt16(cmbCommonLine.SelectedValue) * 120);
                            // The + 1 is applied separately so that the number-derived offset
                            // below is added on top of it. Without a number selection the result
                            // stays at base + 1.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister++;
                            // Numbers pair up from an odd start: 1 and 2 add 0, and 3 and 4 add 1,
                            // so line value 0 with number 3 ends at 1002. Convert.ToUInt16 of the
                            // number throws if it is negative.
                            if (cmbNum.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister += Convert.ToUInt16((Convert.ToUInt16(cmbNum.SelectedValue) - 1) / 2);
                        }
                        break;
                    // For these families the line combo already holds the full register address,
                    // so no arithmetic is applied.
                    case (900)://Ingressi
                        if (cmbCommonLine.SelectedValue != null)
                        {
                            // The raw SelectedValue is converted, not its text, and a value
                            // outside 0 to 65535 throws. Without a line selection the register
                            // stays as it was.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        }
                        break;
                    case (964)://Eventi caratteristici nodo
                        if (cmbCommonLine.SelectedValue != null)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        }
                        break;
                    case (932)://Lettura Stato Nodo
                        // The model string selects how the node-state register is chosen. For
                        // other models it comes straight from the line combo. For the named model
                        // the fixed register 932 is stored, but only when a number is selected.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        }
                        else
                        {
                            // The number selection only gates the write; its value is never read
                            // in this branch.
                            if (cmbNum.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(932);
                        }
                        break;
                    // The small codes 0 to 13, 20 and 21 each store themselves, while 14 to 19
                    // have no case and leave the register unchanged.
                    case (20):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(20);
                        break;
                    case (21):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(21);
                        break;
                    case (12):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(12);
                        break;
                    case (13):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(13);
                        break;
                    case (10):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(10);
                        break;
                    case (11):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(11);
                        break;
                    case (8):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(8);
                        break;
                    case (9):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(9);
                        break;
                    case (7):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(7);
                        break;
                    case (6):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(6);
                        break;
                    case (5):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(5);
                        break;
                    // Negative register codes do not produce negative registers: -6 maps to 6, and
                    // -1 through -5 all map to 2. Convert.ToUInt16 on a negative value would
                    // throw, so each one needs its explicit case.
                    case (-6):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(6);
                        break;
                    case (2):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (0):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(0);
                        break;
                    case (1):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(1);
                        break;
                    case (-1):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-2):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-3):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-4):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-5):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (3):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(3);
                        break;
                    case (4):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(4);
                        break;

                    // Like 900 and 964, this code stores the line combo's value as the register
                    // with no arithmetic.
                    case (868):
                        if (cmbCommonLine.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        break;
                    // The terminal number is converted to a Modbus address by AnchiseFunction,
                    // which fills bms by ref. Convert.ToByte throws if the combo value is above
                    // 255.
                    case (720):
                        if (cmbNum.SelectedValue != null)
                        {
                            int bms = 0;
                            AnchiseFunction.IndexTerminaliToLineModbusAdd(ref bms, Convert.ToByte(cmbNum.SelectedValue));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(bms);
                        }
                        break;
                    case (738):
                        if (cmbNum.SelectedValue != null)
                        {
                            // numTerminale starts at 0 and whatever the helper leaves there is
                            // stored. Convert.ToUInt16 throws if that value is negative or above
                            // 65535, and Convert.ToByte throws for a number above 255.
                            int numTerminale = 0;
                            AnchiseFunction.IndexTerminaliToTerminaliModbusAdd(ref numTerminale, Convert.ToByte(cmbNum.SelectedValue));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(numTerminale);
                        }
                        break;

                    // 65535 stands for "none" in the combo and is stored as register 0, not as
                    // 65535.
                    case (65535):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(0);
                        break;

                }
            }
            // The mask is written last, and it is written even when no register was chosen. It
            // goes to the same display that DisplayIAS selected for the panel.
            if (DisplayIAS)
                FormToMask(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask);
            else
                FormToMask(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask);
        }

        /// <summary>
        /// Same mapping as FormToStruct, but every register and the panel always go to
        /// DisplayIAS.Bitmap[_index]. The final mask target still follows the DisplayIAS flag.
        /// </summary>
        public void FormToStruct_DisplayIAS()
        {
            // A FormatException or OverflowException from the panel text escapes here before
            // anything is stored, and with no selection 0 is written.
            if (cmbPanel.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsPanel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            else
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsPanel = 0;

            // Without a register selection the switch is skipped and the alarm entry keeps its
            // previous register, but the mask below is still written.
            if (cmbRegistro.SelectedValue != null)
            {
                // This switch has no case for 720 or 738, so those codes, like any other code
                // without a case, leave BmsRegister unchanged here.
                switch (Convert.ToInt32(cmbRegistro.SelectedValue.ToString()))
                {
                    case (100):
                        // Number 9 gives 100 + 4 = 104, and so does 8; with no number selected
                        // nothing is written.
                        if (cmbNum.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(100 + Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) / 2));
                        break;
                    case (600):
                        if (cmbNum.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(600 + Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) / 2));
                        break;
                    // The fixed codes 7376 to 7386 are stored unchanged, as in the repeater
                    // mapping.
                    case (7378):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7378);
                        break;
                    case (7379):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7379);
                        break;
                    case (7376):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7376);
                        break;
                    case (7377):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7377);
                        break;
                    case (7380):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7380);
                        break;
                    case (7381):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7381);
                        break;
                    case (7382):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7382);
                        break;
                    case (7383):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7383);
                        break;
                    case (7384):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7384);
                        break;
                    case (7385):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7385);
                        break;
                    case (7386):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7386);
                        break;
                    case (3000):
                        // Number 10 gives 3000 + 30 = 3030; without a number nothing is written.
                        if (cmbNum.SelectedValue != null)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(3000 + Convert.ToUInt16(Convert.ToUInt16(cmbNum.SelectedValue) * 3));
                        }
                        break;
                    // Same formula as above: line 2 and number 5 give 1243.
                    case (1001):
                        if (cmbCommonLine.SelectedValue != null)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(1000 + Convert.ToUInt16(cmbCommonLine.SelectedValue) * 120);
                            // The increment comes before the number offset, so line value 0 gives
                            // 1001 with no number and also with number 1 or 2, and 1002 with
                            // number 3.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister++;
                            if (cmbNum.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister += Convert.ToUInt16((Convert.ToUInt16(cmbNum.SelectedValue) - 1) / 2);
                        }
                        break;
                    case (900):
                        // Ingressi, 868 and 964 store the line combo value unchanged and write
                        // nothing without a line selection.
                        if (cmbCommonLine.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        break;
                    case (868):
                        if (cmbCommonLine.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        break;
                    case (964):
                        if (cmbCommonLine.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        break;
                    // Unlike FormToStruct, there is no model check here: 932 always takes its
                    // value from the line combo.
                    case (932):
                        if (cmbCommonLine.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(cmbCommonLine.SelectedValue);
                        break;
                    // Codes 0 to 13, 20 and 21 each store themselves, while 14 to 19 have no case.
                    case (20):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(20);
                        break;
                    case (21):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(21);
                        break;
                    case (12):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(12);
                        break;
                    case (13):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(13);
                        break;
                    case (10):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(10);
                        break;
                    case (11):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(11);
                        break;
                    case (8):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(8);
                        break;
                    case (9):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(9);
                        break;
                    case (7):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(7);
                        break;
                    case (6):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(6);
                        break;
                    case (5):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(5);
                        break;
                    // Code -6 stores 6 and codes -1 to -5 all store 2, matching FormToStruct.
                    case (-6):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(6);
                        break;
                    case (2):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (0):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(0);
                        break;
                    case (1):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(1);
                        break;
                    case (-1):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-2):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-3):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-4):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (-5):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(2);
                        break;
                    case (3):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(3);
                        break;
                    case (4):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(4);
                        break;

                    // As in FormToStruct, 65535 stores 0.
                    case (65535):
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(0);
                        break;
                }
            }
            // With DisplayIAS false, the panel and register from this call sit in
            // DisplayIAS.Bitmap[_index] while the mask goes to
            // Display[IndexRepeater].Bitmap[_index].
            if (DisplayIAS)
                FormToMask(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask);
            else
                FormToMask(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask);
        }

    }


}
