/*
 * Lets the user edit up to five threshold values and shows them as stacked colour bands on a
 * vertical scale painted onto pnlSfonfo. Three extra TWA slots, whose controls end in 5, 4 and 3,
 * each hold a range type, a mode, a time window and a clear-on-reset flag, and map to entries 0, 1
 * and 2 of the shared _ThresholdType array. Callers fill the Soglia, label and colour fields, then
 * call SetVisibilita (directly or through SetSoglieTWA) to choose the visible rows and the scale
 * maximum; Load fills the slot combos. Any nud or combo change repaints, and pnlSfonfo_Paint works
 * out band colours and label texts from the combo state, draws the bars, places the labels and
 * live-value markers, and resizes pnlGeneral. formToSoglie and SoglieToForm copy one slot at a
 * time between the controls and the array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise {
    /// <summary>
    /// The paint code uses absolute pixel positions that match the designer layout: y 380 is the
    /// bottom of the scale (pnlBar top 30 plus height 350), and 350 is the full bar height used
    /// when placing labels.
    /// </summary>
    public class ucSoglieTerminali : UserControl {
        /// <summary>
        /// Secondary control that SetSoglieTWA and SetUcSoglie_ThresholdToForm resize and fill; no
        /// code shown here assigns it.
        /// </summary>
        private ucSoglieMicro uc_soglie;
        public Panel pnlSfonfo;

        public NumericUpDown nud1;
        public Panel pnlBar;
        public NumericUpDown nud5;
        public NumericUpDown nud4;
        public NumericUpDown nud3;
        public NumericUpDown nud2;
        public Label lbl5;
        public Label lbl4;
        public Label lbl3;
        public Label lbl2;
        public Label lbl1;
        public Label lblMax;
        public Label lblMin;
        public Panel panel1;
        public Label lblDesc5;

        public Label lblDesc4;
        public Label lblDesc3;
        public Label lblDesc2;

        public Label lblScala;
        public Label lblDesc1;
        public PictureBox pcbRealTime;
        public Label lblVal2_4;
        public Label lblVal1_4;
        public Label lblVal3_4;
        public Label lblDesc6;
        public Label lbl6;
        public FlowLayoutPanel pnlGeneral;
        private Panel panel2;
        private Label label7;

        private Panel pnlNum2;
        private Panel pnlNum4;
        private Panel pnlNum5;

        private Panel pnlNum1;
        private Panel pnlNum3;

        private Panel pnlNum6;

        /// <summary>
        /// Three entries, one per TWA slot: index 0 goes with the controls ending in 5, index 1
        /// with those ending in 4, and index 2 with those ending in 3. The constructor replaces
        /// this array with the caller's own array, so formToSoglie writes straight into it.
        /// </summary>
        public AnchiseGeneral.T_ThresholdType[] _ThresholdType = new AnchiseGeneral.T_ThresholdType[3];
        /// <summary>
        /// Only the value 1 enables the TWA slots, together with _StandardOxygen being false;
        /// SetVisibilita and Paint both test this pair.
        /// </summary>
        public byte _Mode = 0;
        public bool _StandardOxygen = false;
        /// <summary>
        /// Source of the localized texts passed to every StringheFunct.CercaStringa call.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        private Panel pnlTwa5;
        private Label label10;
        public ComboBox cmbTwaMode5;
        public ComboBox cmbRangeType5;
        private Label label9;
        private Label label8;
        public NumericUpDown nudTimeWindow5;
        private Panel pnlTwa4;
        private Panel pnlTwa3;
        private Label label11;
        public ComboBox cmbTwaMode4;
        public ComboBox cmbRangeType4;
        private Label label12;
        private Label label13;
        public NumericUpDown nudTimeWindow4;
        private Label label14;
        public ComboBox cmbTwaMode3;
        public ComboBox cmbRangeType3;
        private Label label15;
        private Label label16;
        public NumericUpDown nudTimeWindow3;
        public Panel pnlBar5;
        public Label lblTwa5;
        public Label label17;
        public Label label18;
        public Label label19;
        public Label lblTwa3;
        public Label lblTwa4;
        public PictureBox pcbTwa3;
        public PictureBox pcbTwa2;
        public PictureBox pcbTwa1;
        public CheckBox ckbClearOnReset5;
        public CheckBox ckbClearOnReset4;
        public CheckBox ckbClearOnReset3;
        public Label lblRealtime;

        /// <summary>
        /// When the TWA slots are enabled, SetVisibilita uses this flag to pick the scale top: true
        /// gives a fixed 20000, false gives MaxValue.
        /// </summary>
        public bool mA = true;
        public ushort MaxValue = 0;
        /// <summary>
        /// Threshold values that SetVisibilita collects into soglie to size the scale; SetSoglieTWA
        /// also copies them into nud1..nud5.
        /// </summary>
        public decimal Soglia1 = 0;
        public decimal Soglia2 = 0;
        public decimal Soglia3 = 0;
        public decimal Soglia4 = 0;
        public decimal Soglia5 = 0;
        /// <summary>
        /// Texts that SetVisibilita copies into both the bar labels lbl1..lbl6 and the row captions
        /// lblDesc1..lblDesc6, so set them before calling it.
        /// </summary>
        public string label1 = "";
        public string label2 = "";
        public string label3 = "";
        public string label4 = "";
        public string label5 = "";
        public string label6 = "";
        public string Scala = "";
        /// <summary>
        /// Band colours used by Paint: col1..col5 colour the bands that end at nud1..nud5, and col6
        /// colours the top band that reaches max. Paint overwrites them while the TWA slots are
        /// enabled.
        /// </summary>
        public Color col1 = new Color();
        public Color col2 = new Color();
        public Color col3 = new Color();
        public Color col4 = new Color();
        public Color col5 = new Color();
        public Color col6 = new Color();
        /// <summary>
        /// Scale range used by Paint. SetMinMax receives copies of these values but never writes
        /// them back, so code that changes the nud range must also update these fields.
        /// </summary>
        public int min = 0;
        /// <summary>
        /// Divisor in every height calculation in Paint. A value of 0 makes those divisions throw,
        /// and the catch then ends the paint pass.
        /// </summary>
        public int max = 1;
        /// <summary>
        /// Visible thresholds gathered by SetVisibilita and sorted largest first. Each call appends
        /// to this list, and the largest value present decides the scale maximum.
        /// </summary>
        public List<decimal> soglie = new List<decimal>();
        /// <summary>
        /// Headroom above the largest threshold, in percent: with 40, a largest threshold of 500
        /// gives a scale maximum of 700.
        /// </summary>
        public int percentage = 40;
        /// <summary>
        /// When true, Paint places the live-value arrow at valueRt and, with the TWA slots enabled,
        /// the three TWA arrows at valueRtTwa1..3; when false, all of them are hidden.
        /// </summary>
        public bool realtime = false;
        public decimal valueRt = 0;
        /// <summary>
        /// Live values for the TWA arrows: valueRtTwa1 goes with the slot ending in 5, valueRtTwa2
        /// with 4 and valueRtTwa3 with 3.
        /// </summary>
        public decimal valueRtTwa1 = 0;
        public decimal valueRtTwa2 = 0;
        public decimal valueRtTwa3 = 0;
        public bool onLaoad = true;
        /// <summary>
        /// Set when a label drag starts. The next Paint pass skips drawing the bars and moving the
        /// labels, then clears the flag.
        /// </summary>
        public bool inDrag = false;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The array is stored by reference, so later formToSoglie calls change the caller's
        /// entries. Texts are localized here, before Load, so labels are ready even if the control
        /// is never shown.
        /// </summary>
        public ucSoglieTerminali(byte Mode, bool StandardOxygen, ref AnchiseGeneral.T_ThresholdType[] ThresholdType, globaldatatype DatiGlobali) {
            InitializeComponent();
            _Mode = Mode;
            _ThresholdType = ThresholdType;
            _StandardOxygen = StandardOxygen;
            _DatiGlobali = DatiGlobali;
            // Requires _DatiGlobali to be set, which is why this call comes after the assignments
            // above.
            ImpostaLingua();
        }

        /// <summary>
        /// Runs when the control first loads. The combos get their bound lists only here, so their
        /// SelectedValue checks in Paint see the bound values from this point on.
        /// </summary>
        private void ucSoglie_Load(object sender, EventArgs e) {
            onLaoad = false;

            ImpostaGrafica();
            // Each TWA slot needs both combos filled; Paint treats a slot as active only when both
            // hold a non-"0" value.
            RiempiComboRangeType(ref cmbRangeType5);
            RiempiComboTWA_Mode(ref cmbTwaMode5);
            RiempiComboRangeType(ref cmbRangeType4);
            RiempiComboTWA_Mode(ref cmbTwaMode4);
            RiempiComboRangeType(ref cmbRangeType3);
            RiempiComboTWA_Mode(ref cmbTwaMode3);
        }
        /// <summary>
        /// Applies the shared background styling to the drawing surface.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlSfonfo);
        }
        /// <summary>
        /// Localizes the time-window, range-type and mode captions and the clear-on-reset
        /// checkboxes of all three TWA slots. The captions come from string group 521, entries 100
        /// to 108, three per slot, and the checkboxes share entry 116.
        /// </summary>
        private void ImpostaLingua() {
            label8.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 100, true);
            label9.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 101, true);
            label10.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 102, true);

            label13.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 103, true);
            label12.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 104, true);
            label11.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 105, true);

            label16.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 106, true);
            label15.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 107, true);
            label14.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 108, true);

            // All three checkboxes share one caption.
            ckbClearOnReset5.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 116, true);
            ckbClearOnReset4.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 116, true);
            ckbClearOnReset3.Text = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 116, true);
        }
        /// <summary>
        /// Only stores the six colours; they take effect on the next repaint. Paint replaces them
        /// while the TWA slots are enabled.
        /// </summary>
        public void SetColor(Color cl1, Color cl2, Color cl3, Color cl4, Color cl5, Color cl6) {
            col1 = cl1;
            col2 = cl2;
            col3 = cl3;
            col4 = cl4;
            col5 = cl5;
            col6 = cl6;
        }
        /// <summary>
        /// Shows or hides threshold rows and bar labels 1..5, copies the label strings into the
        /// controls, then derives the scale maximum and applies it with SetMinMax. The p flags act
        /// independently: any mix of rows may be visible. lbl6 and lblDesc6 always get their text
        /// because the top band has no row to hide.
        /// </summary>
        public void SetVisibilita(bool p1, bool p2, bool p3, bool p4, bool p5)
        {
            pnlNum5.Visible = p5;
            pnlNum4.Visible = p4;
            pnlNum3.Visible = p3;
            pnlNum2.Visible = p2;
            pnlNum1.Visible = p1;

            lbl1.Visible = p1;
            lbl2.Visible = p2;
            lbl3.Visible = p3;
            lbl4.Visible = p4;
            lbl5.Visible = p5;

            // The same strings go to the bar labels beside the scale and to the captions in the
            // entry panel.
            lbl1.Text = label1;
            lbl2.Text = label2;
            lbl3.Text = label3;
            lbl4.Text = label4;
            lbl5.Text = label5;
            lbl6.Text = label6;

            // A fixed 56x25 size replaces the different sizes set by the designer, so every bar
            // label measures the same.
            lbl1.Width = 56;
            lbl2.Width = 56;
            lbl3.Width = 56;
            lbl4.Width = 56;
            lbl5.Width = 56;
            lbl6.Width = 56;

            lbl1.Height = 25;
            lbl2.Height = 25;
            lbl3.Height = 25;
            lbl4.Height = 25;
            lbl5.Height = 25;
            lbl6.Height = 25;

            lblDesc1.Text = label1;
            lblDesc2.Text = label2;
            lblDesc3.Text = label3;
            lblDesc4.Text = label4;
            lblDesc5.Text = label5;
            lblDesc6.Text = label6;
            lblScala.Text = Scala;

            // Only thresholds of visible rows are added. Hidden rows therefore never stretch the
            // scale.
            if (p1) soglie.Add(Soglia1);
            if (p2) soglie.Add(Soglia2);
            if (p3) soglie.Add(Soglia3);
            if (p4) soglie.Add(Soglia4);
            if (p5) soglie.Add(Soglia5);



            // Sort then Reverse gives descending order, so soglie[0] is the largest value.
            soglie.Sort();
            soglie.Reverse();

            // With an empty list, max and min keep their previous values.
            if (soglie.Count > 0) {
                // Adds the headroom and rounds to int. Example: largest 500 and percentage 40 give
                // 500 * 140 / 100 = 700.
                max = Convert.ToInt32((soglie[0] * (100 + percentage)) / 100);
                min = 0;
            }

            // Applies the computed range right away. The TWA branch below may replace it with a
            // fixed top.
            SetMinMax(min, max);

            // With the TWA slots enabled, the rows ending in 5, 4 and 3 show their slot panels and
            // mode combos, and get borders so each slot reads as one group.
            if (1 == _Mode && !_StandardOxygen) {
                pnlTwa5.Visible = true;
                pnlTwa4.Visible = true;
                pnlTwa3.Visible = true;

                cmbTwaMode5.Visible = true;
                cmbTwaMode4.Visible = true;
                cmbTwaMode3.Visible = true;

                pnlNum5.BorderStyle = BorderStyle.FixedSingle;
                pnlNum4.BorderStyle = BorderStyle.FixedSingle;
                pnlNum3.BorderStyle = BorderStyle.FixedSingle;



                // In this mode the scale top ignores the computed headroom: it is 20000 when mA is
                // set, otherwise MaxValue. The field max is updated too, because Paint divides by
                // the field and not by the nud Maximum.
                if (mA) {
                    max = 20000;
                    SetMinMax(min, 20000);
                }
                else {
                    max = MaxValue;
                    SetMinMax(min, MaxValue);
                }
            } 
            else {
                // Without the TWA slots, their panels and combos are hidden, the borders are
                // removed, and the range from the computed max is applied again.
                pnlTwa5.Visible = false;
                pnlTwa4.Visible = false;
                pnlTwa3.Visible = false;
                
                cmbTwaMode5.Visible = false;
                cmbTwaMode4.Visible = false;
                cmbTwaMode3.Visible = false;

                pnlNum5.BorderStyle = BorderStyle.None;
                pnlNum4.BorderStyle = BorderStyle.None;
                pnlNum3.BorderStyle = BorderStyle.None;

                SetMinMax(min, max);
            }
        }

        /// <summary>
        /// Applies one range to all five threshold nuds and writes the scale labels. The parameters
        /// hide the fields of the same name, so the fields are not changed here. Scale labels use
        /// integer division: max 700 gives 175, 350 and 525, and max 10 gives 2, 5 and 6.
        /// </summary>
        public void SetMinMax(int min, int max) {
            nud1.Minimum = min;
            nud2.Minimum = min;
            nud3.Minimum = min;
            nud4.Minimum = min;
            nud5.Minimum = min;

            // All five nuds share one range, so every threshold is edited on the same scale.
            nud1.Maximum = max;
            nud2.Maximum = max;
            nud3.Maximum = max;
            nud4.Maximum = max;
            nud5.Maximum = max;

            lblVal1_4.Text = Convert.ToInt32(max / 4).ToString();
            lblVal2_4.Text = Convert.ToInt32(max / 2).ToString();
            // The three-quarter label is three times the rounded-down quarter, not max * 3 / 4;
            // for max 10 it shows 6 instead of 7.
            lblVal3_4.Text = Convert.ToInt32(Convert.ToInt32(max / 4) * 3).ToString();

            lblMax.Text = max.ToString();
            lblMin.Text = min.ToString();
        }

        /// <summary>
        /// Redraws the whole scale on each paint. While the TWA slots are enabled it first draws
        /// the three slot columns and picks band colours and label texts from which slots are
        /// active. It then draws the main bar as six stacked bands, centres each label in its band,
        /// places the live-value arrows, and fits pnlGeneral to its visible rows. Any exception
        /// ends the pass silently, for example when max is 0.
        /// </summary>
        private void pnlSfonfo_Paint(object sender, PaintEventArgs e) {
            try {
                // The skip avoids moving labels back to their computed spots on the paint that
                // occurs while a label is being dragged.
                if (!inDrag) {
                    if (1 == _Mode && !_StandardOxygen) {
                        // TWA slot ending in 5. It counts as active only when both its range-type
                        // and mode combos hold a value other than "0"; otherwise its heading label
                        // is hidden.
                        if (cmbRangeType5.SelectedValue != null && cmbTwaMode5.SelectedValue != null) {
                            if (cmbRangeType5.SelectedValue.ToString() != "0" && cmbTwaMode5.SelectedValue.ToString() != "0") 
                            {
                                lblTwa5.Visible = true;
                                // pnlBar5 is hidden, so its geometry only serves as a position
                                // guide; it is sent to the back so the lines drawn onto pnlSfonfo
                                // are not covered.
                                pnlBar5.SendToBack();
                                Color Twa5_Color = new Color();

                                // Range type to colour: 1 is Wheat, 2 is Orange, 3 is Red. The
                                // combo lists offer only the values 0 to 3.
                                if (cmbRangeType5.SelectedValue.ToString() == "1") {
                                    Twa5_Color = Color.Wheat;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() == "2") {
                                    Twa5_Color = Color.Orange;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() == "3") {
                                    Twa5_Color = Color.Red;
                                }

                                // Slot column 20 px right of pnlBar5's left edge, with a pen as
                                // wide as pnlBar5. The lime segment rises from y 380 to the slot's
                                // threshold (nud5), and the coloured segment covers the full
                                // height above it.
                                Pen newPen1 = new Pen(Color.LimeGreen, pnlBar5.Width);
                                // Converts the threshold to pixels in proportion to the scale.
                                // Example: height 350, nud5 300, max 700 gives 150, so the lime
                                // segment ends at y 230.
                                int twaNudHeight1 = Convert.ToInt32((pnlBar5.Height * nud5.Value) / max);
                                Point twaPoint1 = new Point(pnlBar5.Left + 20, 380 - twaNudHeight1);
                                Point twaPoint2 = new Point(pnlBar5.Left + 20, 380);

                                Pen newPen2 = new Pen(Twa5_Color, pnlBar5.Width);
                                // Always equal to the full bar height when max is not 0; it marks
                                // the top of the coloured segment.
                                int twaNudHeight2 = Convert.ToInt32((pnlBar5.Height * max) / max);
                                Point twaPoint3 = new Point(pnlBar5.Left + 20, 380 - twaNudHeight2);
                                Point twaPoint4 = new Point(pnlBar5.Left + 20, 380);

                                // The full-height colour is drawn first and the lime on top of it.
                                // When the threshold reaches or exceeds max, neither segment is
                                // drawn.
                                if (twaNudHeight2 > twaNudHeight1) {
                                    e.Graphics.DrawLine(newPen2, twaPoint4, twaPoint3);
                                    e.Graphics.DrawLine(newPen1, twaPoint2, twaPoint1);
                                }
                            }
                            else {
                                lblTwa5.Visible = false;
                            }
                        }
                        else {
                            lblTwa5.Visible = false;
                        }

                        // Same steps for the slot ending in 4, with its column at offset 60 and
                        // its threshold from nud4.
                        if (cmbRangeType4.SelectedValue != null && cmbTwaMode4.SelectedValue != null) {
                            if (cmbRangeType4.SelectedValue.ToString() != "0" && cmbTwaMode4.SelectedValue.ToString() != "0") {
                                lblTwa4.Visible = true;
                                pnlBar5.SendToBack();
                                Color Twa4_Color = new Color();

                                if (cmbRangeType4.SelectedValue.ToString() == "1") {
                                    Twa4_Color = Color.Wheat;
                                }
                                else if (cmbRangeType4.SelectedValue.ToString() == "2") {
                                    Twa4_Color = Color.Orange;
                                }
                                else if (cmbRangeType4.SelectedValue.ToString() == "3") {
                                    Twa4_Color = Color.Red;
                                }

                                Pen newPen1 = new Pen(Color.LimeGreen, pnlBar5.Width);
                                int twaNudHeight1 = Convert.ToInt32((pnlBar5.Height * nud4.Value) / max);
                                Point twaPoint1 = new Point(pnlBar5.Left + 60, 380 - twaNudHeight1);
                                Point twaPoint2 = new Point(pnlBar5.Left + 60, 380);

                                Pen newPen2 = new Pen(Twa4_Color, pnlBar5.Width);
                                int twaNudHeight2 = Convert.ToInt32((pnlBar5.Height * max) / max);
                                Point twaPoint3 = new Point(pnlBar5.Left + 60, 380 - twaNudHeight2);
                                Point twaPoint4 = new Point(pnlBar5.Left + 60, 380);

                                if (twaNudHeight2 > twaNudHeight1) {
                                    e.Graphics.DrawLine(newPen2, twaPoint4, twaPoint3);
                                    e.Graphics.DrawLine(newPen1, twaPoint2, twaPoint1);
                                }
                            }
                            else {
                                lblTwa4.Visible = false;
                            }
                        }
                        else {
                            lblTwa4.Visible = false;
                        }

                        // Same steps for the slot ending in 3, with its column at offset 100 and
                        // its threshold from nud3.
                        if (cmbRangeType3.SelectedValue != null && cmbTwaMode3.SelectedValue != null) {
                            if (cmbRangeType3.SelectedValue.ToString() != "0" && cmbTwaMode3.SelectedValue.ToString() != "0") {
                                lblTwa3.Visible = true;
                                pnlBar5.SendToBack();
                                Color Twa3_Color = new Color();

                                if (cmbRangeType3.SelectedValue.ToString() == "1") {
                                    Twa3_Color = Color.Wheat;
                                }
                                else if (cmbRangeType3.SelectedValue.ToString() == "2") {
                                    Twa3_Color = Color.Orange;
                                }
                                else if (cmbRangeType3.SelectedValue.ToString() == "3") {
                                    Twa3_Color = Color.Red;
                                }

                                Pen newPen1 = new Pen(Color.LimeGreen, pnlBar5.Width);
                                int twaNudHeight1 = Convert.ToInt32((pnlBar5.Height * nud3.Value) / max);
                                Point twaPoint1 = new Point(pnlBar5.Left + 100, 380 - twaNudHeight1);
                                Point twaPoint2 = new Point(pnlBar5.Left + 100, 380);

                                Pen newPen2 = new Pen(Twa3_Color, pnlBar5.Width);
                                int twaNudHeight2 = Convert.ToInt32((pnlBar5.Height * max) / max);
                                Point twaPoint3 = new Point(pnlBar5.Left + 100, 380 - twaNudHeight2);
                                Point twaPoint4 = new Point(pnlBar5.Left + 100, 380);

                                if (twaNudHeight2 > twaNudHeight1) {
                                    e.Graphics.DrawLine(newPen2, twaPoint4, twaPoint3);
                                    e.Graphics.DrawLine(newPen1, twaPoint2, twaPoint1);
                                }
                            }
                            else {
                                lblTwa3.Visible = false;
                            }
                        }
                        else {
                            lblTwa3.Visible = false;
                        }

                        // Picks the main-bar label texts and band colours from the set of active
                        // slots. The texts come from string group 238, entries 100 to 104. In each
                        // case, the band of an active slot's threshold loses its label and turns
                        // transparent, so the bands above it show the remaining levels.
                        if ((cmbRangeType5.SelectedValue != null || cmbRangeType4.SelectedValue != null || cmbRangeType3.SelectedValue != null) && (cmbTwaMode5.SelectedValue != null || cmbTwaMode4.SelectedValue != null || cmbTwaMode3.SelectedValue != null)) {
                            // Runs only when at least one range type and at least one mode are not
                            // "0". The branches below cover seven exact on/off patterns of the
                            // three slots; any other mix keeps the texts and colours from earlier.
                            if ((cmbRangeType5.SelectedValue.ToString() != "0" || cmbRangeType4.SelectedValue.ToString() != "0" || cmbRangeType3.SelectedValue.ToString() != "0") && (cmbTwaMode5.SelectedValue.ToString() != "0" || cmbTwaMode4.SelectedValue.ToString() != "0" || cmbTwaMode3.SelectedValue.ToString() != "0")) {
                                // Only the slot ending in 5 is active: band 5 is blanked, and the
                                // top band takes Orange with entry 103.
                                if (cmbRangeType5.SelectedValue.ToString() != "0" && cmbRangeType4.SelectedValue.ToString() == "0" && cmbRangeType3.SelectedValue.ToString() == "0" && cmbTwaMode5.SelectedValue.ToString() != "0" && cmbTwaMode4.SelectedValue.ToString() == "0" && cmbTwaMode3.SelectedValue.ToString() == "0") 
                                {
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl3.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl4.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                                    lbl5.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                                    // Overwrites the text set just above, so lbl5 ends up empty.
                                    lbl5.Text = "";
                                    col5 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col3 = Color.LimeGreen;
                                    col2 = Color.Transparent;
                                    col4 = Color.Wheat;
                                    col6 = Color.Orange;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() == "0" && cmbRangeType4.SelectedValue.ToString() != "0" && cmbRangeType3.SelectedValue.ToString() == "0" && cmbTwaMode5.SelectedValue.ToString() == "0" && cmbTwaMode4.SelectedValue.ToString() != "0" && cmbTwaMode3.SelectedValue.ToString() == "0") 
                                {
                                    // Only the slot ending in 4 is active: band 4 is blanked, band
                                    // 5 becomes Wheat, and the top band stays Red.
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl3.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl5.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                                    lbl4.Text = "";
                                    col4 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col3 = Color.LimeGreen;
                                    col2 = Color.Transparent;
                                    col5 = Color.Wheat;
                                    col6 = Color.Red;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() == "0" && cmbRangeType4.SelectedValue.ToString() == "0" && cmbRangeType3.SelectedValue.ToString() != "0" && cmbTwaMode5.SelectedValue.ToString() == "0" && cmbTwaMode4.SelectedValue.ToString() == "0" && cmbTwaMode3.SelectedValue.ToString() != "0") {
                                    // Only the slot ending in 3 is active: band 3 is blanked, and
                                    // band 4 becomes LimeGreen, band 5 Orange, and the top band
                                    // Red.
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl4.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl5.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                                    lbl3.Text = "";
                                    col3 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col2 = Color.Transparent;
                                    col4 = Color.LimeGreen;
                                    col5 = Color.Orange;
                                    col6 = Color.Red;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() != "0" && cmbRangeType4.SelectedValue.ToString() != "0" && cmbRangeType3.SelectedValue.ToString() == "0" && cmbTwaMode5.SelectedValue.ToString() != "0" && cmbTwaMode4.SelectedValue.ToString() != "0" && cmbTwaMode3.SelectedValue.ToString() == "0") {
                                    // Slots 5 and 4 are active: bands 4 and 5 are blanked, and the
                                    // top band becomes Wheat. lbl4 receives entry 101 and is then
                                    // set to empty.
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl3.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl4.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                                    lbl5.Text = "";
                                    col5 = Color.Transparent;
                                    lbl4.Text = "";
                                    col4 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col3 = Color.LimeGreen;
                                    col2 = Color.Transparent;
                                    col4 = Color.Transparent;
                                    col5 = Color.Transparent;
                                    col6 = Color.Wheat;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() != "0" && cmbRangeType4.SelectedValue.ToString() != "0" && cmbRangeType3.SelectedValue.ToString() != "0" && cmbTwaMode5.SelectedValue.ToString() != "0" && cmbTwaMode4.SelectedValue.ToString() != "0" && cmbTwaMode3.SelectedValue.ToString() != "0") {
                                    // All three slots are active: only lbl1 and the top label keep
                                    // text, and the top band becomes LimeGreen.
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl3.Text = "";
                                    lbl5.Text = "";
                                    col5 = Color.Transparent;
                                    lbl4.Text = "";
                                    col4 = Color.Transparent;
                                    col3 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col3 = Color.Transparent;
                                    col2 = Color.Transparent;
                                    col4 = Color.Transparent;
                                    col5 = Color.Transparent;
                                    col6 = Color.LimeGreen;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() == "0" && cmbRangeType4.SelectedValue.ToString() != "0" && cmbRangeType3.SelectedValue.ToString() != "0" && cmbTwaMode5.SelectedValue.ToString() == "0" && cmbTwaMode4.SelectedValue.ToString() != "0" && cmbTwaMode3.SelectedValue.ToString() != "0") {
                                    // Slots 4 and 3 are active: bands 3 and 4 are blanked, band 5
                                    // is LimeGreen, and the top band is Red.
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl5.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                                    lbl3.Text = "";
                                    col3 = Color.Transparent;
                                    lbl4.Text = "";
                                    col4 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col5 = Color.LimeGreen;
                                    col2 = Color.Transparent;
                                    col4 = Color.Transparent;
                                    col3 = Color.Transparent;
                                    col6 = Color.Red;
                                }
                                else if (cmbRangeType5.SelectedValue.ToString() != "0" && cmbRangeType4.SelectedValue.ToString() == "0" && cmbRangeType3.SelectedValue.ToString() != "0" && cmbTwaMode5.SelectedValue.ToString() != "0" && cmbTwaMode4.SelectedValue.ToString() == "0" && cmbTwaMode3.SelectedValue.ToString() != "0") {
                                    // Slots 5 and 3 are active: bands 3 and 5 are blanked, band 4
                                    // is LimeGreen, and the top band is Orange.
                                    lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                    lbl4.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                    lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                                    lbl5.Text = "";
                                    col5 = Color.Transparent;
                                    lbl3.Text = "";
                                    col3 = Color.Transparent;
                                    col1 = Color.Yellow;
                                    col4 = Color.LimeGreen;
                                    col2 = Color.Transparent;
                                    col3 = Color.Transparent;
                                    col5 = Color.Transparent;
                                    col6 = Color.Orange;
                                }
                            }
                            else {
                                // No slot has both a range type and a mode other than "0": the
                                // full five-level set of texts and the default colour scale are
                                // restored.
                                lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                                lbl3.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                                lbl4.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                                lbl5.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                                lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                                col1 = Color.Yellow;
                                col3 = Color.LimeGreen;
                                col2 = Color.Transparent;
                                col4 = Color.Wheat;
                                col5 = Color.Orange;
                                col6 = Color.Red;
                            }
                        }
                        else {
                            // All six combos have no selected value, as before the combos are
                            // filled: the same defaults are applied.
                            lbl1.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                            lbl3.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                            lbl4.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                            lbl5.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                            lbl6.Text = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                            col1 = Color.Yellow;
                            col3 = Color.LimeGreen;
                            col2 = Color.Transparent;
                            col4 = Color.Wheat;
                            col5 = Color.Orange;
                            col6 = Color.Red;
                        }
                    }

                    // Pixel heights of the six band tops. Sorting them lets the drawing and label
                    // placement work from the top down.
                    List<int> range = new List<int>();


                    // Every band is a line along the same vertical axis, pnlBar.Left +
                    // pnlBar.Width, from y 380 up to its own height, with a pen as wide as pnlBar.
                    Pen App1 = new Pen(col1, pnlBar.Width);
                    // Threshold to pixels in proportion to the scale. Example: height 350, nud1
                    // 100, max 700 gives 50.
                    int newNudHeight = Convert.ToInt32((pnlBar.Height * nud1.Value) / max);
                    Point point1 = new Point(pnlBar.Left + pnlBar.Width, 380 - newNudHeight);
                    Point point2 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    range.Add(newNudHeight);

                    Pen App2 = new Pen(col2, pnlBar.Width);
                    int newNudHeight2 = Convert.ToInt32((pnlBar.Height * nud2.Value) / max);
                    Point point4 = new Point(pnlBar.Left + pnlBar.Width, 380 - newNudHeight2);
                    Point point5 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    range.Add(newNudHeight2);

                    Pen App3 = new Pen(col3, pnlBar.Width);
                    int newNudHeight3 = Convert.ToInt32((pnlBar.Height * nud3.Value) / max);
                    Point point7 = new Point(pnlBar.Left + pnlBar.Width, 380 - newNudHeight3);
                    Point point8 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    range.Add(newNudHeight3);

                    Pen App4 = new Pen(col4, pnlBar.Width);
                    int newNudHeight4 = Convert.ToInt32((pnlBar.Height * nud4.Value) / max);
                    Point point10 = new Point(pnlBar.Left + pnlBar.Width, 380 - newNudHeight4);
                    Point point11 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    range.Add(newNudHeight4);

                    Pen App5 = new Pen(col5, pnlBar.Width);
                    int newNudHeight5 = Convert.ToInt32((pnlBar.Height * nud5.Value) / max);
                    Point point13 = new Point(pnlBar.Left + pnlBar.Width, 380 - newNudHeight5);
                    Point point14 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    range.Add(newNudHeight5);

                    Pen App6 = new Pen(col6, pnlBar.Width);
                    // The sixth band always reaches the full bar height, so the top colour (col6)
                    // fills everything above the highest threshold.
                    int newNudHeight6 = Convert.ToInt32((pnlBar.Height * max) / max);
                    Point point16 = new Point(pnlBar.Left + pnlBar.Width, 380 - newNudHeight6);
                    Point point17 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    range.Add(newNudHeight6);

                    // Descending order: the tallest band is drawn first and each shorter one over
                    // it, so every colour stays visible only between its own threshold and the
                    // next lower one.
                    range.Sort();
                    range.Reverse();

                    // Bands of equal height are drawn on every pass that matches them, and the one
                    // tested later in this list ends on top.
                    foreach (int appRange in range) {
                        if (appRange == newNudHeight) e.Graphics.DrawLine(App1, point2, point1);
                        if (appRange == newNudHeight2) e.Graphics.DrawLine(App2, point5, point4);
                        if (appRange == newNudHeight3) e.Graphics.DrawLine(App3, point8, point7);
                        if (appRange == newNudHeight4) e.Graphics.DrawLine(App4, point11, point10);
                        if (appRange == newNudHeight5) e.Graphics.DrawLine(App5, point14, point13);
                        if (appRange == newNudHeight6) e.Graphics.DrawLine(App6, point17, point16);
                    }
                    // Label centre y for each band, indexed in the order lbl1..lbl6. Entries never
                    // set stay 0, so those labels are placed at -8.
                    int[] ntop = new int[6];
                    // Each label except the lowest is centred between its band's top and the next
                    // lower top. Example: tops 350 and 200 give a midpoint of 275, so y = 30 + 350
                    // - 275 = 105.
                    for (int i = 0; i < range.Count - 1; i++) {
                        if (range[i] == newNudHeight) {
                            ntop[0] = 30 + (350 - Convert.ToInt32((range[i] + range[i + 1]) / 2));
                        }
                        if (range[i] == newNudHeight2) {
                            ntop[1] = 30 + (350 - Convert.ToInt32((range[i] + range[i + 1]) / 2));
                        }
                        if (range[i] == newNudHeight3) {
                            ntop[2] = 30 + (350 - Convert.ToInt32((range[i] + range[i + 1]) / 2));
                        }
                        if (range[i] == newNudHeight4) {
                            ntop[3] = 30 + (350 - Convert.ToInt32((range[i] + range[i + 1]) / 2));
                        }
                        if (range[i] == newNudHeight5) {
                            ntop[4] = 30 + (350 - Convert.ToInt32((range[i] + range[i + 1]) / 2));
                        }
                        if (range[i] == newNudHeight6) {
                            ntop[5] = 30 + (350 - Convert.ToInt32((range[i] + range[i + 1]) / 2));
                        }
                    }

                    // The lowest band's label is centred between its top and the baseline: a top
                    // of 60 gives 30 + 350 - 30 = 350.
                    if (range[range.Count - 1] == newNudHeight) {
                        ntop[0] = 30 + (350 - Convert.ToInt32(range[range.Count - 1] / 2));
                    }
                    if (range[range.Count - 1] == newNudHeight2) {
                        ntop[1] = 30 + (350 - Convert.ToInt32(range[range.Count - 1] / 2));
                    }
                    if (range[range.Count - 1] == newNudHeight3) {
                        ntop[2] = 30 + (350 - Convert.ToInt32(range[range.Count - 1] / 2));
                    }
                    if (range[range.Count - 1] == newNudHeight4) {
                        ntop[3] = 30 + (350 - Convert.ToInt32(range[range.Count - 1] / 2));
                    }
                    if (range[range.Count - 1] == newNudHeight5) {
                        ntop[4] = 30 + (350 - Convert.ToInt32(range[range.Count - 1] / 2));
                    }
                    if (range[range.Count - 1] == newNudHeight6) {
                        ntop[4] = 30 + (350 - Convert.ToInt32(range[range.Count - 1] / 2));
                    }

                    // Subtracting 8 puts roughly the middle of each label on the computed centre.
                    lbl1.Top = ntop[0] - 8;
                    lbl2.Top = ntop[1] - 8;
                    lbl3.Top = ntop[2] - 8;
                    lbl4.Top = ntop[3] - 8;
                    lbl5.Top = ntop[4] - 8;
                    lbl6.Top = ntop[5] - 8;
                }

                else {
                    // Clears the drag flag, so only one paint pass is skipped per drag.
                    inDrag = false;
                }
                // The live arrows are placed even during the skipped pass, so they follow valueRt
                // during drags too.
                if (realtime) {
                    // Same proportion as the bands; the extra 10 px offset centres the 20 px arrow
                    // on the value.
                    int newNudHeight1 = Convert.ToInt32((pnlBar.Height * valueRt) / max);
                    pcbRealTime.Top = 380 - newNudHeight1 - 10;
                    pcbRealTime.Visible = true;

                    lblRealtime.Text = valueRt.ToString();
                    lblRealtime.Visible = true;

                    // Keeps the live arrow within pnlSfonfo vertically. The TWA arrows below are
                    // not clamped.
                    if (!(pcbRealTime.Top > 0)) pcbRealTime.Top = 0;
                    else if (pcbRealTime.Top > pnlSfonfo.Height) pcbRealTime.Top = pnlSfonfo.Height;

                    // Each TWA arrow appears only while its slot is active. A slot whose combos
                    // have no selected value leaves its arrow unchanged.
                    if (1 == _Mode && !_StandardOxygen) {
                        if (cmbRangeType5.SelectedValue != null && cmbTwaMode5.SelectedValue != null) {
                            if (cmbRangeType5.SelectedValue.ToString() != "0" && cmbTwaMode5.SelectedValue.ToString() != "0") {
                                // valueRtTwa1 is placed with the main bar's height and the shared
                                // max.
                                int newNudHeight = Convert.ToInt32((pnlBar.Height * valueRtTwa1) / max);
                                pcbTwa1.Top = 380 - newNudHeight - 10;
                                pcbTwa1.Visible = true;
                            }
                            else pcbTwa1.Visible = false;
                        }
                        if (cmbRangeType4.SelectedValue != null && cmbTwaMode4.SelectedValue != null) {
                            if (cmbRangeType4.SelectedValue.ToString() != "0" && cmbTwaMode4.SelectedValue.ToString() != "0") {
                                int newNudHeight = Convert.ToInt32((pnlBar.Height * valueRtTwa2) / max);
                                pcbTwa2.Top = 380 - newNudHeight - 10;
                                pcbTwa2.Visible = true;
                            }
                            else pcbTwa2.Visible = false;
                        }
                        if (cmbRangeType3.SelectedValue != null && cmbTwaMode3.SelectedValue != null) {
                            if (cmbRangeType3.SelectedValue.ToString() != "0" && cmbTwaMode3.SelectedValue.ToString() != "0") {
                                int newNudHeight = Convert.ToInt32((pnlBar.Height * valueRtTwa3) / max);
                                pcbTwa3.Top = 380 - newNudHeight - 10;
                                pcbTwa3.Visible = true;
                            }
                            else pcbTwa3.Visible = false;
                        }
                    }
                }
                else {
                    // With realtime off, every live marker and the value label are hidden.
                    pcbRealTime.Visible = false;
                    lblRealtime.Visible = false;

                    pcbTwa1.Visible = false;
                    pcbTwa2.Visible = false;
                    pcbTwa3.Visible = false;
                }
                // Fits pnlGeneral to its rows: 50 plus the heights of the visible children.
                // Example: header 17, row 6 at 27, and row 1 at 33 give 127.
                int height = 50;
                foreach (Control ctl in pnlGeneral.Controls) {
                    if (ctl.Visible) {
                        height += ctl.Height;
                    }
                }
                pnlGeneral.Height = height;
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Shared ValueChanged handler for nud1..nud5. It forces an immediate repaint so the bands
        /// and labels follow the new value.
        /// </summary>
        private void nud1_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;

            RicalcolaMinMax();
            // Refresh repaints at once, not on a later paint message, so the scale updates while
            // the spin buttons are held.
            pnlSfonfo.Refresh();
        }

        public void RicalcolaMinMax() {
            bool b1, b2, b3, b4, b5, b6, b7;
        }

        /// <summary>
        /// Accepts a dragged Label, sets its Top from the drop point, and adds it to the panel that
        /// received the drop.
        /// </summary>
        private void pnlSfonfo_DragDrop(object sender, DragEventArgs e) {
            Panel p = (Panel)sender;

            // Other kinds of drag data are ignored.
            if (e.Data.GetDataPresent(typeof(Label))) {
                Label nudsender = (Label)e.Data.GetData(typeof(Label));

                nudsender.Top = e.Y;

                p.Controls.Add(nudsender);
            }
        }

        /// <summary>
        /// Allows only a move, and only for Label data; any other data shows the no-drop cursor.
        /// </summary>
        private void pnlSfonfo_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(Label))) {
                e.Effect = DragDropEffects.Move;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Shared MouseDown handler for lbl1..lbl5; lbl6 has none. It sets inDrag before the drag
        /// starts so the paints during the drag leave the labels where they are.
        /// </summary>
        private void lbl5_MouseDown(object sender, MouseEventArgs e) {
            Label lbl = (Label)sender;

            inDrag = true;

            // The label itself is the drag data. DoDragDrop returns only after the drop or cancel,
            // and pnlSfonfo_DragDrop does the actual move.
            DoDragDrop(sender, DragDropEffects.Move);
        }

        private void lblDesc5_VisibleChanged(object sender, EventArgs e) {
        }

        private void label7_Click(object sender, EventArgs e) {
        }

        private void btnCancel_Click(object sender, EventArgs e) {
        }

        private void btnOk_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Copies one TWA slot's controls into _ThresholdType[twa]: index 0 reads the controls
        /// ending in 5, 1 those ending in 4, and 2 those ending in 3. Any other index writes
        /// nothing.
        /// </summary>
        public void formToSoglie(int twa) {
            if (twa == 0) {
                // The nud's limit of 65535 fits ushort, so the conversion stays in range.
                _ThresholdType[twa].TimeWindow = Convert.ToUInt16(nudTimeWindow5.Value);
                // The bound values are the strings "0" to "3", which Convert.ToByte parses into 0
                // to 3.
                _ThresholdType[twa].RangeType = Convert.ToByte(cmbRangeType5.SelectedValue);
                _ThresholdType[twa].TWA.TWA_Mode = Convert.ToByte(cmbTwaMode5.SelectedValue);
                // The checkbox is stored as a byte: checked gives 1, unchecked 0.
                _ThresholdType[twa].TWA.ClearOnReset = Convert.ToByte(ckbClearOnReset5.Checked);
            }
            else if (twa == 1) {
                _ThresholdType[twa].TimeWindow = Convert.ToUInt16(nudTimeWindow4.Value);
                _ThresholdType[twa].RangeType = Convert.ToByte(cmbRangeType4.SelectedValue);
                _ThresholdType[twa].TWA.TWA_Mode = Convert.ToByte(cmbTwaMode4.SelectedValue);
                _ThresholdType[twa].TWA.ClearOnReset = Convert.ToByte(ckbClearOnReset4.Checked);
            }
            else if (twa == 2) {
                _ThresholdType[twa].TimeWindow = Convert.ToUInt16(nudTimeWindow3.Value);
                _ThresholdType[twa].RangeType = Convert.ToByte(cmbRangeType3.SelectedValue);
                _ThresholdType[twa].TWA.TWA_Mode = Convert.ToByte(cmbTwaMode3.SelectedValue);
                _ThresholdType[twa].TWA.ClearOnReset = Convert.ToByte(ckbClearOnReset3.Checked);
            }
        }

        /// <summary>
        /// Reverse of formToSoglie for one slot, with the same index-to-controls mapping. Setting
        /// values in code does not raise SelectionChangeCommitted, so no repaint happens until
        /// something else triggers one.
        /// </summary>
        public void SoglieToForm(int twa) {
            if (twa == 0) {
                nudTimeWindow5.Value = _ThresholdType[twa].TimeWindow;
                cmbRangeType5.SelectedValue = _ThresholdType[twa].RangeType;
                cmbTwaMode5.SelectedValue = _ThresholdType[twa].TWA.TWA_Mode;
                // Any non-zero stored byte checks the box.
                ckbClearOnReset5.Checked = Convert.ToBoolean(_ThresholdType[twa].TWA.ClearOnReset);
            }
            else if (twa == 1) {
                nudTimeWindow4.Value = _ThresholdType[twa].TimeWindow;
                cmbRangeType4.SelectedValue = _ThresholdType[twa].RangeType;
                cmbTwaMode4.SelectedValue = _ThresholdType[twa].TWA.TWA_Mode;
                ckbClearOnReset4.Checked = Convert.ToBoolean(_ThresholdType[twa].TWA.ClearOnReset);
            }
            else if (twa == 2) {
                nudTimeWindow3.Value = _ThresholdType[twa].TimeWindow;
                cmbRangeType3.SelectedValue = _ThresholdType[twa].RangeType;
                cmbTwaMode3.SelectedValue = _ThresholdType[twa].TWA.TWA_Mode;
                ckbClearOnReset3.Checked = Convert.ToBoolean(_ThresholdType[twa].TWA.ClearOnReset);
            }
        }

        private void btnTwa5_Click(object sender, EventArgs e) {

        }

        private void ckbTwa3_CheckedChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Sets up the main bar for combinations of the three slot flags: all three, or exactly
        /// two. Combinations with fewer than two flags set change nothing. Each branch sets the
        /// label strings before SetVisibilita, which copies them into the controls, then sets the
        /// colours and nud values. Values are set after SetVisibilita, because a NumericUpDown
        /// value outside the range SetMinMax applies raises an exception.
        /// </summary>
        public void SetSoglieTWA(bool twa3, bool twa4, bool twa5) {
            if (twa3 & twa4 & twa5) {
                label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                // Every branch passes the same flags: row 2 hidden and rows 1, 3, 4 and 5 visible.
                // The disabled nud and hidden label below mark the slot that is left out.
                SetVisibilita(true, false, true, true, true);

                // The same size is used in every branch.
                uc_soglie.Width = 340;
                uc_soglie.Height = 400;

                // The default colour scale: Yellow, Transparent, LimeGreen, Wheat, Orange, Red
                // from band 1 to the top band.
                col1 = Color.Yellow;
                col3 = Color.LimeGreen;
                col2 = Color.Transparent;
                col4 = Color.Wheat;
                col5 = Color.Orange;
                col6 = Color.Red;

                // Values go in after SetVisibilita has set the range; a value above the new
                // maximum would raise an exception.
                nud1.Value = Soglia1;
                nud2.Value = Soglia2;
                nud3.Value = Soglia3;
                nud4.Value = Soglia4;
                nud5.Value = Soglia5;

                nud1.Enabled = true;
                nud2.Enabled = true;
                nud3.Enabled = true;
                nud4.Enabled = true;
                nud5.Enabled = true;

                lbl5.Visible = true;
                lbl4.Visible = true;
                lbl3.Visible = true;
                lbl2.Visible = true;
                lbl1.Visible = true;
            }
            else if (twa3 & twa4 && !twa5) {
                // twa3 and twa4 without twa5: row 5's label is cleared, band 5 is made
                // transparent, and the top band becomes Orange.
                label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                // Overwrites the text loaded just above, so label5 ends up empty.
                label5 = "";
                // label5 is empty here, so lbl5 and lblDesc5 are shown blank even though row 5
                // stays visible.
                SetVisibilita(true, false, true, true, true);

                uc_soglie.Width = 340;
                uc_soglie.Height = 400;

                col1 = Color.Yellow;
                col3 = Color.LimeGreen;
                col2 = Color.Transparent;
                col4 = Color.Wheat;
                col5 = Color.Transparent;
                col6 = Color.Orange;

                nud1.Value = Soglia1;
                nud2.Value = Soglia2;
                nud3.Value = Soglia3;
                nud4.Value = Soglia4;

                // nud5 is disabled rather than hidden and keeps its earlier value, which still
                // sets a band height in Paint.
                lbl5.Visible = false;
                nud5.Enabled = false;
            }
            else if (!twa3 & twa4 & twa5) {
                // twa4 and twa5 without twa3: row 3 is blanked and disabled, and band 4 becomes
                // the LimeGreen band.
                label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);
                label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                label3 = "";
                SetVisibilita(true, false, true, true, true);

                uc_soglie.Width = 340;
                uc_soglie.Height = 400;

                col1 = Color.Yellow;
                col3 = Color.Transparent;
                col2 = Color.Transparent;
                col4 = Color.LimeGreen;
                col5 = Color.Orange;
                col6 = Color.Red;

                nud1.Value = Soglia1;
                nud2.Value = Soglia2;
                nud4.Value = Soglia4;
                nud5.Value = Soglia5;

                lbl3.Visible = false;
                nud3.Enabled = false;
            }
            else if (twa3 && !twa4 & twa5) {
                // twa3 and twa5 without twa4: row 4 is blanked and disabled, and band 5 takes
                // Wheat.
                label1 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 100, true);
                label3 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);
                label6 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);
                label4 = "";
                SetVisibilita(true, false, true, true, true);

                uc_soglie.Width = 340;
                uc_soglie.Height = 400;

                col1 = Color.Yellow;
                col3 = Color.LimeGreen;
                col2 = Color.Transparent;
                col4 = Color.Transparent;
                col5 = Color.Wheat;
                col6 = Color.Red;

                nud1.Value = Soglia1;
                nud2.Value = Soglia2;
                nud3.Value = Soglia3;
                nud5.Value = Soglia5;

                lbl4.Visible = false;
                nud4.Enabled = false;
            }
        }

        /// <summary>
        /// Binds a four-entry list to a range-type combo: values "0" to "3" with texts from group
        /// 521, entries 109 to 112. The values are strings, which is why Paint compares
        /// SelectedValue.ToString() with "0", "1", "2" and "3".
        /// </summary>
        private void RiempiComboRangeType(ref ComboBox cb) {
            DataSet dslistino = new DataSet();
            DataColumn Codice;
            DataColumn Descrizione;

            // A fresh DataSet is created on each call, so every combo gets its own table and
            // selecting in one combo does not move another.
            dslistino.Tables.Add();

            // Both columns are strings: Indice is the stored value and Descrizione is the text
            // shown.
            Codice = new DataColumn("Indice", System.Type.GetType("System.String"));
            Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            dslistino.Tables[0].Columns.Add(Codice);
            dslistino.Tables[0].Columns.Add(Descrizione);

            object[] Riga = new object[2];
            // Value "0" is the entry Paint treats as inactive.
            Riga[0] = "0";
            Riga[1] = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 109, true);
            dslistino.Tables[0].Rows.Add(Riga);

            Riga = new object[2];
            Riga[0] = "1";
            Riga[1] = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 110, true);
            dslistino.Tables[0].Rows.Add(Riga);

            Riga = new object[2];
            Riga[0] = "2";
            Riga[1] = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 111, true);
            dslistino.Tables[0].Rows.Add(Riga);

            Riga = new object[2];
            Riga[0] = "3";
            Riga[1] = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 112, true);
            dslistino.Tables[0].Rows.Add(Riga);

            // Binding replaces the placeholder Items added by the designer.
            cb.DataSource = dslistino.Tables[0];
            // The first entry ("0") is selected, so a newly filled slot starts inactive.
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }



        /// <summary>
        /// Same binding as RiempiComboRangeType, but with only two entries: "0" (group 521, entry
        /// 113) and "1" (entry 114).
        /// </summary>
        private void RiempiComboTWA_Mode(ref ComboBox cb) {
            DataSet dslistino = new DataSet();
            DataColumn Codice;
            DataColumn Descrizione;

            dslistino.Tables.Add();

            Codice = new DataColumn("Indice", System.Type.GetType("System.String"));
            Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            dslistino.Tables[0].Columns.Add(Codice);
            dslistino.Tables[0].Columns.Add(Descrizione);

            object[] Riga = new object[2];
            // As with range type, "0" marks the mode as off in Paint.
            Riga[0] = "0";
            Riga[1] = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 113, true);
            dslistino.Tables[0].Rows.Add(Riga);

            Riga = new object[2];
            Riga[0] = "1";
            Riga[1] = StringheFunct.CercaStringa(521, _DatiGlobali.StringheGlobali, 114, true);
            dslistino.Tables[0].Rows.Add(Riga);


            // Only "0" and "1" are offered; Paint treats any value other than "0" as on.
            cb.DataSource = dslistino.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void cmbRangeType_SelectionChangeCommitted(object sender, EventArgs e) {

        }

        /// <summary>
        /// Sets up uc_soglie as a two-level bar for one TWA slot. TWA picks the source threshold: 2
        /// takes Soglia3, 1 takes Soglia4 and 0 takes Soglia5, the same slot order as formToSoglie.
        /// p picks the colour of the upper band.
        /// </summary>
        private void SetUcSoglie_ThresholdToForm(byte p, byte TWA) {
            // Stays 0 when TWA is not 0, 1 or 2.
            int Threshold3 = 0;

            // Convert.ToInt32 on a decimal rounds to the nearest whole number, with ties going to
            // the even one: 2.5 becomes 2.
            if (TWA == 2)

                Threshold3 = Convert.ToInt32(Soglia3);

            else if (TWA == 1)

                Threshold3 = Convert.ToInt32(Soglia4);

            else if (TWA == 0)

                Threshold3 = Convert.ToInt32(Soglia5);

            // p uses the same colour order as the range type in Paint: 1 Wheat, 2 Orange, 3 Red.
            // Any other value leaves uc_soglie unchanged.
            switch (p) {
                // The lower band reaches the threshold, and the upper band ends 1000 above it.
                // Example: a threshold of 300 gives Soglia4 300 and Soglia5 1300. Unlike cases 2
                // and 3, this case does not reset Soglia3.
                case 1:
                    uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 101, true);

                    uc_soglie.Soglia1 = 0;
                    uc_soglie.Soglia2 = 0;
                    // The fixed margin of 1000 sets the height of the coloured band above the
                    // threshold.
                    uc_soglie.Soglia5 = Convert.ToInt32(Threshold3) + 1000;
                    uc_soglie.Soglia4 = Convert.ToInt32(Threshold3);
                    // Only rows 4 and 5 are visible, so the scale range comes from these two
                    // values.
                    uc_soglie.SetVisibilita(false, false, false, true, true);

                    uc_soglie.col4 = Color.LimeGreen;
                    uc_soglie.col5 = Color.Wheat;
                    uc_soglie.col3 = Color.Transparent;
                    uc_soglie.col2 = Color.Transparent;
                    uc_soglie.col1 = Color.Transparent;

                    // Values are set after SetVisibilita so they fall inside the range it applies.
                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    // The upper limit is fixed by code, so its entry field is hidden.
                    uc_soglie.nud5.Visible = false;

                    break;

                // Same setup as case 1, with an Orange upper band and entry 103.
                case 2:
                    uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 103, true);

                    uc_soglie.Soglia1 = 0;
                    uc_soglie.Soglia2 = 0;
                    uc_soglie.Soglia3 = 0;
                    uc_soglie.Soglia5 = Convert.ToInt32(Threshold3) + 1000;
                    uc_soglie.Soglia4 = Convert.ToInt32(Threshold3);
                    uc_soglie.SetVisibilita(false, false, false, true, true);

                    uc_soglie.col4 = Color.LimeGreen;
                    uc_soglie.col5 = Color.Orange;
                    uc_soglie.col3 = Color.Transparent;
                    uc_soglie.col2 = Color.Transparent;
                    uc_soglie.col1 = Color.Transparent;

                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    uc_soglie.nud5.Visible = false;

                    break;

                // Same setup, with a Red upper band and entry 104.
                case 3:
                    uc_soglie.label4 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 102, true);
                    uc_soglie.label5 = StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 104, true);

                    uc_soglie.Soglia1 = 0;
                    uc_soglie.Soglia2 = 0;
                    uc_soglie.Soglia3 = 0;
                    uc_soglie.Soglia5 = Convert.ToInt32(Threshold3) + 1000;
                    uc_soglie.Soglia4 = Convert.ToInt32(Threshold3);
                    uc_soglie.SetVisibilita(false, false, false, true, true);

                    uc_soglie.col4 = Color.LimeGreen;
                    uc_soglie.col5 = Color.Red;
                    uc_soglie.col3 = Color.Transparent;
                    uc_soglie.col2 = Color.Transparent;
                    uc_soglie.col1 = Color.Transparent;

                    uc_soglie.nud1.Value = uc_soglie.Soglia1;
                    uc_soglie.nud2.Value = uc_soglie.Soglia2;
                    uc_soglie.nud3.Value = uc_soglie.Soglia3;
                    uc_soglie.nud4.Value = uc_soglie.Soglia4;
                    uc_soglie.nud5.Value = uc_soglie.Soglia5;
                    uc_soglie.nud5.Visible = false;

                    break;
            }
        }

        /// <summary>
        /// Shared SelectionChangeCommitted handler for all six slot combos. That event fires only
        /// when the user picks an entry, so the repaint here applies the new active and inactive
        /// state at once.
        /// </summary>
        private void cmbRangeType5_SelectionChangeCommitted(object sender, EventArgs e) {
            pnlSfonfo.Refresh();
        }

        /// <summary>
        /// Disposes the designer container first, when there is one, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout that Paint depends on. pnlBar sits at (69, 30) and pnlBar5 at
        /// (173, 30), both 350 high and hidden, so their bottom edge is the y 380 baseline.
        /// pnlGeneral is a flow panel that stacks the header, row 6, and rows 5 down to 1.
        /// nud1..nud5 share nud1_ValueChanged, the six slot combos share one repaint handler, and
        /// lbl1..lbl5 start drags.
        /// </summary>
        private void InitializeComponent() {
            this.pnlSfonfo = new Panel();
            this.lblRealtime = new Label();
            this.pcbTwa3 = new PictureBox();
            this.pcbTwa2 = new PictureBox();
            this.pcbTwa1 = new PictureBox();
            this.lblTwa3 = new Label();
            this.lblTwa4 = new Label();
            this.lblTwa5 = new Label();
            this.pnlBar5 = new Panel();
            this.pnlGeneral = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.label7 = new Label();
            this.pnlNum6 = new Panel();
            this.lblDesc6 = new Label();
            this.pnlNum5 = new Panel();
            this.pnlTwa5 = new Panel();
            this.ckbClearOnReset5 = new CheckBox();
            this.label17 = new Label();
            this.label10 = new Label();
            this.cmbRangeType5 = new ComboBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.nudTimeWindow5 = new NumericUpDown();
            this.nud5 = new NumericUpDown();
            this.cmbTwaMode5 = new ComboBox();
            this.lblDesc5 = new Label();
            this.pnlNum4 = new Panel();
            this.pnlTwa4 = new Panel();
            this.ckbClearOnReset4 = new CheckBox();
            this.label18 = new Label();
            this.label11 = new Label();
            this.cmbRangeType4 = new ComboBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.nudTimeWindow4 = new NumericUpDown();
            this.nud4 = new NumericUpDown();
            this.cmbTwaMode4 = new ComboBox();
            this.lblDesc4 = new Label();
            this.pnlNum3 = new Panel();
            this.pnlTwa3 = new Panel();
            this.ckbClearOnReset3 = new CheckBox();
            this.label19 = new Label();
            this.label14 = new Label();
            this.cmbRangeType3 = new ComboBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.nudTimeWindow3 = new NumericUpDown();
            this.nud3 = new NumericUpDown();
            this.cmbTwaMode3 = new ComboBox();
            this.lblDesc3 = new Label();
            this.pnlNum2 = new Panel();
            this.nud2 = new NumericUpDown();
            this.lblDesc2 = new Label();
            this.pnlNum1 = new Panel();
            this.nud1 = new NumericUpDown();
            this.lblDesc1 = new Label();
            this.panel1 = new Panel();
            this.lbl6 = new Label();
            this.pcbRealTime = new PictureBox();
            this.lblVal2_4 = new Label();
            this.lblVal1_4 = new Label();
            this.lblVal3_4 = new Label();
            this.lblScala = new Label();
            this.lblMax = new Label();
            this.lblMin = new Label();
            this.lbl2 = new Label();
            this.lbl1 = new Label();
            this.lbl5 = new Label();
            this.lbl4 = new Label();
            this.lbl3 = new Label();
            this.pnlBar = new Panel();
            this.pnlSfonfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwa3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwa1)).BeginInit();
            this.pnlGeneral.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlNum6.SuspendLayout();
            this.pnlNum5.SuspendLayout();
            this.pnlTwa5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWindow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud5)).BeginInit();
            this.pnlNum4.SuspendLayout();
            this.pnlTwa4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWindow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud4)).BeginInit();
            this.pnlNum3.SuspendLayout();
            this.pnlTwa3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWindow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).BeginInit();
            this.pnlNum2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).BeginInit();
            this.pnlNum1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRealTime)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSfonfo
            // 
            this.pnlSfonfo.BackColor = Color.WhiteSmoke;
            this.pnlSfonfo.Controls.Add(this.lblRealtime);
            this.pnlSfonfo.Controls.Add(this.pcbTwa3);
            this.pnlSfonfo.Controls.Add(this.pcbTwa2);
            this.pnlSfonfo.Controls.Add(this.pcbTwa1);
            this.pnlSfonfo.Controls.Add(this.lblTwa3);
            this.pnlSfonfo.Controls.Add(this.lblTwa4);
            this.pnlSfonfo.Controls.Add(this.lblTwa5);
            this.pnlSfonfo.Controls.Add(this.pnlBar5);
            this.pnlSfonfo.Controls.Add(this.pnlGeneral);
            this.pnlSfonfo.Controls.Add(this.panel1);
            this.pnlSfonfo.Controls.Add(this.lbl6);
            this.pnlSfonfo.Controls.Add(this.pcbRealTime);
            this.pnlSfonfo.Controls.Add(this.lblVal2_4);
            this.pnlSfonfo.Controls.Add(this.lblVal1_4);
            this.pnlSfonfo.Controls.Add(this.lblVal3_4);
            this.pnlSfonfo.Controls.Add(this.lblScala);
            this.pnlSfonfo.Controls.Add(this.lblMax);
            this.pnlSfonfo.Controls.Add(this.lblMin);
            this.pnlSfonfo.Controls.Add(this.lbl2);
            this.pnlSfonfo.Controls.Add(this.lbl1);
            this.pnlSfonfo.Controls.Add(this.lbl5);
            this.pnlSfonfo.Controls.Add(this.lbl4);
            this.pnlSfonfo.Controls.Add(this.lbl3);
            this.pnlSfonfo.Controls.Add(this.pnlBar);
            this.pnlSfonfo.Dock = DockStyle.Fill;
            this.pnlSfonfo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pnlSfonfo.Location = new Point(0, 0);
            this.pnlSfonfo.Margin = new Padding(0);
            this.pnlSfonfo.Name = "pnlSfonfo";
            this.pnlSfonfo.Size = new Size(580, 399);
            this.pnlSfonfo.TabIndex = 0;
            this.pnlSfonfo.DragDrop += new DragEventHandler(this.pnlSfonfo_DragDrop);
            this.pnlSfonfo.DragEnter += new DragEventHandler(this.pnlSfonfo_DragEnter);
            this.pnlSfonfo.Paint += new PaintEventHandler(this.pnlSfonfo_Paint);
            // 
            // lblRealtime
            // 
            this.lblRealtime.Font = new Font("Arial Narrow", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblRealtime.ForeColor = Color.Crimson;
            this.lblRealtime.Location = new Point(58, 381);
            this.lblRealtime.Margin = new Padding(0);
            this.lblRealtime.Name = "lblRealtime";
            this.lblRealtime.Size = new Size(51, 14);
            this.lblRealtime.TabIndex = 217;
            this.lblRealtime.Text = "20000";
            this.lblRealtime.Visible = false;
            // 
            // pcbTwa3
            // 
            this.pcbTwa3.BackgroundImage = global::PanelAnchise.Properties.Resources.arrow_left_scale;
            this.pcbTwa3.BackgroundImageLayout = ImageLayout.Zoom;
            this.pcbTwa3.Location = new Point(245, 187);
            this.pcbTwa3.Name = "pcbTwa3";
            this.pcbTwa3.Size = new Size(20, 20);
            this.pcbTwa3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbTwa3.TabIndex = 216;
            this.pcbTwa3.TabStop = false;
            this.pcbTwa3.Visible = false;
            // 
            // pcbTwa2
            // 
            this.pcbTwa2.BackgroundImage = global::PanelAnchise.Properties.Resources.arrow_left_scale;
            this.pcbTwa2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pcbTwa2.Location = new Point(206, 187);
            this.pcbTwa2.Name = "pcbTwa2";
            this.pcbTwa2.Size = new Size(20, 20);
            this.pcbTwa2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbTwa2.TabIndex = 215;
            this.pcbTwa2.TabStop = false;
            this.pcbTwa2.Visible = false;
            // 
            // pcbTwa1
            // 
            this.pcbTwa1.BackgroundImage = global::PanelAnchise.Properties.Resources.arrow_left_scale;
            this.pcbTwa1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pcbTwa1.Location = new Point(166, 187);
            this.pcbTwa1.Name = "pcbTwa1";
            this.pcbTwa1.Size = new Size(20, 20);
            this.pcbTwa1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbTwa1.TabIndex = 214;
            this.pcbTwa1.TabStop = false;
            this.pcbTwa1.Visible = false;
            // 
            // lblTwa3
            // 
            this.lblTwa3.BackColor = Color.Transparent;
            this.lblTwa3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTwa3.ForeColor = Color.Crimson;
            this.lblTwa3.Location = new Point(248, 5);
            this.lblTwa3.Name = "lblTwa3";
            this.lblTwa3.Size = new Size(46, 22);
            this.lblTwa3.TabIndex = 213;
            this.lblTwa3.Text = "TWA 3";
            this.lblTwa3.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTwa3.Visible = false;
            // 
            // lblTwa4
            // 
            this.lblTwa4.BackColor = Color.Transparent;
            this.lblTwa4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTwa4.ForeColor = Color.Crimson;
            this.lblTwa4.Location = new Point(201, 5);
            this.lblTwa4.Name = "lblTwa4";
            this.lblTwa4.Size = new Size(46, 22);
            this.lblTwa4.TabIndex = 212;
            this.lblTwa4.Text = "TWA 2";
            this.lblTwa4.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTwa4.Visible = false;
            // 
            // lblTwa5
            // 
            this.lblTwa5.BackColor = Color.Transparent;
            this.lblTwa5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTwa5.ForeColor = Color.Crimson;
            this.lblTwa5.Location = new Point(154, 5);
            this.lblTwa5.Name = "lblTwa5";
            this.lblTwa5.Size = new Size(46, 22);
            this.lblTwa5.TabIndex = 211;
            this.lblTwa5.Text = "TWA 1";
            this.lblTwa5.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTwa5.Visible = false;
            // 
            // pnlBar5
            // 
            this.pnlBar5.Location = new Point(173, 30);
            this.pnlBar5.Name = "pnlBar5";
            this.pnlBar5.Size = new Size(15, 350);
            this.pnlBar5.TabIndex = 168;
            this.pnlBar5.Visible = false;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = Color.White;
            this.pnlGeneral.BorderStyle = BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.panel2);
            this.pnlGeneral.Controls.Add(this.pnlNum6);
            this.pnlGeneral.Controls.Add(this.pnlNum5);
            this.pnlGeneral.Controls.Add(this.pnlNum4);
            this.pnlGeneral.Controls.Add(this.pnlNum3);
            this.pnlGeneral.Controls.Add(this.pnlNum2);
            this.pnlGeneral.Controls.Add(this.pnlNum1);
            this.pnlGeneral.ForeColor = Color.DimGray;
            this.pnlGeneral.Location = new Point(297, 2);
            this.pnlGeneral.Margin = new Padding(0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new Size(283, 385);
            this.pnlGeneral.TabIndex = 167;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Gainsboro;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(282, 17);
            this.panel2.TabIndex = 168;
            // 
            // label7
            // 
            this.label7.BackColor = Color.Transparent;
            this.label7.Dock = DockStyle.Fill;
            this.label7.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.DimGray;
            this.label7.Location = new Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(282, 17);
            this.label7.TabIndex = 29;
            this.label7.Text = "Set";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.Click += new EventHandler(this.label7_Click);
            // 
            // pnlNum6
            // 
            this.pnlNum6.BackColor = Color.Transparent;
            this.pnlNum6.Controls.Add(this.lblDesc6);
            this.pnlNum6.Location = new Point(3, 17);
            this.pnlNum6.Margin = new Padding(3, 0, 3, 0);
            this.pnlNum6.Name = "pnlNum6";
            this.pnlNum6.Size = new Size(279, 27);
            this.pnlNum6.TabIndex = 217;
            // 
            // lblDesc6
            // 
            this.lblDesc6.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDesc6.ForeColor = Color.DimGray;
            this.lblDesc6.Location = new Point(55, -1);
            this.lblDesc6.Name = "lblDesc6";
            this.lblDesc6.Size = new Size(99, 22);
            this.lblDesc6.TabIndex = 28;
            this.lblDesc6.Text = "Desc6";
            this.lblDesc6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlNum5
            // 
            this.pnlNum5.BackColor = Color.Transparent;
            this.pnlNum5.Controls.Add(this.pnlTwa5);
            this.pnlNum5.Controls.Add(this.nud5);
            this.pnlNum5.Controls.Add(this.cmbTwaMode5);
            this.pnlNum5.Controls.Add(this.lblDesc5);
            this.pnlNum5.Location = new Point(3, 44);
            this.pnlNum5.Margin = new Padding(3, 0, 3, 0);
            this.pnlNum5.Name = "pnlNum5";
            this.pnlNum5.Size = new Size(279, 94);
            this.pnlNum5.TabIndex = 219;
            this.pnlNum5.Visible = false;
            // 
            // pnlTwa5
            // 
            this.pnlTwa5.Controls.Add(this.ckbClearOnReset5);
            this.pnlTwa5.Controls.Add(this.label17);
            this.pnlTwa5.Controls.Add(this.label10);
            this.pnlTwa5.Controls.Add(this.cmbRangeType5);
            this.pnlTwa5.Controls.Add(this.label9);
            this.pnlTwa5.Controls.Add(this.label8);
            this.pnlTwa5.Controls.Add(this.nudTimeWindow5);
            this.pnlTwa5.Location = new Point(1, 25);
            this.pnlTwa5.Name = "pnlTwa5";
            this.pnlTwa5.Size = new Size(275, 68);
            this.pnlTwa5.TabIndex = 172;
            // 
            // ckbClearOnReset5
            // 
            this.ckbClearOnReset5.CheckAlign = ContentAlignment.MiddleRight;
            this.ckbClearOnReset5.Location = new Point(6, 49);
            this.ckbClearOnReset5.Name = "ckbClearOnReset5";
            this.ckbClearOnReset5.Size = new Size(157, 17);
            this.ckbClearOnReset5.TabIndex = 211;
            this.ckbClearOnReset5.Text = "_ClearOnReset";
            this.ckbClearOnReset5.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.BackColor = Color.Transparent;
            this.label17.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label17.ForeColor = Color.Crimson;
            this.label17.Location = new Point(207, 3);
            this.label17.Name = "label17";
            this.label17.Size = new Size(68, 18);
            this.label17.TabIndex = 210;
            this.label17.Text = "TWA 1";
            this.label17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(3, 53);
            this.label10.Name = "label10";
            this.label10.Size = new Size(39, 14);
            this.label10.TabIndex = 209;
            this.label10.Text = "_Mode";
            this.label10.Visible = false;
            // 
            // cmbRangeType5
            // 
            this.cmbRangeType5.BackColor = Color.White;
            this.cmbRangeType5.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbRangeType5.ForeColor = Color.DimGray;
            this.cmbRangeType5.FormattingEnabled = true;
            this.cmbRangeType5.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbRangeType5.Location = new Point(149, 26);
            this.cmbRangeType5.Name = "cmbRangeType5";
            this.cmbRangeType5.Size = new Size(126, 22);
            this.cmbRangeType5.TabIndex = 207;
            this.cmbRangeType5.SelectionChangeCommitted += new EventHandler(this.cmbRangeType5_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(3, 30);
            this.label9.Name = "label9";
            this.label9.Size = new Size(78, 14);
            this.label9.TabIndex = 206;
            this.label9.Text = "_Segnalazione";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(3, 5);
            this.label8.Name = "label8";
            this.label8.Size = new Size(102, 14);
            this.label8.TabIndex = 205;
            this.label8.Text = "_TimeWindow (min)";
            // 
            // nudTimeWindow5
            // 
            this.nudTimeWindow5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudTimeWindow5.Location = new Point(149, 3);
            this.nudTimeWindow5.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudTimeWindow5.Name = "nudTimeWindow5";
            this.nudTimeWindow5.Size = new Size(52, 20);
            this.nudTimeWindow5.TabIndex = 204;
            // 
            // nud5
            // 
            this.nud5.Location = new Point(1, 0);
            this.nud5.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud5.Name = "nud5";
            this.nud5.Size = new Size(52, 20);
            this.nud5.TabIndex = 5;
            this.nud5.ValueChanged += new EventHandler(this.nud1_ValueChanged);
            // 
            // cmbTwaMode5
            // 
            this.cmbTwaMode5.BackColor = Color.White;
            this.cmbTwaMode5.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbTwaMode5.ForeColor = Color.DimGray;
            this.cmbTwaMode5.FormattingEnabled = true;
            this.cmbTwaMode5.ItemHeight = 14;
            this.cmbTwaMode5.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbTwaMode5.Location = new Point(150, 0);
            this.cmbTwaMode5.Margin = new Padding(0);
            this.cmbTwaMode5.Name = "cmbTwaMode5";
            this.cmbTwaMode5.Size = new Size(126, 22);
            this.cmbTwaMode5.TabIndex = 208;
            this.cmbTwaMode5.SelectionChangeCommitted += new EventHandler(this.cmbRangeType5_SelectionChangeCommitted);
            // 
            // lblDesc5
            // 
            this.lblDesc5.BackColor = Color.Transparent;
            this.lblDesc5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDesc5.ForeColor = Color.DimGray;
            this.lblDesc5.Location = new Point(55, 1);
            this.lblDesc5.Name = "lblDesc5";
            this.lblDesc5.Size = new Size(99, 22);
            this.lblDesc5.TabIndex = 21;
            this.lblDesc5.Text = "Desc5";
            this.lblDesc5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlNum4
            // 
            this.pnlNum4.BackColor = Color.Transparent;
            this.pnlNum4.Controls.Add(this.pnlTwa4);
            this.pnlNum4.Controls.Add(this.nud4);
            this.pnlNum4.Controls.Add(this.cmbTwaMode4);
            this.pnlNum4.Controls.Add(this.lblDesc4);
            this.pnlNum4.Location = new Point(3, 138);
            this.pnlNum4.Margin = new Padding(3, 0, 3, 0);
            this.pnlNum4.Name = "pnlNum4";
            this.pnlNum4.Size = new Size(279, 94);
            this.pnlNum4.TabIndex = 219;
            this.pnlNum4.Visible = false;
            // 
            // pnlTwa4
            // 
            this.pnlTwa4.Controls.Add(this.ckbClearOnReset4);
            this.pnlTwa4.Controls.Add(this.label18);
            this.pnlTwa4.Controls.Add(this.label11);
            this.pnlTwa4.Controls.Add(this.cmbRangeType4);
            this.pnlTwa4.Controls.Add(this.label12);
            this.pnlTwa4.Controls.Add(this.label13);
            this.pnlTwa4.Controls.Add(this.nudTimeWindow4);
            this.pnlTwa4.Location = new Point(1, 23);
            this.pnlTwa4.Name = "pnlTwa4";
            this.pnlTwa4.Size = new Size(275, 72);
            this.pnlTwa4.TabIndex = 173;
            // 
            // ckbClearOnReset4
            // 
            this.ckbClearOnReset4.CheckAlign = ContentAlignment.MiddleRight;
            this.ckbClearOnReset4.Location = new Point(6, 47);
            this.ckbClearOnReset4.Name = "ckbClearOnReset4";
            this.ckbClearOnReset4.Size = new Size(157, 17);
            this.ckbClearOnReset4.TabIndex = 217;
            this.ckbClearOnReset4.Text = "_ClearOnReset";
            this.ckbClearOnReset4.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.BackColor = Color.Transparent;
            this.label18.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label18.ForeColor = Color.Crimson;
            this.label18.Location = new Point(207, 1);
            this.label18.Name = "label18";
            this.label18.Size = new Size(68, 18);
            this.label18.TabIndex = 216;
            this.label18.Text = "TWA 2";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(3, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(39, 14);
            this.label11.TabIndex = 215;
            this.label11.Text = "_Mode";
            this.label11.Visible = false;
            // 
            // cmbRangeType4
            // 
            this.cmbRangeType4.BackColor = Color.White;
            this.cmbRangeType4.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbRangeType4.ForeColor = Color.DimGray;
            this.cmbRangeType4.FormattingEnabled = true;
            this.cmbRangeType4.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbRangeType4.Location = new Point(150, 23);
            this.cmbRangeType4.Name = "cmbRangeType4";
            this.cmbRangeType4.Size = new Size(126, 22);
            this.cmbRangeType4.TabIndex = 213;
            this.cmbRangeType4.SelectionChangeCommitted += new EventHandler(this.cmbRangeType5_SelectionChangeCommitted);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(3, 27);
            this.label12.Name = "label12";
            this.label12.Size = new Size(78, 14);
            this.label12.TabIndex = 212;
            this.label12.Text = "_Segnalazione";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(3, 2);
            this.label13.Name = "label13";
            this.label13.Size = new Size(102, 14);
            this.label13.TabIndex = 211;
            this.label13.Text = "_TimeWindow (min)";
            // 
            // nudTimeWindow4
            // 
            this.nudTimeWindow4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudTimeWindow4.Location = new Point(149, 0);
            this.nudTimeWindow4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudTimeWindow4.Name = "nudTimeWindow4";
            this.nudTimeWindow4.Size = new Size(52, 20);
            this.nudTimeWindow4.TabIndex = 210;
            // 
            // nud4
            // 
            this.nud4.Location = new Point(1, 0);
            this.nud4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud4.Name = "nud4";
            this.nud4.Size = new Size(52, 20);
            this.nud4.TabIndex = 4;
            this.nud4.ValueChanged += new EventHandler(this.nud1_ValueChanged);
            // 
            // cmbTwaMode4
            // 
            this.cmbTwaMode4.BackColor = Color.White;
            this.cmbTwaMode4.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbTwaMode4.ForeColor = Color.DimGray;
            this.cmbTwaMode4.FormattingEnabled = true;
            this.cmbTwaMode4.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbTwaMode4.Location = new Point(151, 0);
            this.cmbTwaMode4.Name = "cmbTwaMode4";
            this.cmbTwaMode4.Size = new Size(126, 22);
            this.cmbTwaMode4.TabIndex = 214;
            this.cmbTwaMode4.SelectionChangeCommitted += new EventHandler(this.cmbRangeType5_SelectionChangeCommitted);
            // 
            // lblDesc4
            // 
            this.lblDesc4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDesc4.ForeColor = Color.DimGray;
            this.lblDesc4.Location = new Point(55, -2);
            this.lblDesc4.Name = "lblDesc4";
            this.lblDesc4.Size = new Size(99, 22);
            this.lblDesc4.TabIndex = 20;
            this.lblDesc4.Text = "Desc4";
            this.lblDesc4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlNum3
            // 
            this.pnlNum3.BackColor = Color.Transparent;
            this.pnlNum3.Controls.Add(this.pnlTwa3);
            this.pnlNum3.Controls.Add(this.nud3);
            this.pnlNum3.Controls.Add(this.cmbTwaMode3);
            this.pnlNum3.Controls.Add(this.lblDesc3);
            this.pnlNum3.Location = new Point(3, 232);
            this.pnlNum3.Margin = new Padding(3, 0, 3, 0);
            this.pnlNum3.Name = "pnlNum3";
            this.pnlNum3.Size = new Size(279, 94);
            this.pnlNum3.TabIndex = 218;
            this.pnlNum3.Visible = false;
            // 
            // pnlTwa3
            // 
            this.pnlTwa3.Controls.Add(this.ckbClearOnReset3);
            this.pnlTwa3.Controls.Add(this.label19);
            this.pnlTwa3.Controls.Add(this.label14);
            this.pnlTwa3.Controls.Add(this.cmbRangeType3);
            this.pnlTwa3.Controls.Add(this.label15);
            this.pnlTwa3.Controls.Add(this.label16);
            this.pnlTwa3.Controls.Add(this.nudTimeWindow3);
            this.pnlTwa3.Location = new Point(1, 25);
            this.pnlTwa3.Name = "pnlTwa3";
            this.pnlTwa3.Size = new Size(275, 69);
            this.pnlTwa3.TabIndex = 174;
            // 
            // ckbClearOnReset3
            // 
            this.ckbClearOnReset3.CheckAlign = ContentAlignment.MiddleRight;
            this.ckbClearOnReset3.Location = new Point(6, 48);
            this.ckbClearOnReset3.Name = "ckbClearOnReset3";
            this.ckbClearOnReset3.Size = new Size(157, 17);
            this.ckbClearOnReset3.TabIndex = 217;
            this.ckbClearOnReset3.Text = "_ClearOnReset";
            this.ckbClearOnReset3.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.BackColor = Color.Transparent;
            this.label19.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label19.ForeColor = Color.Crimson;
            this.label19.Location = new Point(207, 2);
            this.label19.Name = "label19";
            this.label19.Size = new Size(68, 18);
            this.label19.TabIndex = 216;
            this.label19.Text = "TWA 3";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(3, 51);
            this.label14.Name = "label14";
            this.label14.Size = new Size(39, 14);
            this.label14.TabIndex = 215;
            this.label14.Text = "_Mode";
            this.label14.Visible = false;
            // 
            // cmbRangeType3
            // 
            this.cmbRangeType3.BackColor = Color.White;
            this.cmbRangeType3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbRangeType3.ForeColor = Color.DimGray;
            this.cmbRangeType3.FormattingEnabled = true;
            this.cmbRangeType3.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbRangeType3.Location = new Point(150, 23);
            this.cmbRangeType3.Name = "cmbRangeType3";
            this.cmbRangeType3.Size = new Size(126, 22);
            this.cmbRangeType3.TabIndex = 213;
            this.cmbRangeType3.SelectionChangeCommitted += new EventHandler(this.cmbRangeType5_SelectionChangeCommitted);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(3, 28);
            this.label15.Name = "label15";
            this.label15.Size = new Size(78, 14);
            this.label15.TabIndex = 212;
            this.label15.Text = "_Segnalazione";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(3, 3);
            this.label16.Name = "label16";
            this.label16.Size = new Size(102, 14);
            this.label16.TabIndex = 211;
            this.label16.Text = "_TimeWindow (min)";
            // 
            // nudTimeWindow3
            // 
            this.nudTimeWindow3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudTimeWindow3.Location = new Point(150, 0);
            this.nudTimeWindow3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudTimeWindow3.Name = "nudTimeWindow3";
            this.nudTimeWindow3.Size = new Size(52, 20);
            this.nudTimeWindow3.TabIndex = 210;
            // 
            // nud3
            // 
            this.nud3.Location = new Point(1, 2);
            this.nud3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud3.Name = "nud3";
            this.nud3.Size = new Size(52, 20);
            this.nud3.TabIndex = 3;
            this.nud3.ValueChanged += new EventHandler(this.nud1_ValueChanged);
            // 
            // cmbTwaMode3
            // 
            this.cmbTwaMode3.BackColor = Color.White;
            this.cmbTwaMode3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbTwaMode3.ForeColor = Color.DimGray;
            this.cmbTwaMode3.FormattingEnabled = true;
            this.cmbTwaMode3.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbTwaMode3.Location = new Point(150, 2);
            this.cmbTwaMode3.Name = "cmbTwaMode3";
            this.cmbTwaMode3.Size = new Size(126, 22);
            this.cmbTwaMode3.TabIndex = 214;
            this.cmbTwaMode3.SelectionChangeCommitted += new EventHandler(this.cmbRangeType5_SelectionChangeCommitted);
            // 
            // lblDesc3
            // 
            this.lblDesc3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDesc3.ForeColor = Color.DimGray;
            this.lblDesc3.Location = new Point(55, 0);
            this.lblDesc3.Name = "lblDesc3";
            this.lblDesc3.Size = new Size(99, 22);
            this.lblDesc3.TabIndex = 19;
            this.lblDesc3.Text = "Desc3";
            this.lblDesc3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlNum2
            // 
            this.pnlNum2.BackColor = Color.Transparent;
            this.pnlNum2.Controls.Add(this.nud2);
            this.pnlNum2.Controls.Add(this.lblDesc2);
            this.pnlNum2.Location = new Point(3, 326);
            this.pnlNum2.Margin = new Padding(3, 0, 3, 0);
            this.pnlNum2.Name = "pnlNum2";
            this.pnlNum2.Size = new Size(279, 28);
            this.pnlNum2.TabIndex = 219;
            this.pnlNum2.Visible = false;
            // 
            // nud2
            // 
            this.nud2.Location = new Point(0, 2);
            this.nud2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud2.Name = "nud2";
            this.nud2.Size = new Size(52, 20);
            this.nud2.TabIndex = 2;
            this.nud2.ValueChanged += new EventHandler(this.nud1_ValueChanged);
            // 
            // lblDesc2
            // 
            this.lblDesc2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDesc2.ForeColor = Color.DimGray;
            this.lblDesc2.Location = new Point(55, 2);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new Size(99, 22);
            this.lblDesc2.TabIndex = 18;
            this.lblDesc2.Text = "Desc2";
            this.lblDesc2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlNum1
            // 
            this.pnlNum1.BackColor = Color.Transparent;
            this.pnlNum1.Controls.Add(this.nud1);
            this.pnlNum1.Controls.Add(this.lblDesc1);
            this.pnlNum1.Location = new Point(3, 354);
            this.pnlNum1.Margin = new Padding(3, 0, 3, 0);
            this.pnlNum1.Name = "pnlNum1";
            this.pnlNum1.Size = new Size(279, 33);
            this.pnlNum1.TabIndex = 219;
            // 
            // nud1
            // 
            this.nud1.Location = new Point(1, 5);
            this.nud1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud1.Name = "nud1";
            this.nud1.Size = new Size(52, 20);
            this.nud1.TabIndex = 1;
            this.nud1.ValueChanged += new EventHandler(this.nud1_ValueChanged);
            // 
            // lblDesc1
            // 
            this.lblDesc1.BackColor = Color.Transparent;
            this.lblDesc1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDesc1.ForeColor = Color.DimGray;
            this.lblDesc1.Location = new Point(55, 2);
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new Size(99, 22);
            this.lblDesc1.TabIndex = 16;
            this.lblDesc1.Text = "Desc1";
            this.lblDesc1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_scale;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Location = new Point(61, 30);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(20, 350);
            this.panel1.TabIndex = 13;
            // 
            // lbl6
            // 
            this.lbl6.Font = new Font("Arial Narrow", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl6.ForeColor = Color.DimGray;
            this.lbl6.Location = new Point(129, 278);
            this.lbl6.Margin = new Padding(0);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new Size(45, 14);
            this.lbl6.TabIndex = 27;
            this.lbl6.Text = "label6";
            // 
            // pcbRealTime
            // 
            this.pcbRealTime.BackgroundImage = global::PanelAnchise.Properties.Resources.arrow_left_scale;
            this.pcbRealTime.BackgroundImageLayout = ImageLayout.Zoom;
            this.pcbRealTime.Location = new Point(21, 158);
            this.pcbRealTime.Name = "pcbRealTime";
            this.pcbRealTime.Size = new Size(40, 20);
            this.pcbRealTime.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbRealTime.TabIndex = 23;
            this.pcbRealTime.TabStop = false;
            this.pcbRealTime.Visible = false;
            // 
            // lblVal2_4
            // 
            this.lblVal2_4.AutoSize = true;
            this.lblVal2_4.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVal2_4.ForeColor = Color.DimGray;
            this.lblVal2_4.Location = new Point(3, 197);
            this.lblVal2_4.Name = "lblVal2_4";
            this.lblVal2_4.Size = new Size(34, 17);
            this.lblVal2_4.TabIndex = 26;
            this.lblVal2_4.Text = "Max";
            // 
            // lblVal1_4
            // 
            this.lblVal1_4.AutoSize = true;
            this.lblVal1_4.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVal1_4.ForeColor = Color.DimGray;
            this.lblVal1_4.Location = new Point(2, 281);
            this.lblVal1_4.Name = "lblVal1_4";
            this.lblVal1_4.Size = new Size(34, 17);
            this.lblVal1_4.TabIndex = 25;
            this.lblVal1_4.Text = "Max";
            // 
            // lblVal3_4
            // 
            this.lblVal3_4.AutoSize = true;
            this.lblVal3_4.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVal3_4.ForeColor = Color.DimGray;
            this.lblVal3_4.Location = new Point(3, 112);
            this.lblVal3_4.Name = "lblVal3_4";
            this.lblVal3_4.Size = new Size(34, 17);
            this.lblVal3_4.TabIndex = 24;
            this.lblVal3_4.Text = "Max";
            // 
            // lblScala
            // 
            this.lblScala.AutoSize = true;
            this.lblScala.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblScala.ForeColor = Color.DimGray;
            this.lblScala.Location = new Point(26, 3);
            this.lblScala.Name = "lblScala";
            this.lblScala.Size = new Size(45, 17);
            this.lblScala.TabIndex = 17;
            this.lblScala.Text = "Scala";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMax.ForeColor = Color.DimGray;
            this.lblMax.Location = new Point(3, 26);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new Size(34, 17);
            this.lblMax.TabIndex = 12;
            this.lblMax.Text = "Max";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMin.ForeColor = Color.DimGray;
            this.lblMin.Location = new Point(4, 364);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new Size(30, 17);
            this.lblMin.TabIndex = 11;
            this.lblMin.Text = "Min";
            // 
            // lbl2
            // 
            this.lbl2.Font = new Font("Arial Narrow", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl2.ForeColor = Color.DimGray;
            this.lbl2.Location = new Point(129, 338);
            this.lbl2.Margin = new Padding(0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new Size(56, 23);
            this.lbl2.TabIndex = 7;
            this.lbl2.Text = "label2 label 2 label 2";
            this.lbl2.MouseDown += new MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl1
            // 
            this.lbl1.Font = new Font("Arial Narrow", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl1.ForeColor = Color.DimGray;
            this.lbl1.Location = new Point(129, 353);
            this.lbl1.Margin = new Padding(0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(45, 14);
            this.lbl1.TabIndex = 6;
            this.lbl1.Text = "label1";
            this.lbl1.MouseDown += new MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl5
            // 
            this.lbl5.Font = new Font("Arial Narrow", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl5.ForeColor = Color.DimGray;
            this.lbl5.Location = new Point(129, 293);
            this.lbl5.Margin = new Padding(0);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new Size(45, 18);
            this.lbl5.TabIndex = 10;
            this.lbl5.Text = "label5";
            this.lbl5.MouseDown += new MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl4
            // 
            this.lbl4.Font = new Font("Arial Narrow", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl4.ForeColor = Color.DimGray;
            this.lbl4.Location = new Point(129, 308);
            this.lbl4.Margin = new Padding(0);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new Size(45, 18);
            this.lbl4.TabIndex = 9;
            this.lbl4.Text = "label4";
            this.lbl4.MouseDown += new MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl3
            // 
            this.lbl3.Font = new Font("Arial Narrow", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl3.ForeColor = Color.DimGray;
            this.lbl3.Location = new Point(129, 323);
            this.lbl3.Margin = new Padding(0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new Size(45, 19);
            this.lbl3.TabIndex = 8;
            this.lbl3.Text = "label3";
            this.lbl3.MouseDown += new MouseEventHandler(this.lbl5_MouseDown);
            // 
            // pnlBar
            // 
            this.pnlBar.Location = new Point(69, 30);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new Size(40, 350);
            this.pnlBar.TabIndex = 0;
            this.pnlBar.Visible = false;
            // 
            // ucSoglieTerminali
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlSfonfo);
            this.Margin = new Padding(0);
            this.Name = "ucSoglieTerminali";
            this.Size = new Size(580, 399);
            this.Tag = "325; 384";
            this.Load += new EventHandler(this.ucSoglie_Load);
            this.pnlSfonfo.ResumeLayout(false);
            this.pnlSfonfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwa1)).EndInit();
            this.pnlGeneral.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlNum6.ResumeLayout(false);
            this.pnlNum5.ResumeLayout(false);
            this.pnlTwa5.ResumeLayout(false);
            this.pnlTwa5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWindow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud5)).EndInit();
            this.pnlNum4.ResumeLayout(false);
            this.pnlTwa4.ResumeLayout(false);
            this.pnlTwa4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWindow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud4)).EndInit();
            this.pnlNum3.ResumeLayout(false);
            this.pnlTwa3.ResumeLayout(false);
            this.pnlTwa3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWindow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).EndInit();
            this.pnlNum2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).EndInit();
            this.pnlNum1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRealTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
