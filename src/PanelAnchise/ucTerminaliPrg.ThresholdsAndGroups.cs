/*
 * Copies threshold settings from the embedded uc_soglie editor into the selected terminal's
 * program in _Ram_Globale, and drives the panels, modal dialogs and group buttons of the terminal
 * editor. Every write into the model goes through LanCluster[_A[0]].Nodo[_A[1]], so _A[0] and
 * _A[1] must already pick the cluster and node, while indiceCommonline picks the terminal line. A
 * negative indiceCommonline means no line: several handlers return early on it, while the
 * group-out and action-list paths use the node's relay program instead. Dialog openers first fill
 * the shared _Main.pubCommnLine context, then show a modal form, then re-read the model so the
 * display reflects what the dialog changed. Visibility of the status and signal-mask panels
 * follows the command mode from cmbCmdMode and the sensor mode from cmbMode.
 */
using static PanelAnchise.AnchiseGeneral;
using static PanelAnchise.AnchiseEnums;
using MetroFramework.Controls;
using NLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {

        #region Soglie
        /// <summary>
        /// Writes the five threshold boxes into Threshold[] of the selected line in reverse order,
        /// so nud1 goes to Threshold[4] and nud5 to Threshold[0]. Modes 0 and 2 to 16 copy the
        /// values directly through Convert.ToUInt16, which rounds to the nearest integer (ties to
        /// even) and throws OverflowException outside 0..65535. A Mode above 16 matches no case and
        /// writes nothing. Mode 1 also stores the gas threshold types and may convert ppm values
        /// before storing them.
        /// </summary>
        private void Soglie_ToStruct(byte Mode, bool mAorPpm)
        {
            // With no line selected there is no TerminalPrg slot to write, so the method returns
            // before touching the model.
            if (indiceCommonline < 0) return;

            switch (Mode)
            {
                // Mode 0, Mode 4 and the groups 2 to 9 and 10 to 16 below all perform the same
                // direct copy; only Mode 1 differs.
                case 0:
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                    break;
                case 4:
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                    break;

                //// GAS
                case 1:

                    // With the standard-oxygen box unchecked, the three advanced threshold types
                    // are taken from the form: controls suffixed 5, 4 and 3 feed the entries
                    // indexed by VirtualCsStruct.t5.T1, t4.T2 and t3.T3.
                    if (!ckbStandardOxygen.Checked)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t5.T1].RangeType = Convert.ToByte(uc_soglie.cmbRangeType5.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t4.T2].RangeType = Convert.ToByte(uc_soglie.cmbRangeType4.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t3.T3].RangeType = Convert.ToByte(uc_soglie.cmbRangeType3.SelectedValue);

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t5.T1].TimeWindow = Convert.ToUInt16(uc_soglie.nudTimeWindow5.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t4.T2].TimeWindow = Convert.ToUInt16(uc_soglie.nudTimeWindow4.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t3.T3].TimeWindow = Convert.ToUInt16(uc_soglie.nudTimeWindow3.Value);

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t5.T1].TWA.TWA_Mode = Convert.ToByte(uc_soglie.cmbTwaMode5.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t4.T2].TWA.TWA_Mode = Convert.ToByte(uc_soglie.cmbTwaMode4.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t3.T3].TWA.TWA_Mode = Convert.ToByte(uc_soglie.cmbTwaMode3.SelectedValue);

                        // Convert.ToByte on a bool stores 1 for checked and 0 for unchecked.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t5.T1].TWA.ClearOnReset = Convert.ToByte(uc_soglie.ckbClearOnReset5.Checked);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t4.T2].TWA.ClearOnReset = Convert.ToByte(uc_soglie.ckbClearOnReset4.Checked);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[(byte)VirtualCsStruct.t3.T3].TWA.ClearOnReset = Convert.ToByte(uc_soglie.ckbClearOnReset3.Checked);
                    }
                    else
                    {
                        // With standard oxygen checked, range type, TWA mode and clear-on-reset of
                        // entries 0, 1 and 2 are forced to zero; TimeWindow is not written in this
                        // branch and keeps its earlier value.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].RangeType = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].RangeType = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].RangeType = 0;

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].TWA.TWA_Mode = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].TWA.TWA_Mode = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].TWA.TWA_Mode = 0;

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].TWA.ClearOnReset = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].TWA.ClearOnReset = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].TWA.ClearOnReset = 0;
                    }

                    // mA
                    if (uc_soglie.mA)
                    {
                        // When uc_soglie.mA is set, the boxes already hold current values, so they
                        // are copied with the same reversed mapping and UInt16 rounding as the
                        // other modes.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                    }
                    // PPM --> Converto in mA
                    else
                    {
                        // If MaxRage equals MinRange, the decimal division in the first formula
                        // throws DivideByZeroException and the empty catch absorbs it. None of the
                        // four thresholds is then changed, and execution still reaches the break.
                        try
                        {
                            // A zero clean-air or full-scale current is replaced with 4000 or
                            // 20000 and written back into the model before the conversion, so
                            // these defaults stay stored even if the conversion fails.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent = 4000;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent = 20000;
                            decimal cleanAir = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent;
                            decimal FullRange = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent;
                            // MinRange and MaxRage from NewIOPrg.Current set the input span, and
                            // the formula maps that span linearly onto cleanAir..FullRange.
                            decimal MaxRage = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue;
                            decimal MinRange = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MinValue;
                            decimal t5 = uc_soglie.nud5.Value;
                            decimal t4 = uc_soglie.nud4.Value;
                            decimal t3 = uc_soglie.nud3.Value;
                            decimal t2 = uc_soglie.nud2.Value;
                            decimal t1 = uc_soglie.nud1.Value;

                            //    {(mA - MinRange) * (FullRage - cleanAir)} / (MaxRage - MinRange) + cleanAir

                            decimal temp = Convert.ToDecimal((cleanAir) + ((t5 - MinRange) * (FullRange - cleanAir)) / (MaxRage - MinRange));
                            // Worked example: with MinRange 0, MaxRage 100, cleanAir 4000 and
                            // FullRange 20000, a t5 of 25 gives 4000 + 25 × 16000 / 100 = 8000,
                            // stored in Threshold[0]. The result is stored as a decimal without
                            // the UInt16 rounding used in the other paths.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = Convert.ToDecimal(temp);

                            // t4, t3 and t2 go through the same formula into Threshold[1], [2] and
                            // [3], matching the slots the direct-copy path uses for nud4, nud3 and
                            // nud2.
                            temp = Convert.ToDecimal((cleanAir) + ((t4 - MinRange) * (FullRange - cleanAir)) / (MaxRage - MinRange));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1] = Convert.ToDecimal(temp);

                            temp = Convert.ToDecimal((cleanAir) + ((t3 - MinRange) * (FullRange - cleanAir)) / (MaxRage - MinRange));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2] = Convert.ToDecimal(temp);

                            temp = Convert.ToDecimal((cleanAir) + ((t2 - MinRange) * (FullRange - cleanAir)) / (MaxRage - MinRange));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3] = Convert.ToDecimal(temp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;

                // Modes 2, 3 and 5 to 9 use the direct reversed copy.
                case 2:
                case 3:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);
                    break;

                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4] = Convert.ToUInt16(uc_soglie.nud1.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3] = Convert.ToUInt16(uc_soglie.nud2.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2] = Convert.ToUInt16(uc_soglie.nud3.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1] = Convert.ToUInt16(uc_soglie.nud4.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = Convert.ToUInt16(uc_soglie.nud5.Value);

                    break;
            }
        }
        #endregion

        /// <summary>
        /// Each click flips pnlGas.Visible, showing or hiding the advanced gas panel.
        /// </summary>
        private void btnGasAdv_Click(object sender, EventArgs e)
        {
            if (pnlGas.Visible) pnlGas.Visible = false;
            else
            {
                pnlGas.Visible = true;
            }
        }

        private void ckbStandardOxygen_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the standard-oxygen option reloads the threshold editor for the current
            // cmbMode value by calling SetUcSoglie_ThresholdToForm with true as its second
            // argument.
            SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbMode.SelectedValue), true);

            if (!ckbGasScale.Checked)
            {
                // resetToggle is true only while ckbGasScale.Checked is assigned. WinForms raises
                // that checkbox's CheckedChanged synchronously inside the assignment, so its
                // handler sees the flag as true and later events see it as false. Nothing happens
                // here when the scale box is already checked.
                resetToggle = true;
                ckbGasScale.Checked = true;
                resetToggle = false;
            }
        }

        private void cmbCmdMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the status area of pnlGeneral for the chosen command mode; with no line
            // selected nothing changes.
            if (indiceCommonline < 0) return;

            // All four status panels and pnlTime are hidden and removed first, so at most one
            // status panel is present after the selection below.
            pnlTermianlStatus.Visible = false;
            pnlZoneStatus.Visible = false;
            pnlPanelStatus.Visible = false;
            pnlSignalMask.Visible = false;

            pnlGeneral.Controls.Remove(pnlSignalMask);
            pnlGeneral.Controls.Remove(pnlZoneStatus);
            pnlGeneral.Controls.Remove(pnlPanelStatus);
            pnlGeneral.Controls.Remove(pnlTermianlStatus);
            pnlGeneral.Controls.Remove(pnlTime);

            pnlGeneral.Refresh();

            pnlGeneral.SuspendLayout();
            // With cmbType at "0" the method returns here, leaving pnlGeneral without the status,
            // signal-mask and time panels.
            if (cmbType.SelectedValue.ToString() == "0") return;
            // Only the three Struttura values below add a status panel. Any other command mode
            // adds none, and pnlSignalMask, hidden above, is then re-added while still hidden.
            if (Convert.ToByte(cmbCmdMode.SelectedValue) == (byte)AnchiseEnums.Struttura.TerminalPanel)
            {
                pnlPanelStatus.Visible = true;

                pnlGeneral.Controls.Add(pnlPanelStatus);
                SetVivibilitySignalMask(Convert.ToByte(cmbCmdMode.SelectedValue), Convert.ToByte(cmbMode.SelectedValue));
            }
            else if (Convert.ToByte(cmbCmdMode.SelectedValue) == (byte)AnchiseEnums.Struttura.TerminalZone)
            {
                pnlZoneStatus.Visible = true;

                pnlGeneral.Controls.Add(pnlZoneStatus);
                SetVivibilitySignalMask(Convert.ToByte(cmbCmdMode.SelectedValue), Convert.ToByte(cmbMode.SelectedValue));
            }
            else if (Convert.ToByte(cmbCmdMode.SelectedValue) == (byte)AnchiseEnums.Struttura.TerminalIndipendent)
            {
                pnlTermianlStatus.Visible = true;
                pnlGeneral.Controls.Add(pnlTermianlStatus);
                SetVivibilitySignalMask(Convert.ToByte(cmbCmdMode.SelectedValue), Convert.ToByte(cmbMode.SelectedValue));
            }

            // Adding the mask and time panels after the status panel keeps them after it in
            // pnlGeneral.Controls.
            pnlGeneral.Controls.Add(pnlSignalMask);
            pnlGeneral.Controls.Add(pnlTime);

            pnlGeneral.ResumeLayout();
        }

        /// <summary>
        /// Hides every signal row, then shows the set that matches the command mode and sensor
        /// mode. TerminalPanel with Mode 5 shows only the sounder, dialler, fault-dialler and relay
        /// rows. TerminalPanel with any other mode shows the alarm, pre-alarm, early-warning,
        /// fault, disabled, day, monitor, supervision, gas and mains rows. TerminalZone or
        /// TerminalIndipendent shows the alarm, pre-alarm, early-warning, fault and disabled rows,
        /// or nothing for Mode 5.
        /// </summary>
        private void SetVivibilitySignalMask(byte cmdMode, byte Mode)
        {
            pnlSignalAlarm.Visible = false;
            pnlSignalPreAlarm.Visible = false;
            pnlSignalEarlyWarning.Visible = false;

            pnlSignalFault.Visible = false;
            pnlSignalDisabled.Visible = false;

            pnlSignalDay.Visible = false;
            pnlSignalMonitor.Visible = false;
            pnlSignalSupervision.Visible = false;
            pnlSignalGasAlarm.Visible = false;
            pnlSignalMains.Visible = false;
            pnlSignalSounder.Visible = false;
            pnlSignalDialler.Visible = false;
            pnlSignalFaultDialler.Visible = false;
            pnlSignalRele.Visible = false;


            // pnlSignalMask starts hidden, so a command mode outside the three handled ones leaves
            // the whole mask invisible.
            pnlSignalMask.Visible = false;

            if (cmdMode == (byte)AnchiseEnums.Struttura.TerminalPanel)
            {
                if (Mode == 5)
                {
                    pnlSignalMask.Visible = true;
                    pnlSignalSounder.Visible = true;
                    pnlSignalDialler.Visible = true;
                    pnlSignalFaultDialler.Visible = true;
                    pnlSignalRele.Visible = true;
                }
                else
                {
                    pnlSignalMask.Visible = true;

                    pnlSignalAlarm.Visible = true;
                    pnlSignalPreAlarm.Visible = true;
                    pnlSignalEarlyWarning.Visible = true;

                    pnlSignalFault.Visible = true;
                    pnlSignalFault.Visible = true;
                    pnlSignalDisabled.Visible = true;

                    pnlSignalDay.Visible = true;
                    pnlSignalMonitor.Visible = true;
                    pnlSignalSupervision.Visible = true;
                    pnlSignalGasAlarm.Visible = true;
                    pnlSignalMains.Visible = true;
                }
            }
            else if (cmdMode == (byte)AnchiseEnums.Struttura.TerminalZone || cmdMode == (byte)AnchiseEnums.Struttura.TerminalIndipendent)
            {
                if (Mode == 5)
                {
                    pnlSignalMask.Visible = false;
                    pnlSignalSounder.Visible = false;
                    pnlSignalDialler.Visible = false;
                    pnlSignalFaultDialler.Visible = false;
                    pnlSignalRele.Visible = false;
                }
                else
                {
                    pnlSignalMask.Visible = true;
                    pnlSignalAlarm.Visible = true;
                    pnlSignalPreAlarm.Visible = true;
                    pnlSignalEarlyWarning.Visible = true;

                    pnlSignalFault.Visible = true;
                    pnlSignalFault.Visible = true;
                    pnlSignalDisabled.Visible = true;
                }
            }

            // Without a selected line every row is hidden again, but pnlSignalMask keeps the
            // visibility chosen above, so the container can stay shown with no rows.
            if (indiceCommonline < 0)
            {
                pnlSignalAlarm.Visible = false;
                pnlSignalPreAlarm.Visible = false;
                pnlSignalEarlyWarning.Visible = false;

                pnlSignalFault.Visible = false;
                pnlSignalDisabled.Visible = false;

                pnlSignalDay.Visible = false;
                pnlSignalMonitor.Visible = false;
                pnlSignalSupervision.Visible = false;
                pnlSignalGasAlarm.Visible = false;
                pnlSignalMains.Visible = false;
                pnlSignalSounder.Visible = false;
                pnlSignalDialler.Visible = false;
                pnlSignalFaultDialler.Visible = false;
                pnlSignalRele.Visible = false;
            }
        }

        /// <summary>
        /// Shows pnlTerminalOutput only for the TerminalOutput command; with cmbType at "0" the
        /// panel keeps its current visibility.
        /// </summary>
        private void cmbTerminalCommands_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbType.SelectedValue.ToString() == "0") return;
            if (Convert.ToByte(cmbTerminalCommands.SelectedValue) == (byte)AnchiseEnums.Struttura.TerminalOutput)
            {
                pnlTerminalOutput.Visible = true;
            }
            else
            {
                pnlTerminalOutput.Visible = false;
            }
        }

        private void btnTermianlStatus_Click(object sender, EventArgs e)
        {
            // Opens the signal dialog for the line. The terminal-status button passes
            // _TerminalSignal 1, the output button passes 2 and the zone button passes 3.
            FormTerminalSignal formStatus = new FormTerminalSignal(ref _Main, ref _Ram_Globale, _A);
            formStatus._TerminalSignal = 1;
            // _A[5] receives the selected line after the form is built but before ShowDialog, and
            // it keeps that value after the dialog closes.
            _A[5] = indiceCommonline;
            formStatus.ShowDialog();
        }

        private void btnZoneStatus_Click(object sender, EventArgs e)
        {
            // Same sequence as the terminal-status button, with _TerminalSignal 3.
            FormTerminalSignal formStatus = new FormTerminalSignal(ref _Main, ref _Ram_Globale, _A);
            formStatus._TerminalSignal = 3;
            _A[5] = indiceCommonline;
            formStatus.ShowDialog();
        }

        private void btnPanelStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unchecking sets the endurance to 65535 and hides it; checking sets it to 30 and shows
        /// it. Setting NumericUpDown.Value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, so nudEndurance must accept both values.
        /// </summary>
        private void ckbImpulsiva_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckbImpulsiva.Checked)
            {
                nudEndurance.Value = 65535;

            }
            else nudEndurance.Value = 30;
            nudEndurance.Visible = ckbImpulsiva.Checked;
            lblEndurance.Visible = ckbImpulsiva.Checked;
        }

        private void btnTerminalOutput_Click(object sender, EventArgs e)
        {
            // The output dialog uses _TerminalSignal 2, with the same _A[5] update before
            // ShowDialog.
            FormTerminalSignal formStatus = new FormTerminalSignal(ref _Main, ref _Ram_Globale, _A);
            formStatus._TerminalSignal = 2;
            _A[5] = indiceCommonline;
            formStatus.ShowDialog();
        }

        private void btnViewInG_Click(object sender, EventArgs e)
        {
            // Arbitraggio 0 is passed unchanged through ShowGroupIn to FormGroupList.
            byte Arbitraggio = 0;
            ShowGroupIn(Arbitraggio);
        }

        /// <summary>
        /// Opens the input-group editor for the selected line and refreshes its display afterwards.
        /// This method returns without action when indiceCommonline is negative.
        /// </summary>
        private void ShowGroupIn(byte Arbitraggio)
        {
            // inputGroup takes the stored InputGroups value and is handed to FormGroupList as its
            // starting value.
            int inputGroup = 0;
            if (indiceCommonline < 0) return;
            inputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.InputGroups;

            // _Main.pubCommnLine is shared state and is filled before the dialog opens: cabinet
            // and loop fields are zeroed, indice is the line, tipo is InputGroup and tipoDevice
            // comes from TerminalCfg.type for that line.
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = indiceCommonline;
            _Main.pubCommnLine.tipo = (byte)Struttura.InputGroup;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline];

            // ShowGroupIn passes 0 as the fourth argument where ShowGroupOut passes 1.
            var f = new FormGroupList(ref _Ram_Globale, _DatiGlobali, inputGroup, 0, _Main, Arbitraggio);
            f._A = _A;
            f.indiceCommonline = indiceCommonline;
            // Both group dialogs are placed at the Left and Top of txtOutputGroups.
            f.Location = new System.Drawing.Point(txtOutputGroups.Left, txtOutputGroups.Top);
            f.ShowDialog();

            // After the modal dialog closes, InputGroups is read from the model again rather than
            // from inputGroup, so changes the dialog made through _Ram_Globale are shown.
            txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.InputGroups);
            inputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.InputGroups;

            // Depending on the user level, showButtonGroupIN either rewrites the text just set or
            // hides the box behind the view button.
            showButtonGroupIN(inputGroup);
        }

        private void btnViewOutG_Click(object sender, EventArgs e)
        {
            // Arbitraggio 0, as for the input groups.
            byte Arbitraggio = 0;
            ShowGroupOut(Arbitraggio);
        }

        /// <summary>
        /// Opens the output-group editor. A selected line edits
        /// TerminalPrg[line].CommonLinePrg.OutputGroup with tipo OutputGroup. A negative line edits
        /// the node's RelePrg.CommonLinePrg.OutputGroup with tipo RORGI, indice 0 and tipoDevice 2.
        /// Both branches re-read the model after the modal dialog closes and refresh the text box
        /// and button.
        /// </summary>
        public void ShowGroupOut(byte Arbitraggio)
        {
            int outputGroup = 0;
            if (indiceCommonline >= 0)
            {
                outputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.OutputGroup;

                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = indiceCommonline;
                _Main.pubCommnLine.tipo = (byte)Struttura.OutputGroup;
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline];

                var f = new FormGroupList(ref _Ram_Globale, _DatiGlobali, outputGroup, 1, _Main, Arbitraggio);
                f._A = _A;
                f.indiceCommonline = indiceCommonline;
                f.Location = new System.Drawing.Point(txtOutputGroups.Left, txtOutputGroups.Top);
                f.ShowDialog();

                txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.OutputGroup);
                outputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.OutputGroup;

                showButtonGroupOut(outputGroup);
            }
            else if (indiceCommonline <= -1)
            {
                // Reached for every negative index, so the two branches together cover every
                // value; the node-wide relay program takes the place of a line.
                outputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup;

                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = 0;
                _Main.pubCommnLine.tipo = (byte)Struttura.RORGI;
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = 2;

                var f = new FormGroupList(ref _Ram_Globale, _DatiGlobali, outputGroup, 1, _Main, Arbitraggio);
                f._A = _A;
                // f.indiceCommonline still receives the negative index in this branch.
                f.indiceCommonline = indiceCommonline;
                f.Location = new System.Drawing.Point(txtOutputGroups.Left, txtOutputGroups.Top);
                f.ShowDialog();

                txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup);
                outputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup;

                showButtonGroupOut(outputGroup);
            }
        }
        
        /// <summary>
        /// When ControllaLivelloUser returns true for level 0, the numeric group value is shown as
        /// text; this branch does not make txtOutputGroups visible again if an earlier call hid it.
        /// Otherwise the text box and edit button are hidden, and the view button shows an icon
        /// chosen from CaricaNumGruppi.
        /// </summary>
        public void showButtonGroupOut(int OutputGroup)
        {
            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                txtOutputGroups.Text = Convert.ToString(OutputGroup);
            }
            else
            {
                txtOutputGroups.Visible = false;
                btnGroupOut.Visible = false;
                btnViewOutG.Visible = true;
                // A result of 0 picks image 0, 1 picks image 1, and any larger count picks image
                // 2, so 3 groups show image 2; a negative result leaves ImageIndex unchanged.
                int index = CaricaNumGruppi(OutputGroup);
                if (index == 0) btnViewOutG.ImageIndex = 0;
                else if (index == 1) btnViewOutG.ImageIndex = 1;
                else if (index > 0) btnViewOutG.ImageIndex = 2;

            }
        }

        /// <summary>
        /// Applies the same user-level and icon rule as showButtonGroupOut to the input-group
        /// controls.
        /// </summary>
        public void showButtonGroupIN(int InputGroups)
        {
            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                txtInputGroups.Text = Convert.ToString(InputGroups);
            }
            else
            {
                txtInputGroups.Visible = false;
                btnGroupIn.Visible = false;
                btnViewInG.Visible = true;
                int index = CaricaNumGruppi(InputGroups);
                if (index == 0) btnViewInG.ImageIndex = 0;
                else if (index == 1) btnViewInG.ImageIndex = 1;
                else if (index > 0) btnViewInG.ImageIndex = 2;

            }
        }

        /// <summary>
        /// Prepares pubCommnLine for the action list. A selected line gets tipo InputGroup and its
        /// TerminalCfg.type; no line gets the relay context (RORGI, indice 0, tipoDevice 2),
        /// matching ShowGroupOut.
        /// </summary>
        private void btnListActivation_Click(object sender, EventArgs e)
        {
            if (indiceCommonline >= 0)
            {
                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = indiceCommonline;
                _Main.pubCommnLine.tipo = (byte)Struttura.InputGroup;
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline]; ;
            }
            else
            {
                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = 0;
                _Main.pubCommnLine.tipo = (byte)Struttura.RORGI;
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = 2;
            }

            // indiceCommonline is passed to the form as it is, negative or not. OnOff 0,
            // ListaDiPuntati TerminalDefoult and IndexRepeater 0 are set before the modal
            // ShowDialog.
            FormActionList frmActionList = new FormActionList(_Ram_Globale, _DatiGlobali, indiceCommonline, _Main);
            frmActionList._A = _A;
            frmActionList.OnOff = 0;
            frmActionList.ListaDiPuntati = (byte)AnchiseEnums.Struttura.TerminalDefoult;
            frmActionList.IndexRepeater = 0;
            frmActionList.Location = new System.Drawing.Point(btnListActivation.Left, btnListActivation.Top);
            frmActionList.ShowDialog();
        }
        /// <summary>
        /// Reloads the threshold editor only when a type is chosen and the mode is Sensor.Fire.
        /// cmbMode.SelectedValue is turned into a string and parsed, so a non-numeric value throws
        /// FormatException.
        /// </summary>
        private void ckbCorrelationTypeB_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedValue.ToString() != "0")
            {
                if (Convert.ToByte(cmbMode.SelectedValue.ToString()) == (byte)AnchiseEnums.Sensor.Fire) SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbMode.SelectedValue), true);
            }
        }

        /// <summary>
        /// Runs pollaPoint without setting any shared state here first.
        /// </summary>
        private void btnRealtime_Click(object sender, EventArgs e)
        {
            pollaPoint();
        }
    }
}
