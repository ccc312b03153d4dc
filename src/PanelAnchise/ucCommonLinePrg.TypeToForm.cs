/*
 * Copies a line's or loop device's stored programming from the _Ram_Globale tree into this
 * control's widgets, and copies the early-warning sensitivities back into the tree. _A selects the
 * entry: _A[0] indexes LanCluster, _A[1] Nodo, _A[3] the module, _A[4] LoopPrg and _A[5] the line
 * or device, while _A[2] is not read here. For loop devices, one method works out a class, fills
 * the type combo for the loop's type and calls helpers that set is_input_device and
 * is_output_device; it then folds those flags into the marged_ flags. Several methods first set
 * defaults or visibility and later overwrite them, so the last assignment in a method decides what
 * the form shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg: UserControl
    {

        /// <summary>
        /// Loads the stored type of a 16-IO module line into cmbType and runs the type handler
        /// once, so that controls which depend on the type match the loaded value.
        /// </summary>
        private void ImpostaTipo16IOToForm()
        {
            // The type is converted to a string because the combo's values are compared as
            // strings; a type that is not in the list leaves the selection unchanged.
            this.cmbType.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster [this._A [0]].Nodo [this._A [1]].IOModule16 [this._A [3]].LinePrg [this._A [5]].Type);
            // Setting SelectedValue from code does not raise SelectionChangeCommitted, which fires
            // only on a user change, so the handler is called directly here. Tag holds "Vuoto"
            // only while that call runs and is set to "Pieno" afterwards.
            this.cmbType.Tag = "Vuoto";
            this.cmbType_SelectionChangeCommitted(cmbType, EventArgs.Empty);
            this.cmbType.Tag = "Pieno";
        }

        /// <summary>
        /// Fills the five threshold spinners of uc_soglie for a NAC line. The scale, the step and
        /// the order in which the stored thresholds are mapped to spinners all depend on the line's
        /// CommonLinePrg.Type.
        /// </summary>
        private void ImpostaTipoNacToForm()
        {
            // Defaults for every type are whole numbers with a step of 1; type 7 overrides them
            // below.
            uc_soglie.nud1.DecimalPlaces = 0;
            uc_soglie.nud2.DecimalPlaces = 0;
            uc_soglie.nud3.DecimalPlaces = 0;
            uc_soglie.nud4.DecimalPlaces = 0;
            uc_soglie.nud5.DecimalPlaces = 0;
            uc_soglie.nud1.Increment = 1M;
            uc_soglie.nud2.Increment = 1M;
            uc_soglie.nud3.Increment = 1M;
            uc_soglie.nud4.Increment = 1M;
            uc_soglie.nud5.Increment = 1M;
            // Type 7 shows milliamps. Each stored threshold is read as a UInt16 and divided by
            // 1000; for example, 4250 gives 4.25, which is shown with two decimals and a step of
            // 0.1.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type == 7)
            {
                // The unit is appended to the label's current text, so the label ends up as
                // whatever text it had plus " mA".
                uc_soglie.lblScala.Text += " mA";
                uc_soglie.nud1.DecimalPlaces = 2;
                uc_soglie.nud2.DecimalPlaces = 2;
                uc_soglie.nud3.DecimalPlaces = 2;
                uc_soglie.nud4.DecimalPlaces = 2;
                uc_soglie.nud5.DecimalPlaces = 2;
                uc_soglie.nud1.Increment = Convert.ToDecimal(0.1);
                uc_soglie.nud2.Increment = Convert.ToDecimal(0.1);
                uc_soglie.nud3.Increment = Convert.ToDecimal(0.1);
                uc_soglie.nud4.Increment = Convert.ToDecimal(0.1);
                uc_soglie.nud5.Increment = Convert.ToDecimal(0.1);
                // In the mA case the spinners map straight across: nud1 gets Threshold[0] through
                // nud5, which gets Threshold[4]. Every value must lie inside the spinner's Minimum
                // and Maximum, or NumericUpDown throws.
                uc_soglie.nud1.Value = Convert.ToDecimal(Convert.ToUInt16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[0]) / 1000.0);
                uc_soglie.nud2.Value = Convert.ToDecimal(Convert.ToUInt16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[1]) / 1000.0);
                uc_soglie.nud3.Value = Convert.ToDecimal(Convert.ToUInt16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[2]) / 1000.0);
                uc_soglie.nud4.Value = Convert.ToDecimal(Convert.ToUInt16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[3]) / 1000.0);
                uc_soglie.nud5.Value = Convert.ToDecimal(Convert.ToUInt16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].Threshold[4]) / 1000.0);
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type == 6)
            {
                // Type 6 shows ohms and maps the thresholds in reverse with one difference: nud5
                // gets Threshold[0], nud4 gets Threshold[3], nud3 gets Threshold[2], nud2 gets
                // Threshold[1] and nud1 gets Threshold[4].
                uc_soglie.lblScala.Text += " Ohm";
                this.uc_soglie.nud5.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[0];
                this.uc_soglie.nud4.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[3];
                this.uc_soglie.nud3.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[2];
                this.uc_soglie.nud2.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[1];
                this.uc_soglie.nud1.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[4];
            }
            else
            {
                // Any other type also shows ohms, with a fully reversed mapping: nud5 gets
                // Threshold[0], nud4 gets [1], nud3 gets [2], nud2 gets [3] and nud1 gets [4].
                // This differs from type 6 only in where Threshold[1] and Threshold[3] go.
                uc_soglie.lblScala.Text += " Ohm";
                this.uc_soglie.nud5.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[0];
                this.uc_soglie.nud4.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[1];
                this.uc_soglie.nud3.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[2];
                this.uc_soglie.nud2.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[3];
                this.uc_soglie.nud1.Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].Threshold[4];
            }
        }

        /// <summary>
        /// Loads a PSU module line into the form. It selects the stored type in cmbType and hides
        /// the middle threshold rows. For _A[5] of 0 or 1 only, it fills uc_soglie, first with
        /// fixed defaults and then with stored values when the type is 0 or 1.
        /// </summary>
        private void ImpostaTipoPsuToForm()
        {
            // Both branches read the same PSUModule entry, so the panel tag does not change the
            // value that is selected.
            if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                cmbType.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type);
            else
                cmbType.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type);
            nudThreshold2.Visible = false;
            nudThreshold3.Visible = false;
            nudThreshold4.Visible = false;
            lblThreshold2.Visible = false;
            lblThreshold3.Visible = false;
            lblThreshold4.Visible = false;
            // Only lines with index 0 and 1 get the threshold panel. Other lines return with just
            // the type selected and thresholds 2 to 4 hidden.
            if (_A[5] < 2)
            {
                uc_soglie.Name = "Soglie";
                this.cmbMode.Enabled = true;
                // Labels come from the string table through CercaStringa. The same lookups are
                // repeated in the switch below.
                this.uc_soglie.Scala = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 107, true);
                this.uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                this.uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                this.uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                // These defaults, 400 for the first threshold and 1196 for the fifth with the
                // three middle ones at 0, stay on screen when the stored type is neither 0 nor 1,
                // because the switch then does nothing.
                this.nudThreshold5.Value = 1196M;
                this.nudThreshold2.Value = 0M;
                this.nudThreshold3.Value = 0M;
                this.nudThreshold4.Value = 0M;
                this.nudThreshold2.Visible = false;
                this.nudThreshold3.Visible = false;
                this.nudThreshold4.Visible = false;
                this.lblThreshold2.Visible = false;
                this.lblThreshold3.Visible = false;
                this.lblThreshold4.Visible = false;
                this.nudThreshold1.Value = 400M;
                // The Soglia properties and the nud spinners are set separately. The spinners are
                // copied from Soglia1 to Soglia5 at the end, so the Soglia values must be set
                // first.
                this.uc_soglie.Soglia5 = 1196;
                this.uc_soglie.Soglia2 = 0;
                this.uc_soglie.Soglia3 = 0;
                this.uc_soglie.Soglia4 = 0;
                this.uc_soglie.Soglia1 = 400;
                // Only the first and fifth thresholds are shown; the three middle ones stay
                // hidden.
                this.uc_soglie.SetVisibilita(true, false, false, false, true);
                // Six colours for five thresholds: yellow at both outer edges, green for the fifth
                // threshold and white for the hidden middle ones.
                this.uc_soglie.col1 = Color.Yellow;
                this.uc_soglie.col2 = Color.White;
                this.uc_soglie.col3 = Color.White;
                this.uc_soglie.col4 = Color.White;
                this.uc_soglie.col5 = Color.LimeGreen;
                this.uc_soglie.col6 = Color.Yellow;
                this.uc_soglie.nud1.Value = uc_soglie.Soglia1;
                this.uc_soglie.nud2.Value = uc_soglie.Soglia2;
                this.uc_soglie.nud3.Value = uc_soglie.Soglia3;
                this.uc_soglie.nud4.Value = uc_soglie.Soglia4;
                this.uc_soglie.nud5.Value = uc_soglie.Soglia5;
                // The form's own nudThreshold and lblThreshold controls are hidden after being
                // filled, so uc_soglie is the only threshold display the user sees.
                nudThreshold1.Visible = false;
                nudThreshold2.Visible = false;
                nudThreshold3.Visible = false;
                nudThreshold4.Visible = false;
                nudThreshold5.Visible = false;
                lblThreshold1.Visible = false;
                lblThreshold2.Visible = false;
                lblThreshold3.Visible = false;
                lblThreshold4.Visible = false;
                lblThreshold5.Visible = false;
                byte Type = 0;
                if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    Type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                else
                    Type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                // Only types 0 and 1 have a case. Any other type keeps the defaults set above.
                switch (Type)
                {
                    case 0:
                    case 1:
                        uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                        uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                        uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105, true);
                        // The first threshold shows Threshold[4] and the fifth shows Threshold[0],
                        // so the stored array is read from its outer ends in reverse.
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                            nudThreshold1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[4];
                        else
                            nudThreshold1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[4];
                        nudThreshold2.Value = 0M;
                        nudThreshold3.Value = 0M;
                        nudThreshold4.Value = 0M;
                        nudThreshold2.Visible = false;
                        nudThreshold3.Visible = false;
                        nudThreshold4.Visible = false;
                        lblThreshold2.Visible = false;
                        lblThreshold3.Visible = false;
                        lblThreshold4.Visible = false;
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                        {
                            nudThreshold5.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[0];
                            // Soglia1 and Soglia5 take the same stored values as nudThreshold1 and
                            // nudThreshold5, which keeps the form spinners and uc_soglie in
                            // agreement.
                            uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[4];
                        }
                        else
                        {
                            nudThreshold5.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[0];
                            uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[4];
                        }
                        uc_soglie.Soglia2 = 0;
                        uc_soglie.Soglia3 = 0;
                        uc_soglie.Soglia4 = 0;
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                            uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[0];
                        else
                            uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].Threshold[0];
                        uc_soglie.SetVisibilita(true, false, false, false, true);
                        uc_soglie.col1 = Color.Yellow;
                        uc_soglie.col2 = Color.White;
                        uc_soglie.col3 = Color.White;
                        uc_soglie.col4 = Color.White;
                        uc_soglie.col5 = Color.LimeGreen;
                        uc_soglie.col6 = Color.Yellow;
                        // The stored values are pushed into the spinners last. Each must fit the
                        // spinner's range, or NumericUpDown throws.
                        uc_soglie.nud1.Value = uc_soglie.Soglia1;
                        uc_soglie.nud2.Value = uc_soglie.Soglia2;
                        uc_soglie.nud3.Value = uc_soglie.Soglia3;
                        uc_soglie.nud4.Value = uc_soglie.Soglia4;
                        uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the two early-warning sensitivities of a NAC line and then hides all early-warning
        /// controls. The values stay in the spinners for ImpostaEarlyWaringNacToStruct to write
        /// back.
        /// </summary>
        private void ImpostaEarlyWaringNacToForm()
        {
            // Controls are shown before their values are set and are all hidden again at the end,
            // so the visibility set here never reaches the user.
            nudEW2Sensitivity.Visible = true;
            lblEW2Sensitivity.Visible = true;
            lblUmEw2.Visible = true;
            lblUmEw1.Text = "KΩ";
            lblUmEw2.Text = "KΩ";
            nudEWSensitivity.Visible = true;
            lblEWSensitivity.Visible = true;
            // Maximum is raised to 255 before Value is set, because a value above Maximum would
            // throw. The stored bytes can be anything from 0 to 255.
            nudEWSensitivity.Maximum = new decimal(255);
            nudEW2Sensitivity.Maximum = new decimal(255);
            // Convert.ToByte keeps the value within 0 to 255, which fits the new Maximum.
            this.nudEWSensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].CommonLinePrg.EWSensitivity);
            this.nudEW2Sensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[this._A[3]].NacPrg[this._A[5]].CommonLinePrg.EW2Sensitivity);
            nudEW2Sensitivity.Visible = false;
            lblEW2Sensitivity.Visible = false;
            lblUmEw2.Visible = false;
            lblUmEw1.Visible = false;
            nudEWSensitivity.Visible = false;
            lblEWSensitivity.Visible = false;
        }

        /// <summary>
        /// Writes the two early-warning spinner values back to the tree. _tipoCline picks the
        /// target: 1 writes to NacsModule and 4 writes to PSUModule. Any other value writes
        /// nothing.
        /// </summary>
        private void ImpostaEarlyWaringNacToStruct()
        {
            switch (_tipoCline)
            {
                case 1:
                    // Convert.ToByte on a decimal rounds to the nearest whole number and throws
                    // OverflowException above 255. The spinner Maximum of 255 keeps the value in
                    // range.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);
                    break;
                case 4:
                    // Both branches write to the same PSUModule entry, so the panel tag has no
                    // effect on what is stored.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EWSensitivity = Convert.ToByte(nudEWSensitivity.Value);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.EW2Sensitivity = Convert.ToByte(nudEW2Sensitivity.Value);
                    }
                    break;

            }
        }
        #region IMPOSTO COMMON LINE
        /// <summary>
        /// Sets the I/O flags from the Argus table entry at index type, and locks both
        /// sensitivity-mode combos. Classe is not read.
        /// </summary>
        private void ImpostaCommonlineArgus(byte Classe, byte type)
        {
            this.cmbModeSens.Enabled = false;
            this.cmbModeSens2.Enabled = false;
            // The two checks here are followed by the lines below, which assign both flags in
            // every case.
            if (this._Ram_Globale.Argus[type].Input == 0) { this.is_output_device = true; this.is_input_device = false; }
            if (this._Ram_Globale.Argus[type].Ouput == 0) { this.is_output_device = false; this.is_input_device = true; }
            // Final result: is_input_device is true only when Input equals 1, and is_output_device
            // only when Ouput equals 1. For example, Input 1 and Ouput 0 give an input-only
            // device.
            if (this._Ram_Globale.Argus[type].Input == 1) { is_input_device = true; } else is_input_device = false;
            if (this._Ram_Globale.Argus[type].Ouput == 1) { is_output_device = true; } else is_output_device = false;
        }

        /// <summary>
        /// Same logic as the Argus method, read from the Apollo table. Both sensitivity-mode combos
        /// are locked.
        /// </summary>
        private void ImpostaCommonlineApollo(byte Classe, byte type)
        {
            this.cmbModeSens.Enabled = false;
            this.cmbModeSens2.Enabled = false;
            if (this._Ram_Globale.Apollo[type].Input == 0) { is_input_device = false; this.is_output_device = true; }
            if (this._Ram_Globale.Apollo[type].Ouput == 0) { this.is_output_device = false; this.is_input_device = true; }
            // As with Argus, these last two lines decide both flags: each flag is true only when
            // its table field equals 1.
            if (this._Ram_Globale.Apollo[type].Input == 1) { is_input_device = true; } else is_input_device = false;
            if (this._Ram_Globale.Apollo[type].Ouput == 1) { is_output_device = true; } else is_output_device = false;
        }

        /// <summary>
        /// Maps the device class straight to the I/O flags. Classes 0 and 1 are both input and
        /// output, 2 and 6 input only, and 3 and 5 output only.
        /// </summary>
        private void ImpostaCommonlineWizmart(byte Classe, byte type)
        {
            switch (Classe)
            {
                case 1: this.is_output_device = true; is_input_device = true; break;
                case 2: this.is_output_device = false; is_input_device = true; break;
                case 3: is_input_device = false; this.is_output_device = true; break;
                // Class 4, like any class without a case, leaves both flags as they were, which
                // may be the values from the previously loaded device.
                case 4: break;
                case 5:
                    is_input_device = false;
                    this.is_output_device = true;
                    break;
                case 6:
                    this.is_output_device = false;
                    is_input_device = true;
                    break;
                case 0:
                    is_input_device = true;
                    is_output_device = true;
                    break;
            }
        }
        /// <summary>
        /// Loads one loop device into the form and returns its class. The loop type picks the
        /// brand: 1 Argus, 2 Wizmart, 3 Apollo, 4 Talmenex. A loop of any other type leaves the
        /// input/output flags unchanged.
        /// </summary>
        private byte ImpostaCommnLineDeviceLoopToForm()
        {
            // The zone is selected as a string. Both branches select the same value, so a zone
            // outside 0 to 1000 is still tried, and if it is not in the list the selection stays
            // unchanged.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Zona >= 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Zona <= 1000)
                cmbZona.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Zona);
            else
                cmbZona.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Zona);


            // Smoke sensitivity objects and the timer combo are set up before the class is worked
            // out, so the brand branches below start from freshly prepared controls.
            this.SetOBJECTSmokeSensitivity();
            RiempiTimer(ref cmbTimerIdx);
            byte Classe = 0;
            // The class depends on both the device entry and the loop's type. Every brand helper
            // below is passed this class together with the device's stored type.
            Classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {
                // Loop type 1 fills cmbType with classes and selects the computed class, not the
                // stored device type.
                case 1:
                    RiempiComboClasse(ref this.cmbType);
                    this.cmbType.SelectedValue = Convert.ToString((object)Classe);
                    this.SetOptionDeviceToFormArgus(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaCommonlineArgus(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaEarlyWaringArgus(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaOggettiSensibilita(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaPannelloSensibilitaToForm(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
                // Loop type 3 fills cmbType using both class and type and does not set
                // SelectedValue here.
                case 3:
                    RiempiComboTypeApollo(ref this.cmbType, Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.SetOptionDeviceToFormApollo(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaCommonlineApollo(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaEarlyWaringApollo(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaOggettiSensibilita(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaPannelloSensibilitaToForm(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    break;
                // Loop type 2 does not touch cmbType and runs no early-warning or sensitivity
                // setup. The flags are set before the options are applied to the form.
                case 2:
                    this.ImpostaCommonlineWizmart(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.SetOptionDeviceToFormWizmart(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);                   
                    break;
                case 4:
                    // For Talmenex the combo is filled before the stored type is selected.
                    // Selecting a value that is not in the list has no effect.
                    RiempiComboTypeInim(ref this.cmbType);
                    this.cmbType.SelectedValue = Convert.ToString((object)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaCommonlineInim(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);                  
                    this.ImpostaEarlyWaringInim(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaOggettiSensibilita(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    this.ImpostaPannelloSensibilitaToForm(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    // For loop type 4 the device options are applied last, after the flags, early
                    // warning and sensitivity have been set.
                    this.SetOptionDeviceToFormInim(Classe, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type);
                    // The remote-blink option is shown only for stored type 10 with the
                    // multi-module flag set. The controls are not hidden here in other cases.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 10)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule > 0)
                        {
                            lblRemoteBlink.Visible = true;
                            ckbRemoteBlink.Visible = true;
                            lblRemoteBlink.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 411, true);
                            ckbRemoteBlink.Visible = true;

                        }

                    }
                   
                    break;
            }
           
                // With MultiProgram equal to 1 the merged flags are ANDed across devices. For
                // example, a merged output of true combined with a device output of false gives
                // false, and it stays false. Any other MultiProgram value replaces the merged
                // flags with this device's flags.
                marged_output_device = MultiProgram == 1 ? marged_output_device && is_output_device : is_output_device;
            marged_input_device = MultiProgram == 1 ? marged_input_device && is_input_device : is_input_device;
            return Classe;
        }
        /// <summary>
        /// Sets the input/output flags and the signal controls for a Talmenex device. The latching
        /// checkboxes are hidden and the standby selector is shown first, so a device that is not a
        /// type-7 sounder never keeps the layout of a previous one.
        /// </summary>
        private void ImpostaCommonlineInim(Byte Classe, byte type)
        {
            // The order matters: standby selector shown, latching checkboxes hidden, all before
            // the switch. Only class 5, type 7, with a non-zero MoreInfo reverses this.
            ckbA.Visible = false;
            ckbEW.Visible = false;
            ckbPreA.Visible = false;
            lblPlusLatching.Visible = false;
            lblSigForStdby.Visible = true;
            cmbSigForStdby.Visible = true;
            switch (Classe)
            {
                case 1:
                    is_output_device = true;
                    is_input_device = true;
                    break;
                // Class 2 ends with both flags true.
                case 2:
                    is_output_device = false;
                    is_input_device = true;
                    is_output_device = true;
                    is_input_device = true;
                    break;
                // Class 3 ends with both flags true whatever the multi-module flag is, because the
                // last two assignments set both.
                case 3:
                    is_input_device = false;
                    is_output_device = true;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule > 0)
                    {
                        is_input_device = true;
                        is_output_device = true;
                    }
                    is_output_device = true;
                    is_input_device = true;
                    break;
                case 4:
                    is_input_device = true;
                    is_output_device = true;
                    // Type 11 is input-only unless the multi-module flag is set. This test uses
                    // the type parameter, while the type-9 test below reads the stored type; the
                    // caller passes the stored type, so both refer to the same value.
                    if (type == 11)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule == 0)
                            is_output_device = false;
                        else
                            is_output_device = true;
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 9)
                    {
                        // MoreInfo is used both as the on switch and as the melody value. Zero
                        // leaves the hush combos and pnlTacitabile as they were.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo > 0)
                        {
                            byte Melodia = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo;
                            RiempiComboLanguageHushButton(ref cmbSigForEW, Melodia);
                            RiempiComboHushButton(ref cmbSigForPreal, Melodia);
                            RiempiComboHushButton(ref cmbSigForAll, Melodia);
                            is_output_device = true;
                            is_input_device = true;
                            pnlTacitabile.Visible = true;
                        }
                    }
                    // A multi-module device of class 4 is always input and output, which overrides
                    // the type-11 result above.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule > 0)
                    {
                        is_input_device = true;
                        is_output_device = true;
                    }
                    break;
                // Class 5 is output-only. For type 7 the signal combos depend on MoreInfo and on
                // the node's firmware and model.
                case 5:
                    is_input_device = false;
                    is_output_device = true;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == 7)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo > 0)
                        {
                            // A non-zero MoreInfo swaps the standby selector for the latching
                            // checkboxes and fills all three signal combos from the melody value.
                            byte Melodia = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo;
                            this.lblSigForStdby.Visible = false;
                            this.cmbSigForStdby.Visible = false;
                            this.lblPlusLatching.Visible = true;
                            this.ckbA.Visible = true;
                            this.ckbEW.Visible = true;
                            this.ckbPreA.Visible = true;
                            RiempiComboSegnaliSounderInimPlus(ref this.cmbSigForEW, Melodia);
                            RiempiComboSegnaliSounderInimPlus(ref this.cmbSigForPreal, Melodia);
                            RiempiComboSegnaliSounderInimPlus(ref this.cmbSigForAll, Melodia);
                        }
                        // The radio lists are filled after the sounder lists, so when bit 5 of
                        // MoreInfo is set, as tested by IsBitSet, they replace the sounder entries
                        // and also refill the standby combo. The firmware is read from Repeater[0]
                        // of the node.
                        if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo, 5))
                            {
                                RiempiComboSegnaliVIA_RADIO_ALL(ref this.cmbSigForEW);
                                RiempiComboSegnaliVIA_RADIO_ALL(ref this.cmbSigForPreal);
                                RiempiComboSegnaliVIA_RADIO_ALL(ref this.cmbSigForAll);
                                RiempiComboSegnaliVIA_RADIO_STBY(ref this.cmbSigForStdby);
                            }

                        }
                    }
                    break;
                case 6:
                    is_output_device = false;
                    is_input_device = true;
                    break;
                // Class 0 decides the flags by type. Types other than 12, 13 and 14 leave the
                // flags as they were, unless the multi-module rule at the end applies.
                case 0:
                    if (type == 13)
                    {
                        is_input_device = false;
                        is_output_device = true;
                    }
                    if (type == 12)
                    {
                        is_output_device = false;
                        is_input_device = false;
                    }
                    if (type == 14)
                    {
                        is_output_device = false;
                        // Type 14 is never output. It is input only when ExtendedDataIndex is not
                        // 255 and bit value 4 of MoreInfo is set. For example, MoreInfo 6 keeps
                        // input on, while MoreInfo 3 turns it off.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex == 255)
                            is_input_device = false;
                        else
                            is_input_device = true;
                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo & 4) == 0)
                        {
                            is_input_device = false;
                        }
                    }
                    // The multi-module flag overrides any class-0 result above and makes the
                    // device both input and output.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule > 0)
                    {
                        is_input_device = true;
                        is_output_device = true;
                    }
                    break;
            }
        }
        #endregion
    }
}
