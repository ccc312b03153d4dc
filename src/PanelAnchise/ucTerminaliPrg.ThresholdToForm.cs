/*
 * Builds the threshold editor for the terminal line picked by indiceCommonline on node _A[1] of
 * cluster _A[0], and shows it in pnlSoglie. Mode and DaStruct come from the caller. Each call
 * makes a new ucSoglieTerminali, puts it in the panel, and then a switch on Mode fills in the
 * labels, the five Soglia values, the level visibility and the colours. It then copies the values
 * into the editor's numeric boxes. A second switch over the same modes makes the editor and the
 * real-time controls visible. Mode 1 may convert the stored values to a scale, and when it does it
 * writes default currents back into the shared line data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using MetroFramework;
using static PanelAnchise.AnchiseGeneral;
using System.Threading;
using NLog;
using static System.Windows.Forms.AxHost;
using ThreadState = System.Threading.ThreadState;
using System.Diagnostics.Eventing.Reader;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        /// <summary>
        /// Rebuilds the threshold editor for the selected terminal line. Mode picks which of the
        /// five levels are shown, their labels, colours and default values. DaStruct true loads the
        /// values stored for the line, false loads the fixed defaults for the mode.
        /// </summary>
        private void SetUcSoglie_ThresholdToForm(byte Mode, bool DaStruct)
        {
            // Nothing is rebuilt while LoadT is set, so the panel keeps whatever editor it already
            // had.
            if (LoadT) return;
            // A negative index means no line is selected, so only the editor is hidden. The
            // real-time controls are left as they are.
            if (indiceCommonline < 0)
                uc_soglie.Visible = false;
            else
            {
                // Type "0" leaves the previous editor in place and does not create a new one.
                if (cmbType.SelectedValue.ToString() == "0") return;
                // A new editor is created on every call. ThresholdType is passed by ref, so the
                // editor and the stored line share the same array.
                uc_soglie = new ucSoglieTerminali(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.Mode, Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.InputOptionMicro.StandardOxygen), ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType, _DatiGlobali);
                
                // The panel is cleared first so it only ever holds the editor built here.
                pnlSoglie.Controls.Clear();
                // The editor goes into the panel before any of its values are set, so every later
                // assignment works on the control that is already on screen, even though it stays
                // hidden.
                pnlSoglie.Controls.Add(uc_soglie);
                // The fixed name lets the editor be found by key in pnlSoglie.Controls.
                uc_soglie.Name = "Soglie";
                // The mode combo is enabled on every rebuild. This includes modes that the second
                // switch treats as having no editor.
                cmbMode.Enabled = true ;
                // The scale caption comes from the same string table as the level labels and is
                // the same for every mode.
                uc_soglie.Scala = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 107,true);
                // The constructor was given the line's stored CommonLinePrg.Mode, but _Mode takes
                // the Mode argument. The two differ whenever a caller passes a mode that is not
                // yet stored.
                uc_soglie._Mode = Mode;
                // The constructor took StandardOxygen from the stored line, while _StandardOxygen
                // takes the checkbox. The checkbox is also what mode 1 branches on below.
                uc_soglie._StandardOxygen = ckbStandardOxygen.Checked;
                // The editor's soglie collection starts empty before any level is assigned.
                uc_soglie.soglie.Clear();
                // The editor stays hidden while it is filled. The second switch makes it visible
                // again only for modes 0 to 16. Any other mode leaves it hidden.
                uc_soglie.Visible = false;
                // The editor starts in mA mode. Only the converted branches of mode 1 switch it
                // off.
                uc_soglie.mA = true;
                // A full garbage collection is forced on every rebuild, after the previous editor
                // has been taken out of the panel.
                GC.Collect();
                // visTwa is read only by the mode 0 branch.
                bool visTwa;
                // The names ending in "a" hold raw stored values, and the names without it hold
                // the converted results before clamping. Only the converted paths of mode 1 use
                // them.
                decimal Soglia5a; decimal Soglia4a; decimal Soglia3a; decimal Soglia2a;
                decimal Soglia5; decimal Soglia4; decimal Soglia3; decimal Soglia2;
                // Modes 0 and 4 show five levels, mode 1 is the oxygen-style layout, and modes 2,
                // 3 and 5 to 9 show three levels. Modes 10 to 16 depend on IsIO. A value outside 0
                // to 16 matches no case, so the editor gets no labels, values or colours.
                switch (Mode)
                {
                    case 0:
                        // Labels are looked up by index in table 238. Each mode uses its own order
                        // of indices, so the same string can land on a different row from one mode
                        // to another.
                        uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                        uc_soglie.label2 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104,true);
                        uc_soglie.label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103,true);
                        uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101,true);
                        uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                        uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105,true);
                        visTwa = false;
                        if (ckbCorrelationTypeB.Checked || ckbDetectCallPoint.Checked) visTwa = true;
                        // The defaults rise from Soglia1 = 100 to Soglia5 = 4700, so level 5 holds
                        // the largest value.
                        if (!DaStruct)
                        {
                            uc_soglie.Soglia5 = 4700;
                            uc_soglie.Soglia4 = 2400;
                            uc_soglie.Soglia3 = 1200;
                            uc_soglie.Soglia2 = 400;
                            uc_soglie.Soglia1 = 100;
                        }
                        else
                        {
                            // Stored slots are in reverse order of the levels: Threshold[0] feeds
                            // Soglia5 and Threshold[4] feeds Soglia1. The same mapping is used in
                            // every branch.
                            uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                            uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                            uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                            uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                            uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                        }
                        // This overrides the checkbox test above, so in mode 0 the third level is
                        // always visible and always orange.
                        visTwa = true;
                        // The five flags are in level order, and the third one carries visTwa,
                        // which is already true here. In the branches below, a false flag is
                        // usually paired with a Transparent colour for that level.
                        uc_soglie.SetVisibilita(true,true, visTwa ,true,true);
                        // Six colours are set for five levels, and col6 is assigned in every
                        // branch.
                        uc_soglie.col1 = Color.Yellow;
                        uc_soglie.col2 = Color.Red;
                        if (visTwa )
                        {
                            uc_soglie.col3 = Color.Orange;
                        }
                        else
                        {
                            uc_soglie.col3 = Color.Transparent;
                        }
                        uc_soglie.col4 = Color.Wheat;
                        uc_soglie.col5 = Color.LimeGreen;
                        uc_soglie.col6 = Color.Yellow;
                        // Soglia1 to Soglia5 are copied into the numeric boxes only after they are
                        // set. Setting a NumericUpDown value outside its Minimum and Maximum
                        // throws an ArgumentOutOfRangeException.
                        uc_soglie.nud1.Value = uc_soglie.Soglia1;
                        uc_soglie.nud2.Value = uc_soglie.Soglia2;
                        uc_soglie.nud3.Value = uc_soglie.Soglia3;
                        uc_soglie.nud4.Value = uc_soglie.Soglia4;
                        uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        break;
                    // Mode 4 uses the labels and defaults of mode 0 but sets visibility and
                    // colours directly. Because mode 0 forces visTwa to true, both modes end up
                    // with the same layout.
                    case 4:
                        uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                        uc_soglie.label2 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104,true);
                        uc_soglie.label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103,true);
                        uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101,true);
                        uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                        uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105,true);
                        if (!DaStruct)
                        {
                            uc_soglie.Soglia5 = 4700;
                            uc_soglie.Soglia4 = 2400;
                            uc_soglie.Soglia3 = 1200;
                            uc_soglie.Soglia2 = 400;
                            uc_soglie.Soglia1 = 100;
                        }
                        else
                        {
                            uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                            uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                            uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                            uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                            uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                        }

                        uc_soglie.SetVisibilita(true, true, true, true, true);
                        uc_soglie.col1 = Color.Yellow;
                        uc_soglie.col2 = Color.Red;
                        uc_soglie.col3 = Color.Orange;
                        uc_soglie.col4 = Color.Wheat;
                        uc_soglie.col5 = Color.LimeGreen;
                        uc_soglie.col6 = Color.Yellow;
                        uc_soglie.nud1.Value = uc_soglie.Soglia1;
                        uc_soglie.nud2.Value = uc_soglie.Soglia2;
                        uc_soglie.nud3.Value = uc_soglie.Soglia3;
                        uc_soglie.nud4.Value = uc_soglie.Soglia4;
                        uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        break;
                    // The branch depends on the live checkbox, not on the stored StandardOxygen
                    // flag that was given to the constructor. Unsaved edits to the checkbox
                    // therefore change the layout.
                    case 1:
                        if (!ckbStandardOxygen.Checked)
                        {
                            // label2 is not assigned in this branch. Its level is hidden by the
                            // SetVisibilita call further down.
                            uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                            uc_soglie.label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                            uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101,true);
                            uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103,true);
                            uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104,true);
                            // The defaults are assigned as they are, with no conversion, so mA
                            // stays true for them.
                            if (!DaStruct)
                            {
                                // Default values for the oxygen-style mode. Here Soglia3 and
                                // Soglia2 share 5600, while the standard-oxygen defaults below use
                                // 5000 for Soglia2.
                                uc_soglie.Soglia5 = 8000;
                                uc_soglie.Soglia4 = 7200;
                                uc_soglie.Soglia3 = 5600;
                                uc_soglie.Soglia2 = 5600;
                                uc_soglie.Soglia1 = 3000;
                            }
                            else
                            {
                                // With the gas scale checked, the stored values are shown as they
                                // are. Otherwise they are treated as currents and converted below.
                                if (ckbGasScale.Checked)
                                {
                                    // On the gas-scale path Soglia1 is also loaded, and mA stays
                                    // true.
                                    uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                                    uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                                    uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                                    uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                                    uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                                }
                                else
                                {
                                    // If FullScaleCurrent equals a non-zero CleanAirCurrent, the
                                    // divisor is zero and the decimal division throws
                                    // DivideByZeroException. The catch then leaves the editor
                                    // values as they were and mA true.
                                    try
                                    {
                                        // A zero clean-air or full-scale current is replaced with
                                        // 4000 or 20000 in the stored line itself, not just for
                                        // this display. This also keeps the divisor FullScaleValue
                                        // - CleanAir from being zero when both start at zero.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent = 4000;
                                        // For example, a line with CleanAirCurrent 0 and
                                        // FullScaleCurrent 0 leaves here stored as 4000 and 20000.
                                        // Later rebuilds and any other reader of the line see
                                        // those values.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent = 20000;
                                        // These reads come after the write-back, so the converted
                                        // values always use the current pair, defaults included.
                                        decimal CleanAir = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent;
                                        decimal FullScaleValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent;
                                        // The line's Current MinValue and MaxValue are the target
                                        // range of the conversion.
                                        decimal MaxValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue;
                                        decimal MinValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MinValue;
                                        // Only Threshold[0] to Threshold[3] are read. Threshold[4]
                                        // is not used on this path.
                                        Soglia5a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                                        Soglia4a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                                        Soglia3a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                                        Soglia2a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                                        // Maps a current linearly from the range
                                        // CleanAir..FullScale onto MinValue..MaxValue. For
                                        // example, with the 4000/20000 currents and a scale of
                                        // 0..25, a stored 8000 gives 0 + 4000 × 25 / 16000 = 6.25.
                                        Soglia5 = Convert.ToDecimal(MinValue + (Soglia5a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                        // Example of the clamp below: with the 4000/20000 currents
                                        // and a scale of 0 to 25, a stored 3000 gives 0 + (−1000)
                                        // × 25 / 16000 = −1.5625, which is then shown as 0.
                                        Soglia4 = Convert.ToDecimal(MinValue + (Soglia4a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                        Soglia3 = Convert.ToDecimal(MinValue + (Soglia3a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                        Soglia2 = Convert.ToDecimal(MinValue + (Soglia2a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                        // A current below clean air would give a negative value,
                                        // so it is clamped to 0. Soglia1 is not converted and
                                        // keeps whatever the editor already held.
                                        uc_soglie.Soglia5 = Soglia5 >= 0 ? Soglia5 : 0;
                                        uc_soglie.Soglia4 = Soglia4 >= 0 ? Soglia4 : 0;
                                        uc_soglie.Soglia3 = Soglia3 >= 0 ? Soglia3 : 0;
                                        uc_soglie.Soglia2 = Soglia2 >= 0 ? Soglia2 : 0;
                                        // mA is switched off only after all four converted values
                                        // have been assigned, so it marks values on the scale
                                        // rather than currents.
                                        uc_soglie.mA = false;
                                        // The editor receives the scale maximum only on the
                                        // converted path. The default and gas-scale paths never
                                        // set it here.
                                        uc_soglie.MaxValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue;
                                    }
                                    catch (Exception ex) { }
                                }
                            }
                            // The first level is shown only when the gas scale is checked. The
                            // second level is always hidden in this branch.
                            uc_soglie.SetVisibilita(ckbGasScale.Checked, false, true, true, true);
                            // This non-standard oxygen layout puts LimeGreen on level 3, Orange on
                            // level 5 and Red on col6, which is a different arrangement from modes
                            // 0 and 4.
                            uc_soglie.col1 = Color.Yellow;
                            uc_soglie.col3 = Color.LimeGreen;
                            uc_soglie.col2 = Color.Transparent;
                            uc_soglie.col4 = Color.Wheat;
                            uc_soglie.col5 = Color.Orange;
                            uc_soglie.col6 = Color.Red;
                            // The first three ThresholdType entries are applied to the level-5,
                            // level-4 and level-3 controls, but only when their RangeType is
                            // non-zero.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].RangeType != 0)
                            {
                                uc_soglie.cmbRangeType5.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].RangeType);
                                // The selection handler is called directly because setting
                                // SelectedValue from code does not raise SelectionChangeCommitted.
                                // It runs before the time window and TWA mode are set.
                                uc_soglie.cmbRangeType_SelectionChangeCommitted(uc_soglie.cmbRangeType5, EventArgs.Empty);
                                uc_soglie.nudTimeWindow5.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].TimeWindow;
                                // TWA_Mode is passed to SelectedValue as a string, the same form
                                // used for RangeType.
                                uc_soglie.cmbTwaMode5.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].TWA.TWA_Mode);
                                uc_soglie.ckbClearOnReset5.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[0].TWA.ClearOnReset);
                            }
                            // Each ThresholdType entry is checked on its own, so a zero RangeType
                            // in one entry does not skip the others.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].RangeType != 0)
                            {
                                uc_soglie.cmbRangeType4.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].RangeType);
                                uc_soglie.cmbRangeType_SelectionChangeCommitted(uc_soglie.cmbRangeType4, EventArgs.Empty);
                                uc_soglie.nudTimeWindow4.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].TimeWindow;
                                uc_soglie.cmbTwaMode4.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].TWA.TWA_Mode);
                                uc_soglie.ckbClearOnReset4.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[1].TWA.ClearOnReset);
                            }
                            // Only entries 0 to 2 are applied, and only in the non-standard oxygen
                            // branch. The standard-oxygen branch sets no range, time-window or TWA
                            // controls.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].RangeType != 0)
                            {
                                uc_soglie.cmbRangeType3.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].RangeType);
                                uc_soglie.cmbRangeType_SelectionChangeCommitted(uc_soglie.cmbRangeType3, EventArgs.Empty);
                                uc_soglie.nudTimeWindow3.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].TimeWindow;
                                uc_soglie.cmbTwaMode3.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].TWA.TWA_Mode);
                                uc_soglie.ckbClearOnReset3.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.ThresholdType[2].TWA.ClearOnReset);
                            }
                        }
                        else
                        {
                            // Standard-oxygen labels. Strings 103 and 104 are each used twice.
                            uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                            uc_soglie.label2 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104,true);
                            uc_soglie.label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103,true);
                            uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                            uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103,true);
                            uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104,true);
                            // As in the other branch, these defaults are shown unconverted and mA
                            // stays true.
                            if (!DaStruct)
                            {
                                uc_soglie.Soglia5 = 8000; uc_soglie.Soglia4 = 7200; uc_soglie.Soglia3 = 5600;
                                uc_soglie.Soglia2 = 5000; uc_soglie.Soglia1 = 3000;
                            }
                            else
                            {
                                // The outer try wraps the whole stored-value load. Its empty
                                // catch, like the inner one, leaves any values already assigned.
                                try
                                {
                                    // The gas-scale split works like the non-standard branch,
                                    // including the write-back of default currents into the stored
                                    // line.
                                    if (ckbGasScale.Checked)
                                    {
                                        uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                                        uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                                        uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                                        uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                                        uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // This has the same effect on the shared data as in
                                            // the non-standard branch: a zero current is replaced
                                            // in the line itself before it is read.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent = 4000;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent = 20000;
                                            decimal CleanAir = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent;
                                            decimal FullScaleValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent;
                                            decimal MaxValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue;
                                            decimal MinValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MinValue;
                                            Soglia5a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                                            Soglia4a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                                            Soglia3a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                                            Soglia2a = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                                            // The formula is the same linear mapping as in the
                                            // non-standard branch, and it uses Threshold[0] to
                                            // Threshold[3] only.
                                            Soglia5 =  Convert.ToDecimal(MinValue + (Soglia5a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                            Soglia4 = Convert.ToDecimal(MinValue + (Soglia4a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                            Soglia3 = Convert.ToDecimal(MinValue + (Soglia3a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                            Soglia2 = Convert.ToDecimal(MinValue + (Soglia2a - CleanAir) * (MaxValue - MinValue) / (FullScaleValue - CleanAir));
                                            // Negative results are clamped to 0 as in the
                                            // non-standard branch. Soglia1 keeps the editor's
                                            // initial value.
                                            uc_soglie.Soglia5 = Soglia5 >= 0 ? Soglia5 : 0;
                                            uc_soglie.Soglia4 =Soglia4 >= 0 ? Soglia4 : 0;
                                            uc_soglie.Soglia3 = Soglia3 >= 0 ? Soglia3 : 0;
                                            uc_soglie.Soglia2 = Soglia2 >= 0 ? Soglia2 : 0;
                                            // mA switches off only when all four conversions have
                                            // completed.
                                            uc_soglie.mA = false;
                                            uc_soglie.MaxValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue;
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                catch(Exception ex)
                                {
                                }
                            }
                            // Unlike the non-standard branch, the second level is shown here. The
                            // first level still depends on the gas scale.
                            uc_soglie.SetVisibilita(ckbGasScale.Checked, true, true, true, true);
                            // The standard-oxygen layout colours level 4 LimeGreen and level 5
                            // Orange, and col6 is Red.
                            uc_soglie.col1 = Color.Yellow;
                            uc_soglie.col2 = Color.Red;
                            uc_soglie.col3 = Color.Orange;
                            uc_soglie.col4 = Color.LimeGreen;
                            uc_soglie.col5 = Color.Orange;
                            uc_soglie.col6 = Color.Red;
                        }
                        // Shared by both oxygen branches, so the boxes get the converted values
                        // when the conversion succeeded.
                        uc_soglie.nud1.Value = uc_soglie.Soglia1;
                        // The Soglia2 box is filled in both oxygen branches, even in the
                        // non-standard one where level 2 is hidden.
                        uc_soglie.nud2.Value = uc_soglie.Soglia2;
                        uc_soglie.nud3.Value = uc_soglie.Soglia3;
                        uc_soglie.nud4.Value = uc_soglie.Soglia4;
                        uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        break;
                    // These seven modes share one layout that shows only levels 1, 3 and 5.
                    case 2:
                    case 3:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        // label2 and label4 are not assigned, which matches the levels hidden
                        // below.
                        uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                        uc_soglie.label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104,true);
                        uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                        uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105,true);
                        if (!DaStruct)
                        {
                            uc_soglie.Soglia5 = 4700;
                            // Levels 2 and 4 are hidden for these modes, so their defaults are 0.
                            // With DaStruct true they still take the stored values.
                            uc_soglie.Soglia4 = 0;
                            uc_soglie.Soglia3 = 1200;
                            uc_soglie.Soglia2 = 0;
                            uc_soglie.Soglia1 = 100;
                        }
                        else
                        {
                            // Stored values are loaded for the hidden levels 2 and 4 as well, so
                            // their boxes still carry the saved numbers.
                            uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                            uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                            uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                            uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                            uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                        }

                        // The flags show levels 1, 3 and 5, and the matching col2 and col4 are
                        // Transparent.
                        uc_soglie.SetVisibilita(true, false, true, false, true);
                        uc_soglie.col1 = Color.Yellow;
                        uc_soglie.col2 = Color.Transparent;
                        uc_soglie.col3 = Color.Red;
                        uc_soglie.col4 = Color.Transparent;
                        uc_soglie.col5 = Color.LimeGreen;
                        uc_soglie.col6 = Color.Yellow;
                        // The hidden boxes are still written, so a stored value for a hidden level
                        // must also fit inside its box's range.
                        uc_soglie.nud1.Value = uc_soglie.Soglia1;
                        uc_soglie.nud2.Value = uc_soglie.Soglia2;
                        uc_soglie.nud3.Value = uc_soglie.Soglia3;
                        uc_soglie.nud4.Value = uc_soglie.Soglia4;
                        uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        break;
                    // Modes 10 to 16 show only levels 1 and 5. The IsIO result changes only
                    // label4, col4 and the defaults.
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        // IsIO decides between two layouts for modes 10 to 16. j is only filled by
                        // IsIO and is not used afterwards.
                        int j = 0;
                        // indiceCommonline is at least 0 here because of the earlier guard.
                        // Convert.ToByte throws OverflowException for values above 255.
                        if (IsIO(Convert.ToByte(indiceCommonline), ref j))
                        {
                            // Label indices 100, 102 and 105 are the same as in the non-IO branch.
                            // The IO branch adds label4 with its own index.
                            uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                            uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                            uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105,true);
                            // On IO lines, level 4 keeps its orange colour while its numeric level
                            // is hidden by SetVisibilita.
                            uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 108,true);
                            // The IO defaults set Soglia1 to 400 and Soglia5 to 1196, and give the
                            // hidden but coloured level 4 a non-zero 20.
                            if (!DaStruct)
                            {
                                uc_soglie.Soglia5 = 1196; uc_soglie.Soglia4 = 20; uc_soglie.Soglia3 = 0;
                                uc_soglie.Soglia2 = 0; uc_soglie.Soglia1 = 400;
                            }
                            else
                            {
                                uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                                uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                                uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                                uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                                uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                            }

                            // Only the first and fifth flags are true, so just levels 1 and 5 can
                            // be edited.
                            uc_soglie.SetVisibilita(true, false, false, false, true);
                            uc_soglie.col1 = Color.Yellow;
                            uc_soglie.col2 = Color.Transparent;
                            uc_soglie.col3 = Color.Transparent;
                            uc_soglie.col4 = Color.Orange;
                            uc_soglie.col5 = Color.LimeGreen;
                            uc_soglie.col6 = Color.Yellow;
                            // All five boxes are written, including those for hidden levels.
                            uc_soglie.nud1.Value = uc_soglie.Soglia1;
                            uc_soglie.nud2.Value = uc_soglie.Soglia2;
                            uc_soglie.nud3.Value = uc_soglie.Soglia3;
                            uc_soglie.nud4.Value = uc_soglie.Soglia4;
                            uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        }
                        else
                        {
                            // Non-IO lines get labels for rows 1, 5 and 6 only. label4 is left
                            // unset, which matches its Transparent colour below.
                            uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102,true);
                            uc_soglie.label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100,true);
                            uc_soglie.label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 105,true);
                            if (!DaStruct)
                            {
                                // Non-IO lines with these modes default to only the outer levels;
                                // the others are 0.
                                uc_soglie.Soglia5 = 4700; 
                                uc_soglie.Soglia2 = 0; uc_soglie.Soglia3 = 0; uc_soglie.Soglia4 = 0; uc_soglie.Soglia1 = 100;
                            }
                            else
                            {
                                uc_soglie.Soglia5 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0];
                                uc_soglie.Soglia4 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[1];
                                uc_soglie.Soglia3 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[2];
                                uc_soglie.Soglia2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[3];
                                uc_soglie.Soglia1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[4];
                            }

                            // The visibility is the same as on IO lines. The visible difference
                            // between the two branches is col4 and label4.
                            uc_soglie.SetVisibilita(true, false, false, false, true);
                            uc_soglie.col1 = Color.Yellow;
                            uc_soglie.col2 = Color.Transparent;
                            uc_soglie.col3 = Color.Transparent;
                            uc_soglie.col4 = Color.Transparent;
                            uc_soglie.col5 = Color.LimeGreen;
                            uc_soglie.col6 = Color.Yellow;
                            uc_soglie.nud1.Value = uc_soglie.Soglia1;
                            uc_soglie.nud2.Value = uc_soglie.Soglia2;
                            uc_soglie.nud3.Value = uc_soglie.Soglia3;
                            uc_soglie.nud4.Value = uc_soglie.Soglia4;
                            uc_soglie.nud5.Value = uc_soglie.Soglia5;
                        }

                        // Both IsIO branches finish with all five boxes filled, so both need
                        // values that fit each box's range.
                        break;
                }

                // Every mode with an editor also shows the real-time controls. Any other mode
                // hides them, and the editor stays hidden from the earlier step.
                switch (Mode)
                {
                    // This list matches exactly the modes handled by the first switch. A mode
                    // added there must also be added here, or its editor stays hidden.
                    case 0:
                    case 4:
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        // The real-time label and button appear only together with a built editor.
                        lblRealTime.Visible = true;
                        btnRealtime.Visible = true;
                        uc_soglie.Visible = true;
                        break;
                    // For an unknown mode the new, empty editor stays in pnlSoglie but hidden, and
                    // cmbMode remains enabled.
                    default:
                        lblRealTime.Visible = false;
                        btnRealtime.Visible = false;
                        break;
                }
            }
        }
    }
}
