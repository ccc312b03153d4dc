/*
 * Loads one stored display bitmap entry into the form's controls and labels the sixteen bit labels
 * to suit the selected register. StructToForm reads the entry at
 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]. When DisplayIAS is false it uses
 * Display[IndexRepeater].Bitmap[_index], and when true it uses DisplayIAS.Bitmap[_index]. It first
 * sets the panel, then decodes BmsRegister into a button group, a register, and a number or line
 * derived from the register offset and the Mask. It applies the Mask last through MaskToForm.
 * LabelMask reads the register chosen in cmbRegistro to pick each label's text from the global
 * string tables.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class frmPropertyObject : System.Windows.Forms.Form
    {    
        #region FUNCTION
        /// <summary>
        /// Shows or hides the sixteen labels lbl1 to lbl16 by the bits of val and sets their text
        /// by the register now selected in cmbRegistro. Bit c drives label lbl(c+1), so val 0x0005
        /// shows lbl1 and lbl3 and hides the rest.
        /// </summary>
        public void LabelMask(ushort val)
        {
            // Any exception ends the whole loop silently. If a label is missing, Find returns an
            // empty array and [0] throws, so labels after that one keep their previous visibility
            // and text.
            try
            {
                // One pass per bit of the 16-bit value, c running 0 to 15.
                for (byte c = 0; c <= 15; c++)
                {
                    // Find searches nested containers too (second argument true), so the labels
                    // need not sit directly on the form. c = 0 looks up "lbl1" and c = 15 looks up
                    // "lbl16".
                    Label lb = (Label)Controls.Find("lbl" + Convert.ToString(c + 1), true)[0];
                    lb.Visible = AnchiseFunction.IsBitSet16(val, c);

                    // Picks the string table for the selected register. Most cases pass 100 + c as
                    // the entry, so bit 0 reads entry 100 and bit 15 reads entry 115 of that
                    // table. A register value with no case here leaves the label text as it was.
                    switch (Convert.ToInt32(cmbRegistro.SelectedValue))
                    {
                        // Register -6 reads the same table as register 6. StructToForm selects -6
                        // for register 6 when its Mask is 256 or more.
                        case -6:
                            {
                                lb.Text = StringheFunct.CercaStringa(166, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        // Values -5 to -1 share the table of register 2. They are the values
                        // StructToForm selects for register 2 when the Mask lies outside 0 to 255.
                        case -5:
                        case -4:
                        case -3:
                        case -2:
                        case -1:
                            {
                                lb.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 0:
                            {
                                lb.Text = StringheFunct.CercaStringa(160, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 1:
                            {
                                lb.Text = StringheFunct.CercaStringa(161, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 2:
                            {
                                lb.Text = StringheFunct.CercaStringa(162, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 3:
                            {
                                lb.Text = StringheFunct.CercaStringa(163, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 4:
                            {
                                lb.Text = StringheFunct.CercaStringa(164, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 5:
                            {
                                lb.Text = StringheFunct.CercaStringa(165, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 6:
                            {
                                lb.Text = StringheFunct.CercaStringa(166, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 7:
                            {
                                lb.Text = StringheFunct.CercaStringa(167, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 8:
                            {
                                lb.Text = StringheFunct.CercaStringa(168, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 9:
                            {
                                lb.Text = StringheFunct.CercaStringa(169, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 10:
                            {
                                lb.Text = StringheFunct.CercaStringa(170, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 11:
                            {
                                lb.Text = StringheFunct.CercaStringa(171, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 12:
                            {
                                lb.Text = StringheFunct.CercaStringa(172, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 13:
                            {
                                lb.Text = StringheFunct.CercaStringa(173, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 20:
                            {
                                lb.Text = StringheFunct.CercaStringa(174, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 21:
                            {
                                lb.Text = StringheFunct.CercaStringa(175, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        // Registers 600 and 100 read the same table 180.
                        case 600:
                            {
                                lb.Text = StringheFunct.CercaStringa(180, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 100:
                            {
                                lb.Text = StringheFunct.CercaStringa(180, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        // Registers 720, 738 and 1001 all read table 190.
                        case 720:
                            {
                                lb.Text = StringheFunct.CercaStringa(190, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 738:
                            {
                                lb.Text = StringheFunct.CercaStringa(190, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 868:
                            {
                                lb.Text = StringheFunct.CercaStringa(194, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 900:
                            {
                                lb.Text = StringheFunct.CercaStringa(191, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 1001:
                            {
                                lb.Text = StringheFunct.CercaStringa(190, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 964:
                            {
                                lb.Text = StringheFunct.CercaStringa(192, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 932:
                            {
                                lb.Text = StringheFunct.CercaStringa(193, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        // Register 3000 reads table 450, still indexed by 100 + c.
                        case 3000:
                            {
                                lb.Text = StringheFunct.CercaStringa(450, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        // Here each label text is a fixed prefix (entry 112 of table 515) followed
                        // by the per-bit text of an ordinary register's table. 7378 uses table
                        // 170, the same one register 10 uses.
                        case 7378:
                            {
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 112) + StringheFunct.CercaStringa(170, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 7379:
                            {
                                // 7379 pairs the same prefix with table 171, the table of register
                                // 11.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 112) + StringheFunct.CercaStringa(171, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 7376:
                            {
                                // 7376 pairs the prefix with table 168, the table of register 8.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 112) + StringheFunct.CercaStringa(168, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 7377:
                            {
                                // 7377 pairs the prefix with table 169, the table of register 9.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 112) + StringheFunct.CercaStringa(169, _DatiGlobali.StringheGlobali, 100 + c);
                                break;
                            }
                        case 7383:
                            {
                                // The label is a prefix from entry 105 plus the 1-based bit
                                // number. Bit 0 gives the prefix followed by "1", and bit 15 gives
                                // the prefix followed by "16".
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 105) + (c + 1).ToString();
                                break;
                            }
                        case 7384:
                            {
                                // The number shown is twice the 1-based bit number. Bit 0 ends in
                                // "2" and bit 15 ends in "32".
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 106) + ((c + 1) * 2).ToString();
                                break;
                            }
                        case 7385:
                            {
                                // Entry 107 plus the 1-based bit number, as for 7383.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 107) + (c + 1).ToString();
                                break;
                            }
                        case 7386:
                            {
                                // Entry 108 plus the doubled 1-based bit number, as for 7384.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 108) + ((c + 1) * 2).ToString();
                                break;
                            }
                        case 7380:
                            {
                                // Entry 109 plus the 1-based bit number.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 109) + (c + 1).ToString();
                                break;
                            }
                        case 7381:
                            {
                                // Entry 110 plus the doubled 1-based bit number.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 110) + ((c + 1) * 2).ToString();
                                break;
                            }
                        case 7382:
                            {
                                // Entry 111 plus the 1-based bit number.
                                lb.Text = StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 111) + (c + 1).ToString();
                                break;
                            }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Decodes the stored BmsRegister and Mask of the current bitmap entry back into the panel,
        /// group button, register, number and line selections. It then passes the Mask to
        /// MaskToForm. If Val falls in no branch below (for example 14 to 19, 22 to 99, or 970 to
        /// 1000), only the panel and the mask are applied.
        /// </summary>
        public void StructToForm()
        {
            // The panel combo is set from the entry's BmsPanel as text, taken from the IAS entry
            // or the repeater entry according to DisplayIAS.
            if (!DisplayIAS)
                cmbPanel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsPanel);
            else
                cmbPanel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsPanel);
            // Setting SelectedValue in code does not raise SelectionChangeCommitted in WinForms,
            // so each handler is called directly after the matching assignment. This one runs
            // before the register is chosen.
            cmbPanel_SelectionChangeCommitted(cmbPanel, System.EventArgs.Empty);
            // Val starts from the repeater entry and is replaced by the IAS entry's register when
            // DisplayIAS is set. Later branches compare only this local value.
            int Val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister;
            if (DisplayIAS)
                Val = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister;
            if ((Val >= 100) && (Val <= 599))
            {
                // Registers 100 to 599 use the zone group. In every branch the group button is
                // clicked first, then the register base is selected and its handler run, and only
                // then the number or line is set.
                btnPanel_Click(btnZone, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 100;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                // Each register holds two numbers, and a Mask above 31 selects the odd one. Val
                // 103 with Mask 64 gives (3 * 2) + 1 = 7, and with Mask 16 gives 6.
                if ((DisplayIAS ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask) > 31)
                {
                    cmbNum.SelectedValue = ((Val - 100) * 2) + 1;
                }
                else
                {
                    cmbNum.SelectedValue = ((Val - 100) * 2);
                }
                // The number handler runs even if the computed value was not found in cmbNum's
                // list.
                cmbNum_SelectionChangeCommitted(cmbNum, System.EventArgs.Empty);
            }
            else if ((Val >= 3000) && (Val <= 5997))
            {
                // Registers 3000 to 5997 are grouped three to a number, with no group button
                // click. Val 3007 gives (3007 - 3000) / 3 = 2 by integer division.
                cmbRegistro.SelectedValue = 3000;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                // This test reads the IAS entry's Mask whatever DisplayIAS holds. When that Mask
                // is 0, cmbNum keeps its current value before its handler runs.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 0)
                {
                    cmbNum.SelectedValue = (Val - 3000) / 3;
                }
                cmbNum_SelectionChangeCommitted(cmbNum, System.EventArgs.Empty);
            }
            else if ( (Val>=600) && (Val<=719))
            {
                // Registers 600 to 719 use the group button and base 600, with two numbers per
                // register as for 100 to 599.
                btnPanel_Click(btnGruppi, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 600;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                // The split between the two halves is Mask above 23, tested on whichever entry is
                // active.
                if (!DisplayIAS)
                {
                    // Val 605 with Mask 32 gives (5 * 2) + 1 = 11, and with Mask 8 gives 10.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 23)
                    {
                        cmbNum.SelectedValue = ((Val - 600) * 2) + 1;
                    }
                    else
                    {
                        cmbNum.SelectedValue = ((Val - 600) * 2);
                    }
                }
                else
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 23)
                    {
                        cmbNum.SelectedValue = ((Val - 600) * 2) + 1;
                    }
                    else
                    {
                        cmbNum.SelectedValue = ((Val - 600) * 2);
                    }
                }
                cmbNum_SelectionChangeCommitted(cmbNum, System.EventArgs.Empty);
            }
            else if ((Val >= 0) && (Val <= 1))
            {
                // Registers 0 and 1 use the panel group. The value is written back into the
                // repeater entry's BmsRegister and the combo is selected by that value as text.
                btnPanel_Click(btnPanel, System.EventArgs.Empty);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if ((Val >= 4) && (Val <= 5))
            {
                // Registers 4 and 5 use the fault group and are selected by text like 0 and 1.
                btnPanel_Click(btnGuasti, System.EventArgs.Empty);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if (Val == 6)
            {
                // Register 6 also uses the fault group. It is written back to the repeater entry
                // before the Mask decides which register entry is shown.
                btnPanel_Click(btnGuasti, System.EventArgs.Empty);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                // A Mask of 256 or more selects pseudo-register -6, which LabelMask labels from
                // the same table as 6. A smaller Mask selects 6, passed as a number rather than as
                // text.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask >= 256) 
                {
                    cmbRegistro.SelectedValue = -6;
                    cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                }
                else
                {
                    cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister;
                    cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                }
            }
            else if ((Val >= 7) && (Val <= 13))
            {
                // Register 7 uses the fault group, 8 to 11 the timer group and 12 to 13 the loop
                // group. All seven then select the register by its text.
                if (Val == 7)
                {
                    btnPanel_Click(btnGuasti, System.EventArgs.Empty);
                }
                else if ((Val >= 8) && (Val <= 11))
                {
                    btnPanel_Click(btnTimer, System.EventArgs.Empty);
                }
                else if ((Val >= 12) && (Val <= 13))
                {
                    btnPanel_Click(btnLoop, System.EventArgs.Empty);
                }
                // The register is written back into the repeater entry even when DisplayIAS is
                // set.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if ((Val >= 20) && (Val <= 21))
            {
                // Registers 20 and 21 use the communication group.
                btnPanel_Click(btnComm, System.EventArgs.Empty);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if ((Val >= 868) && (Val <= 899))
            {
                // Registers 868 to 899 select base 868 in the module group, and the line combo is
                // set to Val itself.
                btnPanel_Click(btnModuli, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 868;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                cmbCommonLine.SelectedValue = Val;
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                // A Mask up to 119 keeps the line equal to Val. A larger Mask moves one item down
                // the list, which assumes the entry after Val's is its second half.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 119)
                { 
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 119)
                {
                    // Moving past the last item makes SelectedIndex out of range and throws,
                    // because the assignment is not guarded.
                    cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                }
            }
            else if ((Val >= 900) && (Val <= 931))
            {
                // Registers 900 to 931 follow the same pattern with base 900.
                btnPanel_Click(btnModuli, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 900;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                cmbCommonLine.SelectedValue = Val;
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                // Here the split is at Mask 63, so a Mask of 64 or more advances one line item.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 63)
                {
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 63)
                {
                    cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                }
            }
            else if ((Val >= 720) && (Val <= 737))
            {
                // Registers 720 to 737 select base 720 in the loop group. The number comes from a
                // helper rather than simple arithmetic.
                btnPanel_Click(btnLoop, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 720;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                int IndexTerminale = 0;
                // The helper computes the terminal index from the register and the Mask and
                // returns it through IndexTerminale, which starts at 0.
                AnchiseFunction.IndexLineModbusAddToTerminali(Val, ref IndexTerminale, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask);
                cmbNum.SelectedValue = IndexTerminale;
                cmbNum_SelectionChangeCommitted(cmbNum, System.EventArgs.Empty);
            }
            else if ((Val >= 738) && (Val <= 751))
            {
                // Registers 738 to 751 select base 738 in the point group, with their own helper
                // for the terminal index.
                btnPanel_Click(btnPunti, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 738;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                int IndexTerminale = 0;
                // As above, the index comes back by ref and starts at 0 if the helper leaves it
                // unchanged.
                AnchiseFunction.IndexTerminaliModbusAddToTerminali(Val, ref IndexTerminale, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask);
                cmbNum.SelectedValue = IndexTerminale;
                cmbNum_SelectionChangeCommitted(cmbNum, System.EventArgs.Empty);
            }
            else if ((Val >= 932) && (Val <= 963))
            {
                // Registers 932 to 963 select base 932 in the module group. How they are decoded
                // depends on the node's MODELLO string.
                btnPanel_Click(btnModuli, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 932;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                // For every model except the literal compared here, Val selects a line item,
                // advanced by one when the Mask exceeds 48.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                {
                    cmbCommonLine.SelectedValue = Val;
                    cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 48)
                    {
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 48)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
                else
                {
                    // For that model, Val goes into cmbNum instead. Its handler is called with
                    // cmbCommonLine as the sender.
                    cmbNum.SelectedValue = Val;
                    cmbNum_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                }
            }
            else if ((Val >= 964) && (Val <= 969))
            {
                // Registers 964 to 969 select base 964 in the module group, and Val selects the
                // line item.
                btnPanel_Click(btnModuli, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 964;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                cmbCommonLine.SelectedValue = Val;
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                // The Mask threshold for advancing one item differs by register: 63 for 964, 966,
                // 967 and 969, and 48 for 965 and 968.
                if (Val == 964)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 63)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
                else if (Val == 965)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 48)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
                else if (Val == 966)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 63)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
                else if (Val == 967)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 63)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
                else if (Val == 968)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 48)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
                else if (Val == 969)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 63)
                    {
                        cmbCommonLine.SelectedIndex = cmbCommonLine.SelectedIndex + 1;
                        cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                    }
                }
            }
            else if ((Val >= 1001) && (Val <= 2920))
            {
                btnPanel_Click(btnPunti, System.EventArgs.Empty);
                cmbRegistro.SelectedValue = 1001;
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
                cmbCommonLine.SelectedValue = (Val - 1001) / 120;
                cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, System.EventArgs.Empty);
                // The line is read back from the combo rather than recomputed, so the numbering
                // below follows whatever the combo actually selected.
                int linea = Convert.ToInt32(cmbCommonLine.SelectedValue);
                int numero = (Val - 1001) - (linea * 120);
                numero = (numero * 2) + 1;
                // A Mask up to 63 keeps the odd number. A larger Mask adds one, so the same Val
                // 1125 with Mask 128 selects 10.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 63)
                {
                    cmbNum.SelectedValue = numero;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 63)
                {
                    cmbNum.SelectedValue = numero + 1;
                }
                cmbNum_SelectionChangeCommitted(cmbNum, System.EventArgs.Empty);
            }
            else if (Val == 2)
            {
                // Register 2 is written back as 2 in every matched case, and the Mask decides what
                // is shown. 0 to 255 selects register 2 as text, 256 to 3840 selects -1, and the
                // single values 4096, 8192, 16384 and 32768 select -2 to -5.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask >= 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 255))
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 2;
                    cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister.ToString();
                }
                else if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask >= 256) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 3840))
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 2;
                    // These negative values share register 2's label table in LabelMask.
                    cmbRegistro.SelectedValue = -1;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask == 4096)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 2;
                    cmbRegistro.SelectedValue = -2;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask == 8192)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 2;
                    cmbRegistro.SelectedValue = -3;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask == 16384)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 2;
                    cmbRegistro.SelectedValue = -4;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask == 32768)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 2;
                    cmbRegistro.SelectedValue = -5;
                }
                // This handler runs even when no Mask case matched. In that case cmbRegistro still
                // holds its earlier selection. No group button is clicked for register 2.
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if (Val == 3)
            {
                // Register 3 is selected as text for a Mask of 0 to 15 and as a number for 256 to
                // 3840. Any other Mask leaves the register combo unchanged before the handler
                // runs.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask >= 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 15))
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 3;
                    cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister.ToString();
                }
                else if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask >= 256) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask <= 3840))
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister = 3;
                    cmbRegistro.SelectedValue = 3;
                }
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if ((Val >= 7376) && (Val <= 7379))
            {
                // Registers 7376 to 7379 are written back into the IAS entry rather than the
                // repeater entry and selected by text. No group button is clicked.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if ((Val >= 7383) && (Val <= 7386))
            {
                // Registers 7383 to 7386 are handled the same way. LabelMask gives them numbered
                // labels.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            else if ((Val >= 7380) && (Val <= 7382))
            {
                // Registers 7380 to 7382 are handled the same way.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(Val);
                cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
                cmbRegistro_SelectionChangeCommitted(cmbRegistro, System.EventArgs.Empty);
            }
            // The mask is applied last, after every register and number selection above, using the
            // active entry's Mask.
            if (!DisplayIAS)
                MaskToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask, 0);
            else
                MaskToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask, 0);
        }
    #endregion

    }
}
