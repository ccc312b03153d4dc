/*
 * Copies marked settings from a source record onto a group of loop devices, and fills address
 * combo boxes for mimic, Bess and split-sensor links. Both Apply methods walk the device indexes
 * in list on the cluster, node, loop module and loop picked by _A[0], _A[1], _A[3] and _A[4]. They
 * copy a field only when the control that edits it has a BackColor equal to selected_color, so
 * that colouring decides which fields are written. The combo fillers build a two-column DataTable
 * from the global _Ram_Globale model, starting with a 255 row, and bind it to the ComboBox passed
 * in. The Mimic and Bess fillers also rewrite the IsPresent marks in the node's MimicPrg or
 * BessPrg table before listing the free entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NLog;
using System.Security.Cryptography;
using System.IO.Ports;
using Ionic.Zip;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        #region CommonLinePrg Apply
        /// <summary>
        /// Writes fields of myComInForm into the CommonLinePrg of every device index in list, one
        /// field per control, and only where that control is marked with selected_color; unmarked
        /// fields keep each device's own value. The steps run in order for each device, so the
        /// type-specific block near the end sees values already copied above it.
        /// </summary>
        public void ApplyAllCommonLine(AnchiseGeneral.T_CommonLinePrg myComInForm)
        {
            // Any exception ends the whole pass: devices handled earlier keep their new values,
            // the current device may be only partly written, later devices stay as they were, and
            // nothing reaches the caller.
            try
            {
                // list holds indexes into Device on the single loop picked by _A; an empty list
                // leaves everything unchanged.
                foreach (int i in list)
                {
                    if (lblAudioZone.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.AssociatedAudioZone = myComInForm.AssociatedAudioZone;
                    if (ckbOutNoSupervision.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.OutNoSupervision = myComInForm.Flags.OutNoSupervision;
                    if (cmbMode.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Mode = myComInForm.Mode;
                    if (cmbZona.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Zona = myComInForm.Zona;

                    if (cmbOnActionID.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.OnActionID = myComInForm.OnActionID;
                    if (cmbOffActionID.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.OffActionID = myComInForm.OffActionID;
                    // The four signal bytes are copied one by one, so marking only cmbSigForEW
                    // changes only SigForEW; for devices that enter the block further down, all
                    // four are overwritten there anyway.
                    if (cmbSigForStdby.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby = myComInForm.Output.OutputSignals.ByBit.SigForStdby;
                    if (cmbSigForEW.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForEW = myComInForm.Output.OutputSignals.ByBit.SigForEW;
                    if (cmbSigForPreal.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal = myComInForm.Output.OutputSignals.ByBit.SigForPreal;
                    if (cmbSigForAll.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForAll = myComInForm.Output.OutputSignals.ByBit.SigForAll;
                    if (cmbOutputType.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.OutputType = myComInForm.OutputType;

                    if (cmbPreactiveMode.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.PreactiveMode = myComInForm.Flags.PreactiveMode;
                    if (cmbOutDisableMode.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.OutDisableMode = myComInForm.Flags.OutDisableMode;
                    if (ckbUnlatching.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Unlatching = myComInForm.Flags.Unlatching;
                    if (ckbEvaluateAlert.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.EvaluateAlert = myComInForm.Flags.EvaluateAlert;

                    if (ckbAlertToSupervise.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.AlertToSupervise = myComInForm.Flags.AlertToSupervise;
                    if (ckbUndisabledByZone.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.UndisabledByZone = myComInForm.Flags.UndisabledByZone;
                    // MoreInfo is copied before the test below reads it, so marking cmbMoreInfo
                    // can move a device into or out of the type-specific block within the same
                    // pass.
                    if (cmbMoreInfo.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = myComInForm.Flags.MoreInfo;
                    if (ckbTacitabile.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Tacitabile = myComInForm.Flags.Tacitabile;
                    if (ckbLogOutActivation.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.LogOutActivation = myComInForm.Flags.LogOutActivation;

                    if (ckbPostResetFiltered.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.PostResetFiltered = myComInForm.Flags.PostResetFiltered;
                    if (ckbFiltered.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Filtered = myComInForm.Flags.Filtered;
                    if (ckbUseVerify.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.UseVerify = myComInForm.Flags.UseVerify;
                    if (ckbNoSupervision.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.NoSupervision = myComInForm.Flags.NoSupervision;
                    if (ckbOutIgnoreReset.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.OutIgnoreReset = myComInForm.Flags.OutIgnoreReset;
                    if (ckbInverted.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Inverted = myComInForm.Flags.Inverted;
                    if (ckbOutNoSupervision.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.OutNoSupervision = myComInForm.Flags.OutNoSupervision;

                    // These numeric fields are copied whole here; for devices handled by the block
                    // below, EWSensitivity, EW2Sensitivity and Verification_OFF_Time may be
                    // written again there, with bit 7 taken from a checkbox.
                    if (nudEWSensitivity.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EWSensitivity = myComInForm.EWSensitivity;
                    if (nudEW2Sensitivity.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EW2Sensitivity = myComInForm.EW2Sensitivity;
                    if (nudEndurance.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Endurance = myComInForm.Endurance;
                    if (nudDelay.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Delay = myComInForm.Delay;
                    if (nudFilterTime.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.FilterTime = myComInForm.FilterTime;
                    if (nudVericationOffTime.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Verification_OFF_Time = myComInForm.Verification_OFF_Time;
                    if (nudVericationChekTime.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Verification_Check_time = myComInForm.Verification_Check_time;

                    // The extra handling runs only when the device's stored MoreInfo, after the
                    // copy above, is non-zero and its stored Type converts to byte 7; the Type in
                    // myComInForm plays no part.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo != 0)//pulsanti
                    {
                        if (Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type) == 7)//pulsanti
                        {
                            // Each of the three value fields is copied whole when either its
                            // signal combo or its checkbox is marked. Example: with ckbEW marked
                            // and cmbSigForEW not, Verification_OFF_Time first takes the form
                            // value, then bit 7 is set from ckbEW below; with only cmbSigForEW
                            // marked, the form value stays as copied.
                            if (cmbSigForEW.BackColor == selected_color
                                || ckbEW.BackColor == selected_color)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Verification_OFF_Time = myComInForm.Verification_OFF_Time;
                            if (cmbSigForPreal.BackColor == selected_color
                                || ckbPreA.BackColor == selected_color)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EW2Sensitivity = myComInForm.EW2Sensitivity;
                            if (cmbSigForAll.BackColor == selected_color
                                || ckbA.BackColor == selected_color)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EWSensitivity = myComInForm.EWSensitivity;

                            // Runs after the whole-value copy, so bit 7 ends up following the
                            // checkbox's Checked state rather than the bit in myComInForm; the
                            // current value, position 7 and that state go to
                            // AnchiseFunction.SetBit and its result is stored.
                            if (ckbEW.BackColor == selected_color)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Verification_OFF_Time = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Verification_OFF_Time, 7, ckbEW.Checked);
                            if (ckbPreA.BackColor == selected_color)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EW2Sensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EW2Sensitivity, 7, ckbPreA.Checked);
                            if (ckbA.BackColor == selected_color)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EWSensitivity = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.EWSensitivity, 7, ckbA.Checked);

                            // These flags are written only for devices inside this block, so
                            // marking, say, ckbLowVolume has no effect on devices that fail the
                            // MoreInfo and Type test.
                            if (ckbOutputLatched.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.OutputLatched = myComInForm.Flags.OutputLatched;
                            if (ckbLowVolume.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.LowVolume = myComInForm.Flags.LowVolume;
                            if (ckbLowLight.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.LowLight = myComInForm.Flags.LowLight;
                            if (ckbIndicateSilenced.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IndicateSilenced = myComInForm.Flags.IndicateSilenced;
                            if (ckbNotSynchronized.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.NotSynchronized = myComInForm.Flags.NotSynchronized;
                            // For every device in this block the four signal bytes become 228
                            // whatever was marked, replacing the values copied near the top of the
                            // loop.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForAll = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby = 228;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Output.OutputSignals.ByBit.SigForEW = 228;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region CommonDevice Apply
        /// <summary>
        /// Uses the same marked-control pattern as ApplyAllCommonLine for device-level settings
        /// taken from LoopDevPartenza: option bits, TimerIdx and the smoke, heat and mode parts of
        /// the main and second sensitivity. Nothing here depends on device type. An exception again
        /// ends the pass silently, with earlier devices already changed.
        /// </summary>
        public void ApplyAllDevice(AnchiseGeneral.T_LoopDevPrg LoopDevPartenza)
        {
            try
            {
                // Device indexes come from list, on the same loop picked by _A as in
                // ApplyAllCommonLine.
                foreach (int i in list)
                {
                    // Each option is copied only when its own checkbox is marked; TimerIdx follows
                    // cmbTimerIdx whether or not ckbFollowTimer is marked.
                    if (ckbLedBlink.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.LedBlink = LoopDevPartenza.Options.LedBlink;
                    if (ckbNoIncRemoteNum.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.NoIncRemoteNum = LoopDevPartenza.Options.NoIncRemoteNum;
                    if (ckbRemoteBlink.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.RemoteBlink = LoopDevPartenza.Options.RemoteBlink;
                    if (ckbLedAutoDrived.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.LedAutoDrived = LoopDevPartenza.Options.LedAutoDrived;
                    if (ckbRepeatitionOutput.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.RepeatitionOutput = LoopDevPartenza.Options.RepeatitionOutput;
                    if (ckbFollowGuarded.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.FollowGuarded = LoopDevPartenza.Options.FollowGuarded;
                    if (ckbFollowTimer.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.FollowTimer = LoopDevPartenza.Options.FollowTimer;
                    if (cmbTimerIdx.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].TimerIdx = LoopDevPartenza.TimerIdx;

                    // Main and second sensitivity have separate controls, so each sub-field of
                    // each is applied on its own; marking cmbSmokeSens changes only
                    // SmokeSensitivity in MainSensitivity.
                    if (cmbSmokeSens.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].MainSensitivity.MainSensitivityByBit.SmokeSensitivity = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                    if (cmbSmokeSens2.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                    if (cmbModeSens.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].MainSensitivity.MainSensitivityByBit.Mode = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.Mode;
                    if (cmbModeSens2.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SecondSensitivity.SecondSensitivityByBit.Mode = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.Mode;
                    if (cmbHeatSens.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].MainSensitivity.MainSensitivityByBit.HeatSensitivity = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                    if (cmbHeatSens2.BackColor == selected_color) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Combo Mimic/Besslight
        /// <summary>
        /// Binds cb to the mimic indexes 0 to 63 that no scanned device on this node already uses,
        /// plus current so the device being edited still sees its own entry, after a leading 255
        /// row. As a side effect it recomputes IsPresent in the node's MimicPrg table from the
        /// scan, so the device data must be up to date when it runs.
        /// </summary>
        private void RiempiComboAdressMimic(ref ComboBox cb, byte current)
        {
            System.Data.DataSet ds = new DataSet();
            ds.Tables.Add();
            // Valore holds the stored index and Descrizione the shown text; the binding at the end
            // uses these names as ValueMember and DisplayMember.
            System.Data.DataColumn Numero = new DataColumn("Valore", System.Type.GetType("System.Int32"));
            System.Data.DataColumn Logico = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Numero);
            ds.Tables[0].Columns.Add(Logico);

            Object[] o = new Object[2];

            o = new Object[2];
            // 255 is the first row's value and also the ExtendedDataIndex value that makes the
            // scan below skip a device.
            o[0] = 255;
            o[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120);//221|NO VIRTUAL
            ds.Tables[0].Rows.Add(o);

            List<byte> listMimicIndex = new List<byte>();

            // Scans loop modules 0 to 7 whose board is enrolled, both loops of each and devices 0
            // to 240. It collects the ExtendedDataIndex of devices with bit 4 of Flags.Enrolled
            // set, Type 14 and an index other than 255. The device being edited is collected too
            // if it passes, which is why current gets its own case below. Duplicates only set the
            // same mark twice.
            for (int sc = 0; sc < 8; sc++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int loop = 0; loop < 2; loop++)
                    {
                        for (int device = 0; device < 241; device++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].CommonLinePrg.Type == 14)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].ExtendedDataIndex != 255)
                                    {
                                        listMimicIndex.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].ExtendedDataIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // All 64 marks are cleared before marking, so an index no device references any more
            // becomes free again.
            for (int i = 0; i < 64; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[i].IsPresent = 0;
            }

            foreach (byte var in listMimicIndex)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[var].IsPresent = 1;
            }

            // Example: if indexes 2 and 5 are in use and current is 5, rows for every index except
            // 2 are added, and index 5 shows with the number 6 because the text adds 1 to the
            // index. With current 255 no used index is kept.
            for (int i = 0; i < 64; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[i].IsPresent == 0)
                {
                    o = new Object[2];
                    o[0] = i;//Valore
                    o[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 114) + (i + 1).ToString();
                    ds.Tables[0].Rows.Add(o);
                }
                else if (current == i)//esemtion per il valore presente
                {
                    o = new Object[2];
                    o[0] = i;//Valore
                    o[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 114) + (i + 1).ToString();//MIMIC
                    ds.Tables[0].Rows.Add(o);
                }
            }

            // SelectedIndex 0 is set before the members are named, then SelectedValue 255 picks
            // the leading row again; the combo never starts on current, so showing it needs a
            // later selection.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            cb.SelectedValue = 255;
        }
        /// <summary>
        /// Binds cmb to addresses 1 to 240 on the loop picked by _A, after a leading 255 row with a
        /// fixed text. An address is listed when its device has Flags.Enrolled equal to 0. It is
        /// also listed when the device is enrolled, has Type 2 and Options.Split equal to 1, and is
        /// the address held in ExtendedDataIndex of device _A[5]. So the only enrolled address
        /// offered is the one already linked.
        /// </summary>
        public void riempiComboSplitSensor(ref ComboBox cmb)
        {
            System.Data.DataSet ds = new DataSet();
            ds.Tables.Add();
            System.Data.DataColumn Numero = new DataColumn("ID", System.Type.GetType("System.Int32"));
            System.Data.DataColumn Logico = new DataColumn("Logico", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Numero);
            ds.Tables[0].Columns.Add(Logico);

            DataRow row = ds.Tables[0].NewRow();
            row[0] = 255;
            row[1] = "NO VIRTUAL";
            ds.Tables[0].Rows.Add(row);

            // Address 0 is never offered because the loop starts at 1; a byte counter works
            // because the loop stops after 240, below the byte limit.
            for (byte i = 1; i <= 240; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0 ||
                    (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 2 &&//sirena
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex == i &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Options.Split == 1))
                {
                    Object[] o = new Object[2];
                    o[0] = i;//Valore
                    // Addresses show padded to three digits, so 7 shows as 007 while its value
                    // stays 7.
                    o[1] = i.ToString("000");
                    ds.Tables[0].Rows.Add(o);
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.SelectedIndex = 0;
            cmb.DisplayMember = "Logico";
            cmb.ValueMember = "ID";
            cmb.SelectedValue = 255;
        }

        /// <summary>
        /// Works like RiempiComboAdressMimic, but over 50 entries of BessPrg instead of 64 of
        /// MimicPrg, with a different string for the row text. It also reshapes the control first:
        /// lblMimic gets a new caption, and the zone label, zone combo, zone button and
        /// pnlSplitterADV are hidden. The device scan uses the same tests as the mimic version,
        /// Type 14 included, so both tables are marked from the same devices.
        /// </summary>
        private void RiempiComboAdressBess(ref ComboBox cb, byte current)
        {
            lblMimic.Text = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 111);
            lblZona.Visible = false;
            cmbZona.Visible = false;
            btnZone.Visible = false;
            pnlSplitterADV.Visible = false;

            System.Data.DataSet ds = new DataSet();
            ds.Tables.Add();
            System.Data.DataColumn Numero = new DataColumn("Valore", System.Type.GetType("System.Int32"));
            System.Data.DataColumn Logico = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Numero);
            ds.Tables[0].Columns.Add(Logico);

            Object[] o = new Object[2];

            o = new Object[2];
            o[0] = 255;
            o[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120);//221|NO VIRTUAL
            ds.Tables[0].Rows.Add(o);

            List<byte> listBessIndex = new List<byte>();

            // Collects indexes with the same module, loop, device, enrolled-bit, Type and 255
            // tests as the mimic scan; they become the in-use marks below.
            for (int sc = 0; sc < 8; sc++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int loop = 0; loop < 2; loop++)
                    {
                        for (int device = 0; device < 241; device++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].CommonLinePrg.Type == 14)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].ExtendedDataIndex != 255)
                                    {
                                        listBessIndex.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[sc].LoopPrg[loop].Device[device].ExtendedDataIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // Marks for all 50 entries are cleared first, so the listing reflects only this scan.
            for (int i = 0; i < 50; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[i].IsPresent = 0;
            }

            foreach (byte var in listBessIndex)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[var].IsPresent = 1;
            }

            // The text adds 1 to the index, so index 0 shows as number 1; a used index is listed
            // only when it equals current.
            for (int i = 0; i < 50; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[i].IsPresent == 0)
                {
                    o = new Object[2];
                    o[0] = i;//Valore
                    o[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 118) + (i + 1).ToString();//BESS
                    ds.Tables[0].Rows.Add(o);
                }
                else if (current == i)//esemtion per il valore presente
                {
                    o = new Object[2];
                    o[0] = i;//Valore
                    o[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 118) + (i + 1).ToString();//BESS
                    ds.Tables[0].Rows.Add(o);
                }
            }

            // As in the mimic combo, the final selection is the 255 row, not current.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            cb.SelectedValue = 255;
        }
        #endregion
    }
}
