/*
 * Renders a vertical threshold gauge: up to five numeric inputs plus a fixed top band are drawn as
 * stacked coloured bars over a common baseline, with a caption beside each band and scale labels
 * on the left. Callers set colours with SetColor and fill the Soglia and label fields, then call
 * SetVisibilita, which picks the active inputs, derives the scale maximum as the largest threshold
 * plus percentage headroom and passes it to SetMinMax. Editing any input runs RicalcolaMinMax and
 * repaints. The paint handler turns each value into a pixel height against max, draws the bands
 * tallest first, centres the captions in their bands and positions the optional real-time marker.
 * The fields min, max and soglie are shared by these steps, and recalculation from the inputs
 * stays off until Load has run.
 */
namespace PanelAnchise {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucSoglieMicro : UserControl {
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
        public Label lblDesc1;
        public PictureBox pcbRealTime;
        public Label lblVal2_4;
        public Label lblVal1_4;
        public Label lblVal3_4;
        public Label lblDesc6;
        public Label lbl6;
        public FlowLayoutPanel pnlGeneral;
        Panel pnlNum2;
        Panel pnlNum4;
        Panel pnlNum5;
        Panel pnlNum1;
        Panel pnlNum3;
        Panel pnlNum6;

        /// <summary>
        /// Initial threshold values, read only by SetVisibilita and only for the inputs it makes
        /// visible.
        /// </summary>
        public int Soglia1 = 0;
        public int Soglia2 = 0;
        public int Soglia3 = 0;
        public int Soglia4 = 0;
        public int Soglia5 = 0;

        /// <summary>
        /// Caption texts; SetVisibilita copies each one to both its band caption and its input
        /// description.
        /// </summary>
        public string label1 = "";
        public string label2 = "";
        public string label3 = "";
        public string label4 = "";
        public string label5 = "";
        public string label6 = "";

        public string Scala = "";

        /// <summary>
        /// Pen colours for bands 1 to 6, assigned in SetColor and read on every paint.
        /// </summary>
        public Color col1 = new Color();
        public Color col2 = new Color();
        public Color col3 = new Color();
        public Color col4 = new Color();
        public Color col5 = new Color();
        public Color col6 = new Color();

        /// <summary>
        /// Scale bounds; every band height and the real-time marker are divided by max.
        /// </summary>
        public int min = 0;
        public int max = 1;

        /// <summary>
        /// Active thresholds sorted in descending order, so index 0 is the largest.
        /// </summary>
        public List<int> soglie = new List<int>();
        /// <summary>
        /// Headroom above the largest threshold, in percent, used when deriving max.
        /// </summary>
        public int percentage = 10;

        public bool realtime = false;
        public int valueRt = 0;
        /// <summary>
        /// Stays true until Load, which keeps RicalcolaMinMax from rebuilding the scale before the
        /// control is shown.
        /// </summary>
        public bool onLaoad = true;
        /// <summary>
        /// Set when a caption drag starts; the next paint skips the band and caption layout once
        /// and clears it.
        /// </summary>
        public bool inDrag = false;

        private IContainer components = null;

        public ucSoglieMicro() {
            InitializeComponent();
        }

        private void ucSoglieMicro_Load(object sender, EventArgs e) {
            onLaoad = false;
            ImpostaGrafica();
        }

        void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlSfonfo);
        }

        /// <summary>
        /// Only stores the colours; they take effect on the next repaint.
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
        /// Each flag shows or hides both an input panel and its band caption; band 6 has no flag
        /// and keeps its visibility.
        /// </summary>
        public void SetVisibilita(bool p1,bool p2,bool p3,bool p4,bool p5) {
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

            lbl1.Text = label1;
            lbl2.Text = label2;
            lbl3.Text = label3;
            lbl4.Text = label4;
            lbl5.Text = label5;
            lbl6.Text = label6;

            lblDesc1.Text = label1;
            lblDesc2.Text = label2;
            lblDesc3.Text = label3;
            lblDesc4.Text = label4;
            lblDesc5.Text = label5;
            lblDesc6.Text = label6;

            // Values are appended without clearing, so entries from earlier calls stay in the
            // list.
            if (p1)soglie.Add(Soglia1);
            if (p2)soglie.Add(Soglia2);
            if (p3)soglie.Add(Soglia3);
            if (p4)soglie.Add(Soglia4);
            if (p5)soglie.Add(Soglia5);
            soglie.Sort();
            soglie.Reverse();
            // With no active threshold above zero, max and min keep their previous values; max
            // starts at 1 so the paint divisions never see zero from the defaults.
            if (soglie.Count>0 && soglie[0]>0) {
                // Integer arithmetic truncates: a top threshold of 205 with 10 percent gives
                // 205*110/100 = 225.
                max = Convert.ToInt32(soglie[0] * (100 + percentage) / 100);
                min = 0;
            }
            SetMinMax(min, max);
        }
        /// <summary>
        /// The inputs get min as their minimum, but their maximum stays fixed, so values above the
        /// scale remain allowed.
        /// </summary>
        public void SetMinMax(int min,int max) {
            nud1.Minimum = min;
            nud2.Minimum = min;
            nud3.Minimum = min;
            nud4.Minimum = min;
            nud5.Minimum = min;

            nud1.Maximum = 65535;
            nud2.Maximum = 65535;
            nud3.Maximum = 65535;
            nud4.Maximum = 65535;
            nud5.Maximum = 65535;

            // Scale labels use integer division: max 221 gives 55, 110 and 55*3 = 165 rather than
            // 165.75.
            lblVal1_4.Text = Convert.ToInt32(max / 4).ToString();
            lblVal2_4.Text = Convert.ToInt32(max / 2).ToString();
            lblVal3_4.Text = Convert.ToInt32(Convert.ToInt32(max / 4) * 3).ToString();

            lblMax.Text = max.ToString();
            lblMin.Text = min.ToString();
        }

        /// <summary>
        /// Band heights are drawn as thick vertical lines from the baseline at y 190, using pnlBar
        /// only for its position and size.
        /// </summary>
        private void pnlSfonfo_Paint(object sender, PaintEventArgs e) {
            try {
                int offset = 0;
                if (!inDrag) {
                    int baseVert = 190;
                    List<int> listsoglie = new List<int>();
                    Pen pnew = new Pen(col1, pnlBar.Width);
                    // Values are decimals, so the ratio is rounded rather than truncated: a bar
                    // height of 175, a value of 100 and max 220 give 79.545, which becomes 80.
                    int hv = Convert.ToInt32(pnlBar.Height * nud1.Value / max);
                    Point destv = new Point(pnlBar.Left + pnlBar.Width, (baseVert - hv));
                    Point rifv = new Point(pnlBar.Left + pnlBar.Width, (baseVert));
                    listsoglie.Add(hv);

                    Pen p2 = new Pen(col2, pnlBar.Width);
                    int hv2 = Convert.ToInt32(pnlBar.Height * nud2.Value / max);
                    Point des2 = new Point(pnlBar.Left + pnlBar.Width, (baseVert - hv2));
                    Point rif2 = new Point(pnlBar.Left + pnlBar.Width, (baseVert));
                    listsoglie.Add(hv2);

                    Pen p3 = new Pen(col3, pnlBar.Width);
                    int hv3 = Convert.ToInt32(pnlBar.Height * nud3.Value / max);
                    Point des3 = new Point(pnlBar.Left + pnlBar.Width, (baseVert - hv3));
                    Point rif3 = new Point(pnlBar.Left + pnlBar.Width, (baseVert));
                    listsoglie.Add(hv3);

                    Pen p4 = new Pen(col4, pnlBar.Width);
                    int hv4 = Convert.ToInt32(pnlBar.Height * nud4.Value / max);
                    Point des4 = new Point(pnlBar.Left + pnlBar.Width, (baseVert - hv4));
                    Point rif4 = new Point(pnlBar.Left + pnlBar.Width, (baseVert));
                    listsoglie.Add(hv4);

                    Pen p5 = new Pen(col5, pnlBar.Width);
                    int hv5 = Convert.ToInt32(pnlBar.Height * nud5.Value / max);
                    Point des5 = new Point(pnlBar.Left + pnlBar.Width, (baseVert - hv5));
                    Point rif5 = new Point(pnlBar.Left + pnlBar.Width, (baseVert));
                    listsoglie.Add(hv5);

                    Pen p6 = new Pen(col6, pnlBar.Width);
                    // The sixth band always spans the full bar height, so it forms the backdrop
                    // above every threshold.
                    int hv6 = Convert.ToInt32((pnlBar.Height) * max / max);
                    Point des6 = new Point(pnlBar.Left + pnlBar.Width, (baseVert - hv6));
                    Point rif6 = new Point(pnlBar.Left + pnlBar.Width, (baseVert));
                    listsoglie.Add(hv6);

                    // Descending order means the tallest line is drawn first and each shorter one
                    // covers its lower part, leaving visible stacked bands.
                    listsoglie.Sort();
                    listsoglie.Reverse();

                    // When two heights are equal, both matching bands draw, and the later one in
                    // this order ends on top.
                    foreach (int x in listsoglie) {
                        if (x == hv)e.Graphics.DrawLine(pnew, rifv, destv);
                        if (x == hv2)e.Graphics.DrawLine(p2, rif2, des2);
                        if (x == hv3)e.Graphics.DrawLine(p3, rif3, des3);
                        if (x == hv4)e.Graphics.DrawLine(p4, rif4, des4);
                        if (x == hv5)e.Graphics.DrawLine(p5, rif5, des5);
                        if (x == hv6)e.Graphics.DrawLine(p6, rif6, des6);
                    }
                    int[] posizione = new int[6];
                    int ytop = 15;
                    int hsfondo = 175;
                    // Each caption is centred between its band top and the next lower band top;
                    // ytop plus hsfondo equals the baseline of 190.
                    for (int i = 0; i < listsoglie.Count - 1; i++) {
                        if (listsoglie[i] == hv) {
                            // Heights 175 and 80 give (175+80)/2 = 127, so the caption centre is
                            // at 15+175-127 = 63.
                            posizione[0] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[i] + listsoglie[i + 1]) / 2)));
                        }
                        if (listsoglie[i] == hv2) { posizione[1] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[i] + listsoglie[i + 1]) / 2))); }
                        if (listsoglie[i] == hv3) { posizione[2] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[i] + listsoglie[i + 1]) / 2))); }
                        if (listsoglie[i] == hv4) { posizione[3] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[i] + listsoglie[i + 1]) / 2))); }
                        if (listsoglie[i] == hv5) { posizione[4] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[i] + listsoglie[i + 1]) / 2))); }
                        if (listsoglie[i] == hv6) { posizione[5] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[i] + listsoglie[i + 1]) / 2))); }
                    }
                    // The lowest band has no band beneath it, so its caption is centred between
                    // its top and the baseline.
                    if (listsoglie[listsoglie.Count - 1] == hv) { posizione[0] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[listsoglie.Count - 1]) / 2))); }
                    if (listsoglie[listsoglie.Count - 1] == hv2) { posizione[1] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[listsoglie.Count - 1]) / 2))); }
                    if (listsoglie[listsoglie.Count - 1] == hv3) { posizione[2] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[listsoglie.Count - 1]) / 2))); }
                    if (listsoglie[listsoglie.Count - 1] == hv4) { posizione[3] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[listsoglie.Count - 1]) / 2))); }
                    if (listsoglie[listsoglie.Count - 1] == hv5) { posizione[4] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[listsoglie.Count - 1]) / 2))); }
                    if (listsoglie[listsoglie.Count - 1] == hv6) { posizione[5] = (ytop + (hsfondo - Convert.ToInt32((listsoglie[listsoglie.Count - 1]) / 2))); }

                    // Shifts each caption up so its text sits near the computed centre line.
                    offset = 4;
                    lbl1.Top = posizione[0] - offset;
                    lbl2.Top = posizione[1] - offset;
                    lbl3.Top = posizione[2] - offset;
                    lbl4.Top = posizione[3] - offset;
                    lbl5.Top = posizione[4] - offset;
                    lbl6.Top = posizione[5] - offset;
                } else inDrag = false;


                int base1 = 190;
                int hReal = 5;
                if (realtime) {
                    // Integer math here, unlike the bands: height 175, value 110 and max 220 give
                    // 87, so the marker top becomes 190-87-5 = 98.
                    int reale = Convert.ToInt32((pnlBar.Height) * valueRt / max);
                    pcbRealTime.Top = (base1) - reale - hReal;
                    pcbRealTime.Visible = true;
                }else pcbRealTime.Visible = false;


                int h = 50;
                h = 25;
                // The side panel shrinks to a base of 25 pixels plus the heights of its visible
                // input rows.
                foreach (Control c in pnlGeneral.Controls) {
                    if(c.Visible)
                        h += c.Height;
                }
                pnlGeneral.Height = h;
            } catch (Exception ex) {
                // Any failure during painting, such as a division by a zero max, is only traced,
                // so the paint stops partway.
                System.Diagnostics.Trace.WriteLine("ucSoglieMicro_Paint: " + ex);
            }
        }
        
        /// <summary>
        /// All five inputs share this handler; Refresh repaints at once so the bands follow each
        /// edit.
        /// </summary>
        private void nud1_ValueChanged(object sender, EventArgs e) {
            NumericUpDown num = (NumericUpDown)sender;
            
            RicalcolaMinMax();

            pnlSfonfo.Refresh();
        }
        /// <summary>
        /// Unlike SetVisibilita, this rebuilds soglie from the current input values and clears it
        /// first. Visible inputs of 500 and 300 give max 550. It also switches off the real-time
        /// marker.
        /// </summary>
        public void RicalcolaMinMax() {
            realtime = false;
            if (!onLaoad) {
                soglie.Clear();
                if (pnlNum1.Visible) soglie.Add(Convert.ToInt32(nud1.Value));
                if (pnlNum2.Visible) soglie.Add(Convert.ToInt32(nud2.Value));
                if (pnlNum3.Visible) soglie.Add(Convert.ToInt32(nud3.Value));
                if (pnlNum4.Visible) soglie.Add(Convert.ToInt32(nud4.Value));
                if (pnlNum5.Visible) soglie.Add(Convert.ToInt32(nud5.Value));
                soglie.Sort();
                soglie.Reverse();
                if (soglie.Count > 0 && soglie[0] > 0) {
                    max = Convert.ToInt32(soglie[0] * (100 + percentage) / 100);
                    min = 0;
                }
                SetMinMax(min, max);
            }
        }

        /// <summary>
        /// Accepts a dragged caption, moves its Top to the drop point's Y value and adds it to this
        /// panel.
        /// </summary>
        private void pnlSfonfo_DragDrop(object sender, DragEventArgs e) {
            Panel txb = (Panel)sender;
            if (e.Data.GetDataPresent(typeof(Label))) {
                Label dragSoglie = (Label)e.Data.GetData(typeof(Label));
                dragSoglie.Top = e.Y;
                txb.Controls.Add(dragSoglie);
            }
        }

        /// <summary>
        /// Only labels are accepted, and only as a move.
        /// </summary>
        private void pnlSfonfo_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(Label))) {
                e.Effect = DragDropEffects.Move;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Shared by captions 1 to 5. Setting inDrag before the drag starts makes the next paint
        /// keep the captions where they are instead of laying them out again.
        /// </summary>
        private void lbl5_MouseDown(object sender, MouseEventArgs e) {
            Label txb = (Label)sender;
            inDrag = true;
            this.DoDragDrop(sender, DragDropEffects.Move);
        }

        private void lblDesc5_VisibleChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Releases the designer component container, then the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Only input 1 starts visible, with the value 65535, while inputs 2 to
        /// 5 start hidden at 0. pnlBar is hidden and gives the bar geometry at x 69, y 14, with a
        /// height of 175. The Load handler is attached last.
        /// </summary>
        private void InitializeComponent() {
            pnlSfonfo = new Panel();
            pnlGeneral = new FlowLayoutPanel();
            pnlNum6 = new Panel();
            lblDesc6 = new Label();
            pnlNum5 = new Panel();
            lblDesc5 = new Label();
            nud5 = new NumericUpDown();
            pnlNum4 = new Panel();
            lblDesc4 = new Label();
            nud4 = new NumericUpDown();
            pnlNum3 = new Panel();
            lblDesc3 = new Label();
            nud3 = new NumericUpDown();
            pnlNum2 = new Panel();
            lblDesc2 = new Label();
            nud2 = new NumericUpDown();
            pnlNum1 = new Panel();
            lblDesc1 = new Label();
            nud1 = new NumericUpDown();
            panel1 = new Panel();
            lbl6 = new Label();
            pcbRealTime = new PictureBox();
            lblVal2_4 = new Label();
            lblVal1_4 = new Label();
            lblVal3_4 = new Label();
            lblMax = new Label();
            lblMin = new Label();
            lbl2 = new Label();
            lbl1 = new Label();
            lbl5 = new Label();
            lbl4 = new Label();
            lbl3 = new Label();
            pnlBar = new Panel();
            pnlSfonfo.SuspendLayout();
            pnlGeneral.SuspendLayout();
            pnlNum6.SuspendLayout();
            pnlNum5.SuspendLayout();
            ((ISupportInitialize)nud5).BeginInit();
            pnlNum4.SuspendLayout();
            ((ISupportInitialize)nud4).BeginInit();
            pnlNum3.SuspendLayout();
            ((ISupportInitialize)nud3).BeginInit();
            pnlNum2.SuspendLayout();
            ((ISupportInitialize)nud2).BeginInit();
            pnlNum1.SuspendLayout();
            ((ISupportInitialize)nud1).BeginInit();
            ((ISupportInitialize)pcbRealTime).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSfonfo
            // 
            pnlSfonfo.BackColor = Color.WhiteSmoke;
            pnlSfonfo.Controls.Add(pnlGeneral);
            pnlSfonfo.Controls.Add(panel1);
            pnlSfonfo.Controls.Add(lbl6);
            pnlSfonfo.Controls.Add(pcbRealTime);
            pnlSfonfo.Controls.Add(lblVal2_4);
            pnlSfonfo.Controls.Add(lblVal1_4);
            pnlSfonfo.Controls.Add(lblVal3_4);
            pnlSfonfo.Controls.Add(lblMax);
            pnlSfonfo.Controls.Add(lblMin);
            pnlSfonfo.Controls.Add(lbl2);
            pnlSfonfo.Controls.Add(lbl1);
            pnlSfonfo.Controls.Add(lbl5);
            pnlSfonfo.Controls.Add(lbl4);
            pnlSfonfo.Controls.Add(lbl3);
            pnlSfonfo.Controls.Add(pnlBar);
            pnlSfonfo.Dock = DockStyle.Fill;
            pnlSfonfo.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pnlSfonfo.Location = new Point(0, 0);
            pnlSfonfo.Name = "pnlSfonfo";
            pnlSfonfo.Size = new Size(287, 199);
            pnlSfonfo.TabIndex = 0;
            pnlSfonfo.DragDrop += new DragEventHandler(pnlSfonfo_DragDrop);
            pnlSfonfo.DragEnter += new DragEventHandler(pnlSfonfo_DragEnter);
            pnlSfonfo.Paint += new PaintEventHandler(pnlSfonfo_Paint);
            // 
            // pnlGeneral
            // 
            pnlGeneral.BackColor = Color.White;
            pnlGeneral.BorderStyle = BorderStyle.FixedSingle;
            pnlGeneral.Controls.Add(pnlNum6);
            pnlGeneral.Controls.Add(pnlNum5);
            pnlGeneral.Controls.Add(pnlNum4);
            pnlGeneral.Controls.Add(pnlNum3);
            pnlGeneral.Controls.Add(pnlNum2);
            pnlGeneral.Controls.Add(pnlNum1);
            pnlGeneral.ForeColor = Color.DimGray;
            pnlGeneral.Location = new Point(182, 1);
            pnlGeneral.Margin = new Padding(0);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Size = new Size(104, 196);
            pnlGeneral.TabIndex = 167;
            // 
            // pnlNum6
            // 
            pnlNum6.BackColor = Color.Transparent;
            pnlNum6.Controls.Add(lblDesc6);
            pnlNum6.Location = new Point(3, 0);
            pnlNum6.Margin = new Padding(3, 0, 3, 0);
            pnlNum6.Name = "pnlNum6";
            pnlNum6.Size = new Size(107, 13);
            pnlNum6.TabIndex = 217;
            // 
            // lblDesc6
            // 
            lblDesc6.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDesc6.ForeColor = Color.DimGray;
            lblDesc6.Location = new Point(5, 0);
            lblDesc6.Margin = new Padding(0);
            lblDesc6.Name = "lblDesc6";
            lblDesc6.Size = new Size(93, 13);
            lblDesc6.TabIndex = 28;
            lblDesc6.Text = "Desc6";
            lblDesc6.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pnlNum5
            // 
            pnlNum5.BackColor = Color.Transparent;
            pnlNum5.Controls.Add(nud5);
            pnlNum5.Controls.Add(lblDesc5);
            pnlNum5.Location = new Point(3, 13);
            pnlNum5.Margin = new Padding(3, 0, 3, 0);
            pnlNum5.Name = "pnlNum5";
            pnlNum5.Size = new Size(101, 36);
            pnlNum5.TabIndex = 219;
            pnlNum5.Visible = false;
            // 
            // lblDesc5
            // 
            lblDesc5.BackColor = Color.Transparent;
            lblDesc5.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDesc5.ForeColor = Color.DimGray;
            lblDesc5.Location = new Point(3, 19);
            lblDesc5.Margin = new Padding(0);
            lblDesc5.Name = "lblDesc5";
            lblDesc5.Size = new Size(93, 13);
            lblDesc5.TabIndex = 21;
            lblDesc5.Text = "Desc5";
            lblDesc5.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nud5
            // 
            nud5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nud5.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nud5.Location = new Point(41, 1);
            nud5.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nud5.Name = "nud5";
            nud5.Size = new Size(52, 20);
            nud5.TabIndex = 5;
            nud5.ValueChanged += new EventHandler(nud1_ValueChanged);
            // 
            // pnlNum4
            // 
            pnlNum4.BackColor = Color.Transparent;
            pnlNum4.Controls.Add(nud4);
            pnlNum4.Controls.Add(lblDesc4);
            pnlNum4.Location = new Point(3, 49);
            pnlNum4.Margin = new Padding(3, 0, 3, 0);
            pnlNum4.Name = "pnlNum4";
            pnlNum4.Size = new Size(101, 36);
            pnlNum4.TabIndex = 219;
            pnlNum4.Visible = false;
            // 
            // lblDesc4
            // 
            lblDesc4.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDesc4.ForeColor = Color.DimGray;
            lblDesc4.Location = new Point(5, 18);
            lblDesc4.Margin = new Padding(0);
            lblDesc4.Name = "lblDesc4";
            lblDesc4.Size = new Size(93, 13);
            lblDesc4.TabIndex = 20;
            lblDesc4.Text = "Desc4";
            lblDesc4.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nud4
            // 
            nud4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nud4.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nud4.Location = new Point(40, 1);
            nud4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nud4.Name = "nud4";
            nud4.Size = new Size(52, 20);
            nud4.TabIndex = 4;
            nud4.ValueChanged += new EventHandler(nud1_ValueChanged);
            // 
            // pnlNum3
            // 
            pnlNum3.BackColor = Color.Transparent;
            pnlNum3.Controls.Add(nud3);
            pnlNum3.Controls.Add(lblDesc3);
            pnlNum3.Location = new Point(3, 85);
            pnlNum3.Margin = new Padding(3, 0, 3, 0);
            pnlNum3.Name = "pnlNum3";
            pnlNum3.Size = new Size(101, 36);
            pnlNum3.TabIndex = 218;
            pnlNum3.Visible = false;
            // 
            // lblDesc3
            // 
            lblDesc3.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDesc3.ForeColor = Color.DimGray;
            lblDesc3.Location = new Point(5, 18);
            lblDesc3.Margin = new Padding(0);
            lblDesc3.Name = "lblDesc3";
            lblDesc3.Size = new Size(93, 13);
            lblDesc3.TabIndex = 19;
            lblDesc3.Text = "Desc3";
            lblDesc3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nud3
            // 
            nud3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nud3.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nud3.Location = new Point(40, 1);
            nud3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nud3.Name = "nud3";
            nud3.Size = new Size(52, 20);
            nud3.TabIndex = 3;
            nud3.ValueChanged += new EventHandler(nud1_ValueChanged);
            // 
            // pnlNum2
            // 
            pnlNum2.BackColor = Color.Transparent;
            pnlNum2.Controls.Add(nud2);
            pnlNum2.Controls.Add(lblDesc2);
            pnlNum2.Location = new Point(3, 121);
            pnlNum2.Margin = new Padding(3, 0, 3, 0);
            pnlNum2.Name = "pnlNum2";
            pnlNum2.Size = new Size(101, 36);
            pnlNum2.TabIndex = 219;
            pnlNum2.Visible = false;
            // 
            // lblDesc2
            // 
            lblDesc2.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDesc2.ForeColor = Color.DimGray;
            lblDesc2.Location = new Point(5, 19);
            lblDesc2.Margin = new Padding(0);
            lblDesc2.Name = "lblDesc2";
            lblDesc2.Size = new Size(93, 13);
            lblDesc2.TabIndex = 18;
            lblDesc2.Text = "Desc2";
            lblDesc2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nud2
            // 
            nud2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nud2.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nud2.Location = new Point(40, 1);
            nud2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nud2.Name = "nud2";
            nud2.Size = new Size(52, 20);
            nud2.TabIndex = 2;
            nud2.ValueChanged += new EventHandler(nud1_ValueChanged);
            // 
            // pnlNum1
            // 
            pnlNum1.BackColor = Color.Transparent;
            pnlNum1.Controls.Add(nud1);
            pnlNum1.Controls.Add(lblDesc1);
            pnlNum1.Location = new Point(3, 157);
            pnlNum1.Margin = new Padding(3, 0, 3, 0);
            pnlNum1.Name = "pnlNum1";
            pnlNum1.Size = new Size(101, 36);
            pnlNum1.TabIndex = 219;
            // 
            // lblDesc1
            // 
            lblDesc1.BackColor = Color.Transparent;
            lblDesc1.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDesc1.ForeColor = Color.DimGray;
            lblDesc1.Location = new Point(5, 18);
            lblDesc1.Margin = new Padding(0);
            lblDesc1.Name = "lblDesc1";
            lblDesc1.Size = new Size(93, 13);
            lblDesc1.TabIndex = 16;
            lblDesc1.Text = "Desc1";
            lblDesc1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nud1
            // 
            nud1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nud1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nud1.Location = new Point(40, 1);
            nud1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nud1.Name = "nud1";
            nud1.Size = new Size(52, 20);
            nud1.TabIndex = 1;
            nud1.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            nud1.ValueChanged += new EventHandler(nud1_ValueChanged);
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Location = new Point(51, 14);
            panel1.Name = "panel1";
            panel1.Size = new Size(20, 175);
            panel1.TabIndex = 13;
            // 
            // lbl6
            // 
            lbl6.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl6.ForeColor = Color.DimGray;
            lbl6.Location = new Point(117, 103);
            lbl6.Name = "lbl6";
            lbl6.Size = new Size(56, 34);
            lbl6.TabIndex = 27;
            lbl6.Text = "label6";
            // 
            // pcbRealTime
            // 
            pcbRealTime.BackgroundImageLayout = ImageLayout.Zoom;
            pcbRealTime.Location = new Point(21, 158);
            pcbRealTime.Name = "pcbRealTime";
            pcbRealTime.Size = new Size(40, 20);
            pcbRealTime.SizeMode = PictureBoxSizeMode.StretchImage;
            pcbRealTime.TabIndex = 23;
            pcbRealTime.TabStop = false;
            pcbRealTime.Visible = false;
            // 
            // lblVal2_4
            // 
            lblVal2_4.AutoSize = true;
            lblVal2_4.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVal2_4.ForeColor = Color.DimGray;
            lblVal2_4.Location = new Point(3, 81);
            lblVal2_4.Name = "lblVal2_4";
            lblVal2_4.Size = new Size(29, 14);
            lblVal2_4.TabIndex = 26;
            lblVal2_4.Text = "Max";
            // 
            // lblVal1_4
            // 
            lblVal1_4.AutoSize = true;
            lblVal1_4.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVal1_4.ForeColor = Color.DimGray;
            lblVal1_4.Location = new Point(2, 124);
            lblVal1_4.Name = "lblVal1_4";
            lblVal1_4.Size = new Size(29, 14);
            lblVal1_4.TabIndex = 25;
            lblVal1_4.Text = "Max";
            // 
            // lblVal3_4
            // 
            lblVal3_4.AutoSize = true;
            lblVal3_4.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVal3_4.ForeColor = Color.DimGray;
            lblVal3_4.Location = new Point(3, 37);
            lblVal3_4.Name = "lblVal3_4";
            lblVal3_4.Size = new Size(29, 14);
            lblVal3_4.TabIndex = 24;
            lblVal3_4.Text = "Max";
            // 
            // lblMax
            // 
            lblMax.AutoSize = true;
            lblMax.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMax.ForeColor = Color.DimGray;
            lblMax.Location = new Point(4, 2);
            lblMax.Name = "lblMax";
            lblMax.Size = new Size(29, 14);
            lblMax.TabIndex = 12;
            lblMax.Text = "Max";
            // 
            // lblMin
            // 
            lblMin.AutoSize = true;
            lblMin.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMin.ForeColor = Color.DimGray;
            lblMin.Location = new Point(4, 166);
            lblMin.Name = "lblMin";
            lblMin.Size = new Size(27, 14);
            lblMin.TabIndex = 11;
            lblMin.Text = "Min";
            // 
            // lbl2
            // 
            lbl2.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl2.ForeColor = Color.DimGray;
            lbl2.Location = new Point(117, 163);
            lbl2.Name = "lbl2";
            lbl2.Size = new Size(56, 34);
            lbl2.TabIndex = 7;
            lbl2.Text = "label2";
            lbl2.MouseDown += new MouseEventHandler(lbl5_MouseDown);
            // 
            // lbl1
            // 
            lbl1.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl1.ForeColor = Color.DimGray;
            lbl1.Location = new Point(117, 178);
            lbl1.Name = "lbl1";
            lbl1.Size = new Size(56, 34);
            lbl1.TabIndex = 6;
            lbl1.Text = "label1";
            lbl1.MouseDown += new MouseEventHandler(lbl5_MouseDown);
            // 
            // lbl5
            // 
            lbl5.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl5.ForeColor = Color.DimGray;
            lbl5.Location = new Point(117, 118);
            lbl5.Name = "lbl5";
            lbl5.Size = new Size(56, 34);
            lbl5.TabIndex = 10;
            lbl5.Text = "label5";
            lbl5.MouseDown += new MouseEventHandler(lbl5_MouseDown);
            // 
            // lbl4
            // 
            lbl4.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl4.ForeColor = Color.DimGray;
            lbl4.Location = new Point(117, 133);
            lbl4.Name = "lbl4";
            lbl4.Size = new Size(56, 34);
            lbl4.TabIndex = 9;
            lbl4.Text = "label4";
            lbl4.MouseDown += new MouseEventHandler(lbl5_MouseDown);
            // 
            // lbl3
            // 
            lbl3.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl3.ForeColor = Color.DimGray;
            lbl3.Location = new Point(117, 148);
            lbl3.Name = "lbl3";
            lbl3.Size = new Size(56, 34);
            lbl3.TabIndex = 8;
            lbl3.Text = "label3";
            lbl3.MouseDown += new MouseEventHandler(lbl5_MouseDown);
            // 
            // pnlBar
            // 
            pnlBar.Location = new Point(69, 14);
            pnlBar.Name = "pnlBar";
            pnlBar.Size = new Size(20, 175);
            pnlBar.TabIndex = 0;
            pnlBar.Visible = false;
            // 
            // ucSoglieMicro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(pnlSfonfo);
            this.Name = "ucSoglieMicro";
            this.Size = new Size(287, 199);
            this.Tag = "325; 384";
            this.Load += new EventHandler(ucSoglieMicro_Load);
            pnlSfonfo.ResumeLayout(false);
            pnlSfonfo.PerformLayout();
            pnlGeneral.ResumeLayout(false);
            pnlNum6.ResumeLayout(false);
            pnlNum5.ResumeLayout(false);
            ((ISupportInitialize)nud5).EndInit();
            pnlNum4.ResumeLayout(false);
            ((ISupportInitialize)nud4).EndInit();
            pnlNum3.ResumeLayout(false);
            ((ISupportInitialize)nud3).EndInit();
            pnlNum2.ResumeLayout(false);
            ((ISupportInitialize)nud2).EndInit();
            pnlNum1.ResumeLayout(false);
            ((ISupportInitialize)nud1).EndInit();
            ((ISupportInitialize)pcbRealTime).EndInit();
            this.ResumeLayout(false);
        }
    }
}
