/*
 * Handles the option controls of one common-line point: toggles, radio buttons and combo boxes
 * enable or disable related inputs, and several handlers read or write the point's record inside
 * _Ram_Globale. That record is reached through LanCluster and Nodo using entries 0, 1, 3, 4 and 5
 * of _A. _tipoCline picks the module array that is read: LoopModulePrg for 0, NacsModule for 1,
 * RelayModule for 2, IOModule16 for 3 and PSUModule for 4. In the group-editing branches only
 * kinds 0 and 1 do any work. Group membership lives in MyGrupList, whose GroupIN and GroupOUT
 * lists are scanned over indices 0 to 999 after a point has been removed from group 0 and the
 * lists rebuilt. Several handlers end by painting the sender with selected_color when MultiProgram
 * is 1 and NoLoad is true.
 */
using static PanelAnchise.AnchiseGeneral;


using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MetroFramework.Controls;




namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// Shared by ckbEvaluateAlert and ckbAlertToSupervise; the sender must be a MetroToggle or
        /// the cast throws. When the evaluate toggle fires, val is that toggle's state. When the
        /// supervise toggle fires, val is supervise OR evaluate: for example, supervise off and
        /// evaluate on gives true. A sender with any other name leaves val at true.
        /// </summary>
        private void ckbEvaluateAlert_CheckedChanged(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroToggle tmp = (MetroFramework.Controls.MetroToggle)sender;
            bool val = true;
            if (tmp.Name == "ckbEvaluateAlert")
                val = ckbEvaluateAlert.Checked;
            else if (tmp.Name == "ckbAlertToSupervise")
            {
                val = ckbAlertToSupervise.Checked;
                // While alert-to-supervise is on, the evaluate toggle is locked, but its own
                // checked state still counts toward val through the test that follows.
                ckbEvaluateAlert.Enabled = !val;
                if (ckbEvaluateAlert.Checked)
                    val = ckbEvaluateAlert.Checked;
            }
            nudEWSensitivity.Enabled = val;
            nudEW2Sensitivity.Enabled = val;
            lblEWSensitivity.Enabled = val;
            lblEW2Sensitivity.Enabled = val;

            // Device type 11, and any point on a TALMENEX loop, keep the second sensitivity and
            // its label enabled whatever the toggles say. Every other point follows val for both
            // sensitivities.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type != 11
            && !(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)Protocollo.TALMENEX)
            )
            {
                nudEWSensitivity.Enabled = val;
                nudEW2Sensitivity.Enabled = val;
                lblEWSensitivity.Enabled = val;
                lblEW2Sensitivity.Enabled = val;
            }
            else
            {
                // per ecc lascio attivo il secondo
                nudEWSensitivity.Enabled = val;
                nudEW2Sensitivity.Enabled = true;
                lblEWSensitivity.Enabled = val;
                lblEW2Sensitivity.Enabled = true;
            }


            // Refreshes the early-warning settings according to the loop protocol, passing the
            // device type. FAST and C3 share the same call, OCS gets none, and any protocol
            // without a case also gets none.
            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {
                case (int)Protocollo.FAST:
                    ImpostaEarlyWaringArgus(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
                case (int)Protocollo.C3:
                    ImpostaEarlyWaringArgus(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
                case (int)Protocollo.OCS:
                    break;
                case (int)Protocollo.TALMENEX:
                    // The four sensitivity selections are captured as strings before
                    // ImpostaEarlyWaringInim runs and written back after it, so a prior choice is
                    // restored whatever that call does to the combo boxes. A combo with no
                    // selection is captured as an empty string and is not written back.
                    string smokeSens_val = "";
                    string smokeSens2_val = "";
                    string heatSens_val = "";
                    string heatSens2_val = "";

                    if (cmbSmokeSens.SelectedValue != null)
                        smokeSens_val = cmbSmokeSens.SelectedValue.ToString();
                    if (cmbSmokeSens2.SelectedValue != null)
                        smokeSens2_val = cmbSmokeSens2.SelectedValue.ToString();
                    if (cmbHeatSens.SelectedValue != null)
                        heatSens_val = cmbHeatSens.SelectedValue.ToString();
                    if (cmbHeatSens2.SelectedValue != null)
                        heatSens2_val = cmbHeatSens2.SelectedValue.ToString();

                    ImpostaEarlyWaringInim(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    if (smokeSens_val != "")
                        cmbSmokeSens.SelectedValue = smokeSens_val;
                    if (smokeSens2_val != "")
                        cmbSmokeSens2.SelectedValue = smokeSens2_val;
                    if (heatSens_val != "")
                        cmbHeatSens.SelectedValue = heatSens_val;
                    if (heatSens2_val != "")
                        cmbHeatSens2.SelectedValue = heatSens2_val;
                    break;
            }

            // Paints the toggle that fired with selected_color, but only when MultiProgram is 1
            // and NoLoad is true.
            if (MultiProgram == 1 && NoLoad)
            {
                Control ctrl = (Control)sender;
                ctrl.BackColor = selected_color;
            }
        }
        /// <summary>
        /// The sender is cast to MetroRadioButton, so only radio buttons may be wired to this
        /// handler; the filter-time label and input follow its checked state.
        /// </summary>
        private void ckbFiltered_CheckedChanged(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroRadioButton tmpCkb = (MetroFramework.Controls.MetroRadioButton)sender;
            lblFilterTime.Enabled = tmpCkb.Checked;
            nudFilterTime.Enabled = tmpCkb.Checked;

            if (MultiProgram == 1 && NoLoad)
            {
                Control ctrl = (Control)sender;
                ctrl.BackColor = selected_color;
            }

        }

        private void ckbFollowTimer_CheckedChanged(object sender, EventArgs e)
        {
            cmbTimerIdx.Enabled = ckbFollowTimer.Checked;
            // Unchecking disables the timer selector and resets it to the value "255". Checking
            // again only re-enables it without choosing a timer, so that selection stays until the
            // user changes it.
            if (!ckbFollowTimer.Checked)
                cmbTimerIdx.SelectedValue = "255";

            if (MultiProgram == 1 && NoLoad)
            {
                Control ctrl = (Control)sender;
                ctrl.BackColor = selected_color;
            }
        }

        /// <summary>
        /// For loop points (_tipoCline 0) on a TALMENEX loop, device types 5, 6, 8 and 9 cannot
        /// keep automatic LED driving once supervision is off, so it is unchecked.
        /// </summary>
        private void ckbNoSupervision_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checking direction is handled: unchecking ckbNoSupervision does not recheck
            // ckbLedAutoDrived, and device types other than 5, 6, 8 and 9 are never touched.
            if (_tipoCline == 0)
            {
                if (ckbNoSupervision.Checked)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)Protocollo.TALMENEX)
                    {
                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type)
                        {
                            case 5:
                            case 6:
                            case 8:
                            case 9:
                                ckbLedAutoDrived.Checked = false;
                                break;
                        }
                    }
                }
            }

            // For _tipoCline 1 the two no-supervision boxes are kept equal, because each handler
            // copies its state into the other. This relies on CheckedChanged being raised only
            // when the value actually changes, as WinForms check boxes do; the return copy then
            // assigns an equal value and no further event follows.
            if (_tipoCline == 1)
            {
                ckbOutNoSupervision.Checked = ckbNoSupervision.Checked;
            }

            if (MultiProgram == 1 && NoLoad)
            {
                Control ctrl = (Control)sender;
                ctrl.BackColor = selected_color;
            }
        }
        /// <summary>
        /// Mirror of ckbNoSupervision_CheckedChanged for the output no-supervision box: it applies
        /// the same TALMENEX LED rule for loop points and the same two-way copy for _tipoCline 1.
        /// </summary>
        private void ckbOutNoSupervision_CheckedChanged(object sender, EventArgs e)
        {
            if (_tipoCline == 0)
            {
                if (ckbOutNoSupervision.Checked)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)Protocollo.TALMENEX)
                    {
                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type)
                        {
                            case 5:
                            case 6:
                            case 8:
                            case 9:
                                ckbLedAutoDrived.Checked = false;
                                break;
                        }
                    }
                }
            }

            if (_tipoCline == 1)
            {
                ckbNoSupervision.Checked = ckbOutNoSupervision.Checked;
            }

            if (MultiProgram == 1 && NoLoad)
            {
                Control ctrl = (Control)sender;
                ctrl.BackColor = selected_color;
            }
        }

        /// <summary>
        /// Opens the input-group view with the Arbitraggio of the current module. Only _tipoCline
        /// 0, 1 and 3 are read here; 2, 4 or any other value passes 0 to ShowGroupIn.
        /// </summary>
        private void btnViewInG_Click(object sender, EventArgs e)
        {
            byte arbitraggio = 0;
            switch (_tipoCline)
            {
                case 0:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                    break;
                case 1:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                    break;
                case 3:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                    break;
            }
            ShowGroupIn(arbitraggio);
        }
        /// <summary>
        /// Does the same Arbitraggio lookup as btnViewInG_Click, adding RelayModule for 2 and
        /// PSUModule for 4, then opens the output-group view; any other kind passes 0.
        /// </summary>
        private void btnViewOutG_Click(object sender, EventArgs e)
        {
            byte arbitraggio = 0;
            switch (_tipoCline)
            {
                case 0:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                    break;
                case 1:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                    break;
                case 2:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio;
                    break;
                case 3:
                    arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                    break;
                case 4:
                    // panelMainDock.Tag must be non-null here, since ToString is called on it
                    // outside any try block.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                        arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    else
                        arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    break;
            }
            ShowGroupOut(arbitraggio);

        }

        /// <summary>
        /// Refills the list with the index of every group from 0 to 999 whose GroupOUT holds an
        /// entry equal to elem under T_GroupList_OUT.Equals. Each group is added at most once
        /// because the inner loop stops at the first match. For example, elem present in groups 0
        /// and 12 gives {0, 12}, and elem absent everywhere gives an empty list. MyGrupList must
        /// have at least 1000 entries.
        /// </summary>
        private void trovaGruppiUscitePresente(ref List<int> uscitaInGruppi, T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                foreach (T_GroupList_OUT t in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT)
                {

                    if (t.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Input-side twin of trovaGruppiUscitePresente: it runs the same 0 to 999 scan and adds
        /// one index per group, matching GroupIN entries with T_GroupList_IN.Equals.
        /// </summary>
        private void trovaGruppiIngressiPresente(ref List<int> uscitaInGruppi, T_GroupList_IN elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                foreach (T_GroupList_IN t in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN)
                    if (t.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }
            }
        }

        /// <summary>
        /// Shared SelectionChangeCommitted handler. It changes group membership only when the
        /// sender is cmbOutputType or cmbMode; for any other combo it only paints the sender. The
        /// whole body sits in a try with an empty catch, so a failing cast, a null SelectedValue or
        /// an out-of-range index ends the handler without a message, and any changes made before
        /// the throw are kept.
        /// </summary>
        private void cmbGenerics_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Arbitraggio is looked up exactly as in btnViewOutG_Click and is passed to
                // ShowGroupOut or ShowGroupIn further down.
                byte arbitraggio = 0;
                switch (_tipoCline)
                {
                    case 0:
                        arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                        break;
                    case 1:
                        arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                        break;
                    case 2:
                        arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio;
                        break;
                    case 3:
                        arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                        break;
                    case 4:
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                            arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                        else
                            arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                        break;
                }

                // Painting happens before any group work, so it stays even if a later step throws
                // into the empty catch.
                Control ctrl = (Control)sender;
                if (MultiProgram == 1 && NoLoad)
                {
                    ctrl.BackColor = selected_color;
                }

                if (ctrl.Name == "cmbOutputType")
                {
                    ComboBox c = (ComboBox)sender;
                    // Output type "6" removes the point's output entry from group 0 and rechecks
                    // its membership. Any other value only opens the output-group view, and only
                    // when the stored record still says type 6 or group 65535.
                    if (c.SelectedValue.ToString() == "6")
                    {
                        switch (_tipoCline)
                        {
                            case 0:
                                // The IngressoUscite carries the loop point's slot, module, loop
                                // and device index, tipo 1, the loop protocol and the device type.
                                // Those fields are copied into the T_GroupList_OUT that is matched
                                // against the group lists.
                                IngressoUscite iU = new IngressoUscite();
                                iU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot; ;
                                iU.loopModulo = _A[3];
                                iU.loopOnModulo = _A[4];
                                iU.indice = _A[5];
                                iU.tipo = 1;
                                iU.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                                iU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;
                                T_GroupList_OUT ugltmmm = new T_GroupList_OUT();
                                ugltmmm.A_panel_OUT = _A[1];
                                ugltmmm.A_tipo_OUT = iU.tipo;
                                ugltmmm.indice_OUT = iU.indice;
                                ugltmmm.Modulo_OUT = iU.loopModulo;
                                ugltmmm.Loop_OUT = iU.loopOnModulo;
                                ugltmmm.protocollo_OUT = iU.protocollo;
                                ugltmmm.commontype_OUT = iU.tipoDevice;


                                // The steps run in order: removal from group 0 first, then the
                                // model-specific rebuild, then the search of all 1000 groups. The
                                // search therefore sees the lists as both earlier steps left them.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Remove(ugltmmm);
                                // Nodes whose MODELLO is PRAESIDIA or PRAESIDIA-ULTRA rebuild with
                                // CreaGrupList and CreaGrupListIAS; every other model uses
                                // CreaGrupList_COMPACT.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                                    AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                                }
                                else
                                    AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);


                                List<int> uscitaInGruppi1 = new List<int>();
                                trovaGruppiUscitePresente(ref uscitaInGruppi1, ugltmmm);
                                // If the output is in no group after the rebuild, OutputGroup is
                                // forced to 65535. If it is found, for example in group 7, the
                                // stored OutputGroup keeps its value. The text box shows the
                                // stored value either way.
                                if (uscitaInGruppi1.Count == 0)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup = 65535;
                                }
                                txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup);

                                break;
                            case 1:
                                // NAC outputs use loop 0, tipo 2 and the NAC protocol, and are
                                // indexed by _A[5] in NacPrg. Unlike case 0, no group-list rebuild
                                // runs between the removal and the search.
                                IngressoUscite iUcx = new IngressoUscite();
                                iUcx.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                                iUcx.loopModulo = _A[3];
                                iUcx.loopOnModulo = 0;
                                iUcx.indice = _A[5];
                                iUcx.tipo = 2;
                                iUcx.protocollo = (int)Protocollo.NAC;
                                iUcx.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;

                                T_GroupList_OUT ugltmm1 = new T_GroupList_OUT();
                                ugltmm1.A_panel_OUT = _A[1];
                                ugltmm1.A_tipo_OUT = iUcx.tipo;
                                ugltmm1.indice_OUT = iUcx.indice;
                                ugltmm1.Modulo_OUT = iUcx.loopModulo;
                                ugltmm1.Loop_OUT = iUcx.loopOnModulo;
                                ugltmm1.protocollo_OUT = iUcx.protocollo;
                                ugltmm1.commontype_OUT = iUcx.tipoDevice;


                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Remove(ugltmm1);
                                List<int> uscitaInGruppi = new List<int>();
                                trovaGruppiUscitePresente(ref uscitaInGruppi, ugltmm1);
                                if (uscitaInGruppi.Count == 0)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                                }
                                txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup);
                                break;
                            case 2:
                                break;
                            case 3:
                                break;
                            case 4:
                                break;
                        }
                    }
                    else
                    {
                        switch (_tipoCline)
                        {
                            case 0:
                                // Reads the stored OutputType and OutputGroup, which this handler
                                // does not write, rather than the combo's new value.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputType == 6
                                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup == 65535)
                                    ShowGroupOut(arbitraggio);
                                break;
                            case 1:
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputType == 6
                                    || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup == 65535)
                                    ShowGroupOut(arbitraggio);
                                break;
                            case 2:
                                break;
                            case 3:
                                break;
                            case 4:
                                break;
                        }
                    }
                }


                // cmbMode: any value other than "0" or "4" takes the point's input entry out of
                // group 0 and rechecks its input membership. "0" and "4" instead open the
                // input-group view when the entry is missing from group 0.
                if (ctrl.Name == "cmbMode")
                {
                    ComboBox c = (ComboBox)sender;
                    // SelectedValue is compared through ToString, so "0" and "4" match whether the
                    // combo is bound to strings or to integers.
                    if (c.SelectedValue.ToString() != "0" && c.SelectedValue.ToString() != "4")
                    {
                        switch (_tipoCline)
                        {
                            case 0:
                                IngressoUscite iU = new IngressoUscite();
                                iU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot; ;
                                iU.loopModulo = _A[3];
                                iU.loopOnModulo = _A[4];
                                iU.indice = _A[5];
                                iU.tipo = 1;
                                iU.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                                iU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;
                                T_GroupList_IN gltmmm = new T_GroupList_IN();
                                gltmmm.A_panel_IN = _A[1];
                                gltmmm.A_tipo_IN = iU.tipo;
                                gltmmm.indice_IN = iU.indice;
                                gltmmm.Modulo_IN = iU.loopModulo;
                                gltmmm.Loop_IN = iU.loopOnModulo;
                                gltmmm.protocollo_IN = iU.protocollo;
                                gltmmm.commontype_IN = iU.tipoDevice;
                                // Uses the same remove, rebuild and search sequence as output type
                                // 6, but on GroupIN; a point left in no group gets InputGroups
                                // 65535.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupIN.Remove(gltmmm);
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                                    AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                                }
                                else
                                    AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                                List<int> uscitaInGruppi1 = new List<int>();
                                trovaGruppiIngressiPresente(ref uscitaInGruppi1, gltmmm);
                                if (uscitaInGruppi1.Count == 0)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups = 65535;
                                }
                                txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups);

                                break;
                            case 1:
                                IngressoUscite iUcx = new IngressoUscite();
                                iUcx.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                                iUcx.loopModulo = _A[3];
                                iUcx.loopOnModulo = 0;
                                iUcx.indice = _A[5];
                                iUcx.tipo = 2;
                                iUcx.protocollo = (int)Protocollo.NAC;
                                iUcx.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;

                                T_GroupList_IN gltmm1 = new T_GroupList_IN();
                                gltmm1.A_panel_IN = _A[1];
                                gltmm1.A_tipo_IN = iUcx.tipo;
                                gltmm1.indice_IN = iUcx.indice;
                                gltmm1.Modulo_IN = iUcx.loopModulo;
                                gltmm1.Loop_IN = iUcx.loopOnModulo;
                                gltmm1.protocollo_IN = iUcx.protocollo;
                                gltmm1.commontype_IN = iUcx.tipoDevice;

                                // For NAC points on the input side, the group lists are rebuilt
                                // after the removal, unlike in the output-side NAC branch.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupIN.Remove(gltmm1);
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                                    AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                                }
                                else
                                    AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                                List<int> uscitaInGruppi = new List<int>();
                                trovaGruppiIngressiPresente(ref uscitaInGruppi, gltmm1);
                                if (uscitaInGruppi.Count == 0)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                                }
                                txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups);
                                break;
                            case 2:
                                break;
                            case 3:
                                break;
                            case 4:
                                break;
                        }
                    }
                    else if (c.SelectedValue.ToString() == "0" || c.SelectedValue.ToString() == "4")
                    {
                        switch (_tipoCline)
                        {
                            case 0:
                                IngressoUscite iU = new IngressoUscite();
                                iU.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot; ;
                                iU.loopModulo = _A[3];
                                iU.loopOnModulo = _A[4];
                                iU.indice = _A[5];
                                iU.tipo = 1;
                                iU.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                                iU.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;
                                T_GroupList_IN gltmmm = new T_GroupList_IN();
                                gltmmm.A_panel_IN = _A[1];
                                gltmmm.A_tipo_IN = iU.tipo;
                                gltmmm.indice_IN = iU.indice;
                                gltmmm.Modulo_IN = iU.loopModulo;
                                gltmmm.Loop_IN = iU.loopOnModulo;
                                gltmmm.protocollo_IN = iU.protocollo;
                                gltmmm.commontype_IN = iU.tipoDevice;

                                // Only group 0 is searched here, not all 1000 groups, and the list
                                // is used just for its count. A match in group 0 skips
                                // ShowGroupIn; an absence opens it. For example, mode 4 on a loop
                                // device already in group 0's GroupIN only refreshes
                                // txtInputGroups.
                                List<int> gruppoIInTrovati = new List<int>();
                                foreach (T_GroupList_IN gl in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupIN)
                                    if (gl.Equals(gltmmm))
                                    {
                                        gruppoIInTrovati.Add(gltmmm.indice_IN);
                                        break;
                                    }
                                if (gruppoIInTrovati.Count == 0)
                                {
                                    ShowGroupIn(arbitraggio);
                                }
                                txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups);
                                break;
                            case 1:
                                IngressoUscite iUcx = new IngressoUscite();
                                iUcx.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                                iUcx.loopModulo = _A[3];
                                iUcx.loopOnModulo = 0;
                                iUcx.indice = _A[5];
                                iUcx.tipo = 2;
                                iUcx.protocollo = (int)Protocollo.NAC;
                                iUcx.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;

                                T_GroupList_IN gltmm1 = new T_GroupList_IN();
                                gltmm1.A_panel_IN = _A[1];
                                gltmm1.A_tipo_IN = iUcx.tipo;
                                gltmm1.indice_IN = iUcx.indice;
                                gltmm1.Modulo_IN = iUcx.loopModulo;
                                gltmm1.Loop_IN = iUcx.loopOnModulo;
                                gltmm1.protocollo_IN = iUcx.protocollo;
                                gltmm1.commontype_IN = iUcx.tipoDevice;

                                // Same group-0 check for the NAC point, whose entry is built with
                                // loop 0, tipo 2 and the NAC protocol.
                                List<int> gruppoIInTrovati1 = new List<int>();
                                foreach (T_GroupList_IN gl in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupIN)
                                    if (gl.Equals(gltmm1))
                                    {
                                        gruppoIInTrovati1.Add(gltmm1.indice_IN);
                                        break;
                                    }
                                if (gruppoIInTrovati1.Count == 0)
                                {
                                    ShowGroupIn(arbitraggio);
                                }
                                txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups);

                                break;
                            case 2:
                                break;
                            case 3:
                                break;
                            case 4:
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
        /// Turning impulsive mode on sets the endurance to 30 and shows it; turning it off stores
        /// 65535 and hides it. Each check resets the endurance to 30, discarding any earlier value.
        /// nudEndurance's Maximum must be at least 65535 and its Minimum at most 30, otherwise
        /// setting NumericUpDown.Value throws ArgumentOutOfRangeException.
        /// </summary>
        private void ckbImpulsiva_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckbImpulsiva.Checked)
            {
                nudEndurance.Value = 65535;
            }
            else
                nudEndurance.Value = 30;
            nudEndurance.Visible = ckbImpulsiva.Checked;
            lblEndurance.Visible = ckbImpulsiva.Checked;
        }

        /// <summary>
        /// Only forwards the click to pollaPoint, passing no arguments.
        /// </summary>
        private void btnRealTime_Click(object sender, EventArgs e)
        {
            pollaPoint();
        }

    }
}
