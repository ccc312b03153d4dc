/*
 * Copies a terminal line's programming between three records (common line, zone, new IO) and the
 * controls of this user control. StructToForm fills checkboxes, combo boxes and numeric fields
 * from the records, and FormToStruct writes the controls back into the same records passed by
 * reference. Two helpers bind fixed index/text tables to combo boxes, with the texts taken from
 * the global string table. CaricaNumGruppi walks a chain of groups in the global RAM image to pick
 * the icon of the group view buttons. LoadT is true while StructToForm assigns control values and
 * false afterwards. Several two-bit settings sit at different bit positions in the record but
 * appear in their combo as a value from 0 to 3, and the two copy methods shift them in opposite
 * directions.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {

        /// <summary>
        /// Builds an eight-row table with string keys "0" to "7" and binds it to the given combo
        /// box. Each row's text comes from the global string table, using the same first two
        /// arguments and consecutive third arguments 129 to 136. Because the key column is the
        /// ValueMember, SelectedValue is a string, so callers assign it with Convert.ToString, for
        /// example "3", and read it back with Convert.ToByte.
        /// </summary>
        private void RiempiComboTerminalCommands_T_TerminalCommands(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();

            // The DataSet is new, so the unnamed table added here is always Tables[0], which every
            // later line indexes.
            ds.Tables.Add();
            DataColumn dblI = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dblD = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dblI);
            ds.Tables[0].Columns.Add(dblD);

            object[] objI = new object[2];

            objI = new object[2];
            objI[0] = "0";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 129, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "1";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 130, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "2";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 131, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "3";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 132, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "4";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 133, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "5";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 134, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "6";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 135, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "7";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 136, true);
            ds.Tables[0].Rows.Add(objI);
            


            // Binding the DataTable makes each row an item. With ValueMember set to Indice,
            // SelectedValue returns the key column and not the row.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Uses the same pattern as the terminal-commands combo but with three rows, keys "0" to
        /// "2" and texts 140 to 142. StructToForm also reuses text 140 as the fallback caption of
        /// the unit label.
        /// </summary>
        private void RiempiComboUnit(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();
            DataColumn dblI = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dblD = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dblI);
            ds.Tables[0].Columns.Add(dblD);

            object[] objI = new object[2];

            objI = new object[2];
            objI[0] = "0";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 140, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "1";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 141, true);
            ds.Tables[0].Rows.Add(objI);

            objI = new object[2];
            objI[0] = "2";
            objI[1] = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 142, true);
            ds.Tables[0].Rows.Add(objI);

            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Counts the groups in a linked chain inside the global RAM image for the cluster and node
        /// chosen by _A[0] and _A[1]. It starts at id and follows NextGroup until it reaches
        /// 0xFFFF. Example: id 5 with NextGroup 9, whose NextGroup is 0xFFFF, returns 2, and an id
        /// of 0xFFFF returns 0. The pass counter stops the walk after 10000 passes, so a chain that
        /// never reaches 0xFFFF still ends, and its count is then at most 10000.
        /// </summary>
        public int CaricaNumGruppi(int id)
        {
            bool control = true;
            int id_GroupName = id;
            int valori = 0;
            int elementiTrovati = 0;
            while (control)
            {
                // 0xFFFF ends the chain. Any other value indexes GrupList directly, so an id past
                // the end of the array throws to the caller.
                if (id_GroupName != 0xffff)
                {
                    T_GroupList ggs = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[id_GroupName];
                    int  val = ggs.GroupId;
                    elementiTrovati = elementiTrovati + 1;
                    id_GroupName = ggs.NextGroup;

                }
                else
                {
                    control = false;
                }
                // Counts every pass, including the final pass that only sees the terminator.
                valori = valori + 1;
                if (valori >= 10000)
                {
                    control = false;
                }
            }
            return elementiTrovati;
        }


        /// <summary>
        /// Fills the controls from the three records, and the order of steps matters. cmbMode is
        /// set and its committed handler run before the command-mode, terminal-command and
        /// threshold parts, because those branches read cmbMode.SelectedValue back. Any exception
        /// shows a message box and leaves the remaining controls as they were. LoadT is cleared
        /// both inside the try and after the catch.
        /// </summary>
        public void StructToForm(T_CommonLineMicroPrg _MyCommnL, T_ZonaMicroPrg Zone, T_NewIOPrg NewIOPrg)
        {
            try
            {
                // An indiceCommonline of -1 locks the type combo. The same field also gates the
                // threshold refresh near the end, which runs only for values of 0 or more.
                if (indiceCommonline == -1)
                    cmbType.Enabled = false;
                else
                    cmbType.Enabled = true;

                LoadT = true;
                cmbAudioZone.SelectedValue = Convert.ToString(_MyCommnL.AssociatedAudioZone);

                cmbOnActionID.SelectedValue = Convert.ToString(_MyCommnL.OnActionID); //id action
                cmbOffActionID.SelectedValue = Convert.ToString(_MyCommnL.OffActionID);//id action

                // OutputLatched is compared as a whole byte with 1. The other flags below test
                // only bit 0.
                ckbOutputLatched.Checked = (_MyCommnL.Flags.OutputLatched==1);

                txtLabel.Text = _MyCommnL.Label;
                cmbMode.SelectedValue = Convert.ToString(_MyCommnL.Mode);
                // SelectionChangeCommitted is raised only by a user's choice, not by assigning
                // SelectedValue from code. The handler is therefore called directly so the
                // controls that depend on the mode follow the loaded value.
                cmbMode_SelectionChangeCommitted(cmbMode, System.EventArgs.Empty);           
                // lbit is reused for each two-bit setting further down.
                byte lbit;

                // When the level check on the current user returns true, the raw group ids are
                // shown as editable text. Otherwise the text boxes and edit buttons are hidden,
                // and view buttons are shown with an icon based on how many groups each chain
                // holds.
                if ( AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser) )
                {
                    txtInputGroups.Text = Convert.ToString(_MyCommnL.InputGroups);
                    txtOutputGroups.Text = Convert.ToString(_MyCommnL.OutputGroup);
                }
                else
                {
                    txtInputGroups.Visible = false;
                    txtOutputGroups.Visible = false;
                    btnGroupIn.Visible = false;
                    btnGroupOut.Visible = false;
                    btnViewInG.Visible = true;
                    btnViewOutG.Visible = true;

                    // Icon 0 means no groups, 1 means exactly one, and 2 means two or more. For
                    // example, a chain of three groups gives ImageIndex 2.
                    int elementiTrovati =  CaricaNumGruppi(_MyCommnL.InputGroups);
                    if (elementiTrovati == 0)
                        btnViewInG.ImageIndex = 0;
                    else if (elementiTrovati == 1)
                        btnViewInG.ImageIndex = 1;
                    else if(elementiTrovati>0)
                        btnViewInG.ImageIndex = 2;

                    elementiTrovati = CaricaNumGruppi(_MyCommnL.OutputGroup);
                    if (elementiTrovati == 0)
                        btnViewOutG.ImageIndex = 0;
                    else if (elementiTrovati == 1)
                        btnViewOutG.ImageIndex = 1;
                    else if (elementiTrovati > 0)
                        btnViewOutG.ImageIndex = 2;

                }
      

                // Each of these flag bytes is shown from bit 0 only. FormToStruct also writes back
                // only bit 0, so the other bits of each byte are kept.
                ckbUnlatching.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Unlatching, 0); // box 242-243
                ckbEvaluateAlert.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.EvaluateAlert, 0);

                ckbAlertToSupervise.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.AlertToSupervise, 0);

                if ((ckbEvaluateAlert.Checked == true) || (ckbAlertToSupervise.Checked == true))
                {
                    bool PrevChecked = false;
                    PrevChecked = ckbEvaluateAlert.Checked;
                    if (ckbAlertToSupervise.Checked == true)
                        PrevChecked = ckbAlertToSupervise.Checked;
                }
                else
                {
                    bool PrevChecked = false;
                    PrevChecked = ckbEvaluateAlert.Checked;
                    if (ckbAlertToSupervise.Checked == true)
                        PrevChecked = ckbEvaluateAlert.Checked;
                }



                ckbTacitabile.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Tacitabile, 0); // box 229-231

                ckbLogOutActivation.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.LogOutActivation, 0);

                ckbPostResetFiltered.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.PostResetFiltered, 0); // box 244-245
                ckbFiltered.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Filtered, 0);
                ckbUseVerify.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.UseVerify, 0);
                ckbNoSupervision.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.NoSupervision, 0);

                ckbInverted.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.Inverted, 0);

                // Two checkboxes, one for input and one for output, show the same NoSupervision
                // bit. FormToStruct chooses which one to write back based on cmbType.
                ckbOutNoSupervision.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.NoSupervision, 0);

                ckbNoPullUp.Checked = AnchiseFunction.IsBitSet(_MyCommnL.Flags.NoPullup, 0);


                // An Endurance of 0xFFFF leaves the impulse checkbox unchecked and hides the
                // endurance field and its label. Any other value checks the box and shows both.
                ckbImpulsiva.Checked = !(_MyCommnL.Endurance == 0xFFFF);
                // NumericUpDown.Value throws if the value falls outside the control's Minimum and
                // Maximum. Here that ends the load in the catch, so the controls after this one
                // keep their previous contents.
                nudEndurance.Value = Convert.ToDecimal(_MyCommnL.Endurance);
                lblEndurance.Visible = ckbImpulsiva.Checked;
                nudEndurance.Visible = ckbImpulsiva.Checked;

                nudDelay.Value = Convert.ToDecimal(_MyCommnL.Delay);
                nudFilterTime.Value = Convert.ToDecimal(_MyCommnL.FilterTime);

                // The verification time fields are enabled only while UseVerify is set. Their
                // values are still loaded below, so they survive a round trip even while disabled.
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

                // The filter time is editable when either Filtered or PostResetFiltered is set.
                if ((ckbFiltered.Checked == true) || (ckbPostResetFiltered.Checked == true))
                {
                    lblFilterTime.Enabled = true;
                    nudFilterTime.Enabled = true;
                }
                else
                {
                    lblFilterTime.Enabled = false;
                    nudFilterTime.Enabled = false;
                }


                nudVericationOffTime.Value = Convert.ToDecimal(_MyCommnL.Verification_OFF_Time);
                nudVericationChekTime.Value = Convert.ToDecimal(_MyCommnL.Verification_Check_time);
                cmbPreactiveMode.SelectedValue = Convert.ToString(_MyCommnL.Flags.PreactiveMode);



                // Builds a 0 to 3 combo value from two record bits. Standby uses record bits 0 and
                // 1, early warning uses bits 2 and 3, prealarm uses bits 4 and 5, and "all" uses
                // bits 6 and 7. For example, SigForEW = 0x08 has bit 3 set, so lbit = 2 and the
                // combo key is "2".
                lbit = 0;
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby,0))
                    lbit = AnchiseFunction.SetBit(lbit,0, true); // box 234-235
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby,1))
                    lbit = AnchiseFunction.SetBit(lbit,1, true);
                cmbSigForStdby.SelectedValue = Convert.ToString(lbit);

                lbit = 0;
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 2))
                    lbit = AnchiseFunction.SetBit(lbit, 0, true); // box 236-237
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 3))
                    lbit = AnchiseFunction.SetBit(lbit, 1, true);
                cmbSigForEW.SelectedValue = Convert.ToString(lbit);

                lbit = 0;
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 4))
                    lbit = AnchiseFunction.SetBit(lbit, 0, true); // box 238-239
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 5))
                    lbit = AnchiseFunction.SetBit(lbit, 1, true);
                cmbSigForPreal.SelectedValue = Convert.ToString(lbit);

                lbit = 0;
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 6))
                    lbit = AnchiseFunction.SetBit(lbit, 0, true); // box 240-241
                if (AnchiseFunction.IsBitSet(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 7))
                    lbit = AnchiseFunction.SetBit(lbit, 1, true);
                cmbSigForAll.SelectedValue = Convert.ToString(lbit);

                // OutDisableMode bits 0 and 1 give a number from 0 to 3. That number is used as
                // SelectedIndex, not as a key, so it must match the item order. An index past the
                // last item throws.
                lbit = 0;
                if (AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutDisableMode, 0))
                    lbit = AnchiseFunction.SetBit(lbit, 0, true);

                if (AnchiseFunction.IsBitSet(_MyCommnL.Flags.OutDisableMode, 1))
                    lbit = AnchiseFunction.SetBit(lbit, 1, true);
                cmbOutDisableMode.SelectedIndex = lbit;

                nudPreAlarmTime.Value = Convert.ToDecimal(Zone.PreAlarmTime);
                nudRecognizeTime.Value = Convert.ToDecimal(Zone.RecognizeTime);
                nudResetTime.Value = Convert.ToDecimal(NewIOPrg.ResetTime);

                // Convert.ToBoolean on a byte is true for any nonzero value, while FormToStruct
                // writes back 1 or 0. For example, a stored 2 shows as checked and is saved as 1.
                ckbCorrelationTypeB.Checked = Convert.ToBoolean(Zone.Flags.CorrelationTypeB);
                ckbStandardOxygen.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.StandardOxygen);
                ckbShortAsActive.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.ShortAsActive);
                ckbDetectCallPoint.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.DetectCallPoint);
                ckbDetectMissing.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.DetectMissing);
                ckbSwapAlarm.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.SwapAlarmQuietRange);
                ckbUnlatchingPrealarm.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.UnlatchingPrealarm);
                ckbResetMonitor.Checked = Convert.ToBoolean(NewIOPrg.InputOptionMicro.ResetMonitor);


                cmbCmdMode.SelectedValue = Convert.ToString(NewIOPrg.CmdMode.TerminalCommandsMode);
                // Convert.ToByte of a null SelectedValue gives 0, so an empty mode selection takes
                // none of these branches. The command-mode handler runs for mode 5 and for modes
                // 10 and above. Mode 6 and every other mode leave the dependent controls as the
                // mode handler set them.
                if (Convert.ToByte(cmbMode.SelectedValue) == 5)
                {
                    cmbCmdMode_SelectionChangeCommitted(cmbCmdMode, System.EventArgs.Empty);
                }
                else if (Convert.ToByte(cmbMode.SelectedValue) == 6)
                {

                }
                else if (Convert.ToByte(cmbMode.SelectedValue) >= 10)
                {
                    cmbCmdMode_SelectionChangeCommitted(cmbCmdMode, System.EventArgs.Empty);
                }


                // The terminal-command handler runs for every mode, after its combo has been given
                // the record's value.
                cmbTerminalCommands.SelectedValue = Convert.ToString(NewIOPrg.TermCmd.TerminalCommands);
                cmbTerminalCommands_SelectionChangeCommitted(cmbTerminalCommands, System.EventArgs.Empty);

                ckbAlarm.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Alarm);
                ckbPreAlarm.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Prealarm);
                ckbEarlyWarning.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.EarlyWarning);
                ckbFault.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Fault);
                ckbDisabled.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Disabled);
                ckbDay.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Day);
                ckbMonitor.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Monitor);
                ckbSupervision.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Supervision);
                ckbGasAlarm.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.GasAlarm);
                ckbMains.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Mains);
                ckbSounder.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Sounder);
                ckbDialler.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Dialler);
                ckbFaultDialler.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.FaultDialler);
                ckbReleSignal.Checked = Convert.ToBoolean(NewIOPrg.SignalMask.Rele);

                cmbUnit.SelectedValue = Convert.ToString(NewIOPrg.Current.Unit);
                nudMaxValue.Value = Convert.ToDecimal(NewIOPrg.Current.MaxValue);
                nudMinValue.Value = Convert.ToDecimal(NewIOPrg.Current.MinValue);

         #region  Soglie
            
                
                // LoadT is cleared before the threshold calls, so they run with it false.
                LoadT = false;

                if (indiceCommonline >= 0)
                {
                    // For a valid common-line index, the thresholds for the current mode are first
                    // pushed into the form and then read back through Soglie_ToStruct, both calls
                    // passing true.
                    SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbMode.SelectedValue), true);
                    Soglie_ToStruct(Convert.ToByte(cmbMode.SelectedValue), true);
                }

                // The unit caption copies the combo's display text. A text containing "System",
                // such as a row's type name shown by a bound combo whose display member does not
                // apply, is replaced with string 140.
                lblNoGasScale.Text = cmbUnit.Text;
                if (lblNoGasScale.Text.Contains("System") == true)
                    lblNoGasScale.Text = StringheFunct.CercaStringa(519, _DatiGlobali.StringheGlobali, 140, true);

                // The gas scale caption is fixed to microamperes whatever the unit combo holds.
                lblGasScale.Text = "µA";
                
                #endregion    
            }
            catch (System.Exception tex)
            {
                // The method name is appended directly to the exception text, with no separator.
                MessageBox.Show(tex.Message + "StructToForm");
            }
            // LoadT is also cleared here, so it is false even after an exception.
            LoadT = false;
        }

        /// <summary>
        /// Writes the controls back into the three records passed by reference. The outer catch
        /// swallows any exception without a message, so a failure partway through leaves the fields
        /// already written changed and the rest untouched. The action ids have their own try
        /// blocks, so a bad action id skips only that field.
        /// </summary>
        public void FormToStruct(ref T_CommonLineMicroPrg _MyCommnL, ref T_ZonaMicroPrg Zone, ref T_NewIOPrg NewIOPrg)
        {
            try
            {
                _MyCommnL.AssociatedAudioZone = Convert.ToUInt16(cmbAudioZone.SelectedValue); //box 80-81

                // Convert.ToByte of a bool gives 1 or 0.
                _MyCommnL.Flags.OutputLatched = Convert.ToByte( ckbOutputLatched.Checked ); //box mem di uscita

                _MyCommnL.Label = txtLabel.Text;

                byte tbit = 0;
                // With no mode selected, Mode keeps its previous value instead of becoming 0.
                if (cmbMode.SelectedValue != null)
                    _MyCommnL.Mode = Convert.ToByte(cmbMode.SelectedValue);

                #region Parametri Lettura AZIONE

                try
                {
                    // A value that cannot be converted, for example one above 65535, is caught
                    // here, so only OnActionID stays unchanged and the rest of the write
                    // continues.
                    if (cmbOnActionID.SelectedValue != null)
                        _MyCommnL.OnActionID = Convert.ToUInt16(cmbOnActionID.SelectedValue);
                }
                catch (System.Exception)
                {
                }
                try
                {
                    if (cmbOffActionID.SelectedValue != null)
                        _MyCommnL.OffActionID = Convert.ToUInt16(cmbOffActionID.SelectedValue);
                }
                catch (System.Exception)
                {
                }
              

                #endregion               
                #region  LED - Box

                // SetBit changes only bit 0 of each flag byte and leaves its other bits as loaded.
                _MyCommnL.Flags.Unlatching = AnchiseFunction.SetBit(_MyCommnL.Flags.Unlatching, 0, ckbUnlatching.Checked);    // box 242-243
                _MyCommnL.Flags.EvaluateAlert = AnchiseFunction.SetBit(_MyCommnL.Flags.EvaluateAlert, 0, ckbEvaluateAlert.Checked);
                _MyCommnL.Flags.AlertToSupervise = AnchiseFunction.SetBit(_MyCommnL.Flags.AlertToSupervise, 0, ckbAlertToSupervise.Checked); //box 242-243
             #endregion
            _MyCommnL.Flags.Tacitabile = AnchiseFunction.SetBit(_MyCommnL.Flags.Tacitabile, 0, ckbTacitabile.Checked); // box 229-231
            _MyCommnL.Flags.LogOutActivation = AnchiseFunction.SetBit(_MyCommnL.Flags.LogOutActivation, 0, ckbLogOutActivation.Checked);
            
            _MyCommnL.Flags.PostResetFiltered = AnchiseFunction.SetBit(_MyCommnL.Flags.PostResetFiltered, 0, ckbPostResetFiltered.Checked); // box  244-245
            _MyCommnL.Flags.Filtered = AnchiseFunction.SetBit(_MyCommnL.Flags.Filtered, 0, ckbFiltered.Checked);
            _MyCommnL.Flags.UseVerify = AnchiseFunction.SetBit(_MyCommnL.Flags.UseVerify, 0, ckbUseVerify.Checked);
                // A type key of "2" takes NoSupervision from the output checkbox, and any other
                // type takes it from the input checkbox. A null cmbType.SelectedValue throws here
                // and skips every later field.
                if (cmbType.SelectedValue.ToString() != "2")
                _MyCommnL.Flags.NoSupervision = AnchiseFunction.SetBit(_MyCommnL.Flags.NoSupervision, 0, ckbNoSupervision.Checked);
                else
                    _MyCommnL.Flags.NoSupervision = AnchiseFunction.SetBit(_MyCommnL.Flags.NoSupervision, 0, ckbOutNoSupervision.Checked);

                _MyCommnL.Flags.Inverted = AnchiseFunction.SetBit(_MyCommnL.Flags.Inverted, 0, ckbInverted.Checked);
            _MyCommnL.Flags.NoPullup = AnchiseFunction.SetBit(_MyCommnL.Flags.NoPullup, 0, ckbNoPullUp.Checked);
                // The numeric fields are narrowed to the widths of the record fields. FilterTime
                // and Verification_OFF_Time become bytes, so a control value above 255 throws an
                // OverflowException and stops the rest of the write.
                _MyCommnL.Endurance = Convert.ToUInt16(nudEndurance.Value);

                _MyCommnL.Delay = Convert.ToUInt16(nudDelay.Value);

                _MyCommnL.FilterTime = Convert.ToByte(nudFilterTime.Value);
                _MyCommnL.Verification_OFF_Time = Convert.ToByte(nudVericationOffTime.Value);
                _MyCommnL.Verification_Check_time = Convert.ToUInt16(nudVericationChekTime.Value);


                _MyCommnL.Flags.PreactiveMode = Convert.ToByte(cmbPreactiveMode.SelectedValue);
                 
                  tbit = 0;                  
                  // Reverses the load mapping. Each field is cleared first, then combo bits 0 and
                  // 1 are set at that field's own record positions, so only the chosen bits
                  // remain.
                  tbit = Convert.ToByte(cmbSigForStdby.SelectedValue);
                    _MyCommnL.Output.OutputSignals.ByBit.SigForStdby = 0;
                    if (AnchiseFunction.IsBitSet(tbit, 0))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForStdby = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby, 0, true); // box 234-235
                    if (AnchiseFunction.IsBitSet(tbit, 1))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForStdby = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForStdby, 1, true);
                tbit = 0;
                // For early warning, combo bits 0 and 1 go to record bits 2 and 3. For example,
                // key "3" gives 0x0C.
                tbit = Convert.ToByte(cmbSigForEW.SelectedValue);
                    _MyCommnL.Output.OutputSignals.ByBit.SigForEW = 0;
                    if (AnchiseFunction.IsBitSet(tbit, 0))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForEW = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 2, true); // box 236-237
                    if (AnchiseFunction.IsBitSet(tbit, 1))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForEW = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForEW, 3, true);
                tbit = 0;
                // For prealarm, combo bits 0 and 1 go to record bits 4 and 5. For example, key "1"
                // gives 0x10.
                tbit = Convert.ToByte(cmbSigForPreal.SelectedValue);
                    _MyCommnL.Output.OutputSignals.ByBit.SigForPreal = 0;
                    if (AnchiseFunction.IsBitSet(tbit, 0))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForPreal = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 4, true); // box 238-239
                    if (AnchiseFunction.IsBitSet(tbit, 1))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForPreal = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForPreal, 5, true);
                    tbit = 0;
                    // For "all", combo bits 0 and 1 go to record bits 6 and 7. For example, key
                    // "2" gives 0x80.
                    tbit = Convert.ToByte(cmbSigForAll.SelectedValue);
                    _MyCommnL.Output.OutputSignals.ByBit.SigForAll = 0;
                    if (AnchiseFunction.IsBitSet(tbit, 0))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForAll = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 6, true); // box 240-241
                    if (AnchiseFunction.IsBitSet(tbit, 1))
                        _MyCommnL.Output.OutputSignals.ByBit.SigForAll = AnchiseFunction.SetBit(_MyCommnL.Output.OutputSignals.ByBit.SigForAll, 7, true);
                    tbit = 0;
                    // The selected index is used, not a key. With no selection the index is -1,
                    // and Convert.ToByte(-1) throws an OverflowException that ends the write.
                    tbit = Convert.ToByte(cmbOutDisableMode.SelectedIndex);
                    _MyCommnL.Flags.OutDisableMode = 0;

                    if (AnchiseFunction.IsBitSet(tbit, 0))
                        _MyCommnL.Flags.OutDisableMode  = AnchiseFunction.SetBit(_MyCommnL.Flags.OutDisableMode, 0,true);
                                                                   
                 
                    if (AnchiseFunction.IsBitSet(tbit, 1))
                        _MyCommnL.Flags.OutDisableMode  = AnchiseFunction.SetBit(_MyCommnL.Flags.OutDisableMode,1, true);

                _MyCommnL.Flags.OutputLatched = 0;
                    if (ckbOutputLatched.Checked )
                        _MyCommnL.Flags.OutputLatched = 0x01;

                    // The zone times and the IO reset time are narrowed to UInt16, and the zone
                    // correlation flag becomes 1 or 0.
                    Zone.PreAlarmTime = Convert.ToUInt16(nudPreAlarmTime.Value);
                    Zone.RecognizeTime = Convert.ToUInt16(nudRecognizeTime.Value);
                    NewIOPrg.ResetTime = Convert.ToUInt16(nudResetTime.Value);
                    Zone.Flags.CorrelationTypeB = Convert.ToByte(ckbCorrelationTypeB.Checked);

                    NewIOPrg.InputOptionMicro.StandardOxygen = Convert.ToByte(ckbStandardOxygen.Checked);
                    NewIOPrg.InputOptionMicro.ShortAsActive = Convert.ToByte(ckbShortAsActive.Checked);
                    NewIOPrg.InputOptionMicro.DetectCallPoint = Convert.ToByte(ckbDetectCallPoint.Checked);
                    NewIOPrg.InputOptionMicro.DetectMissing = Convert.ToByte(ckbDetectMissing.Checked);
                    NewIOPrg.InputOptionMicro.SwapAlarmQuietRange = Convert.ToByte(ckbSwapAlarm.Checked);
                    NewIOPrg.InputOptionMicro.UnlatchingPrealarm = Convert.ToByte(ckbUnlatchingPrealarm.Checked);
                    NewIOPrg.InputOptionMicro.ResetMonitor = Convert.ToByte(ckbResetMonitor.Checked);

                // A null selection leaves TerminalCommandsMode unchanged. The same applies to
                // TerminalCommands just below.
                if (cmbCmdMode.SelectedValue != null)
                    NewIOPrg.CmdMode.TerminalCommandsMode = Convert.ToByte(cmbCmdMode.SelectedValue);

                if (cmbTerminalCommands.SelectedValue != null)
                    NewIOPrg.TermCmd.TerminalCommands = Convert.ToByte(cmbTerminalCommands.SelectedValue);

                // Each signal mask entry is stored as 1 or 0 from its checkbox.
                NewIOPrg.SignalMask.Alarm = Convert.ToByte(ckbAlarm.Checked);
                NewIOPrg.SignalMask.Prealarm = Convert.ToByte(ckbPreAlarm.Checked);
                NewIOPrg.SignalMask.EarlyWarning = Convert.ToByte(ckbEarlyWarning.Checked);
                NewIOPrg.SignalMask.Fault = Convert.ToByte(ckbFault.Checked);
                NewIOPrg.SignalMask.Disabled = Convert.ToByte(ckbDisabled.Checked);
                NewIOPrg.SignalMask.Day = Convert.ToByte(ckbDay.Checked);
                NewIOPrg.SignalMask.Monitor = Convert.ToByte(ckbMonitor.Checked);
                NewIOPrg.SignalMask.Supervision = Convert.ToByte(ckbSupervision.Checked);
                NewIOPrg.SignalMask.GasAlarm = Convert.ToByte(ckbGasAlarm.Checked);
                NewIOPrg.SignalMask.Mains = Convert.ToByte(ckbMains.Checked);
                NewIOPrg.SignalMask.Sounder = Convert.ToByte(ckbSounder.Checked);
                NewIOPrg.SignalMask.Dialler = Convert.ToByte(ckbDialler.Checked);
                NewIOPrg.SignalMask.FaultDialler = Convert.ToByte(ckbFaultDialler.Checked);
                NewIOPrg.SignalMask.Rele = Convert.ToByte(ckbReleSignal.Checked);

                // Unless an exception has already stopped the write, a null unit selection is
                // stored as 0, because Convert.ToByte of null gives 0.
                NewIOPrg.Current.Unit = Convert.ToByte(cmbUnit.SelectedValue);
                NewIOPrg.Current.MaxValue = Convert.ToUInt16(nudMaxValue.Value);
                NewIOPrg.Current.MinValue = Convert.ToUInt16(nudMinValue.Value);

                #region WEB SERVER UC3

                // resetToggle is true only around the threshold write. Thresholds are written for
                // the mode just stored and with the current gas scale state, and then the gas
                // scale checkbox is set to checked.
                resetToggle = true;
                Soglie_ToStruct(_MyCommnL.Mode, ckbGasScale.Checked);

                ckbGasScale.Checked = true;
                resetToggle = false;
                #endregion
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the filter panel between shown and hidden on each click.
        /// </summary>
        private void btnFilterView_Click(object sender, EventArgs e)
        {
            if (pnlFilter.Visible == true)
                pnlFilter.Visible = false;
            else
                pnlFilter.Visible = true;

        }
    }
}
