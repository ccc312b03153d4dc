/*
 * Fills sensitivity and type combo boxes for the gas settings, copies the common-line editing
 * controls back into a T_CommonLinePrg structure, and counts the entries of a group chain.
 * SetMoreInfoGas offers the values 0 to 15, and SetGasSensitivity handles exactly that range of
 * MoreInfo values when it rescales the stored sensitivities. SetGasSensitivity and CaricaNumGruppi
 * read the shared _Ram_Globale tree through the indices held in _A. FormToStruct does not use
 * those indices for _MyCommnL, which it writes by ref. It does use them to write extra flag fields
 * straight into the global device entry when _tipoCline is 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : System.Windows.Forms.UserControl
    {
        #region Variabili

        /// <summary>
        /// Rebuilds the choice list of cmb and rescales the two stored sensitivities into
        /// nudEWSensitivity and nudEW2Sensitivity, according to MoreInfo. A MoreInfo above 15
        /// matches no case: the list stays empty and the spinners are left as they were, but cmb is
        /// still bound and enabled.
        /// </summary>
        public void SetGasSensitivity(ref ComboBox cmb, byte MoreInfo)
        {
            // Both columns are typed as strings, so the numbers are stored as text and the bound
            // SelectedValue comes back as a string.
            DataSet dts = new DataSet();
            dts.Tables.Add("Table0");
            DataColumn col0 = new DataColumn("Etichetta", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Valore", System.Type.GetType("System.String"));

            dts.Tables[0].Columns.Add(col0);
            dts.Tables[0].Columns.Add(col2);

            // Each group of MoreInfo values picks three things: how many list entries to build,
            // the spinner maximum, and the factor applied to the stored raw value.
            switch (MoreInfo)
            {
                case 0:
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:

                    for (int i = 0; i < 101; i++)
                    {
                        DataRow dr = dts.Tables[0].NewRow();
                        dr = dts.Tables[0].NewRow();
                        dr["Etichetta"] = i.ToString();
                        dr["Valore"] = i.ToString();
                        dts.Tables[0].Rows.Add(dr);
                    }
                    // Maximum is set before Value because NumericUpDown throws
                    // ArgumentOutOfRangeException for a Value above Maximum. Example: a stored
                    // EWSensitivity of 128 gives 128 × 0.39 = 49.92.
                    nudEWSensitivity.Maximum = 100;
                    nudEW2Sensitivity.Maximum = 100;
                    nudEWSensitivity.Value = Convert.ToDecimal(Convert.ToDouble(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity) * 0.39));
                    nudEW2Sensitivity.Value = Convert.ToDecimal(Convert.ToDouble(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity) * 0.39));
                    break;
                case 3:
                case 7:
                    // Builds 501 entries, from 0 to 500.
                    for (int i = 0; i < 501; i++)
                    {
                        DataRow dr = dts.Tables[0].NewRow();
                        dr = dts.Tables[0].NewRow();
                        dr["Etichetta"] = i.ToString();
                        dr["Valore"] = i.ToString();
                        dts.Tables[0].Rows.Add(dr);
                    }
                    // The factor here is 2, so a stored value of 100 shows as 200. A raw value
                    // above 250 would exceed the 500 maximum, and the Value setter would throw.
                    nudEWSensitivity.Maximum = 500;
                    nudEW2Sensitivity.Maximum = 500;
                    nudEWSensitivity.Value = Convert.ToDecimal(Convert.ToDouble(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity) * 2));
                    nudEW2Sensitivity.Value = Convert.ToDecimal(Convert.ToDouble(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity) * 2));
                    break;
                case 8:
                    for (int i = 0; i < 2001; i++)
                    {
                        DataRow dr = dts.Tables[0].NewRow();
                        dr = dts.Tables[0].NewRow();
                        dr["Etichetta"] = i.ToString();
                        dr["Valore"] = i.ToString();
                        dts.Tables[0].Rows.Add(dr);
                    }
                    // The factor here is 8, so a stored value of 100 shows as 800. The 2000
                    // maximum covers raw values up to 250.
                    nudEWSensitivity.Maximum = 2000;
                    nudEW2Sensitivity.Maximum = 2000;
                    nudEWSensitivity.Value = Convert.ToDecimal(Convert.ToDouble(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity) * 8));
                    nudEW2Sensitivity.Value = Convert.ToDecimal(Convert.ToDouble(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity) * 8));
                    break;

                case 15:
                    // The loop runs from 40 to 200 and divides by ten, giving 161 entries from 4
                    // to 20 in steps of 0.1. Each double is converted to text when it is stored in
                    // the string columns.
                    for (double i = 40; i < 201; i++)
                    {
                        DataRow dr = dts.Tables[0].NewRow();
                        dr = dts.Tables[0].NewRow();
                        dr["Etichetta"] = (i / 10);
                        dr["Valore"] = (i / 10);
                        dts.Tables[0].Rows.Add(dr);
                    }
                    // Only this branch sets one decimal place and a 0.1 step. The stored value is
                    // divided by ten, so a raw 85 becomes 8.5.
                    nudEWSensitivity.Maximum = 20;
                    nudEW2Sensitivity.Maximum = 20;
                    nudEWSensitivity.DecimalPlaces = 1;
                    nudEW2Sensitivity.DecimalPlaces = 1;
                    nudEWSensitivity.Increment = Convert.ToDecimal(0.1);
                    nudEW2Sensitivity.Increment = Convert.ToDecimal(0.1);
                    nudEWSensitivity.Value = Convert.ToDecimal(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity) / 10);
                    nudEW2Sensitivity.Value = Convert.ToDecimal(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity) / 10);
                    break;
            }
            // Binding replaces any previous list; SelectedValue then yields the Valore text of the
            // chosen row.
            cmb.Enabled = true;
            cmb.DataSource = dts.Tables[0];
            cmb.DisplayMember = "Etichetta";
            cmb.ValueMember = "Valore";

        }
        /// <summary>
        /// Fills cmb with sixteen fixed entries whose values are "0" to "15". Each label is fetched
        /// with CercaStringa using 121 as the first argument and 174 plus the value as the third,
        /// so value "5" uses 179.
        /// </summary>
        public void SetMoreInfoGas(ref ComboBox cmb)
        {

            DataSet dts = new DataSet();
            dts.Tables.Add("Table0");
            DataColumn col0 = new DataColumn("Etichetta", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Valore", System.Type.GetType("System.String"));

            dts.Tables[0].Columns.Add(col0);
            dts.Tables[0].Columns.Add(col2);

            DataRow dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 174, true);
            dr["Valore"] = "0";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 175, true);
            dr["Valore"] = "1";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 176, true);
            dr["Valore"] = "2";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 177, true);
            dr["Valore"] = "3";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 178, true);
            dr["Valore"] = "4";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 179, true);
            dr["Valore"] = "5";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 180, true);
            dr["Valore"] = "6";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 181, true);
            dr["Valore"] = "7";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 182, true);
            dr["Valore"] = "8";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 183, true);
            dr["Valore"] = "9";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 184, true);
            dr["Valore"] = "10";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 185, true);
            dr["Valore"] = "11";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 186, true);
            dr["Valore"] = "12";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 187, true);
            dr["Valore"] = "13";
            dts.Tables[0].Rows.Add(dr);

            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 188, true);
            dr["Valore"] = "14";
            dts.Tables[0].Rows.Add(dr);

            // The last entry, value 15, matches the SetGasSensitivity case that switches the
            // spinners to the 4.0 to 20.0 decimal scale.
            dr = dts.Tables[0].NewRow();
            dr = dts.Tables[0].NewRow();
            dr["Etichetta"] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 189, true);
            dr["Valore"] = "15";
            dts.Tables[0].Rows.Add(dr);

            cmb.Enabled = true;
            cmb.DataSource = dts.Tables[0];
            cmb.DisplayMember = "Etichetta";
            cmb.ValueMember = "Valore";
        }
        #endregion

        #region Varie
        /// <summary>
        /// Writes the current control values into the caller's structure through ref, so each
        /// assignment lands in the caller's variable as soon as it runs. The outer catch swallows
        /// every exception: a failed conversion silently stops the remaining steps, and the fields
        /// already written keep their new values.
        /// </summary>
        public void FormToStruct(ref AnchiseGeneral.T_CommonLinePrg _MyCommnL)
        {
            try
            {
                // Convert.ToUInt16 and Convert.ToByte return 0 for a null object. Unguarded combos
                // like this one therefore write 0 when nothing is selected, while the null-checked
                // ones below keep the previous value.
                _MyCommnL.AssociatedAudioZone = Convert.ToUInt16(cmbAudioZone.SelectedValue);
                _MyCommnL.Flags.OutputLatched = ckbOutputLatched.Checked ? (byte)1 : (byte)0;
                _MyCommnL.Label = txtLabel.Text;
                byte result = 0;
                if (cmbZona.SelectedValue != null) _MyCommnL.Zona = Convert.ToUInt16(cmbZona.SelectedValue);
                if (cmbMode.SelectedValue != null) _MyCommnL.Mode = Convert.ToByte(cmbMode.SelectedValue);
                // The action IDs have their own try blocks, so a value that cannot be converted
                // skips only that field instead of aborting the rest of the copy.
                try
                {
                    if (cmbOnActionID.SelectedValue != null) _MyCommnL.OnActionID = Convert.ToUInt16(cmbOnActionID.SelectedValue);
                }
                catch (Exception)
                {
                }
                try
                {
                    if (cmbOffActionID.SelectedValue != null) _MyCommnL.OffActionID = Convert.ToUInt16(cmbOffActionID.SelectedValue);
                }
                catch (Exception)
                {
                }

                // Each flag passes its current value, a bit position and its checkbox state to
                // SetBit, and the result replaces the field. Positions 5, 6 and 7 recur across
                // different fields, so a position only has meaning within its own field.
                _MyCommnL.Flags.Unlatching = AnchiseFunction.SetBit(_MyCommnL.Flags.Unlatching, 5, ckbUnlatching.Checked);
                _MyCommnL.Flags.EvaluateAlert = AnchiseFunction.SetBit(_MyCommnL.Flags.EvaluateAlert, 6, ckbEvaluateAlert.Checked);
                _MyCommnL.Flags.UndisabledByZone = AnchiseFunction.SetBit(_MyCommnL.Flags.UndisabledByZone, 7, ckbUndisabledByZone.Checked);
                _MyCommnL.Flags.AlertToSupervise = AnchiseFunction.SetBit(_MyCommnL.Flags.AlertToSupervise, 5, ckbAlertToSupervise.Checked);
                _MyCommnL.Flags.Tacitabile = AnchiseFunction.SetBit(_MyCommnL.Flags.Tacitabile, 6, ckbTacitabile.Checked);
                _MyCommnL.Flags.LogOutActivation = AnchiseFunction.SetBit(_MyCommnL.Flags.LogOutActivation, 7, ckbLogOutActivation.Checked);
                _MyCommnL.Flags.PostResetFiltered = AnchiseFunction.SetBit(_MyCommnL.Flags.PostResetFiltered, 1, ckbPostResetFiltered.Checked);
                _MyCommnL.Flags.Filtered = AnchiseFunction.SetBit(_MyCommnL.Flags.Filtered, 2, ckbFiltered.Checked);
                _MyCommnL.Flags.UseVerify = AnchiseFunction.SetBit(_MyCommnL.Flags.UseVerify, 3, ckbUseVerify.Checked);
                _MyCommnL.Flags.NoSupervision = AnchiseFunction.SetBit(_MyCommnL.Flags.NoSupervision, 4, ckbNoSupervision.Checked);
                _MyCommnL.Flags.OutIgnoreReset = AnchiseFunction.SetBit(_MyCommnL.Flags.OutIgnoreReset, 5, ckbOutIgnoreReset.Checked);
                _MyCommnL.Flags.Inverted = AnchiseFunction.SetBit(_MyCommnL.Flags.Inverted, 6, ckbInverted.Checked);
                _MyCommnL.Flags.OutNoSupervision = AnchiseFunction.SetBit(_MyCommnL.Flags.OutNoSupervision, 7, ckbOutNoSupervision.Checked);
                // This block runs after the generic OutNoSupervision assignment. When the loop
                // Type is 4 and the stored CommonLinePrg.Type is 14, ckbNoSupervisionMimic
                // therefore decides bit 7 instead of ckbOutNoSupervision. The test reads the
                // global device entry, not _MyCommnL.
                try
                {
                    if (_tipoCline == 0)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                        { //enable del bit "Disable mimics output"
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 14)
                            {
                                _MyCommnL.Flags.OutNoSupervision = AnchiseFunction.SetBit(_MyCommnL.Flags.OutNoSupervision, 7, ckbNoSupervisionMimic.Checked);
                            }
                        }
                    }
                        
                }
                catch (Exception)
                {
                }

                // NumericUpDown values are decimals. Convert rounds them to the nearest integer
                // and throws OverflowException outside the target range, which the outer catch
                // turns into a silent stop.
                _MyCommnL.Endurance = Convert.ToUInt16(nudEndurance.Value);
                _MyCommnL.Delay = Convert.ToUInt16(nudDelay.Value);
                _MyCommnL.FilterTime = Convert.ToByte(nudFilterTime.Value);
                _MyCommnL.Verification_OFF_Time = Convert.ToByte(nudVericationOffTime.Value);
                _MyCommnL.Verification_Check_time = Convert.ToUInt16(nudVericationChekTime.Value);
                if (cmbOutputType.SelectedValue != null) _MyCommnL.OutputType = Convert.ToByte(cmbOutputType.SelectedValue);

                // There is no null check here, so with no selection PreactiveMode becomes 0.
                _MyCommnL.Flags.PreactiveMode = Convert.ToByte(cmbPreactiveMode.SelectedValue);

                // Each of the four signal combos holds a two-bit choice. The target field is
                // cleared, then bits 0 and 1 of the choice are copied into a bit pair of its own:
                // standby uses bits 0–1, EW bits 2–3, Preal bits 4–5 and All bits 6–7.
                result = 0; result = Convert.ToByte(cmbSigForStdby.SelectedValue);
                _MyCommnL.Output.OutputSignals.ByBit.SigForStdby = 0;
                if (AnchiseFunction.IsBitSet(result, 0)) _MyCommnL.Output.OutputSignals.ByBit.SigForStdby = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby, 0, true);
                if (AnchiseFunction.IsBitSet(result, 1)) _MyCommnL.Output.OutputSignals.ByBit.SigForStdby = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby, 1, true);

                result = 0; result = Convert.ToByte(cmbSigForEW.SelectedValue);
                _MyCommnL.Output.OutputSignals.ByBit.SigForEW = 0;
                // Example: a cmbSigForEW value of 3 sets bits 2 and 3, giving 12, and a value of 2
                // gives 8. Any bits of the choice above bit 1 are dropped.
                if (AnchiseFunction.IsBitSet(result, 0)) _MyCommnL.Output.OutputSignals.ByBit.SigForEW = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 2, true);
                if (AnchiseFunction.IsBitSet(result, 1)) _MyCommnL.Output.OutputSignals.ByBit.SigForEW = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 3, true);
                result = 0; result = Convert.ToByte(cmbSigForPreal.SelectedValue);
                _MyCommnL.Output.OutputSignals.ByBit.SigForPreal = 0;
                if (AnchiseFunction.IsBitSet(result, 0)) _MyCommnL.Output.OutputSignals.ByBit.SigForPreal = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 4, true);
                if (AnchiseFunction.IsBitSet(result, 1)) _MyCommnL.Output.OutputSignals.ByBit.SigForPreal = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 5, true);

                result = 0; result = Convert.ToByte(cmbSigForAll.SelectedValue);
                _MyCommnL.Output.OutputSignals.ByBit.SigForAll = 0;
                if (AnchiseFunction.IsBitSet(result, 0)) _MyCommnL.Output.OutputSignals.ByBit.SigForAll = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 6, true);
                if (AnchiseFunction.IsBitSet(result, 1)) _MyCommnL.Output.OutputSignals.ByBit.SigForAll = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 7, true);

                // The list position itself is the mode, because this reads SelectedIndex rather
                // than SelectedValue; index 2 sets only bit 3, giving 8. With no selection the
                // index is -1, Convert.ToByte throws, and the outer catch skips the global flag
                // block below.
                result = 0;
                result= Convert.ToByte(cmbOutDisableMode.SelectedIndex);
                _MyCommnL.Flags.OutDisableMode = 0;
                if (AnchiseFunction.IsBitSet(result, 0)) _MyCommnL.Flags.OutDisableMode = AnchiseFunction.SetBit(_MyCommnL.Flags.OutDisableMode, 2, true);
                if (AnchiseFunction.IsBitSet(result, 1)) _MyCommnL.Flags.OutDisableMode = AnchiseFunction.SetBit(_MyCommnL.Flags.OutDisableMode, 3, true);

                // For _tipoCline 0, six output flags are written straight into the global device
                // entry rather than into _MyCommnL. They are cleared first, so an unchecked box
                // leaves 0.
                if (_tipoCline == 0)
                {
                    //Nodo loop livello
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.OutputLatched = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowVolume = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowLight = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IndicateSilenced = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.NotSynchronized = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.NonFireFault = 0;

                    // Each checked box stores its own power of two in its own field: 1, 2, 4, 8,
                    // 16 and 64, with 32 not used here.
                    if (ckbOutputLatched.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.OutputLatched = 1;
                    if (ckbLowVolume.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowVolume = 2;
                    if (ckbLowLight.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.LowLight = 4;
                    if (ckbIndicateSilenced.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IndicateSilenced = 8;
                    if (ckbNotSynchronized.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.NotSynchronized = 16;
                    if (ckbNonFireFault.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.NonFireFault = 64;

                }
            }
            #region Eccezioni
            catch (Exception)
            {

            }
            #endregion
        }

        /// <summary>
        /// Counts the groups in a chain inside the node's GrupList, starting at index id and
        /// following NextGroup until the value 65535 ends the chain. Example: id 3,
        /// GrupList[3].NextGroup 7 and GrupList[7].NextGroup 65535 give 2; an id of 65535 gives 0.
        /// </summary>
        public int CaricaNumGruppi(int id)
        {
            bool esci = true;
            int tgroup = id;
            int cicli = 0;
            int numerogruppi = 0;
            while (esci)
            {
                if (tgroup != 65535)
                {
                    int kk = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[tgroup].GroupId;
                    numerogruppi++;
                    tgroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[tgroup].NextGroup;
                }
                else
                    esci = false;
                // The counter caps the walk at 10000 iterations, so a chain whose NextGroup links
                // loop back still returns, with a count of at most 10000.
                cicli++;
                if (cicli >= 10000)
                    esci = false;
            }
            return numerogruppi;
        }
        #endregion
    }
}
