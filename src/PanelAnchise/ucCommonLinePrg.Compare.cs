/*
 * Copies common-line settings from the device form to a group of loop devices during multi-device
 * programming, and sets which input panels the control shows. ConfrontaMulti writes the form into
 * the template device at _A[5]. Its first call keeps that state in _MyCommnArrivo and
 * _MyLoopDevArrivo and sets NoLoad; later calls pass the snapshot and the template to
 * confrontaCommonLine, which writes each changed or highlighted setting into every device index in
 * list. A control counts as highlighted when its BackColor equals selected_color.
 * ckbNonFireFault_CheckedChanged, after a Yes answer, rewrites NonFireFault across the current
 * node, and commonline_Inputs fixes the visible panels and their marged_ fields.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// User control for configuring common line programming parameters
    /// </summary>
    public partial class ucCommonLinePrg : UserControl
    {
        #region Methods

        /// <summary>
        /// Compares and updates common line program settings
        /// </summary>
        /// <param name="myCom">Reference to common line program to update</param>
        /// <param name="myComInForm">Common line program from form</param>
        public void confrontaCommonLine(ref T_CommonLinePrg myCom, T_CommonLinePrg myComInForm)
        {
            // Any exception inside this block is caught and discarded, so the method returns
            // without error. Settings already written to devices before the failing step stay
            // written, the steps after it are skipped, and nothing is reported to the caller.
            try
            {
                // Update flags and settings
                if (myCom.Flags.OutNoSupervision != myComInForm.Flags.OutNoSupervision ||
                    ckbOutNoSupervision.BackColor == selected_color)
                {
                    // Every block follows one rule: a setting is copied when the form value
                    // differs from the snapshot in myCom, or when its control is highlighted with
                    // selected_color, so the user can force a value equal to the snapshot onto all
                    // devices. For example, snapshot false and form true copies true. Snapshot
                    // true, form true and ckbOutNoSupervision highlighted also copies true.
                    // Snapshot true, form true and no highlight writes nothing.
                    foreach (int i in list)
                    {
                        // Each entry of list is used as a Device index under the fixed cluster
                        // _A[0], node _A[1], module _A[3] and loop _A[4]. An empty list writes
                        // nothing, and a repeated index is written twice with the same value,
                        // which gives the same result as one write.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]]
                            .LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.OutNoSupervision =
                            myComInForm.Flags.OutNoSupervision;
                    }
                }

                // Mode is copied whole from the form value, so every device in list ends with the
                // same Mode even if their values differed from each other before.
                if (myCom.Mode != myComInForm.Mode || cmbMode.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]]
                            .LoopPrg[_A[4]].Device[i].CommonLinePrg.Mode = myComInForm.Mode;
                    }
                }

                // Only devices named in list are touched here. The template device _A[5] already
                // holds the form values through FormToStruct in ConfrontaMulti, whether or not its
                // index is in list.
                if (myCom.Zona != myComInForm.Zona || cmbZona.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Zona = myComInForm.Zona;
                    }
                }

                // OnActionID and OffActionID are compared and copied independently, so changing
                // only the on action leaves each device's off action as that device had it.
                if (myCom.OnActionID != myComInForm.OnActionID || cmbOnActionID.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.OnActionID = myComInForm.OnActionID;
                    }
                }

                // OffActionID is tied to the highlight of cmbOffActionID, not to the on-action
                // combo.
                if (myCom.OffActionID != myComInForm.OffActionID || cmbOffActionID.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.OffActionID = myComInForm.OffActionID;
                    }
                }

                // SigForStdby is one member of OutputSignals.ByBit and is assigned on its own. The
                // other signal members are set only by their own blocks below, so a device keeps
                // its own value for any signal the user neither changed nor highlighted.
                if (myCom.Output.OutputSignals.ByBit.SigForStdby != myComInForm.Output.OutputSignals.ByBit.SigForStdby ||
                    cmbSigForStdby.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Output.OutputSignals.ByBit.SigForStdby =
                            myComInForm.Output.OutputSignals.ByBit.SigForStdby;
                    }
                }

                // SigForEW follows the same rule. cmbSigForEW is also read again in the type 7
                // section, where its highlight forces a copy of Verification_OFF_Time as well.
                if (myCom.Output.OutputSignals.ByBit.SigForEW != myComInForm.Output.OutputSignals.ByBit.SigForEW ||
                    cmbSigForEW.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Output.OutputSignals.ByBit.SigForEW =
                            myComInForm.Output.OutputSignals.ByBit.SigForEW;
                    }
                }

                // The highlight of cmbSigForPreal likewise also forces a copy of EW2Sensitivity in
                // the type 7 section below.
                if (myCom.Output.OutputSignals.ByBit.SigForPreal != myComInForm.Output.OutputSignals.ByBit.SigForPreal ||
                    cmbSigForPreal.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Output.OutputSignals.ByBit.SigForPreal =
                            myComInForm.Output.OutputSignals.ByBit.SigForPreal;
                    }
                }

                // The highlight of cmbSigForAll also forces a copy of EWSensitivity in the type 7
                // section below.
                if (myCom.Output.OutputSignals.ByBit.SigForAll != myComInForm.Output.OutputSignals.ByBit.SigForAll ||
                    cmbSigForAll.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Output.OutputSignals.ByBit.SigForAll =
                            myComInForm.Output.OutputSignals.ByBit.SigForAll;
                    }
                }

                // OutputType has no value comparison and is copied only when cmbOutputType is
                // highlighted. If the snapshot holds one output type and the form another, but the
                // combo is not highlighted, the devices in list keep their own OutputType.
                if (cmbOutputType.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.OutputType = myComInForm.OutputType;
                    }
                }

                // PreactiveMode is set from a combo box but is stored in Flags, so it is copied
                // under the same differs-or-highlighted rule as the checkbox flags that follow.
                if (myCom.Flags.PreactiveMode != myComInForm.Flags.PreactiveMode ||
                    cmbPreactiveMode.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.PreactiveMode = myComInForm.Flags.PreactiveMode;
                    }
                }

                // OutDisableMode likewise sits in Flags and is driven by the cmbOutDisableMode
                // combo.
                if (myCom.Flags.OutDisableMode != myComInForm.Flags.OutDisableMode ||
                    cmbOutDisableMode.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.OutDisableMode = myComInForm.Flags.OutDisableMode;
                    }
                }

                // From here most Flags members are driven by checkboxes. Each flag is compared and
                // copied on its own, so a change to one flag never rewrites its neighbours on the
                // target devices.
                if (myCom.Flags.Unlatching != myComInForm.Flags.Unlatching ||
                    ckbUnlatching.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.Unlatching = myComInForm.Flags.Unlatching;
                    }
                }

                if (myCom.Flags.EvaluateAlert != myComInForm.Flags.EvaluateAlert ||
                    ckbEvaluateAlert.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.EvaluateAlert = myComInForm.Flags.EvaluateAlert;
                    }
                }

                if (myCom.Flags.AlertToSupervise != myComInForm.Flags.AlertToSupervise ||
                    ckbAlertToSupervise.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.AlertToSupervise = myComInForm.Flags.AlertToSupervise;
                    }
                }

                if (myCom.Flags.UndisabledByZone != myComInForm.Flags.UndisabledByZone ||
                    ckbUndisabledByZone.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.UndisabledByZone = myComInForm.Flags.UndisabledByZone;
                    }
                }

                // MoreInfo is a Flags member set from a combo. It is distinct from
                // _Main._MoreInfo, which decides further down whether the type 7 section runs.
                if (myCom.Flags.MoreInfo != myComInForm.Flags.MoreInfo ||
                    cmbMoreInfo.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.MoreInfo = myComInForm.Flags.MoreInfo;
                    }
                }

                if (myCom.Flags.Tacitabile != myComInForm.Flags.Tacitabile ||
                    ckbTacitabile.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.Tacitabile = myComInForm.Flags.Tacitabile;
                    }
                }

                if (myCom.Flags.LogOutActivation != myComInForm.Flags.LogOutActivation ||
                    ckbLogOutActivation.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.LogOutActivation = myComInForm.Flags.LogOutActivation;
                    }
                }

                if (myCom.Flags.PostResetFiltered != myComInForm.Flags.PostResetFiltered ||
                    ckbPostResetFiltered.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.PostResetFiltered = myComInForm.Flags.PostResetFiltered;
                    }
                }

                // Filtered and PostResetFiltered are separate members with separate checkboxes,
                // and each is copied only under its own condition.
                if (myCom.Flags.Filtered != myComInForm.Flags.Filtered ||
                    ckbFiltered.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.Filtered = myComInForm.Flags.Filtered;
                    }
                }

                if (myCom.Flags.UseVerify != myComInForm.Flags.UseVerify ||
                    ckbUseVerify.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.UseVerify = myComInForm.Flags.UseVerify;
                    }
                }

                // NoSupervision is a different member from OutNoSupervision, which is handled in
                // the first block of this method and again after Inverted.
                if (myCom.Flags.NoSupervision != myComInForm.Flags.NoSupervision ||
                    ckbNoSupervision.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.NoSupervision = myComInForm.Flags.NoSupervision;
                    }
                }

                if (myCom.Flags.OutIgnoreReset != myComInForm.Flags.OutIgnoreReset ||
                    ckbOutIgnoreReset.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.OutIgnoreReset = myComInForm.Flags.OutIgnoreReset;
                    }
                }

                if (myCom.Flags.Inverted != myComInForm.Flags.Inverted ||
                    ckbInverted.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.Inverted = myComInForm.Flags.Inverted;
                    }
                }

                // This is the second block that writes Flags.OutNoSupervision. Its condition
                // checks ckbOutNoSupervision, so this field can be written from the same form value
                // on either path.
                if (myCom.Flags.OutNoSupervision != myComInForm.Flags.OutNoSupervision ||
                    ckbOutNoSupervision.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Flags.OutNoSupervision = myComInForm.Flags.OutNoSupervision;
                    }
                }

                // EWSensitivity, EW2Sensitivity and Verification_OFF_Time are copied here under
                // the normal rule. They may be copied again in the type 7 section, where further
                // highlighted controls also trigger the copy. The second copy writes the same form
                // value, so running both gives the same result as one.
                if (myCom.EWSensitivity != myComInForm.EWSensitivity ||
                    nudEWSensitivity.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.EWSensitivity = myComInForm.EWSensitivity;
                    }
                }

                if (myCom.EW2Sensitivity != myComInForm.EW2Sensitivity ||
                    nudEW2Sensitivity.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.EW2Sensitivity = myComInForm.EW2Sensitivity;
                    }
                }

                // Endurance, Delay and FilterTime are compared using myComInForm, which
                // ConfrontaMulti fills through FormToStruct. A value edited in a control therefore
                // counts only once it has been stored in the template.
                if (myCom.Endurance != myComInForm.Endurance || nudEndurance.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Endurance = myComInForm.Endurance;
                    }
                }

                // The comparison is always against the snapshot taken by ConfrontaMulti(true).
                // After one edit to Delay, every later ConfrontaMulti(false) call copies it again
                // until the form matches the snapshot and nudDelay is no longer highlighted.
                if (myCom.Delay != myComInForm.Delay || nudDelay.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Delay = myComInForm.Delay;
                    }
                }

                if (myCom.FilterTime != myComInForm.FilterTime || nudFilterTime.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.FilterTime = myComInForm.FilterTime;
                    }
                }

                // The highlights checked are nudVericationOffTime for Verification_OFF_Time and
                // nudVericationChekTime for Verification_Check_time, using the control names as
                // they stand.
                if (myCom.Verification_OFF_Time != myComInForm.Verification_OFF_Time ||
                    nudVericationOffTime.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Verification_OFF_Time = myComInForm.Verification_OFF_Time;
                    }
                }

                if (myCom.Verification_Check_time != myComInForm.Verification_Check_time ||
                    nudVericationChekTime.BackColor == selected_color)
                {
                    foreach (int i in list)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                            .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                            .CommonLinePrg.Verification_Check_time = myComInForm.Verification_Check_time;
                    }
                }

                // Handle specific device type settings
                if (_Main._MoreInfo != 0)
                {
                    // This section runs only when _Main._MoreInfo is nonzero and the form's Type
                    // converts to byte 7. For any other type none of the writes below happen. If
                    // Convert.ToByte throws, the outer catch ends the method and all earlier
                    // copies are kept.
                    if (Convert.ToByte(myComInForm.Type) == 7)
                    {
                        // Handle EW sensitivities
                        if (myCom.Verification_OFF_Time != myComInForm.Verification_OFF_Time ||
                            cmbSigForEW.BackColor == selected_color || ckbEW.BackColor == selected_color)
                        {
                            // Here the Verification_OFF_Time copy is also forced by a highlight on
                            // cmbSigForEW or ckbEW, not only by its own control. Highlighting
                            // either of those writes the form value to every device in list.
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.Verification_OFF_Time = myComInForm.Verification_OFF_Time;
                            }
                        }

                        // EW2Sensitivity is likewise forced by a highlight on cmbSigForPreal or
                        // ckbPreA.
                        if (myCom.EW2Sensitivity != myComInForm.EW2Sensitivity ||
                            cmbSigForPreal.BackColor == selected_color || ckbPreA.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.EW2Sensitivity = myComInForm.EW2Sensitivity;
                            }
                        }

                        // EWSensitivity is forced by a highlight on cmbSigForAll or ckbA.
                        if (myCom.EWSensitivity != myComInForm.EWSensitivity ||
                            cmbSigForAll.BackColor == selected_color || ckbA.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.EWSensitivity = myComInForm.EWSensitivity;
                            }
                        }

                        // Handle checkbox settings
                        if (ckbEW.Checked)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]]
                                .LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Verification_OFF_Time =
                                AnchiseFunction.SetBit(
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]]
                                        .Device[_A[5]].CommonLinePrg.Verification_OFF_Time,
                                    7, true);

                        // Each checked box among ckbEW, ckbPreA and ckbA passes the matching field
                        // of the template device _A[5] through AnchiseFunction.SetBit with 7 and
                        // true and stores the result back. This touches only the template, not the
                        // devices in list. These steps run after the list copies, so if _A[5] is
                        // in list it first receives the form value and then the SetBit result,
                        // while the other devices keep the plain form value.
                        if (ckbPreA.Checked)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]]
                                .Device[_A[5]].CommonLinePrg.EW2Sensitivity = AnchiseFunction.SetBit(
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]]
                                    .Device[_A[5]].CommonLinePrg.EW2Sensitivity, 7, true);

                        // An unchecked box leaves its field as the copies above set it, because
                        // nothing in this section calls SetBit with false.
                        if (ckbA.Checked)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]]
                                .Device[_A[5]].CommonLinePrg.EWSensitivity = AnchiseFunction.SetBit(
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]]
                                    .Device[_A[5]].CommonLinePrg.EWSensitivity, 7, true);

                        // OutputLatched, LowVolume, LowLight, IndicateSilenced and NotSynchronized
                        // are copied only inside this type 7 section. For other types, these flags
                        // are not propagated to the devices in list.
                        if (myCom.Flags.OutputLatched != myComInForm.Flags.OutputLatched ||
                            ckbOutputLatched.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.Flags.OutputLatched = myComInForm.Flags.OutputLatched;
                            }
                        }

                        // LowVolume and LowLight use separate checkboxes and are copied
                        // independently of each other.
                        if (myCom.Flags.LowVolume != myComInForm.Flags.LowVolume ||
                            ckbLowVolume.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.Flags.LowVolume = myComInForm.Flags.LowVolume;
                            }
                        }

                        if (myCom.Flags.LowLight != myComInForm.Flags.LowLight ||
                            ckbLowLight.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.Flags.LowLight = myComInForm.Flags.LowLight;
                            }
                        }

                        if (myCom.Flags.IndicateSilenced != myComInForm.Flags.IndicateSilenced ||
                            ckbIndicateSilenced.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.Flags.IndicateSilenced = myComInForm.Flags.IndicateSilenced;
                            }
                        }

                        if (myCom.Flags.NotSynchronized != myComInForm.Flags.NotSynchronized ||
                            ckbNotSynchronized.BackColor == selected_color)
                        {
                            foreach (int i in list)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i]
                                    .CommonLinePrg.Flags.NotSynchronized = myComInForm.Flags.NotSynchronized;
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
        /// Clicking the edit button only moves keyboard focus to txtLabel and changes no stored
        /// data.
        /// </summary>
        private void btnEditLabel1_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        /// <summary>
        /// SelectionChangeCommitted fires for a selection the user commits, not for programmatic
        /// SelectedIndex changes, so loading values into the combo does not highlight anything.
        /// </summary>
        private void cmbAudioZone_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // Highlighting happens only in multi-programming mode, when MultiProgram equals 1, and
            // after ConfrontaMulti(true) has set NoLoad. The label receives selected_color, not
            // the combo.
            if (MultiProgram == 1 && NoLoad)
            {
                lblAudioZone.BackColor = selected_color;
            }
        }

        private void ckbNonFireFault_CheckedChanged(object sender, EventArgs e)
        {
            // While inStructToForm is set the handler does nothing, so setting the checkbox from
            // stored data neither prompts nor rewrites devices.
            if (!inStructToForm)
            {
                // The prompt text comes from StringheFunct.CercaStringa. On any answer other than
                // Yes no device changes, and the checkbox keeps its new state whatever the answer.
                if (DialogResult.Yes == MessageBox.Show(
                    StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 169, true), "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The loops cover 8 modules × 2 loops × 241 devices = 3,856 device slots under
                    // the current cluster _A[0] and node _A[1]. They ignore list and the module
                    // and loop indexes _A[3] and _A[4].
                    var MODULE_MAX_NR = Convert.ToByte(8);
                    var LOOP_MAX_NR = Convert.ToByte(2);
                    var MAX_NODEVICE = Convert.ToInt32(241);

                    for (var m = 0; m < MODULE_MAX_NR; m++)
                    {
                        for (var l = 0; l < LOOP_MAX_NR; l++)
                        {
                            for (var dev = 0; dev < MAX_NODEVICE; dev++)
                            {
                                // A slot is changed only if AnchiseFunction.IsBitSet reports
                                // position 4 of Flags.Enrolled and the slot's Type equals 13.
                                // Every other slot keeps its NonFireFault.
                                if (AnchiseFunction.IsBitSet(
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[m].LoopPrg[l].Device[dev]
                                        .CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[m].LoopPrg[l].Device[
                                        dev].CommonLinePrg.Type == 13)
                                    {
                                        // NonFireFault is replaced as a whole value, 64 when
                                        // checked and 0 when unchecked, so anything else it held
                                        // is overwritten.
                                        if (ckbNonFireFault.Checked)
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[m].LoopPrg[l]
                                                .Device[dev].CommonLinePrg.Flags.NonFireFault = 64;
                                        else
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[m].LoopPrg[l]
                                                .Device[dev].CommonLinePrg.Flags.NonFireFault = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies a fixed panel layout. Each panel's state is first stored in its marged_ field
        /// and then applied to Visible, so the marged_ fields and the panels' visibility agree
        /// after the call.
        /// </summary>
        public void commonline_Inputs()
        {
            // Of these states only Label, InputTitle, Mode, InputGroups, OnActionID, OffActionID,
            // PreactiveMode and Unlatching are true, so those eight panels are shown and all the
            // others are hidden.
            var pnlLabelState = true;
            var pnlInputTitleState = true;

            var pnlTypeState = false;
            var pnlModeState = true;
            var pnlZonaState = false;
            var pnlInputGroupsState = true;
            var pnlOutputGroupsState = false;
            var pnlOnActionIDState = true;
            var pnlOffActionIDState = true;
            var pnlSigForStdbyState = false;
            var pnlSigForEWState = false;
            var pnlSigForPrealState = false;
            var pnlSigForAllState = false;

            var pnlOutputTypeState = false;
            var pnlPreactiveModeState = true;
            var pnlOutDisableModeState = false;
            var pnlUnlatchingState = true;
            var pnlEvaluateAlertState = false;
            var pnlMoreInfoState = false;
            var pnlTacitabileState = false;
            var pnlLogOutActivationState = false;
            var pnlNoSupervisionState = false;
            var pnlOutIgnoreResetState = false;
            var pnlInvertedState = false;
            var pnlOutNoSupervisionState = false;
            var pnlOutputLatchedState = false;
            var pnlEWSensitivityState = false;
            var pnlEW2SensitivityState = false;
            var pnlEnduranceState = false;
            var pnlDelayState = false;
            var pnlAudioZoneState = false;
            var pnlSounderTitleState = false;
            var pnlSounderPlusState = false;
            var pnlOutAdvTitleState = false;
            var pnlFilterTitleState = false;
            var pnlSensTitleState = false;
            var pnlSensState = false;
            var pnlOutTitleState = false;
            var pnlRepeatitionOutputState = false;
            var pnlSuperTitleState = false;
            var pnlSens2State = false;
            var pnlSplitterADVState = false;
            var pnlLedBlinkState = false;
            var pnlSettingsLoop1State = false;

            marged_Label = pnlLabelState;
            pnlLabel.Visible = marged_Label;

            marged_InputTitle = pnlInputTitleState;
            pnlInputTitle.Visible = marged_InputTitle;
            
            marged_Type = pnlTypeState;
            pnlType.Visible = marged_Type;

            marged_Mode = pnlModeState;
            pnlMode.Visible = marged_Mode;

            marged_Zona = pnlZonaState;
            pnlZona.Visible = marged_Zona;

            marged_InputGroups = pnlInputGroupsState;
            pnlInputGroups.Visible = marged_InputGroups;

            marged_OutputGroups = pnlOutputGroupsState;
            pnlOutputGroups.Visible = marged_OutputGroups;

            marged_OnActionID = pnlOnActionIDState;
            pnlOnActionID.Visible = marged_OnActionID;

            marged_OffActionID = pnlOffActionIDState;
            pnlOffActionID.Visible = marged_OffActionID;

            marged_SigForStdby = pnlSigForStdbyState;
            pnlSigForStdby.Visible = marged_SigForStdby;

            marged_SigForEW = pnlSigForEWState;
            pnlSigForEW.Visible = marged_SigForEW;

            marged_SigForPreal = pnlSigForPrealState;
            pnlSigForPreal.Visible = marged_SigForPreal;

            marged_SigForAll = pnlSigForAllState;
            pnlSigForAll.Visible = marged_SigForAll;

            marged_OutputType = pnlOutputTypeState;
            pnlOutputType.Visible = marged_OutputType;

            marged_PreactiveMode = pnlPreactiveModeState;
            pnlPreactiveMode.Visible = marged_PreactiveMode;

            marged_OutDisableMode = pnlOutDisableModeState;
            pnlOutDisableMode.Visible = marged_OutDisableMode;

            marged_Unlatching = pnlUnlatchingState;
            pnlUnlatching.Visible = marged_Unlatching;

            marged_EvaluateAlert = pnlEvaluateAlertState;
            pnlEvaluateAlert.Visible = marged_EvaluateAlert;

            marged_MoreInfo = pnlMoreInfoState;
            pnlMoreInfo.Visible = marged_MoreInfo;

            marged_Tacitabile = pnlTacitabileState;
            pnlTacitabile.Visible = marged_Tacitabile;

            marged_LogOutActivation = pnlLogOutActivationState;
            pnlLogOutActivation.Visible = marged_LogOutActivation;

            marged_NoSupervision = pnlNoSupervisionState;
            pnlNoSupervision.Visible = marged_NoSupervision;

            marged_OutIgnoreReset = pnlOutIgnoreResetState;
            pnlOutIgnoreReset.Visible = marged_OutIgnoreReset;

            marged_Inverted = pnlInvertedState;
            pnlInverted.Visible = marged_Inverted;

            marged_OutNoSupervision = pnlOutNoSupervisionState;
            pnlOutNoSupervision.Visible = marged_OutNoSupervision;

            marged_OutputLatched = pnlOutputLatchedState;
            pnlOutputLatched.Visible = marged_OutputLatched;

            marged_EWSensitivity = pnlEWSensitivityState;
            pnlEWSensitivity.Visible = marged_EWSensitivity;

            marged_EW2Sensitivity = pnlEW2SensitivityState;
            pnlEW2Sensitivity.Visible = marged_EW2Sensitivity;

            marged_Endurance = pnlEnduranceState;
            pnlEndurance.Visible = marged_Endurance;

            marged_Delay = pnlDelayState;
            pnlDelay.Visible = marged_Delay;

            // The AudioZone state is stored in marge_AudioZone, spelled differently from the other
            // marged_ fields.
            marge_AudioZone = pnlAudioZoneState;
            pnlAudioZone.Visible = marge_AudioZone;

            marged_TitleSounder = pnlSounderTitleState;
            pnlSounderTitle.Visible = marged_TitleSounder;

            marged_SounderPlus = pnlSounderPlusState;
            pnlSounderPlus.Visible = marged_SounderPlus;

            // pnlOutadvTitle has no marged_ field, so its hidden state is recorded only in the
            // control itself.
            pnlOutadvTitle.Visible = pnlOutAdvTitleState;

            marged_FilterTitle = pnlFilterTitleState;
            pnlFilterTitle.Visible = marged_FilterTitle;

            marged_SensTitle = pnlSensTitleState;
            pnlSensTitle.Visible = marged_SensTitle;

            marged_Sens = pnlSensState;
            pnlSens.Visible = marged_Sens;
            // pnlFollow has no state of its own and is shown or hidden together with pnlSens
            // through marged_Sens.
            pnlFollow.Visible = marged_Sens;

            marged_OutTitle = pnlOutTitleState;
            pnlOutTitle.Visible = marged_OutTitle;

            marged_RepeatitionOutput = pnlRepeatitionOutputState;
            pnlRepeatitionOutput.Visible = marged_RepeatitionOutput;
            
            marged_SuperTitle = pnlSuperTitleState;
            // marged_SuperTitle drives pnlOptTitle, whose name differs from the state variable.
            pnlOptTitle.Visible = marged_SuperTitle;

            marged_Sens2 = pnlSens2State;
            pnlSens2.Visible = marged_Sens2;

            marged_SplitterADV = pnlSplitterADVState;
            pnlSplitterADV.Visible = marged_SplitterADV;

            marged_LedBlink = pnlLedBlinkState;
            pnlLedBlink.Visible = marged_LedBlink;

            marged_itterSettingsLoop1 = pnlSettingsLoop1State;
            // The last state controls splitterSettingsLoop1, a splitter rather than a panel,
            // through marged_itterSettingsLoop1.
            splitterSettingsLoop1.Visible = marged_itterSettingsLoop1;
        }

        /// <summary>
        /// Bulk edit of the devices in list (FormMultiProgram): the form is written to the template
        /// device _A[5]. With inizio that state, before any edit, is kept in the Arrivo structures
        /// and edits are marked from then on (NoLoad); otherwise every setting changed since, or
        /// marked, is copied to each device in list.
        /// </summary>
        public void ConfrontaMulti(bool inizio)
        {
            // The form is written into the template device first so that both branches read the
            // current form values. Reading modello before this would snapshot or compare the
            // settings from before the edit.
            FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg);
            // DeviceToStruct runs before modello is read, so whatever it stores in the template
            // device becomes part of both the snapshot and the comparison.
            DeviceToStruct();
            T_LoopDevPrg modello = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]];
            // With inizio, the template state is kept as the reference and NoLoad is set so
            // highlighting handlers such as cmbAudioZone_SelectionChangeCommitted start marking
            // edits. The method then returns without touching any other device.
            if (inizio)
            {
                _MyCommnArrivo = modello.CommonLinePrg;
                _MyLoopDevArrivo = modello;
                NoLoad = true;
                return;
            }
            // confrontaCommonLine never assigns myCom, so _MyCommnArrivo stays the state from the
            // first call and each later call compares against it. A setting changed back to its
            // original value is then copied only if its control is highlighted.
            confrontaCommonLine(ref _MyCommnArrivo, modello.CommonLinePrg);
            // The device-level comparison is passed the snapshot _MyLoopDevArrivo and the template
            // device after the common-line settings have been copied.
            confrontaDevice(ref _MyLoopDevArrivo, modello);
        }
        #endregion
    }
}
