/*
 * Shows up to five numeric limits as colored vertical bars on one scale, plus a sixth bar that
 * always fills the whole scale. Callers fill the Soglia, label, Scala and color fields, then call
 * SetVisibilita, which shows the rows for the enabled limits, copies the texts into labels and
 * derives max as the highest limit plus percentage. SetMinMax sets the spinner minimums and writes
 * the tick labels. Each spinner change recomputes max from the visible spinners and repaints. The
 * Paint handler sizes each bar from its spinner value against max and moves the side labels beside
 * the bars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucSoglie : UserControl
    {
        

        /// <summary>
        /// Read only by SetVisibilita, where each flagged one takes part in choosing max; the
        /// spinners are not filled from them here.
        /// </summary>
        public int Soglia1 = 0;
        public int Soglia2 = 0;
        public int Soglia3 = 0;
        public int Soglia4 = 0;
        public int Soglia5 = 0;

        /// <summary>
        /// Copied into the on-screen labels only when SetVisibilita runs, so later changes need
        /// another call.
        /// </summary>
        public string label1 = "";
        public string label2 = "";
        public string label3 = "";
        public string label4 = "";
        public string label5 = "";
        public string label6 = "";
        public string Scala = "";
        /// <summary>
        /// Pens for the bars of nud1 to nud5 and the full-scale bar, in that order; they keep their
        /// default until SetColor is called.
        /// </summary>
        public Color col1;
        public Color col2;
        public Color col3;
        public Color col4;
        public Color col5;
        public Color col6;

        /// <summary>
        /// max starts at 1 so the divisions by max in Paint don't divide by zero before any limit
        /// is set; it is only reassigned when the highest limit is above zero.
        /// </summary>
        public int min = 0;
        public int max = 1;

        /// <summary>
        /// SetVisibilita appends to this list without clearing it, while RicalcolaMinMax clears it
        /// before refilling.
        /// </summary>
        public List<int> soglie = new List<int>();

        /// <summary>
        /// Headroom in percent added above the highest limit to get the scale top.
        /// </summary>
        public int percentage = 10;
        /// <summary>
        /// When true, Paint places the arrow and value label at valueRt; any spinner change sets it
        /// back to false through RicalcolaMinMax.
        /// </summary>
        public bool realtime = false;
        public int valueRt = 0;
        /// <summary>
        /// True until Load runs; while true, RicalcolaMinMax does nothing, so ValueChanged events
        /// raised during setup don't rebuild the scale.
        /// </summary>
        public bool onLaoad = true;
        /// <summary>
        /// Set when a side label starts a drag; the next Paint skips the bars and labels once and
        /// clears it.
        /// </summary>
        public bool inDrag = false;

        public ucSoglie()
        {
            InitializeComponent();
        }

        private void ucSoglie_Load(object sender, EventArgs e)
        {
            // Cleared before styling so spinner changes from here on recompute the scale.
            onLaoad = false;
            ImpostaGrafica();
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlSfonfo);

        }

        /// <summary>
        /// Only stores the colors; they take effect at the next paint.
        /// </summary>
        public void SetColor(Color cl1, Color cl2, Color cl3, Color cl4, Color cl5, Color cl6)
        {
            col1 = cl1;
            col2 = cl2;
            col3 = cl3;
            col4 = cl4;
            col5 = cl5;
            col6 = cl6;
        }

        /// <summary>
        /// Each flag shows or hides one spinner row and its side label; lbl6 and the sixth row are
        /// not touched, only their texts.
        /// </summary>
        public void SetVisibilita(Boolean p1, Boolean p2, Boolean p3, Boolean p4, Boolean p5)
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
            lblScala.Text = Scala;

            if (p1) soglie.Add(Soglia1);
            if (p2) soglie.Add(Soglia2);
            if (p3) soglie.Add(Soglia3);
            if (p4) soglie.Add(Soglia4);
            if (p5) soglie.Add(Soglia5);

            // Sort then Reverse leaves the list descending, so soglie[0] is the highest limit.
            soglie.Sort();
            soglie.Reverse();

            if (soglie.Count > 0 && soglie[0] > 0)
            {
                // Scale top is the highest limit plus percentage, in integer math. With 1000 and
                // 10 it gives 1100, and with 15 and 10 it gives 16 (1650 / 100 truncated). With no
                // limit above zero, max keeps its previous value.
                max = Convert.ToInt32(soglie[0] * (100 + percentage) / 100);
                min = 0;
            }

            // Called even when no limit is above zero, with the previous min and max.
            SetMinMax(min, max);
        }

        /// <summary>
        /// The parameters hide the fields, so the fields are not changed here. min becomes every
        /// spinner's Minimum, while max only feeds the labels, since the spinners' Maximum stays
        /// 65535. The ticks use integer division: max 1100 gives 275, 550 and 825 (275 × 3), and
        /// max 10 gives 2, 5 and 6 (2 × 3).
        /// </summary>
        public void SetMinMax(int min, int max)
        {
   
   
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

            lblVal1_4.Text = Convert.ToInt32(max / 4).ToString();
            lblVal2_4.Text = Convert.ToInt32(max / 2).ToString();
            lblVal3_4.Text = Convert.ToInt32(Convert.ToInt32(max / 4) * 3).ToString();
            lblMax.Text = max.ToString();
            lblMin.Text = min.ToString();
        }



        /// <summary>
        /// Each bar is a vertical line pnlBar.Width thick, drawn up from y 380, which is pnlBar's
        /// top of 30 plus its height of 350. Its length is pnlBar.Height × value / max.
        /// </summary>
        private void pnlSfonfo_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!inDrag)
                {
                    List<int> listTempValues = new List<int>();

                    Pen pen1 = new Pen(col1, pnlBar.Width);
                    // nud1.Value is decimal, so the quotient is decimal and Convert.ToInt32 rounds
                    // it instead of truncating: height 350, value 500 and max 1100 give 159.09, so
                    // 159, and the line runs from 380 up to 221.
                    int soglia1 = Convert.ToInt32(pnlBar.Height * nud1.Value / max);
                    Point p1 = new Point(pnlBar.Left + pnlBar.Width, 380 - soglia1);
                    Point p2 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    listTempValues.Add(soglia1);

                    Pen pen2 = new Pen(col2, pnlBar.Width);
                    int soglia2 = Convert.ToInt32(pnlBar.Height * nud2.Value / max);
                    Point p3 = new Point(pnlBar.Left + pnlBar.Width, 380 - soglia2);
                    Point p4 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    listTempValues.Add(soglia2);

                    Pen pen3 = new Pen(col3, pnlBar.Width);
                    int soglia3 = Convert.ToInt32(pnlBar.Height * nud3.Value / max);
                    Point p5 = new Point(pnlBar.Left + pnlBar.Width, 380 - soglia3);
                    Point p6 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    listTempValues.Add(soglia3);

                    Pen pen4 = new Pen(col4, pnlBar.Width);
                    int soglia4 = Convert.ToInt32(pnlBar.Height * nud4.Value / max);
                    Point p7 = new Point(pnlBar.Left + pnlBar.Width, 380 - soglia4);
                    Point p8 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    listTempValues.Add(soglia4);

                    Pen pen5 = new Pen(col5, pnlBar.Width);
                    int soglia5 = Convert.ToInt32(pnlBar.Height * nud5.Value / max);
                    Point p9 = new Point(pnlBar.Left + pnlBar.Width, 380 - soglia5);
                    Point p10 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    listTempValues.Add(soglia5);

                    Pen pen6 = new Pen(col6, pnlBar.Width);
                    // max / max is always 1, so this bar always spans the full pnlBar height.
                    int soglia6 = Convert.ToInt32(pnlBar.Height * max / max);
                    Point p11 = new Point(pnlBar.Left + pnlBar.Width, 380 - soglia6);
                    Point p12 = new Point(pnlBar.Left + pnlBar.Width, 380);
                    listTempValues.Add(soglia6);

                    // Descending order draws the tallest bar first, so each shorter bar is painted
                    // over it and stays visible.
                    listTempValues.Sort();
                    listTempValues.Reverse();


                    // When two bars have equal height, both are drawn at each matching step, and
                    // the one later in this chain ends on top.
                    foreach (int i in listTempValues)
                    {
                        if (i == soglia1)
                            e.Graphics.DrawLine(pen1, p2, p1);

                        if (i == soglia2)
                            e.Graphics.DrawLine(pen2, p4, p3);

                        if (i == soglia3)
                            e.Graphics.DrawLine(pen3, p6, p5);

                        if (i == soglia4)
                            e.Graphics.DrawLine(pen4, p8, p7);

                        if (i == soglia5)
                            e.Graphics.DrawLine(pen5, p10, p9);

                        if (i == soglia6)
                            e.Graphics.DrawLine(pen6, p12, p11);
                    }

                    // Every label except the lowest goes to the midpoint between its bar's top and
                    // the next lower bar's top, as 30 + 350 − (a + b) / 2 in integer math. With
                    // heights 350 and 159: 509 / 2 = 254, then 30 + 96 = 126.
                    int[] soglie = new int[6];

                    for (int x = 0; x < listTempValues.Count - 1; x++)
                    {
                        if (listTempValues[x] == soglia1)
                        {
                            soglie[0] = 30 + (350 - Convert.ToInt32((listTempValues[x] + listTempValues[x + 1]) / 2));
                        }

                        if (listTempValues[x] == soglia2)
                        {
                            soglie[1] = 30 + (350 - Convert.ToInt32((listTempValues[x] + listTempValues[x + 1]) / 2));
                        }

                        if (listTempValues[x] == soglia3)
                        {
                            soglie[2] = 30 + (350 - Convert.ToInt32((listTempValues[x] + listTempValues[x + 1]) / 2));
                        }

                        if (listTempValues[x] == soglia4)
                        {
                            soglie[3] = 30 + (350 - Convert.ToInt32((listTempValues[x] + listTempValues[x + 1]) / 2));
                        }

                        if (listTempValues[x] == soglia5)
                        {
                            soglie[4] = 30 + (350 - Convert.ToInt32((listTempValues[x] + listTempValues[x + 1]) / 2));
                        }

                        if (listTempValues[x] == soglia6)
                        {
                            soglie[5] = 30 + (350 - Convert.ToInt32((listTempValues[x] + listTempValues[x + 1]) / 2));
                        }

                    }

                    // The lowest bar's label sits halfway between its top and the baseline: height
                    // 159 gives 30 + (350 − 79) = 301.
                    if (listTempValues[listTempValues.Count - 1] == soglia1)
                    {
                        soglie[0] = 30 + (350 - Convert.ToInt32((listTempValues[listTempValues.Count - 1]) / 2));
                    }

                    if (listTempValues[listTempValues.Count - 1] == soglia2)
                    {
                        soglie[1] = 30 + (350 - Convert.ToInt32((listTempValues[listTempValues.Count - 1]) / 2));
                    }

                    if (listTempValues[listTempValues.Count - 1] == soglia3)
                    {
                        soglie[2] = 30 + (350 - Convert.ToInt32((listTempValues[listTempValues.Count - 1]) / 2));
                    }

                    if (listTempValues[listTempValues.Count - 1] == soglia4)
                    {
                        soglie[3] = 30 + (350 - Convert.ToInt32((listTempValues[listTempValues.Count - 1]) / 2));
                    }

                    if (listTempValues[listTempValues.Count - 1] == soglia5)
                    {
                        soglie[4] = 30 + (350 - Convert.ToInt32((listTempValues[listTempValues.Count - 1]) / 2));
                    }

                    if (listTempValues[listTempValues.Count - 1] == soglia6)
                    {
                        soglie[4] = 30 + (350 - Convert.ToInt32((listTempValues[listTempValues.Count - 1]) / 2));
                    }

                    // The 8-pixel offset centers the label text on the computed y, so 126 becomes
                    // a Top of 118.
                    lbl1.Top = soglie[0] - 8;
                    lbl2.Top = soglie[1] - 8;
                    lbl3.Top = soglie[2] - 8;
                    lbl4.Top = soglie[3] - 8;
                    lbl5.Top = soglie[4] - 8;
                    lbl6.Top = soglie[5] - 8;
                }
                else
                {
                    // The paint right after a drag starts leaves the labels where they are.
                    inDrag = false;
                }

                if (realtime)
                {
                    // Integer division here: height 350, valueRt 550 and max 1100 give 175. The
                    // arrow Top is 380 − 175 − 10 = 195, which centers the 20-pixel arrow on that
                    // level.
                    int valore = Convert.ToInt32(pnlBar.Height * valueRt / max);
                    pcbRealTime.Top = 380 - valore - 10;
                    pcbRealTime.Visible = true;
                    lblRealtime.Text = valueRt.ToString();
                    lblRealtime.Visible = true;
                }
                else
                {
                    pcbRealTime.Visible = false;
                    lblRealtime.Visible = false;
                }

                // The settings box grows to fit its visible rows plus 50; with the header (25),
                // row six (27) and row one (51) showing, it becomes 153 pixels high.
                int newHeigt = 50;
                foreach (Control cnt in pnlGeneral.Controls)
                {
                    if (cnt.Visible)
                    {
                        newHeigt += cnt.Height;
                    }

                }
                pnlGeneral.Height = newHeigt;

            }
            catch (Exception ex)
            {
                // Any failure, such as a division by a zero max, is only traced, and the paint
                // ends early.
                System.Diagnostics.Trace.WriteLine("ucSoglie_Paint: " + ex);
            }
        }

        /// <summary>
        /// Shared by all five spinners; Refresh repaints at once, so the bars follow the new scale.
        /// </summary>
        private void nud1_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;

            RicalcolaMinMax();

            pnlSfonfo.Refresh();
        }

        /// <summary>
        /// Uses the current values of the visible spinners, not the Soglia fields, so edits made on
        /// screen decide the new max.
        /// </summary>
        public void RicalcolaMinMax()
        {
            realtime = false;
            if (!onLaoad)
            {
                soglie.Clear();
                if (pnlNum1.Visible) soglie.Add(Convert.ToInt32(nud1.Value));
                if (pnlNum2.Visible) soglie.Add(Convert.ToInt32(nud2.Value));
                if (pnlNum3.Visible) soglie.Add(Convert.ToInt32(nud3.Value));
                if (pnlNum4.Visible) soglie.Add(Convert.ToInt32(nud4.Value));
                if (pnlNum5.Visible) soglie.Add(Convert.ToInt32(nud5.Value));

                soglie.Sort();
                soglie.Reverse();

                if (soglie.Count > 0 && soglie[0] > 0)
                {
                    max = Convert.ToInt32(soglie[0] * (100 + percentage) / 100);
                    min = 0;
                }

                SetMinMax(min, max);
            }
        }




        /// <summary>
        /// The dragged label gets the drop's Y as its Top and is added back to the panel.
        /// </summary>
        private void pnlSfonfo_DragDrop(object sender, DragEventArgs e)
        {
            Panel temp = (Panel)sender;
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label rightLabel = (Label)e.Data.GetData(typeof(Label));
                rightLabel.Top = e.Y;
                temp.Controls.Add(rightLabel);
            }
        }

        /// <summary>
        /// Only a dragged Label allows a move; anything else is refused.
        /// </summary>
        private void pnlSfonfo_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Shared by lbl1 to lbl5. inDrag is set before DoDragDrop so a paint during the drag
        /// doesn't move labels back, and the label itself is the drag data.
        /// </summary>
        private void lbl5_MouseDown(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            inDrag = true;
            DoDragDrop(sender, DragDropEffects.Move);
        }

        private void lblDesc5_VisibleChanged(object sender, EventArgs e)
        {

        }
    }
}
