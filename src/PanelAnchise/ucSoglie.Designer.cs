namespace PanelAnchise
{
    partial class ucSoglie
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlSfonfo = new System.Windows.Forms.Panel();
            this.pnlGeneral = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlNum6 = new System.Windows.Forms.Panel();
            this.lblDesc6 = new System.Windows.Forms.Label();
            this.pnlNum5 = new System.Windows.Forms.Panel();
            this.lblDesc5 = new System.Windows.Forms.Label();
            this.nud5 = new System.Windows.Forms.NumericUpDown();
            this.pnlNum4 = new System.Windows.Forms.Panel();
            this.lblDesc4 = new System.Windows.Forms.Label();
            this.nud4 = new System.Windows.Forms.NumericUpDown();
            this.pnlNum3 = new System.Windows.Forms.Panel();
            this.lblDesc3 = new System.Windows.Forms.Label();
            this.nud3 = new System.Windows.Forms.NumericUpDown();
            this.pnlNum2 = new System.Windows.Forms.Panel();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.nud2 = new System.Windows.Forms.NumericUpDown();
            this.pnlNum1 = new System.Windows.Forms.Panel();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.nud1 = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl6 = new System.Windows.Forms.Label();
            this.pcbRealTime = new System.Windows.Forms.PictureBox();
            this.lblVal2_4 = new System.Windows.Forms.Label();
            this.lblVal1_4 = new System.Windows.Forms.Label();
            this.lblVal3_4 = new System.Windows.Forms.Label();
            this.lblScala = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.pnlBar = new System.Windows.Forms.Panel();
            this.lblRealtime = new System.Windows.Forms.Label();
            this.pnlSfonfo.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlNum6.SuspendLayout();
            this.pnlNum5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud5)).BeginInit();
            this.pnlNum4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud4)).BeginInit();
            this.pnlNum3.SuspendLayout();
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
            this.pnlSfonfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSfonfo.Controls.Add(this.lblRealtime);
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
            this.pnlSfonfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSfonfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSfonfo.Location = new System.Drawing.Point(0, 0);
            this.pnlSfonfo.Name = "pnlSfonfo";
            this.pnlSfonfo.Size = new System.Drawing.Size(300, 383);
            this.pnlSfonfo.TabIndex = 0;
            this.pnlSfonfo.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlSfonfo_DragDrop);
            this.pnlSfonfo.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlSfonfo_DragEnter);
            this.pnlSfonfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSfonfo_Paint);
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.Color.White;
            this.pnlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.panel2);
            this.pnlGeneral.Controls.Add(this.pnlNum6);
            this.pnlGeneral.Controls.Add(this.pnlNum5);
            this.pnlGeneral.Controls.Add(this.pnlNum4);
            this.pnlGeneral.Controls.Add(this.pnlNum3);
            this.pnlGeneral.Controls.Add(this.pnlNum2);
            this.pnlGeneral.Controls.Add(this.pnlNum1);
            this.pnlGeneral.ForeColor = System.Drawing.Color.DimGray;
            this.pnlGeneral.Location = new System.Drawing.Point(182, 30);
            this.pnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(115, 325);
            this.pnlGeneral.TabIndex = 167;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 25);
            this.panel2.TabIndex = 168;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 25);
            this.label7.TabIndex = 29;
            this.label7.Text = "Set";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlNum6
            // 
            this.pnlNum6.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum6.Controls.Add(this.lblDesc6);
            this.pnlNum6.Location = new System.Drawing.Point(3, 25);
            this.pnlNum6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNum6.Name = "pnlNum6";
            this.pnlNum6.Size = new System.Drawing.Size(107, 27);
            this.pnlNum6.TabIndex = 217;
            // 
            // lblDesc6
            // 
            this.lblDesc6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc6.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc6.Location = new System.Drawing.Point(5, 0);
            this.lblDesc6.Name = "lblDesc6";
            this.lblDesc6.Size = new System.Drawing.Size(99, 25);
            this.lblDesc6.TabIndex = 28;
            this.lblDesc6.Text = "Desc6";
            this.lblDesc6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNum5
            // 
            this.pnlNum5.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum5.Controls.Add(this.lblDesc5);
            this.pnlNum5.Controls.Add(this.nud5);
            this.pnlNum5.Location = new System.Drawing.Point(3, 52);
            this.pnlNum5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNum5.Name = "pnlNum5";
            this.pnlNum5.Size = new System.Drawing.Size(107, 51);
            this.pnlNum5.TabIndex = 219;
            this.pnlNum5.Visible = false;
            // 
            // lblDesc5
            // 
            this.lblDesc5.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc5.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc5.Location = new System.Drawing.Point(3, 27);
            this.lblDesc5.Name = "lblDesc5";
            this.lblDesc5.Size = new System.Drawing.Size(99, 25);
            this.lblDesc5.TabIndex = 21;
            this.lblDesc5.Text = "Desc5";
            this.lblDesc5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud5
            // 
            this.nud5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nud5.Location = new System.Drawing.Point(52, 2);
            this.nud5.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud5.Name = "nud5";
            this.nud5.Size = new System.Drawing.Size(52, 23);
            this.nud5.TabIndex = 5;
            this.nud5.ValueChanged += new System.EventHandler(this.nud1_ValueChanged);
            // 
            // pnlNum4
            // 
            this.pnlNum4.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum4.Controls.Add(this.lblDesc4);
            this.pnlNum4.Controls.Add(this.nud4);
            this.pnlNum4.Location = new System.Drawing.Point(3, 103);
            this.pnlNum4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNum4.Name = "pnlNum4";
            this.pnlNum4.Size = new System.Drawing.Size(107, 51);
            this.pnlNum4.TabIndex = 219;
            this.pnlNum4.Visible = false;
            // 
            // lblDesc4
            // 
            this.lblDesc4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc4.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc4.Location = new System.Drawing.Point(5, 27);
            this.lblDesc4.Name = "lblDesc4";
            this.lblDesc4.Size = new System.Drawing.Size(99, 25);
            this.lblDesc4.TabIndex = 20;
            this.lblDesc4.Text = "Desc4";
            this.lblDesc4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud4
            // 
            this.nud4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nud4.Location = new System.Drawing.Point(51, 2);
            this.nud4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud4.Name = "nud4";
            this.nud4.Size = new System.Drawing.Size(52, 23);
            this.nud4.TabIndex = 4;
            this.nud4.ValueChanged += new System.EventHandler(this.nud1_ValueChanged);
            // 
            // pnlNum3
            // 
            this.pnlNum3.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum3.Controls.Add(this.lblDesc3);
            this.pnlNum3.Controls.Add(this.nud3);
            this.pnlNum3.Location = new System.Drawing.Point(3, 154);
            this.pnlNum3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNum3.Name = "pnlNum3";
            this.pnlNum3.Size = new System.Drawing.Size(107, 51);
            this.pnlNum3.TabIndex = 218;
            this.pnlNum3.Visible = false;
            // 
            // lblDesc3
            // 
            this.lblDesc3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc3.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc3.Location = new System.Drawing.Point(5, 27);
            this.lblDesc3.Name = "lblDesc3";
            this.lblDesc3.Size = new System.Drawing.Size(99, 25);
            this.lblDesc3.TabIndex = 19;
            this.lblDesc3.Text = "Desc3";
            this.lblDesc3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud3
            // 
            this.nud3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nud3.Location = new System.Drawing.Point(51, 2);
            this.nud3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud3.Name = "nud3";
            this.nud3.Size = new System.Drawing.Size(52, 23);
            this.nud3.TabIndex = 3;
            this.nud3.ValueChanged += new System.EventHandler(this.nud1_ValueChanged);
            // 
            // pnlNum2
            // 
            this.pnlNum2.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum2.Controls.Add(this.lblDesc2);
            this.pnlNum2.Controls.Add(this.nud2);
            this.pnlNum2.Location = new System.Drawing.Point(3, 205);
            this.pnlNum2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNum2.Name = "pnlNum2";
            this.pnlNum2.Size = new System.Drawing.Size(107, 51);
            this.pnlNum2.TabIndex = 219;
            this.pnlNum2.Visible = false;
            // 
            // lblDesc2
            // 
            this.lblDesc2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc2.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc2.Location = new System.Drawing.Point(5, 27);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(99, 25);
            this.lblDesc2.TabIndex = 18;
            this.lblDesc2.Text = "Desc2";
            this.lblDesc2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud2
            // 
            this.nud2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nud2.Location = new System.Drawing.Point(51, 2);
            this.nud2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud2.Name = "nud2";
            this.nud2.Size = new System.Drawing.Size(52, 23);
            this.nud2.TabIndex = 2;
            this.nud2.ValueChanged += new System.EventHandler(this.nud1_ValueChanged);
            // 
            // pnlNum1
            // 
            this.pnlNum1.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum1.Controls.Add(this.lblDesc1);
            this.pnlNum1.Controls.Add(this.nud1);
            this.pnlNum1.Location = new System.Drawing.Point(3, 256);
            this.pnlNum1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNum1.Name = "pnlNum1";
            this.pnlNum1.Size = new System.Drawing.Size(107, 51);
            this.pnlNum1.TabIndex = 219;
            // 
            // lblDesc1
            // 
            this.lblDesc1.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc1.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc1.Location = new System.Drawing.Point(5, 27);
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new System.Drawing.Size(99, 25);
            this.lblDesc1.TabIndex = 16;
            this.lblDesc1.Text = "Desc1";
            this.lblDesc1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud1
            // 
            this.nud1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nud1.Location = new System.Drawing.Point(51, 2);
            this.nud1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud1.Name = "nud1";
            this.nud1.Size = new System.Drawing.Size(52, 23);
            this.nud1.TabIndex = 1;
            this.nud1.ValueChanged += new System.EventHandler(this.nud1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_scale;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(61, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 350);
            this.panel1.TabIndex = 13;
            // 
            // lbl6
            // 
            this.lbl6.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl6.ForeColor = System.Drawing.Color.DimGray;
            this.lbl6.Location = new System.Drawing.Point(129, 278);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(56, 34);
            this.lbl6.TabIndex = 27;
            this.lbl6.Text = "label6";
            // 
            // pcbRealTime
            // 
            this.pcbRealTime.BackgroundImage = global::PanelAnchise.Properties.Resources.arrow_left_scale;
            this.pcbRealTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbRealTime.Location = new System.Drawing.Point(21, 158);
            this.pcbRealTime.Name = "pcbRealTime";
            this.pcbRealTime.Size = new System.Drawing.Size(40, 20);
            this.pcbRealTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbRealTime.TabIndex = 23;
            this.pcbRealTime.TabStop = false;
            this.pcbRealTime.Visible = false;
            // 
            // lblVal2_4
            // 
            this.lblVal2_4.AutoSize = true;
            this.lblVal2_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal2_4.ForeColor = System.Drawing.Color.DimGray;
            this.lblVal2_4.Location = new System.Drawing.Point(3, 195);
            this.lblVal2_4.Name = "lblVal2_4";
            this.lblVal2_4.Size = new System.Drawing.Size(34, 17);
            this.lblVal2_4.TabIndex = 26;
            this.lblVal2_4.Text = "Max";
            // 
            // lblVal1_4
            // 
            this.lblVal1_4.AutoSize = true;
            this.lblVal1_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal1_4.ForeColor = System.Drawing.Color.DimGray;
            this.lblVal1_4.Location = new System.Drawing.Point(2, 281);
            this.lblVal1_4.Name = "lblVal1_4";
            this.lblVal1_4.Size = new System.Drawing.Size(34, 17);
            this.lblVal1_4.TabIndex = 25;
            this.lblVal1_4.Text = "Max";
            // 
            // lblVal3_4
            // 
            this.lblVal3_4.AutoSize = true;
            this.lblVal3_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal3_4.ForeColor = System.Drawing.Color.DimGray;
            this.lblVal3_4.Location = new System.Drawing.Point(3, 106);
            this.lblVal3_4.Name = "lblVal3_4";
            this.lblVal3_4.Size = new System.Drawing.Size(34, 17);
            this.lblVal3_4.TabIndex = 24;
            this.lblVal3_4.Text = "Max";
            // 
            // lblScala
            // 
            this.lblScala.AutoSize = true;
            this.lblScala.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScala.ForeColor = System.Drawing.Color.DimGray;
            this.lblScala.Location = new System.Drawing.Point(26, 3);
            this.lblScala.Name = "lblScala";
            this.lblScala.Size = new System.Drawing.Size(45, 17);
            this.lblScala.TabIndex = 17;
            this.lblScala.Text = "Scala";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMax.ForeColor = System.Drawing.Color.DimGray;
            this.lblMax.Location = new System.Drawing.Point(4, 18);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(34, 17);
            this.lblMax.TabIndex = 12;
            this.lblMax.Text = "Max";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMin.ForeColor = System.Drawing.Color.DimGray;
            this.lblMin.Location = new System.Drawing.Point(4, 365);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(30, 17);
            this.lblMin.TabIndex = 11;
            this.lblMin.Text = "Min";
            // 
            // lbl2
            // 
            this.lbl2.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.ForeColor = System.Drawing.Color.DimGray;
            this.lbl2.Location = new System.Drawing.Point(129, 338);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(56, 34);
            this.lbl2.TabIndex = 7;
            this.lbl2.Text = "label2";
            this.lbl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl1
            // 
            this.lbl1.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.ForeColor = System.Drawing.Color.DimGray;
            this.lbl1.Location = new System.Drawing.Point(129, 353);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(56, 34);
            this.lbl1.TabIndex = 6;
            this.lbl1.Text = "label1";
            this.lbl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl5
            // 
            this.lbl5.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5.ForeColor = System.Drawing.Color.DimGray;
            this.lbl5.Location = new System.Drawing.Point(129, 293);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(56, 34);
            this.lbl5.TabIndex = 10;
            this.lbl5.Text = "label5";
            this.lbl5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl4
            // 
            this.lbl4.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl4.ForeColor = System.Drawing.Color.DimGray;
            this.lbl4.Location = new System.Drawing.Point(129, 308);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(56, 34);
            this.lbl4.TabIndex = 9;
            this.lbl4.Text = "label4";
            this.lbl4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl5_MouseDown);
            // 
            // lbl3
            // 
            this.lbl3.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3.ForeColor = System.Drawing.Color.DimGray;
            this.lbl3.Location = new System.Drawing.Point(129, 323);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(56, 34);
            this.lbl3.TabIndex = 8;
            this.lbl3.Text = "label3";
            this.lbl3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl5_MouseDown);
            // 
            // pnlBar
            // 
            this.pnlBar.Location = new System.Drawing.Point(69, 30);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new System.Drawing.Size(40, 350);
            this.pnlBar.TabIndex = 0;
            this.pnlBar.Visible = false;
            // 
            // lblRealtime
            // 
            this.lblRealtime.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRealtime.ForeColor = System.Drawing.Color.Crimson;
            this.lblRealtime.Location = new System.Drawing.Point(183, 358);
            this.lblRealtime.Margin = new System.Windows.Forms.Padding(0);
            this.lblRealtime.Name = "lblRealtime";
            this.lblRealtime.Size = new System.Drawing.Size(40, 14);
            this.lblRealtime.TabIndex = 218;
            this.lblRealtime.Text = "20000";
            this.lblRealtime.Visible = false;
            // 
            // ucSoglie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSfonfo);
            this.Name = "ucSoglie";
            this.Size = new System.Drawing.Size(300, 383);
            this.Tag = "325; 384";
            this.Load += new System.EventHandler(this.ucSoglie_Load);
            this.pnlSfonfo.ResumeLayout(false);
            this.pnlSfonfo.PerformLayout();
            this.pnlGeneral.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlNum6.ResumeLayout(false);
            this.pnlNum5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud5)).EndInit();
            this.pnlNum4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud4)).EndInit();
            this.pnlNum3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).EndInit();
            this.pnlNum2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).EndInit();
            this.pnlNum1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRealTime)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel pnlSfonfo;
        public System.Windows.Forms.NumericUpDown nud1;
        public System.Windows.Forms.Panel pnlBar;
        public System.Windows.Forms.NumericUpDown nud5;
        public System.Windows.Forms.NumericUpDown nud4;
        public System.Windows.Forms.NumericUpDown nud3;
        public System.Windows.Forms.NumericUpDown nud2;
        public System.Windows.Forms.Label lbl5;
        public System.Windows.Forms.Label lbl4;
        public System.Windows.Forms.Label lbl3;
        public System.Windows.Forms.Label lbl2;
        public System.Windows.Forms.Label lbl1;
        public System.Windows.Forms.Label lblMax;
        public System.Windows.Forms.Label lblMin;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblDesc5;
        public System.Windows.Forms.Label lblDesc4;
        public System.Windows.Forms.Label lblDesc3;
        public System.Windows.Forms.Label lblDesc2;
        public System.Windows.Forms.Label lblScala;
        public System.Windows.Forms.Label lblDesc1;
        public System.Windows.Forms.PictureBox pcbRealTime;
        public System.Windows.Forms.Label lblVal2_4;
        public System.Windows.Forms.Label lblVal1_4;
        public System.Windows.Forms.Label lblVal3_4;
        public System.Windows.Forms.Label lblDesc6;
        public System.Windows.Forms.Label lbl6;
        public System.Windows.Forms.FlowLayoutPanel pnlGeneral;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlNum2;
        private System.Windows.Forms.Panel pnlNum4;
        private System.Windows.Forms.Panel pnlNum5;
        private System.Windows.Forms.Panel pnlNum1;
        private System.Windows.Forms.Panel pnlNum3;
        private System.Windows.Forms.Panel pnlNum6;
        public System.Windows.Forms.Label lblRealtime;
    }
}
