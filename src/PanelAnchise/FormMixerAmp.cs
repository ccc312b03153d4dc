/*
 * Edits the tone and volume levels of one amplifier module or one EVAC input held in the shared
 * configuration, draws the resulting frequency response, and can poll the module for live
 * diagnostics. The constructor takes the main form, configuration and address, builds the
 * frequency grid, fills the chart and loads the sliders for the starting mode. Each slider move
 * retunes one of three peaking sections, and Update_Equalizer redraws their summed curve.
 * FormToEqulizer and FormToAudiSource copy slider values into _Ram_Globale. pollaIFAMAP opens a
 * channel, issues one read and hands the result to setDiagnostica for the gauges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gary.Perkin.UserControls;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise.Properties;

namespace PanelAnchise
{
    /// <summary>
    /// Settings window for one amplifier module (IFAMAMPModulePrg[_numAmp]) or one EVAC input
    /// (InputPrg[_numAmp]) of the node addressed by _A[0] (cluster) and _A[1] (node). Slider edits
    /// go into _Ram_Globale only when the mode is switched or OK is pressed.
    /// </summary>
    public class FormMixerAmp : Form
    {
        /// <summary>
        /// Main form, supplying _DatiGlobali and the progress controls pbbReW and lblReW that
        /// pollaIFAMAP passes to the read and hides afterwards.
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Replaced in the constructor by the main form's instance, so the initial object is only a
        /// placeholder until then; ImpostaLingua and pollaIFAMAP both rely on the replaced one.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// Configuration tree read by StructToEqualizer and StructToAudiSource and written by
        /// FormToEqulizer and FormToAudiSource. pollaIFAMAP also takes connection settings and
        /// credentials from it and passes it by ref to the read that fills RealTime.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Settings handed to every new AnchiseComm; pollaIFAMAP then sets the link fields on
        /// _Comm._myCanale from the configuration.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();

        /// <summary>
        /// Plot limit and half the 31250 Hz rate given to every biquad section: 31250 / 2 = 15625,
        /// so the curve runs up to Nyquist.
        /// </summary>
        private double f_max = 15625.0;

        /// <summary>
        /// Grid step in Hz. Together with f_max it sets the number of points, and Update_Equalizer
        /// recomputes every point for all three sections on each slider move, so a smaller step
        /// means more work per move.
        /// </summary>
        private double df = 10.0;

        /// <summary>
        /// Frequency grid shared by the chart and the magnitude sums. Its length must match the
        /// chart points built in SetGrafico.
        /// </summary>
        private double[] freqs = new double[1];

        /// <summary>
        /// Must hold at least two indices. Every configuration access goes through
        /// LanCluster[_A[0]].Nodo[_A[1]], and pollaIFAMAP sends both as bytes, so each must also
        /// fit 0..255.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Name of the mode whose values the sliders currently show, matched by exact string, so
        /// "_emrgency" must keep the spelling used in the button Tags. It is empty only if the form
        /// was opened with an empty name, or for the moment between btnStandard_Click clearing it
        /// and ShowEqualizer setting it again.
        /// </summary>
        private string _AmpEq = "";

        /// <summary>
        /// Index into IFAMAMPModulePrg for the amplifier modes and into InputPrg for the audio
        /// source. The read in pollaIFAMAP sends it 1-based.
        /// </summary>
        private int _numAmp = 0;

        public bool AggiornaStruttura = true;

        /// <summary>
        /// Only 0 and 2 are handled. With any other value the constructor takes neither branch, so
        /// the chart has no points, and btnOk_Click writes nothing.
        /// </summary>
        public int _typeForm = 0;

        /// <summary>
        /// Replaced by a fresh instance on every poll.
        /// </summary>
        public AnchiseComm _Comm;

        /// <summary>
        /// Three peaking sections: [0] low at 400 Hz, [1] mid at 2 kHz, [2] high at 8 kHz.
        /// StructToEqualizer or StructToAudiSource builds them; the slider handler only retunes
        /// their gain.
        /// </summary>
        private T_Biquad_Section[] section = new T_Biquad_Section[3];

        private Panel panel1;

        private Button btnCancel;

        private Button btnOk;

        private Label lblLow;

        private Label lblTone;

        private Label lblHigh;

        private Label lblMid;

        private Label lblToneHigVal;

        private Label lblToneMidVal;

        private Label lblToneLowVal;

        private Label lblVolumeVal;

        private Label lblVolume;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        /// <summary>
        /// One LED meter follows each slider with the same number: vuMeterLED1 follows trc1, and so
        /// on up to vuMeterLED4 following trc4. Each meter is scaled 0..15.
        /// </summary>
        private vuMeterLED vuMeterLED1;

        private vuMeterLED vuMeterLED3;

        private vuMeterLED vuMeterLED2;

        private vuMeterLED vuMeterLED4;

        private Button btnAnnunci;

        private Button btnStandard;

        private Button btnEmergency;

        /// <summary>
        /// Temperature gauge on a 0..150 scale with a crimson band from 95, like agChannel1 and
        /// agChannel2.
        /// </summary>
        private AGauge agBoosterTemp;

        private Button btnUpdate;

        private Panel pnlRealTime;

        private Button btnRealTIME;

        private AGauge agChannel2;

        private AGauge agChannel1;

        private Label lblPowerSupplay;

        private Label lblBooster;

        private Label lblLineRes;

        private Label lblChannel2;

        private Label lblChannel1;

        private Label lblBoosterTemp;

        private Label lblChannel2TempVal;

        private Label lblPowerSupplayVal;

        private Label lblBoosterVal;

        private Label lblLineResVal;

        private Label lblChannel1TempVal;

        private Label lblBoosterTempVal;

        /// <summary>
        /// The four sliders run 0..100 and start at 30 in the designer. Their Tag strings "1" to
        /// "4" select the branch in trc1_ValueChanged, so trc1 is high, trc2 mid, trc3 low and trc4
        /// volume.
        /// </summary>
        private ColorSlider.ColorSlider trc3;

        private ColorSlider.ColorSlider trc2;

        private ColorSlider.ColorSlider trc1;

        private ColorSlider.ColorSlider trc4;

        /// <summary>
        /// agBooster, agPowerSupplay and agLineRes receive the 16-bit values from setDiagnostica.
        /// Their designer scales end at 15000, 30000 and 3000.
        /// </summary>
        private AGauge agBooster;

        private AGauge agPowerSupplay;

        private AGauge agLineRes;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// typeForm 0 opens the tone/volume editor for the mode named by AmpEq ("_standard",
        /// "_annunci", "_emrgency" or "_audiosource"). typeForm 2 opens only the diagnostics panel.
        /// </summary>
        public FormMixerAmp(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A, int numAmp, string AmpEq, int typeForm)
        {
            try
            {
                // Must come first: every control field is null before it runs. It also attaches
                // the slider ValueChanged handlers, which trigger on the assignments made further
                // down.
                InitializeComponent();
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;
                // Must precede ImpostaLingua, which reads the caption table from _DatiGlobali.
                _DatiGlobali = _Main._DatiGlobali;
                _AmpEq = AmpEq;
                _numAmp = numAmp;
                _typeForm = typeForm;
                // 15625 / 10 gives 1562 points, from 0 Hz to 15610 Hz in 10 Hz steps.
                freqs = new double[(int)(f_max / df)];
                for (int i = 0; i < freqs.Length; i++)
                    freqs[i] = i * df;
                // Replaces the designer placeholder texts on the diagnostics value labels, so the
                // labels read 0 until a poll succeeds.
                lblBoosterVal.Text = "0";
                lblBoosterTempVal.Text = "0";
                lblChannel1TempVal.Text = "0";
                lblChannel2TempVal.Text = "0";
                lblPowerSupplayVal.Text = "0";
                lblLineResVal.Text = "0";
                ImpostaLingua();
                // The chart must be filled before StructToEqualizer, because the sliders it sets
                // raise ValueChanged, which redraws existing points.
                if (typeForm == 0)
                {
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStandard);
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAnnunci);
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEmergency);
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRealTIME);
                    // The editor starts with the diagnostics panel hidden. btnRealTIME_Click is
                    // the only code that shows it again in this mode.
                    pnlRealTime.Visible = false;
                    btnUpdate.Visible = false;
                    SetGrafico();
                    // An AmpEq outside the four names matches no case. The sliders then keep their
                    // designer value of 30, no section is built, and OK writes nothing, because
                    // btnOk_Click matches no case either.
                    switch (_AmpEq)
                    {
                        // Stored mode slots: emergency is Equalizer/Volume index 0, standard is 1,
                        // announcements is 2. The same mapping is repeated in btnOk_Click,
                        // btnStandard_Click and ShowEqualizer and must stay aligned.
                        case ("_standard"):
                            {
                                AnchiseGraphics.SetDefaultSelectedButtonStyle(btnStandard);
                                StructToEqualizer(1);
                                break;
                            }
                        case ("_annunci"):
                            {
                                StructToEqualizer(2);
                                AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAnnunci);
                                break;
                            }
                        case ("_emrgency"):
                            {
                                StructToEqualizer(0);
                                AnchiseGraphics.SetDefaultSelectedButtonStyle(btnEmergency);
                                break;
                            }

                        // An audio source has a single parameter set, so the mode and diagnostics
                        // buttons are hidden.
                        case ("_audiosource"):
                            {
                                StructToAudiSource(0);
                                btnStandard.Visible = false;
                                btnAnnunci.Visible = false;
                                btnEmergency.Visible = false;
                                btnRealTIME.Visible = false;
                                break;
                            }
                    }
                    // Forces one full refresh (label, meter, curve) even when the loaded value
                    // equals the slider's current value and no ValueChanged fires.
                    trc1_ValueChanged(trc1, EventArgs.Empty);
                    trc1_ValueChanged(trc2, EventArgs.Empty);
                    trc1_ValueChanged(trc3, EventArgs.Empty);
                    trc1_ValueChanged(trc4, EventArgs.Empty);
                }
                else if (typeForm == 2)
                {
                    // The sliders keep their designer values and no section is built here. The
                    // diagnostics panel is shown instead, and because it was added first to panel1
                    // it sits above the editor controls it overlaps; OK and Cancel stay reachable
                    // above it.
                    SetGrafico();
                    btnStandard.Visible = false;
                    btnAnnunci.Visible = false;
                    btnEmergency.Visible = false;
                    btnRealTIME.Visible = false;
                    btnUpdate.Visible = true;
                    pnlRealTime.Visible = true;
                }
                // Forces a full garbage collection once setup ends. No form state depends on it.
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills each visible caption from _DatiGlobali.StringheGlobali through CercaStringa. Only
        /// the third argument changes from control to control, so adding a control means adding one
        /// more line with its own key.
        /// </summary>
        private void ImpostaLingua()
        {
            btnRealTIME.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 100, true);
            btnStandard.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 119, true);
            btnAnnunci.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 120, true);
            btnEmergency.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 121, true);
            lblBoosterTemp.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 127, true);
            lblChannel1.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 128, true);
            lblChannel2.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 129, true);
            lblLineRes.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 130, true);
            lblPowerSupplay.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 131, true);
            lblBooster.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 132, true);
            lblTone.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 122, true);
            lblVolume.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 123, true);
            lblLow.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 124, true);
            lblMid.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 125, true);
            lblHigh.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 126, true);
        }

        /// <summary>
        /// Clears every series before adding points, so the repeated calls from btnStandard_Click
        /// do not pile up duplicate points. It has to run before Update_Equalizer, which writes
        /// existing points by index rather than adding new ones.
        /// </summary>
        public void SetGrafico()
        {
            try
            {
                foreach (System.Windows.Forms.DataVisualization.Charting.Series i in chart1.Series)
                {
                    i.Points.Clear();
                }

                // The -50..+10 dB range is applied again on every call. It holds the whole gain
                // span produced by the slider mapping, -40..+6 dB.
                chart1.ChartAreas[0].AxisY.Maximum = 10.0;
                chart1.ChartAreas[0].AxisY.Minimum = -50.0;
                chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                chart1.ChartAreas[0].AxisX.IsMarginVisible = true;
                chart1.ChartAreas[0].AxisX.LineDashStyle = ChartDashStyle.Solid;
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                chart1.Series[0].LabelFormat = "{0.0}";
                // Starts at 1 because 0 Hz cannot be placed on the logarithmic X axis (10..16000
                // Hz).
                for (int j = 1; j < freqs.Length; j++)
                {
                    chart1.Series[0].Points.AddXY(freqs[j], 0.0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes without calling FormToEqulizer. Values already saved by an earlier mode switch
        /// remain in _Ram_Globale.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared ValueChanged handler for all four sliders, dispatched on Tag: "1" high, "2" mid,
        /// "3" low, "4" volume. Tags and section indices are crossed: tag 1 drives section[2], tag
        /// 3 drives section[0].
        /// </summary>
        private void trc1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Every caller passes a slider as sender: the designer wiring passes the slider
                // that changed, and the constructor and btnStandard_Click pass one explicitly.
                ColorSlider.ColorSlider colorSlider = (ColorSlider.ColorSlider)sender;
                // The first switch updates only the numeric label. The second switch retunes the
                // meter and filter, so both switches must list the same tags.
                switch (colorSlider.Tag.ToString())
                {
                    case ("1"):
                        lblToneHigVal.Text = colorSlider.Value.ToString();
                        break;
                    case ("2"):
                        lblToneMidVal.Text = colorSlider.Value.ToString();
                        break;
                    case ("3"):
                        lblToneLowVal.Text = colorSlider.Value.ToString();
                        break;
                    case ("4"):
                        lblVolumeVal.Text = colorSlider.Value.ToString();
                        break;
                }
                switch (colorSlider.Tag.ToString())
                {
                    case ("1"):
                        // Scales 0..100 to the meter's 0..15 with integer division: 30 becomes 450
                        // / 100 = 4, and 100 becomes 15.
                        vuMeterLED1.Volume = (Convert.ToInt32(colorSlider.Value) * 15) / 100;
                        // Slider to dB: 0 gives -40 dB, 30 gives -26.2 dB, 100 gives +6 dB. This
                        // fits the chart's -50..+10 dB Y range.
                        section[2].Gain = Convert.ToInt32(colorSlider.Value) * 0.46 - 40.0;
                        // The section caches its coefficients, so changing Gain has no effect on
                        // Update_Magnitude until it is invalidated.
                        section[2].Invalidate_Section();
                        break;
                    case ("2"):
                        vuMeterLED2.Volume = (Convert.ToInt32(colorSlider.Value) * 15) / 100;
                        section[1].Gain = Convert.ToInt32(colorSlider.Value) * 0.46 - 40.0;
                        section[1].Invalidate_Section();
                        break;
                    case ("3"):
                        vuMeterLED3.Volume = (Convert.ToInt32(colorSlider.Value) * 15) / 100;
                        section[0].Gain = Convert.ToInt32(colorSlider.Value) * 0.46 - 40.0;
                        section[0].Invalidate_Section();
                        break;
                    case ("4"):
                        // Volume has no filter section, so only the meter changes; the curve is
                        // still recomputed below.
                        vuMeterLED4.Volume = (Convert.ToInt32(colorSlider.Value) * 15) / 100;
                        break;
                }
                // Always redraws, even for the volume slider, because the curve is rebuilt from
                // all three sections at once.
                Update_Equalizer();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Total response in dB is the sum of each section's dB magnitude, since cascaded gains
        /// multiply. Each point is rewritten in place, so the points from SetGrafico must already
        /// exist.
        /// </summary>
        protected void Update_Equalizer()
        {
            try
            {
                // Starts at zero for every point, so after the loop each entry is the plain sum of
                // the three sections' values at that frequency.
                double[] array = new double[freqs.Length];
                T_Biquad_Section[] array2 = section;
                foreach (T_Biquad_Section t_Biquad_Section in array2)
                {
                    // The returned array is indexed with freqs' indices, so it must have at least
                    // freqs.Length entries.
                    double[] array3 = t_Biquad_Section.Update_Magnitude(freqs, true);
                    for (int i = 0; i < freqs.Length; i++)
                        array[i] += array3[i];
                }
                // Starts at 1, matching SetGrafico, which never adds a point for 0 Hz.
                for (int j = 1; j < freqs.Length; j++)
                {
                    chart1.Series[0].Points[j].XValue = freqs[j];
                    chart1.Series[0].Points[j].YValues = new double[1] { array[j] };
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only the editor form writes back, and only for the mode currently shown. Cancel and the
        /// diagnostics-only form leave _Ram_Globale untouched.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A diagnostics-only form (typeForm 2) closes without touching the configuration.
            if (_typeForm == 0)
            {
                // Empty only when the form was opened with an empty name, because ShowEqualizer
                // always stores a name after a switch.
                if (_AmpEq != "")
                {
                    switch (_AmpEq)
                    {
                        case ("_standard"):
                            FormToEqulizer(1);
                            break;
                        case ("_annunci"):
                            FormToEqulizer(2);
                            break;
                        case ("_emrgency"):
                            FormToEqulizer(0);
                            break;

                        case ("_audiosource"):
                            FormToAudiSource(0);
                            break;
                    }
                }
            }

            // Close runs after the save, whether or not any case matched.
            Close();
        }

        /// <summary>
        /// Stores into the in-memory configuration only. Slider range 0..100 always fits
        /// Convert.ToByte.
        /// </summary>
        private void FormToEqulizer(int index)
        {
            // index selects the stored mode slot: 0 emergency, 1 standard, 2 announcements. trc1
            // goes to High, trc2 to Mid, trc3 to Low and trc4 to Volume[index]. A slider at 75 is
            // stored as byte 75.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Equalizer[index].High = Convert.ToByte(trc1.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Equalizer[index].Mid = Convert.ToByte(trc2.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Equalizer[index].Low = Convert.ToByte(trc3.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Volume[index] = Convert.ToByte(trc4.Value);
        }

        /// <summary>
        /// Loads sliders first and then rebuilds all three sections from them. Rebuilding after the
        /// assignments overwrites any gain the ValueChanged handler set on the previous sections.
        /// </summary>
        public void StructToEqualizer(int index)
        {
            // Reads the stored bytes back into the sliders in the same field order FormToEqulizer
            // writes them. Each assignment that changes a value raises ValueChanged, which updates
            // that slider's label and meter.
            trc1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Equalizer[index].High;
            trc2.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Equalizer[index].Mid;
            trc3.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Equalizer[index].Low;
            trc4.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].AmpBoardParams.Volume[index];
            // All three sections are created with identical arguments and then given their own
            // centre, Q and gain below. The 31250 rate is the one f_max is derived from.
            section[0] = new T_Biquad_Section(31250.0, 0.0, T_Biquad_Type.PeakEQ, 500.0, 2000.0, 1000.0, 1.0);
            section[1] = new T_Biquad_Section(31250.0, 0.0, T_Biquad_Type.PeakEQ, 500.0, 2000.0, 1000.0, 1.0);
            section[2] = new T_Biquad_Section(31250.0, 0.0, T_Biquad_Type.PeakEQ, 500.0, 2000.0, 1000.0, 1.0);
            // Centres at 400, 2000 and 8000 Hz, all with Q 0.71. StructToAudiSource repeats these
            // values, so a band change must be made in both methods.
            section[0].F_Center = 400.0;
            section[0].Q = 0.71;
            // The low section reads trc3 and the high section reads trc1, the same crossing used
            // by the slider handler. A slider at 50 gives 50 * 0.46 - 40 = -17 dB.
            section[0].Gain = Convert.ToInt32(trc3.Value) * 0.46 - 40.0;
            section[0].Invalidate_Section();
            section[1].F_Center = 2000.0;
            section[1].Q = 0.71;
            section[1].Gain = Convert.ToInt32(trc2.Value) * 0.46 - 40.0;
            section[1].Invalidate_Section();
            section[2].F_Center = 8000.0;
            section[2].Q = 0.71;
            section[2].Gain = Convert.ToInt32(trc1.Value) * 0.46 - 40.0;
            section[2].Invalidate_Section();
        }

        /// <summary>
        /// index is not used: the audio source slot is chosen by _numAmp alone.
        /// </summary>
        private void FormToAudiSource(int index)
        {
            // Writes into the single IFAMEVACModulePrg of the node, selecting the input with
            // _numAmp: trc1 goes to HighLevel, trc2 to MidLevel, trc3 to LowLevel and trc4 to
            // Volume.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].HighLevel = Convert.ToByte(trc1.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].MidLevel = Convert.ToByte(trc2.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].LowLevel = Convert.ToByte(trc3.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].Volume = Convert.ToByte(trc4.Value);
        }

        /// <summary>
        /// Same steps as StructToEqualizer, reading the InputPrg fields that FormToAudiSource
        /// writes. index is not used, and the slot is chosen by _numAmp alone.
        /// </summary>
        public void StructToAudiSource(int index)
        {
            trc1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].HighLevel;
            trc2.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].MidLevel;
            trc3.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].LowLevel;
            trc4.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_numAmp].Volume;
            section[0] = new T_Biquad_Section(31250.0, 0.0, T_Biquad_Type.PeakEQ, 500.0, 2000.0, 1000.0, 1.0);
            section[1] = new T_Biquad_Section(31250.0, 0.0, T_Biquad_Type.PeakEQ, 500.0, 2000.0, 1000.0, 1.0);
            section[2] = new T_Biquad_Section(31250.0, 0.0, T_Biquad_Type.PeakEQ, 500.0, 2000.0, 1000.0, 1.0);
            section[0].F_Center = 400.0;
            section[0].Q = 0.71;
            section[0].Gain = Convert.ToInt32(trc3.Value) * 0.46 - 40.0;
            section[0].Invalidate_Section();
            section[1].F_Center = 2000.0;
            section[1].Q = 0.71;
            section[1].Gain = Convert.ToInt32(trc2.Value) * 0.46 - 40.0;
            section[1].Invalidate_Section();
            section[2].F_Center = 8000.0;
            section[2].Q = 0.71;
            section[2].Gain = Convert.ToInt32(trc1.Value) * 0.46 - 40.0;
            section[2].Invalidate_Section();
        }

        /// <summary>
        /// Mode button handler shared by the three mode buttons. It saves the sliders to the mode
        /// being left, then clears _AmpEq so ShowEqualizer does not save them a second time, then
        /// loads the mode named by the button Tag.
        /// </summary>
        private void btnStandard_Click(object sender, EventArgs e)
        {
            // Only the three amplifier modes are saved here. "_audiosource" needs no case because
            // the constructor hides the mode buttons for it.
            if (_AmpEq != "")
            {
                switch (_AmpEq)
                {
                    case ("_standard"):
                        FormToEqulizer(1);
                        break;
                    case ("_annunci"):
                        FormToEqulizer(2);
                        break;
                    case ("_emrgency"):
                        FormToEqulizer(0);
                        break;
                }
            }
            _AmpEq = "";
            // The designer wires only the three mode buttons to this handler, so sender is always
            // one of them.
            Button button = (Button)sender;
            // Rebuilds the chart points before the new mode's sections are drawn into them.
            SetGrafico();
            // Button Tags are "_standard", "_annunci" and "_emrgency", the same names the
            // constructor switch uses.
            ShowEqualizer(button.Tag.ToString());
            // One call redraws the whole curve, because Update_Equalizer sums all three sections.
            // Labels and meters of the other sliders were already refreshed by ValueChanged
            // whenever their values changed.
            trc1_ValueChanged(trc1, EventArgs.Empty);
        }

        /// <summary>
        /// Resets every button to primary style and hides diagnostics before highlighting the
        /// chosen mode. Any _AmpEq still set here is saved first. An unknown type leaves the
        /// sliders as they are.
        /// </summary>
        private void ShowEqualizer(string type)
        {
            // All four buttons go back to primary style, including btnRealTIME, so only the newly
            // chosen mode is shown as selected.
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStandard);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAnnunci);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEmergency);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRealTIME);
            pnlRealTime.Visible = false;
            btnUpdate.Visible = false;
            // When called from btnStandard_Click, _AmpEq is already empty, so this save is skipped
            // there.
            if (_AmpEq != "")
            {
                switch (_AmpEq)
                {
                    case ("_standard"):
                        FormToEqulizer(1);
                        break;
                    case ("_annunci"):
                        FormToEqulizer(2);
                        break;
                    case ("_emrgency"):
                        FormToEqulizer(0);
                        break;
                }
            }
            // Stored before the switch, so even an unmatched type becomes the current mode;
            // btnOk_Click then matches no case and writes nothing.
            _AmpEq = type;
            switch (type)
            {
                case ("_standard"):
                    {
                        AnchiseGraphics.SetDefaultSelectedButtonStyle(btnStandard);
                        StructToEqualizer(1);
                        break;
                    }
                case ("_annunci"):
                    {
                        StructToEqualizer(2);
                        AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAnnunci);
                        break;
                    }
                case ("_emrgency"):
                    {
                        StructToEqualizer(0);
                        AnchiseGraphics.SetDefaultSelectedButtonStyle(btnEmergency);
                        break;
                    }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The returned result is ignored. If the port does not open, setDiagnostica is not
            // called and the gauges keep their previous readings.
            pollaIFAMAP();
        }

        /// <summary>
        /// Opens a fresh connection for one diagnostics read and closes it again. Returns false if
        /// the read fails or an exception occurs.
        /// </summary>
        public bool pollaIFAMAP()
        {
            bool result = false;
            try
            {
                byte panel = 0;
                // A new AnchiseComm per poll, so no connection state carries over between presses
                // of the update button.
                _Comm = new AnchiseComm(_Canale);
                // Through a gateway the link settings come from the cluster's current channel
                // (indexCanaleNodoIAS), and the node is reached by its Hornet address. Otherwise
                // the node's own channel is used with panel 0.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    // In the gateway case, IP, port, link type, serial settings and firmware come
                    // from the cluster's current channel, while hornetGateway itself is read from
                    // the node's own entry.
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    panel = 0;
                }
                // MaxTent is fixed at 3 for this read, whichever branch filled the other settings.
                _Comm._myCanale.MaxTent = 3;
                // Built only after every _myCanale field is set, since the channel receives both
                // the link type and the settings object.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                // Token, ClientID, ID_Panel and Tunneling are copied from the configuration before
                // open is called.
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                // A negative return from open counts as failure; then no read, no gauge update and
                // no close call follow, and the method returns false.
                if (_Comm.open() >= 0)
                {
                    // Timeouts are applied only after a successful open.
                    _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                    _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;
                    _Comm._DatiGlobali = _DatiGlobali;
                    // Command 889 fills RealTime for this module; the module number is sent
                    // 1-based (_numAmp + 1).
                    result = _Comm.Read(889, ref _Ram_Globale, ref _Main.pbbReW, Convert.ToByte(_numAmp + 1), 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 1, ref _Main.lblReW);
                    // Runs only after the read, so the gauges show values from this poll.
                    setDiagnostica();
                    _Comm.close();
                }
                // The progress label of the main form is hidden whether or not the port opened.
                _Main.lblReW.Visible = false;
                return result;
            }
            catch (Exception)
            {
                // Any exception during setup, open or read ends here with a close attempt and
                // false.
                _Comm.close();
                return false;
            }
        }

        /// <summary>
        /// Everything is zeroed first, so a null RealTime or a failed read shows 0 rather than
        /// stale values.
        /// </summary>
        private void setDiagnostica()
        {
            agBoosterTemp.Value = 0f;
            agChannel1.Value = 0f;
            agChannel2.Value = 0f;
            agLineRes.Value = 0f;
            agBooster.Value = 0f;
            agPowerSupplay.Value = 0f;
            lblBoosterVal.Text = "0";
            lblBoosterTempVal.Text = "0";
            lblChannel1TempVal.Text = "0";
            lblChannel2TempVal.Text = "0";
            lblPowerSupplayVal.Text = "0";
            lblLineResVal.Text = "0";
            try
            {
                // RealTime must hold at least 31 bytes. If it is shorter, the first missing index
                // throws. Gauges set before that point keep their new values, the rest stay 0, and
                // every label stays "0", because the labels are written only after all six gauges.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime != null)
                {
                    // Bytes 10, 11 and 12 are read directly as temperatures on 0..150 °C gauges;
                    // the red band starts at 95.
                    agBoosterTemp.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[10];
                    agChannel1.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[11];
                    agChannel2.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[12];
                    // 16-bit big-endian value with the high byte first: [25]=1 and [26]=44 give 44
                    // + 256 = 300. The same layout applies to bytes 27/28 and 29/30.
                    agLineRes.Value = (ushort)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[26] + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[25] * 256);
                    agBooster.Value = (ushort)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[28] + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[27] * 256);
                    agPowerSupplay.Value = (ushort)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[30] + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_numAmp].RealTime[29] * 256);
                    // Each label shows the gauge's own Value, so label and needle always show the
                    // same number, for example 300 for the line value traced above.
                    lblBoosterVal.Text = agBooster.Value.ToString();
                    lblBoosterTempVal.Text = agBoosterTemp.Value.ToString();
                    lblChannel1TempVal.Text = agChannel1.Value.ToString();
                    lblChannel2TempVal.Text = agChannel2.Value.ToString();
                    lblPowerSupplayVal.Text = agPowerSupplay.Value.ToString();
                    lblLineResVal.Text = agLineRes.Value.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only switches the view. Slider values are not saved here and _AmpEq keeps its mode, so
        /// OK still writes to that mode.
        /// </summary>
        private void btnRealTIME_Click(object sender, EventArgs e)
        {
            // The three mode buttons are drawn as unselected even though _AmpEq still names a
            // mode.
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStandard);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAnnunci);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEmergency);
            AnchiseGraphics.SetDefaultSelectedButtonStyle(btnRealTIME);
            btnUpdate.Visible = true;
            pnlRealTime.Visible = true;
        }

        /// <summary>
        /// Wired to the label's Click in InitializeComponent. The body is empty, so a click does
        /// nothing, as with lblBoosterVal_Click and lblPowerSupplayVal_Click.
        /// </summary>
        private void lblBooster_Click(object sender, EventArgs e)
        {
        }

        private void lblBoosterVal_Click(object sender, EventArgs e)
        {
        }

        private void lblPowerSupplayVal_Click(object sender, EventArgs e)
        {
        }

        private void agBooster_ValueInRangeChanged(object sender, ValueInRangeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each slider's ValueChanged handler is attached after its Value is set
        /// to 30, so the designer value raises no event. All three mode buttons share
        /// btnStandard_Click. pnlRealTime is the first control added to panel1, so when visible it
        /// covers the editor controls it overlaps.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.AGaugeLabel aGaugeLabel = new System.Windows.Forms.AGaugeLabel();
            System.Windows.Forms.AGaugeRange aGaugeRange = new System.Windows.Forms.AGaugeRange();
            System.Windows.Forms.AGaugeLabel aGaugeLabel2 = new System.Windows.Forms.AGaugeLabel();
            System.Windows.Forms.AGaugeRange aGaugeRange2 = new System.Windows.Forms.AGaugeRange();
            System.Windows.Forms.AGaugeLabel aGaugeLabel3 = new System.Windows.Forms.AGaugeLabel();
            System.Windows.Forms.AGaugeRange aGaugeRange3 = new System.Windows.Forms.AGaugeRange();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlRealTime = new System.Windows.Forms.Panel();
            this.lblChannel2TempVal = new System.Windows.Forms.Label();
            this.agBooster = new System.Windows.Forms.AGauge();
            this.agPowerSupplay = new System.Windows.Forms.AGauge();
            this.agLineRes = new System.Windows.Forms.AGauge();
            this.lblLineResVal = new System.Windows.Forms.Label();
            this.lblLineRes = new System.Windows.Forms.Label();
            this.lblPowerSupplayVal = new System.Windows.Forms.Label();
            this.lblPowerSupplay = new System.Windows.Forms.Label();
            this.lblBoosterVal = new System.Windows.Forms.Label();
            this.lblChannel1TempVal = new System.Windows.Forms.Label();
            this.lblBoosterTempVal = new System.Windows.Forms.Label();
            this.lblBooster = new System.Windows.Forms.Label();
            this.lblChannel2 = new System.Windows.Forms.Label();
            this.lblChannel1 = new System.Windows.Forms.Label();
            this.lblBoosterTemp = new System.Windows.Forms.Label();
            this.agChannel2 = new System.Windows.Forms.AGauge();
            this.agChannel1 = new System.Windows.Forms.AGauge();
            this.agBoosterTemp = new System.Windows.Forms.AGauge();
            this.btnRealTIME = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAnnunci = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnEmergency = new System.Windows.Forms.Button();
            this.vuMeterLED4 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED3 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED2 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED1 = new Gary.Perkin.UserControls.vuMeterLED();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblTone = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblMid = new System.Windows.Forms.Label();
            this.lblToneHigVal = new System.Windows.Forms.Label();
            this.lblToneMidVal = new System.Windows.Forms.Label();
            this.lblToneLowVal = new System.Windows.Forms.Label();
            this.lblVolumeVal = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.trc4 = new ColorSlider.ColorSlider();
            this.trc1 = new ColorSlider.ColorSlider();
            this.trc2 = new ColorSlider.ColorSlider();
            this.trc3 = new ColorSlider.ColorSlider();
            this.panel1.SuspendLayout();
            this.pnlRealTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.chart1).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlRealTime);
            this.panel1.Controls.Add(this.btnRealTIME);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Controls.Add(this.btnAnnunci);
            this.panel1.Controls.Add(this.btnStandard);
            this.panel1.Controls.Add(this.btnEmergency);
            this.panel1.Controls.Add(this.vuMeterLED4);
            this.panel1.Controls.Add(this.vuMeterLED3);
            this.panel1.Controls.Add(this.vuMeterLED2);
            this.panel1.Controls.Add(this.vuMeterLED1);
            this.panel1.Controls.Add(this.chart1);
            this.panel1.Controls.Add(this.lblLow);
            this.panel1.Controls.Add(this.lblTone);
            this.panel1.Controls.Add(this.lblHigh);
            this.panel1.Controls.Add(this.lblMid);
            this.panel1.Controls.Add(this.lblToneHigVal);
            this.panel1.Controls.Add(this.lblToneMidVal);
            this.panel1.Controls.Add(this.lblToneLowVal);
            this.panel1.Controls.Add(this.lblVolumeVal);
            this.panel1.Controls.Add(this.lblVolume);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.trc4);
            this.panel1.Controls.Add(this.trc1);
            this.panel1.Controls.Add(this.trc2);
            this.panel1.Controls.Add(this.trc3);
            this.panel1.Location = new System.Drawing.Point(2, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 652);
            this.panel1.TabIndex = 0;
            // 
            // pnlRealTime
            // 
            this.pnlRealTime.Controls.Add(this.lblChannel2TempVal);
            this.pnlRealTime.Controls.Add(this.agBooster);
            this.pnlRealTime.Controls.Add(this.agPowerSupplay);
            this.pnlRealTime.Controls.Add(this.agLineRes);
            this.pnlRealTime.Controls.Add(this.lblLineResVal);
            this.pnlRealTime.Controls.Add(this.lblLineRes);
            this.pnlRealTime.Controls.Add(this.lblPowerSupplayVal);
            this.pnlRealTime.Controls.Add(this.lblPowerSupplay);
            this.pnlRealTime.Controls.Add(this.lblBoosterVal);
            this.pnlRealTime.Controls.Add(this.lblChannel1TempVal);
            this.pnlRealTime.Controls.Add(this.lblBoosterTempVal);
            this.pnlRealTime.Controls.Add(this.lblBooster);
            this.pnlRealTime.Controls.Add(this.lblChannel2);
            this.pnlRealTime.Controls.Add(this.lblChannel1);
            this.pnlRealTime.Controls.Add(this.lblBoosterTemp);
            this.pnlRealTime.Controls.Add(this.agChannel2);
            this.pnlRealTime.Controls.Add(this.agChannel1);
            this.pnlRealTime.Controls.Add(this.agBoosterTemp);
            this.pnlRealTime.Location = new System.Drawing.Point(2, 49);
            this.pnlRealTime.Name = "pnlRealTime";
            this.pnlRealTime.Size = new System.Drawing.Size(684, 600);
            this.pnlRealTime.TabIndex = 291;
            // 
            // lblChannel2TempVal
            // 
            this.lblChannel2TempVal.AutoSize = true;
            this.lblChannel2TempVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblChannel2TempVal.ForeColor = System.Drawing.Color.Crimson;
            this.lblChannel2TempVal.Location = new System.Drawing.Point(624, 122);
            this.lblChannel2TempVal.Name = "lblChannel2TempVal";
            this.lblChannel2TempVal.Size = new System.Drawing.Size(95, 14);
            this.lblChannel2TempVal.TabIndex = 314;
            this.lblChannel2TempVal.Text = "_Channel2Temp";
            // 
            // agBooster
            // 
            this.agBooster.BaseArcColor = System.Drawing.Color.Gray;
            this.agBooster.BaseArcRadius = 110;
            this.agBooster.BaseArcStart = 180;
            this.agBooster.BaseArcSweep = 180;
            this.agBooster.BaseArcWidth = 5;
            this.agBooster.Center = new System.Drawing.Point(120, 120);
            this.agBooster.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.agBooster.Location = new System.Drawing.Point(342, 404);
            this.agBooster.MaxValue = 15000F;
            this.agBooster.MinValue = 0F;
            this.agBooster.Name = "agBooster";
            this.agBooster.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.agBooster.NeedleColor2 = System.Drawing.Color.Transparent;
            this.agBooster.NeedleRadius = 100;
            this.agBooster.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.agBooster.NeedleWidth = 2;
            this.agBooster.ScaleLinesInterColor = System.Drawing.Color.Transparent;
            this.agBooster.ScaleLinesInterInnerRadius = 73;
            this.agBooster.ScaleLinesInterOuterRadius = 80;
            this.agBooster.ScaleLinesInterWidth = 1;
            this.agBooster.ScaleLinesMajorColor = System.Drawing.Color.Transparent;
            this.agBooster.ScaleLinesMajorInnerRadius = 70;
            this.agBooster.ScaleLinesMajorOuterRadius = 80;
            this.agBooster.ScaleLinesMajorStepValue = 50F;
            this.agBooster.ScaleLinesMajorWidth = 2;
            this.agBooster.ScaleLinesMinorColor = System.Drawing.Color.Transparent;
            this.agBooster.ScaleLinesMinorInnerRadius = 75;
            this.agBooster.ScaleLinesMinorOuterRadius = 80;
            this.agBooster.ScaleLinesMinorTicks = 9;
            this.agBooster.ScaleLinesMinorWidth = 1;
            this.agBooster.ScaleNumbersColor = System.Drawing.Color.Transparent;
            this.agBooster.ScaleNumbersFormat = null;
            this.agBooster.ScaleNumbersRadius = 95;
            this.agBooster.ScaleNumbersRotation = 0;
            this.agBooster.ScaleNumbersStartScaleLine = 0;
            this.agBooster.ScaleNumbersStepScaleLines = 1;
            this.agBooster.Size = new System.Drawing.Size(249, 142);
            this.agBooster.TabIndex = 319;
            this.agBooster.Text = "aGauge3";
            this.agBooster.Value = 0F;
            // 
            // agPowerSupplay
            // 
            this.agPowerSupplay.BaseArcColor = System.Drawing.Color.Gray;
            this.agPowerSupplay.BaseArcRadius = 110;
            this.agPowerSupplay.BaseArcStart = 180;
            this.agPowerSupplay.BaseArcSweep = 180;
            this.agPowerSupplay.BaseArcWidth = 5;
            this.agPowerSupplay.Center = new System.Drawing.Point(120, 120);
            this.agPowerSupplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.agPowerSupplay.Location = new System.Drawing.Point(17, 404);
            this.agPowerSupplay.MaxValue = 30000F;
            this.agPowerSupplay.MinValue = 0F;
            this.agPowerSupplay.Name = "agPowerSupplay";
            this.agPowerSupplay.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.agPowerSupplay.NeedleColor2 = System.Drawing.Color.Transparent;
            this.agPowerSupplay.NeedleRadius = 100;
            this.agPowerSupplay.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.agPowerSupplay.NeedleWidth = 2;
            this.agPowerSupplay.ScaleLinesInterColor = System.Drawing.Color.Transparent;
            this.agPowerSupplay.ScaleLinesInterInnerRadius = 73;
            this.agPowerSupplay.ScaleLinesInterOuterRadius = 80;
            this.agPowerSupplay.ScaleLinesInterWidth = 1;
            this.agPowerSupplay.ScaleLinesMajorColor = System.Drawing.Color.Transparent;
            this.agPowerSupplay.ScaleLinesMajorInnerRadius = 70;
            this.agPowerSupplay.ScaleLinesMajorOuterRadius = 80;
            this.agPowerSupplay.ScaleLinesMajorStepValue = 50F;
            this.agPowerSupplay.ScaleLinesMajorWidth = 2;
            this.agPowerSupplay.ScaleLinesMinorColor = System.Drawing.Color.Transparent;
            this.agPowerSupplay.ScaleLinesMinorInnerRadius = 75;
            this.agPowerSupplay.ScaleLinesMinorOuterRadius = 80;
            this.agPowerSupplay.ScaleLinesMinorTicks = 9;
            this.agPowerSupplay.ScaleLinesMinorWidth = 1;
            this.agPowerSupplay.ScaleNumbersColor = System.Drawing.Color.Transparent;
            this.agPowerSupplay.ScaleNumbersFormat = null;
            this.agPowerSupplay.ScaleNumbersRadius = 95;
            this.agPowerSupplay.ScaleNumbersRotation = 0;
            this.agPowerSupplay.ScaleNumbersStartScaleLine = 0;
            this.agPowerSupplay.ScaleNumbersStepScaleLines = 1;
            this.agPowerSupplay.Size = new System.Drawing.Size(249, 142);
            this.agPowerSupplay.TabIndex = 318;
            this.agPowerSupplay.Text = "aGauge2";
            this.agPowerSupplay.Value = 0F;
            // 
            // agLineRes
            // 
            this.agLineRes.BaseArcColor = System.Drawing.Color.Gray;
            this.agLineRes.BaseArcRadius = 110;
            this.agLineRes.BaseArcStart = 180;
            this.agLineRes.BaseArcSweep = 180;
            this.agLineRes.BaseArcWidth = 5;
            this.agLineRes.Center = new System.Drawing.Point(120, 120);
            this.agLineRes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.agLineRes.Location = new System.Drawing.Point(17, 191);
            this.agLineRes.MaxValue = 3000F;
            this.agLineRes.MinValue = 0F;
            this.agLineRes.Name = "agLineRes";
            this.agLineRes.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.agLineRes.NeedleColor2 = System.Drawing.Color.Transparent;
            this.agLineRes.NeedleRadius = 100;
            this.agLineRes.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.agLineRes.NeedleWidth = 2;
            this.agLineRes.ScaleLinesInterColor = System.Drawing.Color.Transparent;
            this.agLineRes.ScaleLinesInterInnerRadius = 73;
            this.agLineRes.ScaleLinesInterOuterRadius = 80;
            this.agLineRes.ScaleLinesInterWidth = 1;
            this.agLineRes.ScaleLinesMajorColor = System.Drawing.Color.Transparent;
            this.agLineRes.ScaleLinesMajorInnerRadius = 70;
            this.agLineRes.ScaleLinesMajorOuterRadius = 80;
            this.agLineRes.ScaleLinesMajorStepValue = 50F;
            this.agLineRes.ScaleLinesMajorWidth = 2;
            this.agLineRes.ScaleLinesMinorColor = System.Drawing.Color.Transparent;
            this.agLineRes.ScaleLinesMinorInnerRadius = 75;
            this.agLineRes.ScaleLinesMinorOuterRadius = 80;
            this.agLineRes.ScaleLinesMinorTicks = 9;
            this.agLineRes.ScaleLinesMinorWidth = 1;
            this.agLineRes.ScaleNumbersColor = System.Drawing.Color.Transparent;
            this.agLineRes.ScaleNumbersFormat = null;
            this.agLineRes.ScaleNumbersRadius = 95;
            this.agLineRes.ScaleNumbersRotation = 0;
            this.agLineRes.ScaleNumbersStartScaleLine = 0;
            this.agLineRes.ScaleNumbersStepScaleLines = 1;
            this.agLineRes.Size = new System.Drawing.Size(249, 142);
            this.agLineRes.TabIndex = 317;
            this.agLineRes.Text = "aGauge1";
            this.agLineRes.Value = 0F;
            // 
            // lblLineResVal
            // 
            this.lblLineResVal.AutoSize = true;
            this.lblLineResVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLineResVal.ForeColor = System.Drawing.Color.Crimson;
            this.lblLineResVal.Location = new System.Drawing.Point(170, 336);
            this.lblLineResVal.Name = "lblLineResVal";
            this.lblLineResVal.Size = new System.Drawing.Size(58, 14);
            this.lblLineResVal.TabIndex = 314;
            this.lblLineResVal.Text = "_LineRes";
            // 
            // lblLineRes
            // 
            this.lblLineRes.AutoSize = true;
            this.lblLineRes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLineRes.ForeColor = System.Drawing.Color.Crimson;
            this.lblLineRes.Location = new System.Drawing.Point(16, 336);
            this.lblLineRes.Name = "lblLineRes";
            this.lblLineRes.Size = new System.Drawing.Size(145, 14);
            this.lblLineRes.TabIndex = 305;
            this.lblLineRes.Text = "_IMPEDENZA LINEA (Ohm)";
            // 
            // lblPowerSupplayVal
            // 
            this.lblPowerSupplayVal.AutoSize = true;
            this.lblPowerSupplayVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPowerSupplayVal.ForeColor = System.Drawing.Color.Crimson;
            this.lblPowerSupplayVal.Location = new System.Drawing.Point(136, 570);
            this.lblPowerSupplayVal.Name = "lblPowerSupplayVal";
            this.lblPowerSupplayVal.Size = new System.Drawing.Size(92, 14);
            this.lblPowerSupplayVal.TabIndex = 316;
            this.lblPowerSupplayVal.Text = "_PowerSupplay";
            this.lblPowerSupplayVal.Click += new System.EventHandler(this.lblPowerSupplayVal_Click);
            // 
            // lblPowerSupplay
            // 
            this.lblPowerSupplay.AutoSize = true;
            this.lblPowerSupplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPowerSupplay.ForeColor = System.Drawing.Color.Crimson;
            this.lblPowerSupplay.Location = new System.Drawing.Point(14, 570);
            this.lblPowerSupplay.Name = "lblPowerSupplay";
            this.lblPowerSupplay.Size = new System.Drawing.Size(118, 14);
            this.lblPowerSupplay.TabIndex = 309;
            this.lblPowerSupplay.Text = "_ALIMENTAZIONE (V)";
            // 
            // lblBoosterVal
            // 
            this.lblBoosterVal.AutoSize = true;
            this.lblBoosterVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBoosterVal.ForeColor = System.Drawing.Color.Crimson;
            this.lblBoosterVal.Location = new System.Drawing.Point(460, 570);
            this.lblBoosterVal.Name = "lblBoosterVal";
            this.lblBoosterVal.Size = new System.Drawing.Size(57, 14);
            this.lblBoosterVal.TabIndex = 315;
            this.lblBoosterVal.Text = "_Booster";
            this.lblBoosterVal.Click += new System.EventHandler(this.lblBoosterVal_Click);
            // 
            // lblChannel1TempVal
            // 
            this.lblChannel1TempVal.AutoSize = true;
            this.lblChannel1TempVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblChannel1TempVal.ForeColor = System.Drawing.Color.Crimson;
            this.lblChannel1TempVal.Location = new System.Drawing.Point(364, 122);
            this.lblChannel1TempVal.Name = "lblChannel1TempVal";
            this.lblChannel1TempVal.Size = new System.Drawing.Size(98, 14);
            this.lblChannel1TempVal.TabIndex = 313;
            this.lblChannel1TempVal.Text = "_Channel1 Temp";
            // 
            // lblBoosterTempVal
            // 
            this.lblBoosterTempVal.AutoSize = true;
            this.lblBoosterTempVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBoosterTempVal.ForeColor = System.Drawing.Color.Crimson;
            this.lblBoosterTempVal.Location = new System.Drawing.Point(105, 122);
            this.lblBoosterTempVal.Name = "lblBoosterTempVal";
            this.lblBoosterTempVal.Size = new System.Drawing.Size(91, 14);
            this.lblBoosterTempVal.TabIndex = 312;
            this.lblBoosterTempVal.Text = "_Booster Temp";
            // 
            // lblBooster
            // 
            this.lblBooster.AutoSize = true;
            this.lblBooster.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBooster.ForeColor = System.Drawing.Color.Crimson;
            this.lblBooster.Location = new System.Drawing.Point(347, 570);
            this.lblBooster.Name = "lblBooster";
            this.lblBooster.Size = new System.Drawing.Size(98, 14);
            this.lblBooster.TabIndex = 307;
            this.lblBooster.Text = "_CONSUMO (mA)";
            this.lblBooster.Click += new System.EventHandler(this.lblBooster_Click);
            // 
            // lblChannel2
            // 
            this.lblChannel2.AutoSize = true;
            this.lblChannel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblChannel2.ForeColor = System.Drawing.Color.Crimson;
            this.lblChannel2.Location = new System.Drawing.Point(511, 122);
            this.lblChannel2.Name = "lblChannel2";
            this.lblChannel2.Size = new System.Drawing.Size(98, 14);
            this.lblChannel2.TabIndex = 304;
            this.lblChannel2.Text = "_Channel2 Temp";
            // 
            // lblChannel1
            // 
            this.lblChannel1.AutoSize = true;
            this.lblChannel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblChannel1.ForeColor = System.Drawing.Color.Crimson;
            this.lblChannel1.Location = new System.Drawing.Point(260, 122);
            this.lblChannel1.Name = "lblChannel1";
            this.lblChannel1.Size = new System.Drawing.Size(98, 14);
            this.lblChannel1.TabIndex = 303;
            this.lblChannel1.Text = "_Channel1 Temp";
            // 
            // lblBoosterTemp
            // 
            this.lblBoosterTemp.AutoSize = true;
            this.lblBoosterTemp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBoosterTemp.ForeColor = System.Drawing.Color.Crimson;
            this.lblBoosterTemp.Location = new System.Drawing.Point(4, 120);
            this.lblBoosterTemp.Name = "lblBoosterTemp";
            this.lblBoosterTemp.Size = new System.Drawing.Size(91, 14);
            this.lblBoosterTemp.TabIndex = 302;
            this.lblBoosterTemp.Text = "_Booster Temp";
            // 
            // agChannel2
            // 
            this.agChannel2.BaseArcColor = System.Drawing.Color.Gray;
            this.agChannel2.BaseArcRadius = 80;
            this.agChannel2.BaseArcStart = 180;
            this.agChannel2.BaseArcSweep = 90;
            this.agChannel2.BaseArcWidth = 2;
            this.agChannel2.Center = new System.Drawing.Point(100, 100);
            this.agChannel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            aGaugeLabel.Color = System.Drawing.Color.DimGray;
            aGaugeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            aGaugeLabel.Name = "GaugeLabel1";
            aGaugeLabel.Position = new System.Drawing.Point(10, 10);
            aGaugeLabel.Text = "°C";
            this.agChannel2.GaugeLabels.Add(aGaugeLabel);
            aGaugeRange.Color = System.Drawing.Color.Crimson;
            aGaugeRange.EndValue = 150F;
            aGaugeRange.InnerRadius = 1;
            aGaugeRange.InRange = false;
            aGaugeRange.Name = "GaugeRange3";
            aGaugeRange.OuterRadius = 80;
            aGaugeRange.StartValue = 95F;
            this.agChannel2.GaugeRanges.Add(aGaugeRange);
            this.agChannel2.Location = new System.Drawing.Point(514, 6);
            this.agChannel2.MaxValue = 150F;
            this.agChannel2.MinValue = 0F;
            this.agChannel2.Name = "agChannel2";
            this.agChannel2.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.agChannel2.NeedleColor2 = System.Drawing.Color.Blue;
            this.agChannel2.NeedleRadius = 80;
            this.agChannel2.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.agChannel2.NeedleWidth = 2;
            this.agChannel2.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.agChannel2.ScaleLinesInterInnerRadius = 73;
            this.agChannel2.ScaleLinesInterOuterRadius = 80;
            this.agChannel2.ScaleLinesInterWidth = 1;
            this.agChannel2.ScaleLinesMajorColor = System.Drawing.Color.DimGray;
            this.agChannel2.ScaleLinesMajorInnerRadius = 70;
            this.agChannel2.ScaleLinesMajorOuterRadius = 80;
            this.agChannel2.ScaleLinesMajorStepValue = 50F;
            this.agChannel2.ScaleLinesMajorWidth = 2;
            this.agChannel2.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.agChannel2.ScaleLinesMinorInnerRadius = 75;
            this.agChannel2.ScaleLinesMinorOuterRadius = 80;
            this.agChannel2.ScaleLinesMinorTicks = 9;
            this.agChannel2.ScaleLinesMinorWidth = 1;
            this.agChannel2.ScaleNumbersColor = System.Drawing.Color.Black;
            this.agChannel2.ScaleNumbersFormat = null;
            this.agChannel2.ScaleNumbersRadius = 95;
            this.agChannel2.ScaleNumbersRotation = 0;
            this.agChannel2.ScaleNumbersStartScaleLine = 0;
            this.agChannel2.ScaleNumbersStepScaleLines = 1;
            this.agChannel2.Size = new System.Drawing.Size(120, 113);
            this.agChannel2.TabIndex = 296;
            this.agChannel2.Text = "aGauge1";
            this.agChannel2.Value = 0F;
            // 
            // agChannel1
            // 
            this.agChannel1.BaseArcColor = System.Drawing.Color.Gray;
            this.agChannel1.BaseArcRadius = 80;
            this.agChannel1.BaseArcStart = 180;
            this.agChannel1.BaseArcSweep = 90;
            this.agChannel1.BaseArcWidth = 2;
            this.agChannel1.Center = new System.Drawing.Point(100, 100);
            this.agChannel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            aGaugeLabel2.Color = System.Drawing.Color.DimGray;
            aGaugeLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            aGaugeLabel2.Name = "GaugeLabel1";
            aGaugeLabel2.Position = new System.Drawing.Point(10, 10);
            aGaugeLabel2.Text = "°C";
            this.agChannel1.GaugeLabels.Add(aGaugeLabel2);
            aGaugeRange2.Color = System.Drawing.Color.Crimson;
            aGaugeRange2.EndValue = 150F;
            aGaugeRange2.InnerRadius = 1;
            aGaugeRange2.InRange = false;
            aGaugeRange2.Name = "GaugeRange3";
            aGaugeRange2.OuterRadius = 80;
            aGaugeRange2.StartValue = 95F;
            this.agChannel1.GaugeRanges.Add(aGaugeRange2);
            this.agChannel1.Location = new System.Drawing.Point(262, 3);
            this.agChannel1.MaxValue = 150F;
            this.agChannel1.MinValue = 0F;
            this.agChannel1.Name = "agChannel1";
            this.agChannel1.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.agChannel1.NeedleColor2 = System.Drawing.Color.Blue;
            this.agChannel1.NeedleRadius = 80;
            this.agChannel1.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.agChannel1.NeedleWidth = 2;
            this.agChannel1.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.agChannel1.ScaleLinesInterInnerRadius = 73;
            this.agChannel1.ScaleLinesInterOuterRadius = 80;
            this.agChannel1.ScaleLinesInterWidth = 1;
            this.agChannel1.ScaleLinesMajorColor = System.Drawing.Color.DimGray;
            this.agChannel1.ScaleLinesMajorInnerRadius = 70;
            this.agChannel1.ScaleLinesMajorOuterRadius = 80;
            this.agChannel1.ScaleLinesMajorStepValue = 50F;
            this.agChannel1.ScaleLinesMajorWidth = 2;
            this.agChannel1.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.agChannel1.ScaleLinesMinorInnerRadius = 75;
            this.agChannel1.ScaleLinesMinorOuterRadius = 80;
            this.agChannel1.ScaleLinesMinorTicks = 9;
            this.agChannel1.ScaleLinesMinorWidth = 1;
            this.agChannel1.ScaleNumbersColor = System.Drawing.Color.Black;
            this.agChannel1.ScaleNumbersFormat = null;
            this.agChannel1.ScaleNumbersRadius = 95;
            this.agChannel1.ScaleNumbersRotation = 0;
            this.agChannel1.ScaleNumbersStartScaleLine = 0;
            this.agChannel1.ScaleNumbersStepScaleLines = 1;
            this.agChannel1.Size = new System.Drawing.Size(120, 113);
            this.agChannel1.TabIndex = 295;
            this.agChannel1.Text = "aGauge1";
            this.agChannel1.Value = 0F;
            // 
            // agBoosterTemp
            // 
            this.agBoosterTemp.BaseArcColor = System.Drawing.Color.Gray;
            this.agBoosterTemp.BaseArcRadius = 80;
            this.agBoosterTemp.BaseArcStart = 180;
            this.agBoosterTemp.BaseArcSweep = 90;
            this.agBoosterTemp.BaseArcWidth = 2;
            this.agBoosterTemp.Center = new System.Drawing.Point(100, 100);
            this.agBoosterTemp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            aGaugeLabel3.Color = System.Drawing.Color.DimGray;
            aGaugeLabel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            aGaugeLabel3.Name = "GaugeLabel1";
            aGaugeLabel3.Position = new System.Drawing.Point(10, 10);
            aGaugeLabel3.Text = "°C";
            this.agBoosterTemp.GaugeLabels.Add(aGaugeLabel3);
            aGaugeRange3.Color = System.Drawing.Color.Crimson;
            aGaugeRange3.EndValue = 150F;
            aGaugeRange3.InnerRadius = 1;
            aGaugeRange3.InRange = false;
            aGaugeRange3.Name = "GaugeRange3";
            aGaugeRange3.OuterRadius = 80;
            aGaugeRange3.StartValue = 95F;
            this.agBoosterTemp.GaugeRanges.Add(aGaugeRange3);
            this.agBoosterTemp.Location = new System.Drawing.Point(16, 4);
            this.agBoosterTemp.MaxValue = 150F;
            this.agBoosterTemp.MinValue = 0F;
            this.agBoosterTemp.Name = "agBoosterTemp";
            this.agBoosterTemp.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.agBoosterTemp.NeedleColor2 = System.Drawing.Color.Blue;
            this.agBoosterTemp.NeedleRadius = 80;
            this.agBoosterTemp.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.agBoosterTemp.NeedleWidth = 2;
            this.agBoosterTemp.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.agBoosterTemp.ScaleLinesInterInnerRadius = 73;
            this.agBoosterTemp.ScaleLinesInterOuterRadius = 80;
            this.agBoosterTemp.ScaleLinesInterWidth = 1;
            this.agBoosterTemp.ScaleLinesMajorColor = System.Drawing.Color.DimGray;
            this.agBoosterTemp.ScaleLinesMajorInnerRadius = 70;
            this.agBoosterTemp.ScaleLinesMajorOuterRadius = 80;
            this.agBoosterTemp.ScaleLinesMajorStepValue = 50F;
            this.agBoosterTemp.ScaleLinesMajorWidth = 2;
            this.agBoosterTemp.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.agBoosterTemp.ScaleLinesMinorInnerRadius = 75;
            this.agBoosterTemp.ScaleLinesMinorOuterRadius = 80;
            this.agBoosterTemp.ScaleLinesMinorTicks = 9;
            this.agBoosterTemp.ScaleLinesMinorWidth = 1;
            this.agBoosterTemp.ScaleNumbersColor = System.Drawing.Color.Black;
            this.agBoosterTemp.ScaleNumbersFormat = null;
            this.agBoosterTemp.ScaleNumbersRadius = 95;
            this.agBoosterTemp.ScaleNumbersRotation = 0;
            this.agBoosterTemp.ScaleNumbersStartScaleLine = 0;
            this.agBoosterTemp.ScaleNumbersStepScaleLines = 1;
            this.agBoosterTemp.Size = new System.Drawing.Size(120, 113);
            this.agBoosterTemp.TabIndex = 285;
            this.agBoosterTemp.Text = "aGauge1";
            this.agBoosterTemp.Value = 0F;
            // 
            // btnRealTIME
            // 
            this.btnRealTIME.BackColor = System.Drawing.Color.Crimson;
            this.btnRealTIME.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRealTIME.FlatAppearance.BorderSize = 0;
            this.btnRealTIME.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealTIME.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRealTIME.ForeColor = System.Drawing.Color.White;
            this.btnRealTIME.Location = new System.Drawing.Point(3, 3);
            this.btnRealTIME.Name = "btnRealTIME";
            this.btnRealTIME.Size = new System.Drawing.Size(129, 40);
            this.btnRealTIME.TabIndex = 290;
            this.btnRealTIME.Tag = "_emrgency";
            this.btnRealTIME.Text = "_DIAGNOSTICA";
            this.btnRealTIME.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnRealTIME.UseVisualStyleBackColor = false;
            this.btnRealTIME.Click += new System.EventHandler(this.btnRealTIME_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUpdate.BackColor = System.Drawing.Color.Crimson;
            this.btnUpdate.BackgroundImage = global::PanelAnchise.Properties.Resources.UpdateWH;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.ForeColor = System.Drawing.Color.DimGray;
            this.btnUpdate.Location = new System.Drawing.Point(553, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(40, 40);
            this.btnUpdate.TabIndex = 286;
            this.btnUpdate.Tag = "_UPDATE";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAnnunci
            // 
            this.btnAnnunci.AutoSize = true;
            this.btnAnnunci.BackColor = System.Drawing.Color.Crimson;
            this.btnAnnunci.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAnnunci.FlatAppearance.BorderSize = 0;
            this.btnAnnunci.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnnunci.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAnnunci.ForeColor = System.Drawing.Color.White;
            this.btnAnnunci.Location = new System.Drawing.Point(252, 3);
            this.btnAnnunci.Name = "btnAnnunci";
            this.btnAnnunci.Size = new System.Drawing.Size(109, 40);
            this.btnAnnunci.TabIndex = 233;
            this.btnAnnunci.Tag = "_annunci";
            this.btnAnnunci.Text = "_ANNUNCI";
            this.btnAnnunci.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnAnnunci.UseVisualStyleBackColor = false;
            this.btnAnnunci.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnStandard
            // 
            this.btnStandard.AutoSize = true;
            this.btnStandard.BackColor = System.Drawing.Color.Crimson;
            this.btnStandard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStandard.FlatAppearance.BorderSize = 0;
            this.btnStandard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStandard.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnStandard.ForeColor = System.Drawing.Color.White;
            this.btnStandard.Location = new System.Drawing.Point(138, 3);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(109, 40);
            this.btnStandard.TabIndex = 232;
            this.btnStandard.Tag = "_standard";
            this.btnStandard.Text = "_STANDARD";
            this.btnStandard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnStandard.UseVisualStyleBackColor = false;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnEmergency
            // 
            this.btnEmergency.AutoSize = true;
            this.btnEmergency.BackColor = System.Drawing.Color.Crimson;
            this.btnEmergency.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEmergency.FlatAppearance.BorderSize = 0;
            this.btnEmergency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmergency.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEmergency.ForeColor = System.Drawing.Color.White;
            this.btnEmergency.Location = new System.Drawing.Point(366, 3);
            this.btnEmergency.Name = "btnEmergency";
            this.btnEmergency.Size = new System.Drawing.Size(116, 40);
            this.btnEmergency.TabIndex = 234;
            this.btnEmergency.Tag = "_emrgency";
            this.btnEmergency.Text = "_EMERGENZA";
            this.btnEmergency.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnEmergency.UseVisualStyleBackColor = false;
            this.btnEmergency.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // vuMeterLED4
            // 
            this.vuMeterLED4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED4.Location = new System.Drawing.Point(280, 113);
            this.vuMeterLED4.Name = "vuMeterLED4";
            this.vuMeterLED4.Size = new System.Drawing.Size(13, 157);
            this.vuMeterLED4.TabIndex = 231;
            this.vuMeterLED4.Volume = 0;
            // 
            // vuMeterLED3
            // 
            this.vuMeterLED3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED3.Location = new System.Drawing.Point(48, 112);
            this.vuMeterLED3.Name = "vuMeterLED3";
            this.vuMeterLED3.Size = new System.Drawing.Size(13, 157);
            this.vuMeterLED3.TabIndex = 230;
            this.vuMeterLED3.Volume = 0;
            // 
            // vuMeterLED2
            // 
            this.vuMeterLED2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED2.Location = new System.Drawing.Point(111, 113);
            this.vuMeterLED2.Name = "vuMeterLED2";
            this.vuMeterLED2.Size = new System.Drawing.Size(13, 157);
            this.vuMeterLED2.TabIndex = 229;
            this.vuMeterLED2.Volume = 0;
            // 
            // vuMeterLED1
            // 
            this.vuMeterLED1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED1.Location = new System.Drawing.Point(176, 112);
            this.vuMeterLED1.Name = "vuMeterLED1";
            this.vuMeterLED1.Size = new System.Drawing.Size(13, 157);
            this.vuMeterLED1.TabIndex = 228;
            this.vuMeterLED1.Volume = 0;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea.AxisX.IsLogarithmic = true;
            chartArea.AxisX.Maximum = 16000D;
            chartArea.AxisX.Minimum = 10D;
            chartArea.AxisX.MinorGrid.Enabled = true;
            chartArea.AxisX.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
            chartArea.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea);
            this.chart1.Location = new System.Drawing.Point(-20, 311);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chart1.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.Lime};
            series.ChartArea = "ChartArea1";
            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series.IsVisibleInLegend = false;
            series.LabelForeColor = System.Drawing.Color.DimGray;
            series.Name = "Series1";
            this.chart1.Series.Add(series);
            this.chart1.Size = new System.Drawing.Size(572, 206);
            this.chart1.SuppressExceptions = true;
            this.chart1.TabIndex = 227;
            this.chart1.Text = "chart1";
            // 
            // lblLow
            // 
            this.lblLow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLow.ForeColor = System.Drawing.Color.DimGray;
            this.lblLow.Location = new System.Drawing.Point(19, 77);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(41, 22);
            this.lblLow.TabIndex = 220;
            this.lblLow.Text = "_Low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTone
            // 
            this.lblTone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTone.ForeColor = System.Drawing.Color.Crimson;
            this.lblTone.Location = new System.Drawing.Point(10, 45);
            this.lblTone.Name = "lblTone";
            this.lblTone.Size = new System.Drawing.Size(99, 32);
            this.lblTone.TabIndex = 218;
            this.lblTone.Text = "_Tone";
            this.lblTone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHigh
            // 
            this.lblHigh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHigh.ForeColor = System.Drawing.Color.DimGray;
            this.lblHigh.Location = new System.Drawing.Point(148, 76);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(41, 22);
            this.lblHigh.TabIndex = 222;
            this.lblHigh.Text = "_High";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMid
            // 
            this.lblMid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMid.ForeColor = System.Drawing.Color.DimGray;
            this.lblMid.Location = new System.Drawing.Point(83, 78);
            this.lblMid.Name = "lblMid";
            this.lblMid.Size = new System.Drawing.Size(41, 22);
            this.lblMid.TabIndex = 221;
            this.lblMid.Text = "_Mid";
            this.lblMid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneHigVal
            // 
            this.lblToneHigVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblToneHigVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneHigVal.Location = new System.Drawing.Point(148, 284);
            this.lblToneHigVal.Name = "lblToneHigVal";
            this.lblToneHigVal.Size = new System.Drawing.Size(41, 21);
            this.lblToneHigVal.TabIndex = 217;
            this.lblToneHigVal.Tag = "4";
            this.lblToneHigVal.Text = "0";
            this.lblToneHigVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneMidVal
            // 
            this.lblToneMidVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblToneMidVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneMidVal.Location = new System.Drawing.Point(83, 285);
            this.lblToneMidVal.Name = "lblToneMidVal";
            this.lblToneMidVal.Size = new System.Drawing.Size(41, 21);
            this.lblToneMidVal.TabIndex = 216;
            this.lblToneMidVal.Tag = "3";
            this.lblToneMidVal.Text = "0";
            this.lblToneMidVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneLowVal
            // 
            this.lblToneLowVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblToneLowVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneLowVal.Location = new System.Drawing.Point(19, 284);
            this.lblToneLowVal.Name = "lblToneLowVal";
            this.lblToneLowVal.Size = new System.Drawing.Size(41, 21);
            this.lblToneLowVal.TabIndex = 215;
            this.lblToneLowVal.Tag = "2";
            this.lblToneLowVal.Text = "0";
            this.lblToneLowVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeVal
            // 
            this.lblVolumeVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVolumeVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeVal.Location = new System.Drawing.Point(251, 285);
            this.lblVolumeVal.Name = "lblVolumeVal";
            this.lblVolumeVal.Size = new System.Drawing.Size(41, 21);
            this.lblVolumeVal.TabIndex = 214;
            this.lblVolumeVal.Tag = "1";
            this.lblVolumeVal.Text = "0";
            this.lblVolumeVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolume
            // 
            this.lblVolume.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVolume.ForeColor = System.Drawing.Color.Crimson;
            this.lblVolume.Location = new System.Drawing.Point(251, 45);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(99, 32);
            this.lblVolume.TabIndex = 219;
            this.lblVolume.Text = "_Volume";
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(643, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 201;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(598, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 200;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // trc4
            // 
            this.trc4.BackColor = System.Drawing.Color.Transparent;
            this.trc4.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trc4.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trc4.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc4.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc4.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trc4.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trc4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.trc4.ForeColor = System.Drawing.Color.DimGray;
            this.trc4.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc4.Location = new System.Drawing.Point(254, 99);
            this.trc4.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc4.Name = "trc4";
            this.trc4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc4.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc4.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc4.ShowDivisionsText = false;
            this.trc4.ShowSmallScale = false;
            this.trc4.Size = new System.Drawing.Size(38, 171);
            this.trc4.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc4.TabIndex = 324;
            this.trc4.Tag = "4";
            this.trc4.Text = "colorSlider1";
            this.trc4.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc4.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc4.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc4.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc4.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc4.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc4.TickAdd = 0F;
            this.trc4.TickColor = System.Drawing.Color.DimGray;
            this.trc4.TickDivide = 0F;
            this.trc4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc4.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // trc1
            // 
            this.trc1.BackColor = System.Drawing.Color.Transparent;
            this.trc1.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trc1.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trc1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc1.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc1.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trc1.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.trc1.ForeColor = System.Drawing.Color.DimGray;
            this.trc1.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc1.Location = new System.Drawing.Point(138, 99);
            this.trc1.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc1.Name = "trc1";
            this.trc1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc1.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc1.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc1.ShowDivisionsText = false;
            this.trc1.ShowSmallScale = false;
            this.trc1.Size = new System.Drawing.Size(38, 171);
            this.trc1.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc1.TabIndex = 323;
            this.trc1.Tag = "1";
            this.trc1.Text = "colorSlider1";
            this.trc1.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc1.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc1.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc1.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc1.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc1.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc1.TickAdd = 0F;
            this.trc1.TickColor = System.Drawing.Color.DimGray;
            this.trc1.TickDivide = 0F;
            this.trc1.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc1.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // trc2
            // 
            this.trc2.BackColor = System.Drawing.Color.Transparent;
            this.trc2.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trc2.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trc2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc2.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc2.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trc2.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.trc2.ForeColor = System.Drawing.Color.DimGray;
            this.trc2.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc2.Location = new System.Drawing.Point(67, 99);
            this.trc2.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc2.Name = "trc2";
            this.trc2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc2.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc2.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc2.ShowDivisionsText = false;
            this.trc2.ShowSmallScale = false;
            this.trc2.Size = new System.Drawing.Size(38, 171);
            this.trc2.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc2.TabIndex = 322;
            this.trc2.Tag = "2";
            this.trc2.Text = "colorSlider1";
            this.trc2.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc2.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc2.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc2.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc2.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc2.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc2.TickAdd = 0F;
            this.trc2.TickColor = System.Drawing.Color.DimGray;
            this.trc2.TickDivide = 0F;
            this.trc2.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc2.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // trc3
            // 
            this.trc3.BackColor = System.Drawing.Color.Transparent;
            this.trc3.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
            this.trc3.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
            this.trc3.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc3.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc3.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
            this.trc3.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
            this.trc3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.trc3.ForeColor = System.Drawing.Color.DimGray;
            this.trc3.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc3.Location = new System.Drawing.Point(10, 99);
            this.trc3.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc3.Name = "trc3";
            this.trc3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc3.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc3.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc3.ShowDivisionsText = false;
            this.trc3.ShowSmallScale = false;
            this.trc3.Size = new System.Drawing.Size(38, 171);
            this.trc3.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc3.TabIndex = 321;
            this.trc3.Tag = "3";
            this.trc3.Text = "colorSlider1";
            this.trc3.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc3.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc3.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc3.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
            this.trc3.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc3.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc3.TickAdd = 0F;
            this.trc3.TickColor = System.Drawing.Color.DimGray;
            this.trc3.TickDivide = 0F;
            this.trc3.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc3.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // FormMixerAmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(707, 669);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMixerAmp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormMixerAmp";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlRealTime.ResumeLayout(false);
            this.pnlRealTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
