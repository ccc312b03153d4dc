/*
 * Copies device settings between this user control's form controls and one device record in
 * _Ram_Globale. The record is picked by entries 0, 1, 3, 4 and 5 of _A, which index the
 * LanCluster, Nodo, LoopModulePrg, LoopPrg and Device arrays. DeviceToStruct is the form-to-record
 * entry point: it branches on the loop's Type and lets the per-family helpers write sensitivity
 * and option bits. For loop type 0x04 it then rewrites output-signal, sensitivity and flag fields
 * according to the device's CommonLinePrg.Type. The SetOptionDeviceToForm methods run the other
 * way, reading the same bit positions back into the checkboxes. Every method works on whichever
 * device _A points at when called, so _A and the combos must be set first.
 */
using System;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        #region ucoCommonLine
        /// <summary>
        /// Writes the Apollo-specific controls into the current device: ckbFollowGuarded goes to
        /// bit 0 of Options.FollowGuarded and ckbFollowTimer to bit 1 of Options.FollowTimer. The
        /// selected values of cmbTimerIdx and cmbSmokeSens go to TimerIdx and the smoke-sensitivity
        /// field.
        /// </summary>
        private void SensibilitaToStructApollo(byte Classe, byte type)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded, 0, ckbFollowGuarded.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer, 1, ckbFollowTimer.Checked);
            // Convert.ToByte returns 0 for a null SelectedValue, so an empty timer combo stores
            // index 0; a value above 255 throws OverflowException and a non-numeric string throws
            // FormatException.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].TimerIdx = Convert.ToByte(cmbTimerIdx.SelectedValue);
            // SmokeSensitivity is cleared before the combo is read, so if Convert.ToByte throws,
            // the field is left at 0 rather than at its previous value.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = 0;
            byte b;
            b = Convert.ToByte(cmbSmokeSens.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = b;
        }
        /// <summary>
        /// Argus counterpart of SensibilitaToStructApollo: it writes the same fields from the same
        /// controls in the same order, including the zeroing of SmokeSensitivity before
        /// cmbSmokeSens is read.
        /// </summary>
        private void SensibilitaToStructArgus(byte Classe, byte type)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowGuarded, 0, ckbFollowGuarded.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.FollowTimer, 1, ckbFollowTimer.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].TimerIdx = Convert.ToByte(cmbTimerIdx.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = 0;
            byte b;
            b = Convert.ToByte(cmbSmokeSens.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = b;
        }

        /// <summary>
        /// Writes the five option checkboxes into the device Options, each at a fixed bit of its
        /// own field: LedBlink bit 6, NoIncRemoteNum bit 3, RemoteBlink bit 5, LedAutoDrived bit 4
        /// and RepeatitionOutput bit 2. The SetOptionDeviceToForm methods read back these same
        /// positions, so a bit number changed here has to change there as well.
        /// </summary>
        public void DeviceOptionToStruct(byte Classe, byte type)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedBlink = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedBlink, 6, ckbLedBlink.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.NoIncRemoteNum = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.NoIncRemoteNum, 3, ckbNoIncRemoteNum.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RemoteBlink = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RemoteBlink, 5, ckbRemoteBlink.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedAutoDrived = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedAutoDrived, 4, ckbLedAutoDrived.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RepeatitionOutput = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RepeatitionOutput, 2, ckbRepeatitionOutput.Checked);

        }


        /// <summary>
        /// First derives a class value with AnchiseGeneral.DeterminaClasse from the device and the
        /// loop Type, and hands it to the helpers. It then dispatches on the loop Type. Loop type
        /// 0x02, and any value not listed, writes nothing in the first switch, and only loop type
        /// 0x04 reaches the second switch.
        /// </summary>
        public void DeviceToStruct()
        {
            byte ret = 0;
            ret = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);

            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {

                case 0x01: //Device:Argus

                    SensibilitaToStructArgus(ret, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    DeviceOptionToStruct(ret, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
                case 0x03: //Device:Apollo
                    // For Apollo loops the device type is refreshed from cmbType before the
                    // helpers run. The ref argument updates CommonLinePrg.Type in place, so the
                    // two following calls receive the new type.
                    SetTypeAppllo(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    SensibilitaToStructApollo(ret, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    DeviceOptionToStruct(ret, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
                case 0x02: //Device:WizMart
                    break;
                case 0x04: //Device:INIM
                    // INIM loops use SensibilitaToStruct for sensitivity instead of one of the
                    // family helpers above, then the shared option bits.
                    SensibilitaToStruct(ret, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    DeviceOptionToStruct(ret, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
            }
            // Second pass for INIM loops only, keyed on the device's CommonLinePrg.Type. Device
            // types other than 13, 9, 7 and 14 keep exactly what the first switch wrote.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 0x04)
            {
                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type)
                {
                    case 13:
                        // Convert.ToByte rounds the NumericUpDown decimal to the nearest whole
                        // number (halves to even) and throws OverflowException above 255, so
                        // nudDimming's range must stay within 0 to 255.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudDimming.Value);
                        break;
                    case 9:
                        // Type 9 is rewritten only when MoreInfo is non-zero; with MoreInfo 0 its
                        // signal and sensitivity fields are left as they were.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo != 0)
                        {
                            // All four output signals are set to 228 in this branch and, unlike
                            // type 7, none of them is later cleared.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForAll = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForEW = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = 255;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = 255;
                            // Each sensitivity is preset to 255, so a combo with no selection leaves 255
                            // here and the 255 test below then yields 0, not a flagged value.
                            if (cmbSigForEW.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time = Convert.ToByte(cmbSigForEW.SelectedValue.ToString());
                            if (cmbSigForPreal.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(cmbSigForPreal.SelectedValue.ToString());
                            if (cmbSigForAll.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(cmbSigForAll.SelectedValue.ToString());
                            // A chosen value keeps its low bits and gains bit 7; for example, a
                            // selection of 5 is stored as 5 with bit 7 set. A selected value of
                            // exactly 255 takes the same path as no selection and ends up 0.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity != 255)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity, 7, true);
                            else
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = 0;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity != 255)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity, 7, true);
                            else
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = 0;

                        }
                        break;
                    case 7:
                        // Type 7 is rewritten only when MoreInfo is non-zero.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo != 0)
                        {

                            // On panels that IsNewMoreInfo accepts, judged from the firmware of
                            // Repeater[0] and the node's MODELLO, a device with MoreInfo bit 5 set
                            // ends the whole method here. The option and sensitivity bits from the
                            // first switch have already been written at that point; only the
                            // fields below stay unchanged.
                            if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                            {
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5)) {  //Special Device
                                    return;  //If special device stop the data structure update
                                }
                            }

                                // Inverted is cleared, each signal starts at 228 and the three
                                // byte fields start at 0. With no combo selection and no checkbox
                                // ticked, those bytes therefore end up 0 rather than keeping old
                                // values.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.Inverted = 0x00;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby = 228;


                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForAll = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForEW = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = 0;

                            // Same string parsing as type 9, but here an empty combo leaves 0
                            // instead of 255. Bit 7 below comes from the checkboxes rather than
                            // from whether a value was chosen.
                            if (cmbSigForEW.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time = Convert.ToByte(cmbSigForEW.SelectedValue.ToString());
                            if (cmbSigForPreal.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(cmbSigForPreal.SelectedValue.ToString());
                            if (cmbSigForAll.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(cmbSigForAll.SelectedValue.ToString());

                            // A signal drops from 228 to 0 only when its combo holds "0" and its
                            // paired checkbox is unticked. A null SelectedValue gives null through
                            // the null-conditional, which is not equal to "0", so that signal
                            // keeps 228. The pairs are cmbSigForEW with ckbEW, cmbSigForPreal with
                            // ckbPreA, and cmbSigForAll with ckbA.
                            if (cmbSigForEW.SelectedValue?.ToString() == "0")
                            {
                                if (!ckbEW.Checked)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForEW = 0;
                                }
                            }
                            if (cmbSigForPreal.SelectedValue?.ToString() == "0")
                            {
                                if (!ckbPreA.Checked)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal = 0;
                                }
                            }
                            if (cmbSigForAll.SelectedValue?.ToString() == "0")
                            {
                                if (!ckbA.Checked)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Output.OutputSignals.ByBit.SigForAll = 0;
                                }
                            }

 

                            // Each ticked checkbox adds bit 7 to the value already taken from its
                            // combo; for example, a combo value of 3 with ckbPreA ticked leaves
                            // EW2Sensitivity as 3 with bit 7 set. The "0" tests above read only
                            // the combos and checkboxes, so this order does not affect them.
                            if (ckbEW.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time, 7, true);
                            if (ckbPreA.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity, 7, true);
                            if (ckbA.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity, 7, true);

                            // The five flags are zeroed first and then, for each ticked checkbox,
                            // given a distinct mask value (0x01, 0x02, 0x04, 0x08, 0x10). Each
                            // field thus holds either 0 or its own bit, and no two fields share a
                            // bit.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.OutputLatched = 0x00;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowVolume = 0x00;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowLight = 0x00;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IndicateSilenced = 0x00;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.NotSynchronized = 0x00;
                            if (ckbOutputLatched.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.OutputLatched = 0x01;
                            if (ckbLowVolume.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowVolume = 0x02;
                            if (ckbLowLight.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowLight = 0x04;
                            if (ckbIndicateSilenced.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IndicateSilenced = 0x08;
                            if (ckbNotSynchronized.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.NotSynchronized = 0x10;
                        }
                        break;

                    case 14:  //Dispositivi Speciali
                        // Mask 0x04 of MoreInfo selects formToStructBESS. Any other MoreInfo
                        // value, zero included, goes to formToStructMIMIC, so every type-14 device
                        // is written by exactly one of the two.
                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo & 0x04) != 0)
                        {
                            formToStructBESS();
                        }
                        else formToStructMIMIC();
                        break;



                }

            }
        }



        /// <summary>
        /// Replaces an Apollo device type with the value selected in cmbType, but only when the
        /// current type is 0x02, 0x08, 20 (0x14), 0x19, 32 (0x20), 0x21, 0x0C, 0x11 or 0x10. Any
        /// other type comes back unchanged, and all three branches make the same assignment.
        /// </summary>
        public void SetTypeAppllo(ref byte type)
        {
            if ((type == 0x02) || //32x1  Out
                (type == 0x08) || //32x1  In 
                (type == 20) ||   //Conat 24 Fotoelettrico
                (type == 0x19) || // Bag plus
                (type == 32) ||   //AP32X1Out - Colori
                (type == 0x21))
            {
                // With nothing selected in cmbType, Convert.ToByte yields 0, so a listed type
                // would be stored as 0.
                type = Convert.ToByte(cmbType.SelectedValue);
            }
            else if ((type == 0x0C) || //DU (Ripetitori)
                    (type == 0x11))
            {
                type = Convert.ToByte(cmbType.SelectedValue);
            }
            else if (type == 0x10) //AP485 addressable comm Module
            {
                type = Convert.ToByte(cmbType.SelectedValue);
            }
        }

        /// <summary>
        /// Record-to-form direction for Argus devices: hides the remote-blink and LED-auto-driven
        /// checkboxes with their labels, then sets the other three checkboxes from bits 6, 3 and 2.
        /// The hidden checkboxes keep their Checked state, so DeviceOptionToStruct still writes
        /// bits 5 and 4 from them on the way back.
        /// </summary>
        public void SetOptionDeviceToFormArgus(byte Classe, byte type)
        {
            ckbRemoteBlink.Visible = false;
            lblRemoteBlink.Visible = false;
            ckbLedAutoDrived.Visible = false;
            lblLedAutoDrived.Visible = false;

            ckbLedBlink.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedBlink, 6);
            ckbNoIncRemoteNum.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.NoIncRemoteNum, 3);
            ckbRepeatitionOutput.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RepeatitionOutput, 2);
        }

        /// <summary>
        /// Apollo variant: it hides the same two controls and reads the same three bits as
        /// SetOptionDeviceToFormArgus.
        /// </summary>
        public void SetOptionDeviceToFormApollo(byte Classe, byte type)
        {
            ckbRemoteBlink.Visible = false;
            lblRemoteBlink.Visible = false;
            ckbLedAutoDrived.Visible = false;
            lblLedAutoDrived.Visible = false;

            ckbLedBlink.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedBlink, 6);
            ckbNoIncRemoteNum.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.NoIncRemoteNum, 3);
            ckbRepeatitionOutput.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RepeatitionOutput, 2);
        }

        /// <summary>
        /// Wizmart variant: it hides the same two controls but reads only bits 6 and 3, so
        /// ckbRepeatitionOutput keeps whatever state it had before the call. DeviceToStruct writes
        /// nothing back for loop type 0x02.
        /// </summary>
        public void SetOptionDeviceToFormWizmart(byte Classe, byte type)
        {
            ckbRemoteBlink.Visible = false;
            lblRemoteBlink.Visible = false;
            ckbLedAutoDrived.Visible = false;
            lblLedAutoDrived.Visible = false;


            ckbLedBlink.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedBlink, 6);
            ckbNoIncRemoteNum.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.NoIncRemoteNum, 3);
        }

        /// <summary>
        /// INIM variant: it reads all five option bits and changes no Visible property. If an
        /// earlier call for another family hid the remote-blink and LED-auto-driven controls, they
        /// stay hidden here.
        /// </summary>
        public void SetOptionDeviceToFormInim(byte Classe, byte type)
        {
            ckbLedBlink.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedBlink, 6);
            ckbNoIncRemoteNum.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.NoIncRemoteNum, 3);
            ckbRemoteBlink.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RemoteBlink, 5);
            ckbLedAutoDrived.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.LedAutoDrived, 4);
            ckbRepeatitionOutput.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.RepeatitionOutput, 2);

            switch (type)
            {
                case 0x01:
                    break;
                case 0x02:
                    break;
                case 0x03:
                    break;
                case 0x04:
                    break;
                case 0x05:
                    break;
                case 0x06:
                    break;
                case 0x07:
                    break;
                case 0x08:
                    break;
                case 0x09:
                    break;
                case 0x0A:
                    break;
                case 0x0B:
                    break;
                case 0x0C:
                    break;

                default:
                    break;
            }

        }



        #endregion
    }
}
