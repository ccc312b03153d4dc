/*
 * Loads one common-line record of type AnchiseGeneral.T_CommonLinePrg into this user control's
 * controls. When the control's handle is destroyed, it writes the controls back into the matching
 * entry of _Ram_Globale. StructToForm fills the action and mode lists first, then sets text boxes,
 * check boxes, numeric fields and combos from the record's fields and flag bits. Extra layouts
 * depend on the record's Type and on the loop and device types stored in _Ram_Globale.
 * OnHandleDestroyed calls CommonLinePrgDestroyed, which asks the control docked in
 * _Main.panelMainDock whether to write back, picks the target entry by _tipoCline, and runs
 * FormToStruct followed by helpers that store the selected type and five thresholds read from
 * uc_soglie.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using NLog;
using System.Windows.Markup;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg
    {

        /// <summary>
        /// dato la struttura restituisce il contenuto del form
        /// </summary>
        /// <param name="_MyCommnL"></param>
        public void StructToForm(AnchiseGeneral.T_CommonLinePrg _MyCommnL )
        {
            // Any exception thrown past this point goes to the outer catch at the end. It stops
            // every later assignment, so the controls below the failing one keep their previous
            // values.
            try
            {

                // Both action combos are filled here, well before their SelectedValue is set from
                // OnActionID and OffActionID further down, so those IDs have items to match.
                RiempiAzione(ref cmbOnActionID);
                RiempiAzione(ref cmbOffActionID);
                // Selection values are passed as strings here and in most combos below, so the
                // lists must hold their values as strings for a match. The record's number goes
                // through Convert.ToString unchanged, for example 12 becomes "12".
                cmbAudioZone.SelectedValue = Convert.ToString(_MyCommnL.AssociatedAudioZone);

                ckbOutputLatched.Checked = _MyCommnL.Flags.OutputLatched == 1; //OK
                txtLabel.Text = _MyCommnL.Label; //OK
                if (_MyCommnL.Zona >= 0 && _MyCommnL.Zona <= 1000)
                    cmbZona.SelectedValue = Convert.ToString(_MyCommnL.Zona);
                else
                    cmbZona.SelectedValue = Convert.ToString(_MyCommnL.Zona);

                // *** Gestione Mode *** 
                byte _Classe;
                try
                {
                    // The class is computed from the device and the loop type stored in
                    // _Ram_Globale at the entry reached through _A[0], _A[1], _A[3], _A[4] and
                    // _A[5], not from _MyCommnL. The mode list is then filled for that class.
                    _Classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                    RiempiComboModeDevice(ref cmbMode, _Classe);
                }
                catch (Exception ex)
                {
                    // A failure while finding the class or filling the mode list is only logged as
                    // a warning. The mode is still selected below against whatever items cmbMode
                    // already holds.
                    logger.Warn(ex.Message);
                }
                // cmbMode.SelectedValue is set again further down, after the flag and timing
                // fields, so the later assignment is the one left in place if both succeed.
                cmbMode.SelectedValue = Convert.ToString(_MyCommnL.Mode); //OK

                // *** Gestione Group *** 
                int _tGroup;
                // When this user check passes, the input and output group values are shown as
                // editable text. Otherwise the text boxes and their edit buttons are hidden, and
                // only the view buttons are shown, with an image picked from a group count.
                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                {
                    txtInputGroups.Text = Convert.ToString(_MyCommnL.InputGroups); //ok
                    txtOutputGroups.Text = Convert.ToString(_MyCommnL.OutputGroup); //ok
                }
                else
                {
                    txtInputGroups.Visible = false;
                    txtOutputGroups.Visible = false;
                    btnGroupIn.Visible = false;
                    btnGroupOut.Visible = false;
                    btnViewInG.Visible = true;
                    btnViewOutG.Visible = true;

                    // Image choice from the count returned by CaricaNumGruppi: 0 gives image 0, 1
                    // gives image 1, and any larger count such as 5 gives image 2. A negative
                    // count matches no branch and leaves the button's previous image.
                    _tGroup = CaricaNumGruppi(_MyCommnL.InputGroups);
                    if (_tGroup == 0)
                        btnViewInG.ImageIndex = 0;
                    else if (_tGroup == 1)
                        btnViewInG.ImageIndex = 1;
                    else if (_tGroup > 0)
                        btnViewInG.ImageIndex = 2;

                    // Same count-to-image rule as for the input groups, applied to the OutputGroup
                    // value and the output view button.
                    _tGroup = CaricaNumGruppi(_MyCommnL.OutputGroup);
                    if (_tGroup == 0)
                        btnViewOutG.ImageIndex = 0;
                    else if (_tGroup == 1)
                        btnViewOutG.ImageIndex = 1;
                    else if (_tGroup > 0)
                        btnViewOutG.ImageIndex = 2;
                }
                // Only works because RiempiAzione already filled the combos at the start. The IDs
                // are matched as strings, like the other combo values.
                cmbOnActionID.SelectedValue= Convert.ToString(_MyCommnL.OnActionID);
                cmbOffActionID.SelectedValue = Convert.ToString(_MyCommnL.OffActionID); //ok

                // *** Gestione Flags ***
                ckbUnlatching.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Unlatching, 5);//ok
                // Each flag field is tested at its own bit position (here 6 for EvaluateAlert, 5
                // for AlertToSupervise), so the positions must match the ones used when the form
                // is written back.
                ckbEvaluateAlert.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.EvaluateAlert, 6); //OK
                ckbAlertToSupervise.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.AlertToSupervise, 5); //Ok

                // *** Disabilita Early Waring
                bool _EW;
                // If either alert box is checked, _EW ends up true and all four early-warning
                // sensitivity controls are enabled.
                if (ckbEvaluateAlert.Checked || ckbAlertToSupervise.Checked==true)
                {
                    _EW = false;
                    _EW = ckbEvaluateAlert.Checked;
                    if (ckbAlertToSupervise.Checked == true)
                        _EW = ckbAlertToSupervise.Checked;
                    nudEWSensitivity.Enabled = _EW;
                    nudEW2Sensitivity.Enabled = _EW;
                    lblEWSensitivity.Enabled = _EW;
                    lblEW2Sensitivity.Enabled = _EW;
                }
                else
                {
                    // Both alert boxes are unchecked on this branch, so _EW2 is always false here.
                    // The first sensitivity field and label are always disabled, and the second
                    // pair depends on the stored types.
                    bool _EW2;
                    _EW2 = false;
                    _EW2 = ckbEvaluateAlert.Checked;
                    if (ckbAlertToSupervise.Checked == true)
                        _EW2 = ckbEvaluateAlert.Checked;
                    // For _tipoCline 0, the second sensitivity stays disabled unless the stored
                    // device type is 11 or the stored loop type is 4. Any other _tipoCline enables
                    // it. Example: device type 11 on loop type 2 enables the second pair.
                    if (_tipoCline == 0)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type != 11 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type != 4)
                        {
                            nudEWSensitivity.Enabled = _EW2;
                            nudEW2Sensitivity.Enabled = _EW2;
                            lblEWSensitivity.Enabled = _EW2;
                            lblEW2Sensitivity.Enabled = _EW2;
                        }
                        else
                        {
                            nudEWSensitivity.Enabled = _EW2;
                            nudEW2Sensitivity.Enabled = true;
                            lblEWSensitivity.Enabled = _EW2;
                            lblEW2Sensitivity.Enabled = true;
                        }
                    }
                    else
                    {
                        nudEWSensitivity.Enabled = _EW2;
                        nudEW2Sensitivity.Enabled = true;
                        lblEWSensitivity.Enabled = _EW2;
                        lblEW2Sensitivity.Enabled = true;
                    }
                }
            
                
                // Each of these flags is also read at a fixed bit position (7, 6, 7), matching the
                // layout the write-back side must keep.
                ckbUndisabledByZone.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.UndisabledByZone, 7); //OK
                ckbTacitabile.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Tacitabile, 6);//ok
                ckbLogOutActivation.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.LogOutActivation, 7);//ok

                ckbPostResetFiltered.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.PostResetFiltered, 1); //ok
                ckbFiltered.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Filtered, 2);//ok
                ckbUseVerify.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.UseVerify, 3);
                
                ckbNoSupervision.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.NoSupervision, 4); //ok 
                ckbOutIgnoreReset.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutIgnoreReset, 5); //ok
                ckbInverted.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Inverted, 6);//ok
                ckbOutNoSupervision.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutNoSupervision, 7); //OK
                
                ckbNoSupervision.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.NoSupervision, 4);  //OK

                // The sensitivity values are loaded under the same type test as the enabling
                // above. For _tipoCline 0 with device type 11 or loop type 4 they are not loaded,
                // and the fields keep their earlier values.
                if (_tipoCline == 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 14)
                        {
                            // For loop type 4 with device type 14, the mimic supervision box reads
                            // the same OutNoSupervision bit 7 as ckbOutNoSupervision.
                            ckbNoSupervisionMimic.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutNoSupervision, 7);
                        }
                    }
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type != 11 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type != 4)
                    {
                        // NumericUpDown.Value throws ArgumentOutOfRangeException for a value
                        // outside its Minimum and Maximum. That would jump to the outer catch and
                        // leave the rest of the form unloaded.
                        nudEWSensitivity.Value = Convert.ToDecimal(_MyCommnL.EWSensitivity);
                        nudEW2Sensitivity.Value = Convert.ToDecimal(_MyCommnL.EW2Sensitivity);
                    }
                }
                else
                {
                    nudEWSensitivity.Value = Convert.ToDecimal(_MyCommnL.EWSensitivity);
                    nudEW2Sensitivity.Value = Convert.ToDecimal(_MyCommnL.EW2Sensitivity);
                }
                // An Endurance of 65535 unchecks the impulse box and hides the endurance field and
                // label. Any other value, for example 300, checks it and shows them. The value is
                // still copied into nudEndurance in both cases.
                ckbImpulsiva.Checked =!( _MyCommnL.Endurance==65535);
                nudEndurance.Value = Convert.ToDecimal(_MyCommnL.Endurance);
                lblEndurance.Visible = ckbImpulsiva.Checked;
                nudEndurance.Visible = ckbImpulsiva.Checked;

                // Delay and FilterTime are loaded regardless of the filter and verify boxes, which
                // only enable or disable the matching fields below.
                nudDelay.Value = Convert.ToDecimal(_MyCommnL.Delay);
                nudFilterTime.Value = Convert.ToDecimal(_MyCommnL.FilterTime);
                // The verification time fields are enabled only when UseVerify was read as set.
                // Their values are still loaded below, so disabled fields keep the stored times.
                if (ckbUseVerify.Checked == true)
                {
                    nudVericationOffTime.Enabled = true;
                    nudVericationChekTime.Enabled = true;
                    lblVericationChekTime.Enabled = true;
                    lblVericationOffTime.Enabled = true;
                }
                else
                {
                    nudVericationOffTime.Enabled = false;
                    nudVericationChekTime.Enabled = false;
                    lblVericationChekTime.Enabled = false;
                    lblVericationOffTime.Enabled = false;
                }
                // Both branches copy the Filtered check state, so the filter time field and label
                // are enabled exactly when ckbFiltered is checked.
                if (ckbFiltered.Checked == true)
                {
                    lblFilterTime.Enabled = ckbFiltered.Checked;
                    nudFilterTime.Enabled = ckbFiltered.Checked;
                }
                else
                {
                    lblFilterTime.Enabled = ckbFiltered.Checked;
                    nudFilterTime.Enabled = ckbFiltered.Checked;
                }
                // The verification times are loaded after the enabling. For record type 9 or 7
                // with MoreInfo set, the bits of Verification_OFF_Time are also reused below for
                // the early-warning signal.
                nudVericationOffTime.Value = Convert.ToDecimal(_MyCommnL.Verification_OFF_Time);
                nudVericationChekTime.Value = Convert.ToDecimal(_MyCommnL.Verification_Check_time);
                cmbMode.SelectedValue = Convert.ToString(_MyCommnL.Mode); //OK
                cmbOutputType.SelectedValue = Convert.ToString(_MyCommnL.OutputType); //OK
                cmbPreactiveMode.SelectedValue = Convert.ToString(_MyCommnL.Flags.PreactiveMode);
                // Each output signal uses a pair of positions in OutputSignals.ByBit. The pair is
                // moved down to positions 0 and 1 of _tValue, giving a combo value from 0 to 3
                // that is selected as a string.
                byte _tValue=0;

                // The standby pair is tested at positions 0 and 1, so it needs no shift.
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby, 0))
                    _tValue = AnchiseFunction.SetBit(_tValue, 0, true);
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby, 1))
                    _tValue = AnchiseFunction.SetBit(_tValue, 1, true);
                cmbSigForStdby.SelectedValue = Convert.ToString(_tValue);

                _tValue = 0;
                // The early-warning pair is tested at positions 2 and 3. With only position 3 set,
                // only position 1 of _tValue is set, so "2" is selected.
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 2))
                    _tValue = AnchiseFunction.SetBit(_tValue, 0, true);
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 3))
                    _tValue = AnchiseFunction.SetBit(_tValue, 1, true);
                cmbSigForEW.SelectedValue = Convert.ToString(_tValue);


                _tValue = 0;
                // Pre-alarm pair at positions 4 and 5, mapped to positions 0 and 1 the same way.
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 4))
                    _tValue = AnchiseFunction.SetBit(_tValue, 0, true);
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 5))
                    _tValue = AnchiseFunction.SetBit(_tValue, 1, true);
                cmbSigForPreal.SelectedValue = Convert.ToString(_tValue);

                _tValue = 0;
                // Pair for the whole-signal combo at positions 6 and 7, mapped the same way. These
                // four combos may be overwritten by the type 9 and type 7 blocks below.
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 6))
                    _tValue = AnchiseFunction.SetBit(_tValue, 0, true);
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 7))
                    _tValue = AnchiseFunction.SetBit(_tValue, 1, true);
                cmbSigForAll.SelectedValue = Convert.ToString(_tValue);

                // For type 9 with MoreInfo set, the signals come from the sensitivity and
                // verification fields instead of OutputSignals. Bit 7 of each drives a check box,
                // and the remaining bits are the combo value.
                if (_MyCommnL.Type == 9) //scenario 3
                {
                    if (_MyCommnL.Flags.MoreInfo != 0) //abbiamo il more info e quindi controlliamo chek e ea
                    {
                        ckbA.Checked = AnchiseFunction.IsBitSet(_MyCommnL.EWSensitivity, 7);
                        ckbPreA.Checked = AnchiseFunction.IsBitSet(_MyCommnL.EW2Sensitivity, 7);
                        // Here Verification_OFF_Time, with bit 7 cleared, is the early-warning
                        // signal value.
                        _tValue = AnchiseFunction.SetBit(_MyCommnL.Verification_OFF_Time, 7, false);
                        cmbSigForEW.SelectedValue = Convert.ToString(_tValue);
                        // A zero sensitivity selects the first item instead of matching a value.
                        // Example: EW2Sensitivity 131 checks ckbPreA and selects "3", while 0
                        // selects index 0.
                        if (_MyCommnL.EW2Sensitivity != 0)
                        {
                            _tValue = AnchiseFunction.SetBit(_MyCommnL.EW2Sensitivity, 7, false);
                            cmbSigForPreal.SelectedValue = Convert.ToString(_tValue);
                        }
                        else
                            cmbSigForPreal.SelectedIndex = 0;
                        if (_MyCommnL.EWSensitivity != 0)
                        {
                            _tValue = AnchiseFunction.SetBit(_MyCommnL.EWSensitivity, 7, false);
                            cmbSigForAll.SelectedValue = Convert.ToString(_tValue);
                        }
                        else
                            cmbSigForAll.SelectedIndex = 0;
                    }
                }
                // For type 7 with MoreInfo set, the sensitivity-based signals are used unless
                // IsNewMoreInfo holds for the stored panel firmware and model and MoreInfo bit 5
                // is set. In that case the combos keep the values decoded from OutputSignals
                // above.
                if (_MyCommnL.Type == 7) //scenterio 2
                {

                    if (_MyCommnL.Flags.MoreInfo != 0) //abbiamo il more info e quindi controlliamo chek e ea
                    {
                        // The check uses the first Repeater of the node reached through _A[0] and
                        // _A[1], not data from _MyCommnL.
                        if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                        {
                            if (AnchiseFunction.IsBitSet(_MyCommnL.Flags.MoreInfo, 5) == false)
                            {
                                //vecchia gestione
                                _tValue = AnchiseFunction.SetBit(_MyCommnL.Verification_OFF_Time, 7, false);
                                cmbSigForEW.SelectedValue = Convert.ToString(_tValue);
                                if (_MyCommnL.EW2Sensitivity != 0)
                                {
                                    _tValue = AnchiseFunction.SetBit(_MyCommnL.EW2Sensitivity, 7, false);
                                    cmbSigForPreal.SelectedValue = Convert.ToString(_tValue);
                                }
                                else
                                    cmbSigForPreal.SelectedIndex = 0;
                                if (_MyCommnL.EWSensitivity != 0)
                                {
                                    _tValue = AnchiseFunction.SetBit(_MyCommnL.EWSensitivity, 7, false);
                                    cmbSigForAll.SelectedValue = Convert.ToString(_tValue);
                                }
                                else
                                    cmbSigForAll.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            //vecchia gestione
                            _tValue = AnchiseFunction.SetBit(_MyCommnL.Verification_OFF_Time, 7, false);
                            cmbSigForEW.SelectedValue = Convert.ToString(_tValue);
                            if (_MyCommnL.EW2Sensitivity != 0)
                            {
                                _tValue = AnchiseFunction.SetBit(_MyCommnL.EW2Sensitivity, 7, false);
                                cmbSigForPreal.SelectedValue = Convert.ToString(_tValue);
                            }
                            else
                                cmbSigForPreal.SelectedIndex = 0;
                            if (_MyCommnL.EWSensitivity != 0)
                            {
                                _tValue = AnchiseFunction.SetBit(_MyCommnL.EWSensitivity, 7, false);
                                cmbSigForAll.SelectedValue = Convert.ToString(_tValue);
                            }
                            else
                                cmbSigForAll.SelectedIndex = 0;
                        }

                        // Bit 7 of the three fields drives the check boxes in every type 7 case
                        // with MoreInfo set, whichever signal layout was chosen above.
                        ckbEW.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Verification_OFF_Time, 7);
                        ckbA.Checked = AnchiseFunction.IsBitSet(_MyCommnL.EWSensitivity, 7);
                        ckbPreA.Checked = AnchiseFunction.IsBitSet(_MyCommnL.EW2Sensitivity, 7);
                        ckbOutputLatched.Checked = _MyCommnL.Flags.OutputLatched == 1;
                        // Each of these flag fields is compared with one exact value (2, 4, 8,
                        // 16), not tested for a bit. A LowLight of 4 checks its box, while 5 or 0
                        // leaves it unchecked.
                        ckbLowVolume.Checked = _MyCommnL.Flags.LowVolume == 2;
                        ckbLowLight.Checked = _MyCommnL.Flags.LowLight == 4;
                        ckbIndicateSilenced.Checked = _MyCommnL.Flags.IndicateSilenced == 8;
                        ckbNotSynchronized.Checked = _MyCommnL.Flags.NotSynchronized == 16;
                    }
                }
                // For type 3, the mimic combo is set only when the stored loop type is 4 and the
                // stored device type is also 3, both read from _Ram_Globale.
                if (_MyCommnL.Type == 3)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 3)
                        {
                            // The mimic and virtual-address lists hold ExtendedDataIndex as an int, so it is
                            // given as an int here and for type 14 below.
                            cmbMimic.SelectedValue = (int)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex);
                            cmbMimic.SelectedValue = (int)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex);
                        }
                    }
                }
                // For type 13 on loop type 4, the dimming field reads EWSensitivity from the
                // stored device entry in _Ram_Globale, not from _MyCommnL.
                if (_MyCommnL.Type == 13)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 13)
                        {
                            // Like the other numeric fields, an out-of-range value here throws and
                            // ends the load through the outer catch.
                            nudDimming.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity;
                        }
                    }
                }
                // Type 14 on loop type 4 selects the mimic from the stored ExtendedDataIndex, in
                // the same way as type 3.
                if (_MyCommnL.Type == 14)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 14)
                        {
                            cmbMimic.SelectedValue = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex;
                            cmbMimic.SelectedValue = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex;
                        }
                    }
                }
                // OutDisableMode positions 2 and 3 are moved to positions 0 and 1, giving 0 to 3.
                _tValue = 0;
                if (AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutDisableMode, 2))
                    _tValue = AnchiseFunction.SetBit(_tValue, 0, true);
                if (AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutDisableMode, 3))
                    _tValue = AnchiseFunction.SetBit(_tValue, 1, true);
                // This one sets SelectedIndex, not SelectedValue, so cmbOutDisableMode needs at
                // least _tValue + 1 items. A larger index throws ArgumentOutOfRangeException and
                // goes to the outer catch.
                cmbOutDisableMode.SelectedIndex = _tValue;

                // Changing Checked raises CheckedChanged. inStructToForm is true while that
                // happens, so code reacting to the event can tell that the change came from
                // loading the record.
                inStructToForm = true;
                ckbNonFireFault.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.NonFireFault, 6);
                inStructToForm = false;
            }
            catch (Exception exStructToForm)
            {
                // The exception text is shown with "StructToForm" appended directly, with no
                // separator. Nothing is logged, and the form is left partly loaded.
                MessageBox.Show(exStructToForm.Message + "StructToForm");
            }
        }

        /// <summary>
        /// chiama al distrizione dell'user control restituendo i parametri nelle rispettive struttura in base al tipo _Tipo
        /// </summary>
       protected override void OnHandleDestroyed(EventArgs e)
        {
            // The controls are written back to the stored structures before the base handler runs.
            CommonLinePrgDestroyed();
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// imposta il tipo 16 IO nella struttura
        /// </summary>
        private void ImpostaTipo16IOToStruct()
        {

            // A null selection leaves the stored Type unchanged. Otherwise the selected value is
            // converted to a byte, which throws if it does not fit in a byte.
            if (cmbType.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type = Convert.ToByte(cmbType.SelectedValue);
        }
        /// <summary>
        /// chiama al distrizione dell'user control restituendo i parametri nelle rispettive struttura in base al tipo _Tipo
        /// </summary>
        public void CommonLinePrgDestroyed()
        {
            // When MultiProgram is 1, nothing is written back.
            if (MultiProgram == 1) return;
            // Despite its name, a true _skip means the form is written back. It stays true when
            // the panel Tag is empty, when no control with that name is found, or when the found
            // control is not one of the five names tested.
            bool _skip = true;
            // Controls.Find with true searches all nested controls by Name, so the Tag must equal
            // the docked control's Name for its AggiornaStruttura to be consulted.
            if (_Main.panelMainDock.Tag.ToString() != "" && _Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true).Length > 0)
            {
                if (_Main.panelMainDock.Tag.ToString() == "ucLoop")
                {
                    // The first match is cast to the type named by the Tag, and its
                    // AggiornaStruttura decides whether the form is written back.
                    ucLoop _MyucLoop = (ucLoop)(_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0]);
                    _skip = _MyucLoop.AggiornaStruttura;
                }
                else if (_Main.panelMainDock.Tag.ToString() == "ucNac")
                {
                    ucNac _MyucNac = (ucNac)(_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0]);
                    _skip = _MyucNac.AggiornaStruttura;
                }
                else if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                {
                    ucPsu _MyucPsu = (ucPsu)(_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0]);
                    _skip = _MyucPsu.AggiornaStruttura;
                }
                else if (_Main.panelMainDock.Tag.ToString() == "ucRele")
                {
                    ucRele _MyucRele = (ucRele)(_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0]);
                    _skip = _MyucRele.AggiornaStruttura;
                }
                else if (_Main.panelMainDock.Tag.ToString() == "ucIO16")
                {
                    ucIO16 _MyucIO16 = (ucIO16)(_Main.panelMainDock.Controls.Find(_Main.panelMainDock.Tag.ToString(), true)[0]);
                    _skip = _MyucIO16.AggiornaStruttura;
                }
            }
            if (_skip)
            {
                // _tipoCline selects which stored entry receives the form. Values outside 0 to 4
                // match no case, and nothing is written.
                switch (_tipoCline)
                {
                    case 0:
                        // Loop device: FormToStruct fills the device's CommonLinePrg by reference,
                        // then DeviceToStruct runs.
                        FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg);
                        DeviceToStruct();
                        break;
                    case 1:
                        // NAC line: the type and threshold helper runs after FormToStruct, so its
                        // Type and Threshold values are the ones left in the stored entry.
                        FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg);
                        ImpostaEarlyWaringNacToStruct();
                        ImpostaTipoNacToStruct();
                        break;
                    case 2:
                        // For the relay and 16-line IO targets, FormToStruct receives the array
                        // element itself by ref rather than a CommonLinePrg field.
                        FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]]);
                        break;
                    case 3:
                        // The IO type is stored after FormToStruct, and only if a type is
                        // selected.
                        FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]]);
                        ImpostaTipo16IOToStruct();
                        break;
                    case 4:
                        // The PSU target entry is the same for either Tag value. The Tag is tested
                        // again inside ImpostaTipoPsuToStruct.
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                            FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg);
                        else
                            FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg);
                        // Order matters as for NAC lines: the helpers write after FormToStruct.
                        ImpostaEarlyWaringNacToStruct();
                        ImpostaTipoPsuToStruct();
                        break;
                }
            }
        }

        /// <summary>
        /// imposta il tipo nac nella struttura
        /// </summary>
        public void ImpostaTipoNacToStruct()
        {
            try
            {
                // The type is stored first when selected. The threshold layout below is then
                // chosen by the stored Type, which already reflects this selection.
                if (cmbType.SelectedValue != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type = Convert.ToByte(cmbType.SelectedValue);
                // Type 7 stores nud1 to nud5 in Threshold[0] to Threshold[4], in order, each
                // multiplied by 1000. Example: nud1 at 1.25 gives 1250.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type == 7) //scenario 3
                {
                    // Convert.ToUInt16 rounds a decimal to the nearest integer and throws
                    // OverflowException below 0 or above 65535, for example 65.536 × 1000. The
                    // exception is caught below, and thresholds written before it keep their new
                    // values.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[0] = Convert.ToUInt16(uc_soglie.nud1.Value * 1000);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[1] = Convert.ToUInt16(uc_soglie.nud2.Value * 1000);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value * 1000);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[3] = Convert.ToUInt16(uc_soglie.nud4.Value * 1000);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[4] = Convert.ToUInt16(uc_soglie.nud5.Value * 1000);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type == 6) //scenario 3
                {
                    // Type 6 stores without scaling: nud1 in Threshold[4], nud4 in [3], nud3 in
                    // [2], nud2 in [1], nud5 in [0].
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[3] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[1] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                }
                else
                {
                    // Any other type stores without scaling in reverse order: nud1 in Threshold[4]
                    // down to nud5 in Threshold[0]. A value of 12.6 is stored as 13.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                }
            }
            catch (Exception ex_Type)
            {
                // A conversion failure is only logged, with no message to the user.
                logger.Error(ex_Type.Message);
            }
        }

        /// <summary>
        /// Writes the selected type, when one is selected, and the five uc_soglie values into the
        /// PSU entry reached through _A. Without scaling, nud1 goes to Threshold[4] and so on down
        /// to nud5 in Threshold[0]. A value outside 0 to 65535 throws OverflowException, which is
        /// logged and stops the remaining writes.
        /// </summary>
        private void ImpostaTipoPsuToStruct()
        {
            try
            {
                // Both Tag cases write the same fields in the same order.
                if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                {
                    if (cmbType.SelectedValue != null)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type = Convert.ToByte(cmbType.SelectedValue);

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                }
                else
                {

                    if (cmbType.SelectedValue != null)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type = Convert.ToByte(cmbType.SelectedValue);

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                }
            }
            catch (Exception ex_Type)
            {
                logger.Error(ex_Type.Message);
            }
        }
    }
}
