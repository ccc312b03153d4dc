/*
 * Fills the sensitivity controls of a line-programming panel from device data held in
 * _Ram_Globale; neither method writes anything back into that data.
 * ImpostaPannelloSensibilitaToForm picks a branch from the loop program's Type and, for Type 4,
 * from the type argument. It pulls small bit fields out of the device's MainSensitivity and
 * SecondSensitivity and turns them into combo values, check states and label texts. Label texts
 * come from the shared table _DatiGlobali.StringheGlobali through StringheFunct.CercaStringa.
 * SetMoreInfoGasValue sorts the codes 0 to 15 into the same unit groups for a second pair of
 * labels, so the two grouping tables must be changed together.
 */
using AG = PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// Copies one device's stored settings into the panel's controls; the branch taken depends
        /// on the loop program's Type and then on type. Any Type other than 1, 3 or 4 leaves every
        /// control as it was. The Classe parameter is not read.
        /// </summary>
        private void ImpostaPannelloSensibilitaToForm(byte Classe, byte type)
        {
            // Every branch reads the Device entry reached through the LanCluster, Nodo,
            // LoopModulePrg and LoopPrg chain, so those indices must already point at a valid
            // device before this is called.
            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {
                case 3:
                    // type is used here as an index into the Apollo table, so it must be within
                    // that table's bounds. When Sensitivity is not 1, nothing is touched, and the
                    // combo keeps whatever text, value and enabled state it had before.
                    if (_Ram_Globale.Apollo[type].Sensitivity == 1)
                    {
                        // Both the label text and the combo value are taken again on each call, so
                        // a panel reused for another device shows that device's values.
                        lblSmokeSens.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 199, true);
                        // The whole SmokeSensitivity byte is shown as text, without masking, so
                        // the combo needs an item whose value is that exact text; for example, a
                        // stored 3 selects the item "3".
                        cmbSmokeSens.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity);
                        cmbSmokeSens.Enabled = true;
                    }
                    break;

                case 1:
                    // Same steps as the Type 3 branch, but the sensitivity flag is looked up in
                    // the Argus table, again indexed by type.
                    if (_Ram_Globale.Argus[type].Sensitivity == 1)
                    {
                        lblSmokeSens.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 199, true);
                        cmbSmokeSens.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity);
                        cmbSmokeSens.Enabled = true;
                    }
                    break;

                case 4:
                    // FollowGuarded is tested at bit 0 and FollowTimer at bit 1, each in its own
                    // field of Options; the two bit positions differ, so they cannot be merged
                    // into one test.
                    ckbFollowGuarded.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded, 0);
                    ckbFollowTimer.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer, 1);
                    // The timer index combo follows the checkbox. When it is checked, the combo is
                    // enabled and shows the stored TimerIdx. When it is not, the combo is set to
                    // "255" and then disabled.
                    if (ckbFollowTimer.Checked)
                    {
                        cmbTimerIdx.Enabled = ckbFollowTimer.Checked;
                        cmbTimerIdx.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].TimerIdx);
                    }
                    else
                    {
                        // The value is set before the combo is disabled, so the "255" item is
                        // selected even though the user cannot change it.
                        cmbTimerIdx.SelectedValue = "255";
                        cmbTimerIdx.Enabled = ckbFollowTimer.Checked;
                    }               
                    
                    // nValore is a scratch byte that is rebuilt bit by bit for each field; it is
                    // set back to 0 before each new field so that bits from the previous field
                    // cannot leak in.
                    byte nValore = 0;
                    // type selects which groups of controls are filled: 1 fills smoke only, 2
                    // fills heat only, 3 fills smoke, heat and mode, 9 fills one checkbox, and 11
                    // fills a combined value. Every other value leaves these controls as they
                    // were.
                    switch (type)
                    {
                        case 1:
                            // Bits 0 to 2 are copied to the same positions, which amounts to
                            // SmokeSensitivity & 0x07; for example, 0x2D (binary 00101101) has
                            // bits 0 and 2 set and gives 5.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 0))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 1))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 2))
                                nValore = AnchiseFunction.SetBit(nValore, 2, true);
                            cmbSmokeSens.SelectedValue = Convert.ToString(nValore);

                            // The second sensitivity byte is decoded in the same way into the
                            // second combo, so the two combos show the two stored sets
                            // independently.
                            nValore = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 0))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 1))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 2))
                                nValore = AnchiseFunction.SetBit(nValore, 2, true);
                            cmbSmokeSens2.SelectedValue = Convert.ToString(nValore);
                            break;
                        case 2:
                            // Heat uses bits 3 and 4 of HeatSensitivity and moves them down to
                            // bits 0 and 1, which is (value >> 3) & 0x03; for example, 0x18 gives
                            // 3 and 0x08 gives 1.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 3))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 4))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            // Because the heat bits are shifted down, the combo holds 0 to 3 and
                            // not the raw multiples of 8.
                            cmbHeatSens.SelectedValue = Convert.ToString(nValore);

                            nValore = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 3))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 4))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            cmbHeatSens2.SelectedValue = Convert.ToString(nValore);
                            break;
                        case 3:
                            // Type 3 decodes all three fields for both sensitivity sets with the
                            // same bit rules as types 1 and 2, then adds the mode field.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 0))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 1))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity, 2))
                                nValore = AnchiseFunction.SetBit(nValore, 2, true);
                            cmbSmokeSens.SelectedValue = Convert.ToString(nValore);
                            cmbSmokeSens.SelectedValue = Convert.ToString(nValore);

                            nValore = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 0))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 1))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity, 2))
                                nValore = AnchiseFunction.SetBit(nValore, 2, true);
                            cmbSmokeSens2.SelectedValue = Convert.ToString(nValore);

                            nValore = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 3))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity, 4))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            cmbHeatSens.SelectedValue = Convert.ToString(nValore);

                            nValore = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 3))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity, 4))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            cmbHeatSens2.SelectedValue = Convert.ToString(nValore);

                            nValore = 0;
                            // Mode uses bits 5 to 7 moved down to bits 0 to 2, which is (value >>
                            // 5) & 0x07; for example, 0xA0 (bits 7 and 5) gives 5.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 5))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 6))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 7))
                                nValore = AnchiseFunction.SetBit(nValore, 2, true);
                            // The mode combo therefore holds 0 to 7, and the second mode combo is
                            // filled from SecondSensitivity in the same way.
                            cmbModeSens.SelectedValue = Convert.ToString(nValore);

                            nValore = 0;
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode, 5))
                                nValore = AnchiseFunction.SetBit(nValore, 0, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode, 6))
                                nValore = AnchiseFunction.SetBit(nValore, 1, true);
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode, 7))
                                nValore = AnchiseFunction.SetBit(nValore, 2, true);
                            cmbModeSens2.SelectedValue = Convert.ToString(nValore);
                            break;
                        // These type values, and 10 and 12 below, fill nothing in this panel, so
                        // the controls keep their earlier state.
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            // The input checkbox is updated only when MoreInfo is 0 and
                            // SerialNumber is at or above 0x15C2000; in any other case it keeps
                            // its previous check state.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo == 0)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SerialNumber >= 0x15C2000)
                                {
                                    // Bit 7 of the main Mode byte drives this checkbox, the same
                                    // bit that type 3 reads as the top bit of the mode field.
                                    ckbIngressoNC.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode, 7);                                   
                                }
                                    
                            }
                            break;
                        case 10:
                            break;
                        case 11:
                            {
                                // nMoreInfo picks the unit label and the scale factor used below.
                                byte nMoreInfo;
                                nMoreInfo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo;
                                // Only the low four bits of MoreInfo are kept, so nMoreInfo is
                                // always between 0 and 15 and falls into exactly one group of each
                                // switch below; for example, 0x37 becomes 7.
                                nMoreInfo = Convert.ToByte(nMoreInfo & 0x0F);
                                // A multi-module device skips the MoreInfo code and is always
                                // treated as code 15, which gives the mA label and the
                                // divide-by-ten scaling.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule == 1)
                                    nMoreInfo = 0x0F;

                                // nSens1 and nSens2 are built from bits kept at their own
                                // positions: smoke gives bits 0 to 2, heat gives bits 3 and 4, and
                                // mode gives bits 5 to 7. Together they make one full byte from 0
                                // to 255.
                                byte nSens1 = 0;
                                nValore = 0;
                                byte nSens2 = 0;
                                // Unlike types 1 to 3, no bit is shifted here. If the three stored
                                // fields each keep their own bits, nSens1 equals them ORed
                                // together; for example, smoke 0x05, heat 0x18 and mode 0xA0 give
                                // 0xBD (189).
                                nValore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                                if (AnchiseFunction.IsBitSet(nValore, 0))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 0, true);
                                if (AnchiseFunction.IsBitSet(nValore, 1))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 1, true);
                                if (AnchiseFunction.IsBitSet(nValore, 2))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 2, true);

                                nValore = 0;
                                nValore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                                if (AnchiseFunction.IsBitSet(nValore, 3))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 3, true);
                                if (AnchiseFunction.IsBitSet(nValore, 4))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 4, true);

                                nValore = 0;
                                nValore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.Mode;
                                if (AnchiseFunction.IsBitSet(nValore, 5))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 5, true);
                                if (AnchiseFunction.IsBitSet(nValore, 6))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 6, true);
                                if (AnchiseFunction.IsBitSet(nValore, 7))
                                    nSens1 = AnchiseFunction.SetBit(nSens1, 7, true);

                                // The same packing is done for SecondSensitivity into nSens2.
                                // nValore is not cleared before this read, but it is overwritten
                                // at once, so the result does not change.
                                nValore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                                if (AnchiseFunction.IsBitSet(nValore, 0))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 0, true);
                                if (AnchiseFunction.IsBitSet(nValore, 1))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 1, true);
                                if (AnchiseFunction.IsBitSet(nValore, 2))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 2, true);

                                nValore = 0;
                                nValore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
                                if (AnchiseFunction.IsBitSet(nValore, 3))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 3, true);
                                if (AnchiseFunction.IsBitSet(nValore, 4))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 4, true);

                                nValore = 0;
                                nValore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].SecondSensitivity.SecondSensitivityByBit.Mode;
                                if (AnchiseFunction.IsBitSet(nValore, 5))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 5, true);
                                if (AnchiseFunction.IsBitSet(nValore, 6))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 6, true);
                                if (AnchiseFunction.IsBitSet(nValore, 7))
                                    nSens2 = AnchiseFunction.SetBit(nSens2, 7, true);


                                // Both labels are first given their base text so that the unit
                                // suffix added below appears only once, even on repeated calls.
                                lblSmokeSens.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 409, true);
                                lblSmokeSens2.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 410, true);
                                // The unit groups here match those in SetMoreInfoGasValue: codes 0
                                // to 2, 4 to 6 and 9 take string 126; codes 3, 7 and 8 take 127;
                                // codes 10 and 11 take 128; and codes 12 to 15 take the literal
                                // "mA".
                                switch (nMoreInfo)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 9:
                                        lblSmokeSens.Text += " " + StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 126, true);
                                        lblSmokeSens2.Text += " " + StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 126, true);
                                        break;
                                    case 3:
                                    case 7:
                                    case 8:
                                        lblSmokeSens.Text += " " + StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 127, true);
                                        lblSmokeSens2.Text += " " + StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 127, true);
                                        break;
                                    case 10:
                                    case 11:
                                        lblSmokeSens.Text += " " + StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 128, true);
                                        lblSmokeSens2.Text += " " + StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 128, true);
                                        break;
                                    case 12:
                                    case 13:
                                    case 14:
                                    case 15:
                                        lblSmokeSens.Text += " mA";
                                        lblSmokeSens2.Text += " mA";
                                        break;
                                }

                                // The scale groups do not line up exactly with the unit groups.
                                // Code 8 shares a unit with 3 and 7 but uses a factor of 8 instead
                                // of 2, while codes 10 and 11 share the 0.39 factor with the first
                                // group.
                                switch (nMoreInfo)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 9:
                                        // The packed byte is scaled by 0.39 and rounded by
                                        // Convert.ToByte to the nearest whole number; for example,
                                        // 100 gives 39 and 255 gives 99.45, which becomes 99. The
                                        // value is passed as a byte object, not as text as in the
                                        // earlier branches.
                                        cmbSmokeSens.SelectedValue = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nSens1) * 0.39));
                                        cmbSmokeSens2.SelectedValue = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nSens2) * 0.39));
                                        break;
                                    case 3:
                                    case 7:
                                        // Doubling is passed as an Int32; for example, 100 gives
                                        // 200 and 255 gives 510, which is why a byte result is not
                                        // used here.
                                        cmbSmokeSens.SelectedValue = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(nSens1) * 2));
                                        cmbSmokeSens2.SelectedValue = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(nSens2) * 2));
                                        break;
                                    case 8:
                                        // Times 8, also as an Int32; for example, 100 gives 800
                                        // and 255 gives 2040.
                                        cmbSmokeSens.SelectedValue = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(nSens1) * 8));
                                        cmbSmokeSens2.SelectedValue = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(nSens2) * 8));
                                        break;
                                    case 10:
                                    case 11:
                                        // Same 0.39 scaling and byte rounding as the first group,
                                        // kept as a separate case because these codes have a
                                        // different unit label.
                                        cmbSmokeSens.SelectedValue = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nSens1) * 0.39));
                                        cmbSmokeSens2.SelectedValue = Convert.ToByte(Convert.ToDouble(Convert.ToDouble(nSens2) * 0.39));
                                        break;
                                    case 12:
                                    case 13:
                                    case 14:
                                    case 15:
                                        // For the mA codes, the value is divided by ten and kept
                                        // as a double with one decimal place; for example, 123
                                        // gives 12.3. The combo's items must therefore compare
                                        // equal to a double for a match.
                                        cmbSmokeSens.SelectedValue = Convert.ToDouble(Convert.ToDouble(nSens1) / 10);
                                        cmbSmokeSens2.SelectedValue = Convert.ToDouble(Convert.ToDouble(nSens2) / 10);
                                        break;
                                }
                            }
                            break;
                        case 12:
                            break;
                    }
                    break;
            }
        }



        /// <summary>
        /// Shows the MoreInfo code p in its combo and sets both unit labels to the unit for that
        /// code. A p above 15 still sets the combo but leaves both labels unchanged, because no
        /// case matches it.
        /// </summary>
        private void SetMoreInfoGasValue(byte p)
        {
            // The combo's values are text, so the byte is given as text.
            cmbMoreInfo.SelectedValue = Convert.ToString(p);

            // This grouping must stay the same as the unit switch in the type 11 branch above.
            // Otherwise the unit labels here and the suffixes on the sensitivity labels would
            // disagree for the same code.
            switch (p)
            {
                case 0:
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                case 9:
                    // Both labels always get the same text, so the two sensitivity sets show one
                    // shared unit.
                    lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 126, true);
                    lblUmEw2.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 126, true);
                    break;
                case 3:
                case 7:
                case 8:
                    lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 127, true);
                    lblUmEw2.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 127, true);
                    break;
                case 10:
                case 11:
                    lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 128, true);
                    lblUmEw2.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 128, true);
                    break;
                case 12:
                case 13:
                case 14:
                case 15:
                    // The mA text is set directly here, without the leading space that the type 11
                    // branch adds before it.
                    lblUmEw1.Text = "mA";
                    lblUmEw2.Text = "mA";
                    break;
            }
        }
    }
}
