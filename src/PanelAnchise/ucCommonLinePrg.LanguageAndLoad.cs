/*
 * Fills a line-programming user control: it sets localized captions, can regroup its option panels
 * into one column, loads one line's settings from the global RAM image, and hides or re-enables
 * controls for special module modes. LoadComLinePrg chooses its path from _tipoCline and reads the
 * selected line through the shared index array _A, where slots 0, 1 and 3 pick cluster, node and
 * module and slots 4 and 5 pick loop and device or line. It also sets is_input_device and
 * is_output_device, which the audio-hiding helpers rely on indirectly through the branch chosen.
 * ImpostaLingua must run before LoadComLinePrg, or it overwrites the literal caption that the load
 * can put on lblMimic.
 */
using System;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg
    {
        /// <summary>
        /// Takes every caption and tooltip from StringheFunct.CercaStringa over
        /// _DatiGlobali.StringheGlobali, using a numeric group key and an entry key. Most labels
        /// share group 121, and a few come from other groups. Because it only assigns text, it can
        /// be called again at any time to refresh the captions without touching the loaded values.
        /// </summary>
        void ImpostaLingua()
        {
            lblType.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 101, true);
            lblMode.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 102, true);
            lblZona.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 103, true);
            // This label uses a different group (133) from its neighbours, so its entry 109 is not
            // the same string as lblSigForAll's entry 109 further down.
            lblSAI.Text = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 109, true);
            lblInputGroups.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 104, true);
            lblOutputGroups.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 105, true);
            lblSigForStdby.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 106, true);
            lblSigForPreal.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 107, true);
            lblSigForEW.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 108, true);
            lblSigForAll.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 109, true);
            lblOnActionID.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 110, true);
            lblOffActionID.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 139, true);
            lblOutputType.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 111, true);
            lblPreactiveMode.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 112, true);
            lblOutDisableMode.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 114, true);
            lblPostResetFiltered.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 115, true);
            lblFiltered.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 117, true);
            lblUnlatching.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 140, true);
            lblUseVerify.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 119, true);
            lblEvaluateAlert.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 120, true);
            lblNoSupervision.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 121, true);
            lblUndisabledByZone.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 122, true);
            lblOutIgnoreReset.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 123, true);
            lblMoreInfo.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 124, true);
            lblInverted.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 125, true);
            lblTacitabile.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 126, true);
            lblOutNoSupervision.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 127, true);
            lblLogOutActivation.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 128, true);
            lblEWSensitivity.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 129, true);
            lblEW2Sensitivity.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 130, true);
            lblEndurance.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 131, true);
            lblDelay.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 132, true);
            lblFilterTime.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 133, true);
            lblVericationOffTime.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 134, true);
            lblVericationChekTime.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 135, true);
            lblRepeatitionOutput.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 138, true);
            // lblUndisabledByZone is also assigned from entry 122 above; this later assignment
            // with entry 145 is the text that remains.
            lblUndisabledByZone.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 145, true);
            lblImpulsiva.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 143, true);
            lblLedBlink.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 146, true);
            lblRemoteBlink.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 147, true);
            lblLedAutoDrived.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 148, true);
            lblListActivation.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 142, true);
            lblNoIncRemoteNum.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 158, true);

            lblSmokeSens.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 150, true);
            lblSmokeSens2.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 153, true);
            lblHeatSens.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 151, true);
            lblHeatSens2.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 154, true);
            lblModeSens.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 152, true);
            lblModeSens2.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 155, true);
            lblNoFiltro.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 149, true);
            lblFollowTimer.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 156, true);
            lblFollowGuarded.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 157, true);
            lblLogicSwap.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 198, true);

            lblDimming.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 400, true);
            lblPlusLatching.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 401, true);
            lblOutputLatched.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 402, true);
            lblLowVolume.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 403, true);
            lblLowLight.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 404, true);
            lblIndicateSilenced.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 405, true);
            lblNotSynchronized.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 406, true);
            // Group 251, not 121, so this entry 122 is separate from the one used for
            // lblUndisabledByZone.
            lblNoSupervisionMimic.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 122, true);
            lblMimic.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 407, true);
            // Tooltips are attached through ttMenuButton, so the two icon buttons get their text
            // from the same table as the labels.
            ttMenuButton.SetToolTip(btnLogicSwap, StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 197, true));
            ttMenuButton.SetToolTip(btnMimic, StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 408, true));


            // Section titles come from group 316. lblAdvancedView1, lblOpt and lblOutadv all read
            // entry 106 and therefore show identical text; lblOpt and lblSounder are assigned
            // twice with the same keys, so the result is unchanged.
            lblAdvancedView1.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);
            lblInput.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 107, true);
            lblFilter.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 108, true);
            lblSens.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 109, true);
            lblOpt.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);
            lblOutput.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 110, true);
            lblSounder.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 111, true);
            lblOpt.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);
            lblSounder.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 111, true);
            lblOutadv.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 106, true);
            // Apply and cancel button texts come from group 302, and the real-time caption comes
            // from group 303.
            btnApplyAll.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 100, true);
            btnCancel.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 101, true);
            lblLegend.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 112, true);
            lblRealTime.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 104, true);
            lblAlertToSupervise.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 412, true);
            // The last captions come from groups 507 and 523, so a missing entry in either group
            // affects only these labels.
            lblAudioZone.Text = StringheFunct.CercaStringa(507, _DatiGlobali.StringheGlobali, 100, true);
            lblIngressoNC.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 119, true);
            lblNonFireFault.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 141, true);

        }
        /// <summary>
        /// Moves the whole set of section panels out of pnlIn into pnlGeneral when isSingleCol is
        /// true. A false argument does nothing, and nothing here moves the panels back, so once
        /// moved they stay in pnlGeneral for the life of the control.
        /// </summary>
        public void MoveAllToSingleCol(bool isSingleCol)
        {
            if (isSingleCol)
            {
                // Each panel is detached from pnlIn before it is added to pnlGeneral. In WinForms,
                // adding a control that already has a parent also detaches it from that parent.
                pnlIn.Controls.Remove(pnlInputTitle);
                pnlIn.Controls.Remove(pnlMode);
                pnlIn.Controls.Remove(pnlPreactiveMode);
                pnlIn.Controls.Remove(pnlOnActionID);
                pnlIn.Controls.Remove(pnlOffActionID);
                pnlIn.Controls.Remove(pnlInputGroups);
                pnlIn.Controls.Remove(pnlFilterTitle);
                pnlIn.Controls.Remove(pnlFilter);
                pnlIn.Controls.Remove(pnlOptTitle);
                pnlIn.Controls.Remove(pnlNoSupervision);
                pnlIn.Controls.Remove(pnlUnlatching);
                pnlIn.Controls.Remove(pnlEvaluateAlert);
                pnlIn.Controls.Remove(pnlEWSensitivity);
                pnlIn.Controls.Remove(pnlEW2Sensitivity);
                pnlIn.Controls.Remove(pnlSensTitle);
                pnlIn.Controls.Remove(pnlMoreInfo);
                pnlIn.Controls.Remove(pnlSens);
                pnlIn.Controls.Remove(pnlFollow);
                pnlIn.Controls.Remove(pnlSens2);
                pnlIn.Controls.Remove(pnlOutTitle);
                pnlIn.Controls.Remove(pnlRepeatitionOutput);
                pnlIn.Controls.Remove(pnlOutputGroups);
                pnlIn.Controls.Remove(pnlOutputType);
                pnlIn.Controls.Remove(pnlSigForStdby);
                pnlIn.Controls.Remove(pnlSigForEW);
                pnlIn.Controls.Remove(pnlSigForPreal);
                pnlIn.Controls.Remove(pnlSigForAll);
                pnlIn.Controls.Remove(pnlOutadvTitle);
                pnlIn.Controls.Remove(pnlListActivation);
                pnlIn.Controls.Remove(pnlOutDisableMode);
                pnlIn.Controls.Remove(pnlDelay);
                pnlIn.Controls.Remove(pnlTacitabile);
                pnlIn.Controls.Remove(pnlOutputLatched);
                pnlIn.Controls.Remove(pnlEndurance);
                pnlIn.Controls.Remove(pnlDimming);
                pnlIn.Controls.Remove(pnlLogOutActivation);
                pnlIn.Controls.Remove(pnlOutIgnoreReset);
                pnlIn.Controls.Remove(pnlInverted);
                pnlIn.Controls.Remove(pnlOutNoSupervision);
                pnlIn.Controls.Remove(pnlSounderTitle);
                pnlIn.Controls.Remove(pnlSounderPlus);

                // The add order sets the panels' order in pnlGeneral.Controls and differs from the
                // removal order. The sensitivity block (pnlSensTitle to pnlSens2) comes before the
                // options block, and the sounder block comes before the advanced-output block.
                // Reordering these lines changes the single-column layout.
                pnlGeneral.Controls.Add(pnlInputTitle);
                pnlGeneral.Controls.Add(pnlMode);
                pnlGeneral.Controls.Add(pnlPreactiveMode);
                pnlGeneral.Controls.Add(pnlOnActionID);
                pnlGeneral.Controls.Add(pnlOffActionID);
                pnlGeneral.Controls.Add(pnlInputGroups);
                pnlGeneral.Controls.Add(pnlFilterTitle);
                pnlGeneral.Controls.Add(pnlFilter);
                pnlGeneral.Controls.Add(pnlSensTitle);
                pnlGeneral.Controls.Add(pnlMoreInfo);
                pnlGeneral.Controls.Add(pnlSens);
                pnlGeneral.Controls.Add(pnlFollow);
                pnlGeneral.Controls.Add(pnlSens2);
                pnlGeneral.Controls.Add(pnlOptTitle);
                pnlGeneral.Controls.Add(pnlNoSupervision);
                pnlGeneral.Controls.Add(pnlUnlatching);
                pnlGeneral.Controls.Add(pnlEvaluateAlert);
                pnlGeneral.Controls.Add(pnlEWSensitivity);
                pnlGeneral.Controls.Add(pnlEW2Sensitivity);
                pnlGeneral.Controls.Add(pnlOutTitle);
                pnlGeneral.Controls.Add(pnlRepeatitionOutput);
                pnlGeneral.Controls.Add(pnlOutputGroups);
                pnlGeneral.Controls.Add(pnlOutputType);
                pnlGeneral.Controls.Add(pnlSigForStdby);
                pnlGeneral.Controls.Add(pnlSigForEW);
                pnlGeneral.Controls.Add(pnlSigForPreal);
                pnlGeneral.Controls.Add(pnlSigForAll);
                // pnlSounderTitle and pnlSounderPlus are added before pnlOutadvTitle, although
                // they were removed last from pnlIn.
                pnlGeneral.Controls.Add(pnlSounderTitle);
                pnlGeneral.Controls.Add(pnlSounderPlus);
                pnlGeneral.Controls.Add(pnlOutadvTitle);
                pnlGeneral.Controls.Add(pnlListActivation);
                pnlGeneral.Controls.Add(pnlOutDisableMode);
                pnlGeneral.Controls.Add(pnlDelay);
                pnlGeneral.Controls.Add(pnlTacitabile);
                pnlGeneral.Controls.Add(pnlOutputLatched);
                pnlGeneral.Controls.Add(pnlEndurance);
                pnlGeneral.Controls.Add(pnlDimming);
                pnlGeneral.Controls.Add(pnlLogOutActivation);
                pnlGeneral.Controls.Add(pnlOutIgnoreReset);
                pnlGeneral.Controls.Add(pnlInverted);
                pnlGeneral.Controls.Add(pnlOutNoSupervision);
            }
        }
        /// <summary>
        /// Hides the zone, mode, pre-active, filter and alert panels for an input line on an
        /// arbitrated module. It only sets Visible to false; nothing in this file makes them
        /// visible again.
        /// </summary>
        public void ImpostaCLInAudio()
        {
            pnlZona.Visible = false;
            pnlUndisabledByZone.Visible = false;
            pnlMode.Visible = false;
            pnlPreactiveMode.Visible = false;
            pnlFilter.Visible = false;
            pnlFilterTitle.Visible = false;
            pnlAlertToSupervise.Visible = false;
            pnlEvaluateAlert.Visible = false;
        }
        /// <summary>
        /// Hides the zone, output type, the four signal selectors and the disable-mode panel for an
        /// output line on an arbitrated module. Like ImpostaCLInAudio, it only hides panels.
        /// </summary>
        public void ImpostaCLOutAudio()
        {
            pnlZona.Visible = false;
            pnlUndisabledByZone.Visible = false;
            pnlOutputType.Visible = false;
            pnlSigForStdby.Visible = false;
            pnlSigForEW.Visible = false;
            pnlSigForPreal.Visible = false;
            pnlSigForAll.Visible = false;
            pnlOutDisableMode.Visible = false;
        }
        /// <summary>
        /// Loads the line chosen by _A into the form. The switch on _tipoCline decides which module
        /// collection of _Ram_Globale is read, which combo fillers run and which commnline method
        /// copies values into controls. Any other _tipoCline value returns after hiding the
        /// real-time controls.
        /// </summary>
        public void LoadComLinePrg()
        {
            // Real-time controls start hidden, and only the branches for _tipoCline 1 and 6 turn
            // them back on.
            lblRealTime.Visible = false;
            btnRealtime.Visible = false;

            switch (_tipoCline)
            {
                case 0:   // Apollo
                    byte classe = 0;
                    // classe is computed from the device and its loop type before any combo is
                    // filled. It is then used only by commnlineDevice at the end of this branch.
                    classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                    // Loop type 3 fills the four signal combos with the variant that also receives
                    // the device's CommonLinePrg.Type. Other loop types use the plain filler.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 3)
                    {
                        RiempiComboSegnaliApollo(ref cmbSigForStdby, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                        RiempiComboSegnaliApollo(ref cmbSigForEW, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                        RiempiComboSegnaliApollo(ref cmbSigForPreal, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                        RiempiComboSegnaliApollo(ref cmbSigForAll, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    }
                    else
                    {
                        RiempiComboSegnali(ref cmbSigForStdby);
                        RiempiComboSegnali(ref cmbSigForEW);
                        RiempiComboSegnali(ref cmbSigForPreal);
                        RiempiComboSegnali(ref cmbSigForAll);
                    }
                    RiempiCombo_cmbOutputType(ref cmbOutputType);
                    // The mimic combo source depends on two conditions: device type 14 and bit
                    // 0x04 of Flags.MoreInfo. For example, MoreInfo 0x05 gives 0x05 & 0x04 = 4, so
                    // RiempiComboAdressBess is used; MoreInfo 0x03 gives 0, so
                    // RiempiComboAdressMimic is used. Both fillers receive the device's
                    // ExtendedDataIndex.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 14 && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo & 0x00000004) != 0)//Uscita 2TR
                    {
                        RiempiComboAdressBess(ref cmbMimic, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex);
                    }
                    else RiempiComboAdressMimic(ref cmbMimic, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex);
                    // With loop type 4 and device type 3, cmbMimic is filled again by
                    // riempiComboSplitSensor after the filler above. lblMimic gets a fixed literal
                    // that replaces the localized caption.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 3)
                    {
                        riempiComboSplitSensor(ref cmbMimic);
                        lblMimic.Text = "VIRTUAL ADDRESS";
                    }

                    // The device values are copied to the form before commnlineDevice runs, so the
                    // combos are already filled and selected when it adjusts them.
                    ImpostaCommnLineDeviceLoopToForm();
                    // Any exception thrown by commnlineDevice is discarded. The form then keeps
                    // whatever state it had reached when the exception occurred.
                    try
                    {
                        commnlineDevice(classe);
                    }
                    catch (Exception) { }
                    break;
                case 1: //NAC
                    lblRealTime.Visible = true;
                    btnRealtime.Visible = true;

                    // The clamp writes into _A itself, so later code that reads _A[5] sees 0 for
                    // an out-of-range line. For example, 5 becomes 0, while 0 to 3 are kept.
                    if (_A[5] > 3) _A[5] = 0; //ciclo di controllo
                    RiempiComboSegnaliNac(ref cmbSigForStdby);
                    RiempiComboSegnaliNac(ref cmbSigForEW);
                    RiempiComboSegnaliNac(ref cmbSigForPreal);
                    RiempiComboSegnaliNac(ref cmbSigForAll);
                    RiempiComboTypeNac(ref cmbType);
                    RiempiComboModeNac(ref cmbMode);
                    RiempiCombo_cmbOutputType(ref cmbOutputType);
                    cmbType.SelectedValue = Convert.ToString(isExtCompact && _A[5] == 3 ? 8 : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type);
                    if (cmbType.SelectedValue.ToString() != "0")
                    {
                        // The handler is called directly because setting SelectedValue in code
                        // does not raise SelectionChangeCommitted. Without this call, the panels
                        // that depend on the type would not be updated for the loaded line.
                        cmbType_SelectionChangeCommitted(cmbType, EventArgs.Empty);
                        ImpostaTipoNacToForm();
                        cmbType.Enabled = true;
                        btnEditLabel1.Enabled = true;
                        txtLabel.Enabled = true;
                        if (isExtCompact && _A[5] == 3)
                        {
                            cmbType.Enabled = !isExtCompact;
                            is_input_device = false;
                            is_output_device = false;
                        }
                        lblSAI.Visible = (_A[5] == 3 && isExtCompact) ? true : false;

                        // Focus is set before commnlineNac(false) fills the remaining values.
                        ckbLedBlink.Focus();

                        commnlineNac(false);
                    }
                    else
                    {
                        // Type "0" marks the line as neither input nor output and calls
                        // commnlineNac with true instead of false.
                        is_input_device = false;
                        is_output_device = false;
                        lblSAI.Visible = (_A[5] == 3 && isExtCompact) ? true : false;
                        cmbType.Enabled = (_A[5] != 3 || isExtCompact == false) ? true : false;
                        commnlineNac(true);
                    }
                    // On an arbitrated module, type "1" hides the output-only panels and type "5"
                    // hides the input-only panels. Any other type leaves all panels as loaded.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == 1)
                    {
                        if (cmbType.SelectedValue.ToString() == "1")
                        { ImpostaCLOutAudio(); }
                        else if (cmbType.SelectedValue.ToString() == "5")
                        { ImpostaCLInAudio(); }
                    }
                    break;
                case 2: //RELE
                    if (_A[5] > 3) _A[5] = 0; //ciclo di controllo
                    RiempiComboSegnaliNac(ref cmbSigForStdby);
                    RiempiComboSegnaliNac(ref cmbSigForEW);
                    RiempiComboSegnaliNac(ref cmbSigForPreal);
                    RiempiComboSegnaliNac(ref cmbSigForAll);
                    RiempiCombo_cmbOutputType(ref cmbOutputType);
                    // Relay lines are always treated as outputs, so only ImpostaCLOutAudio can
                    // apply here.
                    is_input_device = false;
                    is_output_device = true;
                    commnlineRele();
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio == 1)
                    { ImpostaCLOutAudio(); }
                    break;
                case 3: //IO 16dev
                    // This module has 16 lines, so indices 0 to 15 are kept and anything above is
                    // reset to 0 in _A.
                    if (_A[5] > 15) _A[5] = 0; //ciclo di controllo
                    RiempiComboSegnaliNac(ref cmbSigForStdby);
                    RiempiComboSegnaliNac(ref cmbSigForEW);
                    RiempiComboSegnaliNac(ref cmbSigForPreal);
                    RiempiComboSegnaliNac(ref cmbSigForAll);
                    RiempiComboType16IO(ref cmbType);
                    RiempiComboModeNac(ref cmbMode);
                    RiempiCombo_cmbOutputType(ref cmbOutputType);
                    // Stored type 0 means output and any other type means input. For example, Type
                    // 2 gives is_output_device false and is_input_device true. Since the two flags
                    // are always opposite, exactly one audio helper runs when Arbitraggio is 1.
                    cmbType.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type);
                    is_output_device = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type == 0 ? true : false;
                    is_input_device = !is_output_device;
                    commnlineNac(false);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio == 1)
                    {
                        if (is_output_device)
                        { ImpostaCLOutAudio(); }
                        else if (is_input_device)
                        { ImpostaCLInAudio(); }
                    }
                    break;
                case 4: //PSU
                    if (_A[5] > 2) _A[5] = 0; //ciclo di controllo
                    RiempiComboSegnaliNac(ref cmbSigForStdby);
                    RiempiComboSegnaliNac(ref cmbSigForEW);
                    RiempiComboSegnaliNac(ref cmbSigForPreal);
                    RiempiComboSegnaliNac(ref cmbSigForAll);
                    RiempiCombo_cmbOutputType(ref cmbOutputType);
                    if (_A[5] == 2)
                    {
                        commnlineRele();
                    }
                    else
                    {
                        RiempiComboTypeNac(ref cmbType);
                        RiempiComboModeNac(ref cmbMode);
                        is_output_device = true;
                        // The threshold setup reads cmbType.SelectedValue as a byte right after
                        // RiempiComboTypeNac. It therefore depends on that filler leaving a
                        // selection whose value parses as a number from 0 to 255.
                        SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbType.SelectedValue.ToString()));
                        ImpostaTipoPsuToForm();
                        commnlineNac(false);
                        // The PSU-specific values are applied last, after commnlineNac(false), so
                        // they take precedence over anything commnlineNac set on the same
                        // controls.
                        commnLinePsuToForm();
                    }
                    // Both outcomes of the Tag test do the same thing: a PSU module with
                    // Arbitraggio 1 hides the output-only panels. The test also reads
                    // _Main.panelMainDock.Tag as a string.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio == 1)
                        { ImpostaCLOutAudio(); }
                    }
                    else
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio == 1)
                        { ImpostaCLOutAudio(); }
                    }
                    break;
                case 6: //AI
                    lblRealTime.Visible = true;
                    btnRealtime.Visible = true;
                    if (_A[5] > 9) _A[5] = 0; //ciclo di controllo
                    RiempiComboSegnaliNac(ref cmbSigForStdby);
                    RiempiComboSegnaliNac(ref cmbSigForEW);
                    RiempiComboSegnaliNac(ref cmbSigForPreal);
                    RiempiComboSegnaliNac(ref cmbSigForAll);
                    RiempiComboTypeNac(ref cmbType);
                    RiempiComboModeNac(ref cmbMode);
                    RiempiCombo_cmbOutputType(ref cmbOutputType);
                    if (_A[5] >= 0 && _A[5] < 7) commonline_Outputs();
                    else if (_A[5] > 6 && _A[5] < 10) commonline_Inputs();
                    break;
                // Unlisted _tipoCline values, including 5, leave every combo unfilled.
                default: return;
            }
        }
        /// <summary>
        /// When p is true, the whole pnlIn is disabled and a fixed set of mode, action and signal
        /// controls is re-enabled. When p is false, pnlIn is enabled and the same controls are set
        /// to enabled.
        /// </summary>
        public void ModolitaHushButton(bool p)
        {
            // In WinForms, a control inside a disabled container cannot be used whatever its own
            // Enabled value is. The re-enabled controls below therefore become usable only if
            // their panels are outside pnlIn, as happens after MoveAllToSingleCol(true).
            pnlIn.Enabled = !p;
            // These assignments are unconditional, so leaving hush mode does not restore any
            // disabled state these controls had before.
            cmbMode.Enabled = true;
            lblMode.Enabled = true;
            cmbOnActionID.Enabled = true;
            cmbOffActionID.Enabled = true;
            lblOffActionID.Enabled = true;
            lblOnActionID.Enabled = true;

            btnOnActionID.Enabled = true;
            btnOffActionID.Enabled = true;
            lblSigForAll.Enabled = true;
            cmbSigForAll.Enabled = true;
            lblSigForPreal.Enabled = true;
            cmbSigForPreal.Enabled = true;
            lblSigForEW.Enabled = true;
            cmbSigForEW.Enabled = true;
        }
    }
}
