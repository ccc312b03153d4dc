namespace PanelAnchise
{
    partial class ucMixerAudioSource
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMixerAudioSource));
            this.vuMeterLED4 = new Gary.Perkin.UserControls.vuMeterLED();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pcbAs8 = new System.Windows.Forms.PictureBox();
            this.pcbAs7 = new System.Windows.Forms.PictureBox();
            this.pcbAs6 = new System.Windows.Forms.PictureBox();
            this.pcbAs5 = new System.Windows.Forms.PictureBox();
            this.pcbAs4 = new System.Windows.Forms.PictureBox();
            this.pcbAs3 = new System.Windows.Forms.PictureBox();
            this.pcbAs2 = new System.Windows.Forms.PictureBox();
            this.pcbAs1 = new System.Windows.Forms.PictureBox();
            this.nudHigh = new KnobControl.KnobControl();
            this.nudLow = new KnobControl.KnobControl();
            this.nudMid = new KnobControl.KnobControl();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblMid = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblVol = new System.Windows.Forms.Label();
            this.trcVol = new ColorSlider.ColorSlider();
            this.ImgStati = new System.Windows.Forms.ImageList(this.components);
            this.btnAudioZone = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs1)).BeginInit();
            this.SuspendLayout();
            // 
            // vuMeterLED4
            // 
            this.vuMeterLED4.Location = new System.Drawing.Point(25, 449);
            this.vuMeterLED4.Name = "vuMeterLED4";
            this.vuMeterLED4.Size = new System.Drawing.Size(10, 144);
            this.vuMeterLED4.TabIndex = 233;
            this.vuMeterLED4.Volume = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(3, 336);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 18);
            this.label2.TabIndex = 237;
            this.label2.Text = "MID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(2, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 18);
            this.label1.TabIndex = 236;
            this.label1.Text = "HIGH";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(1, 385);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 18);
            this.label3.TabIndex = 238;
            this.label3.Text = "BASS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblType
            // 
            this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblType.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.Crimson;
            this.lblType.Location = new System.Drawing.Point(-1, 645);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(46, 18);
            this.lblType.TabIndex = 242;
            this.lblType.Text = "BASS";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Silver;
            this.btnStop.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_stop_empty;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStop.ForeColor = System.Drawing.Color.DimGray;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnStop.ImageIndex = 1;
            this.btnStop.Location = new System.Drawing.Point(22, 621);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(22, 22);
            this.btnStop.TabIndex = 240;
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Silver;
            this.btnPlay.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_play_empty;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPlay.ForeColor = System.Drawing.Color.DimGray;
            this.btnPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlay.ImageIndex = 0;
            this.btnPlay.Location = new System.Drawing.Point(0, 621);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(22, 22);
            this.btnPlay.TabIndex = 241;
            this.btnPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.pcbAs8);
            this.panel3.Controls.Add(this.pcbAs7);
            this.panel3.Controls.Add(this.pcbAs6);
            this.panel3.Controls.Add(this.pcbAs5);
            this.panel3.Controls.Add(this.pcbAs4);
            this.panel3.Controls.Add(this.pcbAs3);
            this.panel3.Controls.Add(this.pcbAs2);
            this.panel3.Controls.Add(this.pcbAs1);
            this.panel3.Location = new System.Drawing.Point(0, 165);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(49, 118);
            this.panel3.TabIndex = 251;
            // 
            // pcbAs8
            // 
            this.pcbAs8.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs8.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs8.Image")));
            this.pcbAs8.Location = new System.Drawing.Point(16, 100);
            this.pcbAs8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs8.Name = "pcbAs8";
            this.pcbAs8.Size = new System.Drawing.Size(12, 12);
            this.pcbAs8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs8.TabIndex = 34;
            this.pcbAs8.TabStop = false;
            // 
            // pcbAs7
            // 
            this.pcbAs7.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs7.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs7.Image")));
            this.pcbAs7.Location = new System.Drawing.Point(16, 87);
            this.pcbAs7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs7.Name = "pcbAs7";
            this.pcbAs7.Size = new System.Drawing.Size(12, 12);
            this.pcbAs7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs7.TabIndex = 33;
            this.pcbAs7.TabStop = false;
            // 
            // pcbAs6
            // 
            this.pcbAs6.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs6.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs6.Image")));
            this.pcbAs6.Location = new System.Drawing.Point(16, 74);
            this.pcbAs6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs6.Name = "pcbAs6";
            this.pcbAs6.Size = new System.Drawing.Size(12, 12);
            this.pcbAs6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs6.TabIndex = 32;
            this.pcbAs6.TabStop = false;
            // 
            // pcbAs5
            // 
            this.pcbAs5.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs5.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs5.Image")));
            this.pcbAs5.Location = new System.Drawing.Point(16, 61);
            this.pcbAs5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs5.Name = "pcbAs5";
            this.pcbAs5.Size = new System.Drawing.Size(12, 12);
            this.pcbAs5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs5.TabIndex = 31;
            this.pcbAs5.TabStop = false;
            // 
            // pcbAs4
            // 
            this.pcbAs4.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs4.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs4.Image")));
            this.pcbAs4.Location = new System.Drawing.Point(16, 48);
            this.pcbAs4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs4.Name = "pcbAs4";
            this.pcbAs4.Size = new System.Drawing.Size(12, 12);
            this.pcbAs4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs4.TabIndex = 30;
            this.pcbAs4.TabStop = false;
            // 
            // pcbAs3
            // 
            this.pcbAs3.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs3.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs3.Image")));
            this.pcbAs3.Location = new System.Drawing.Point(16, 35);
            this.pcbAs3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs3.Name = "pcbAs3";
            this.pcbAs3.Size = new System.Drawing.Size(12, 12);
            this.pcbAs3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs3.TabIndex = 29;
            this.pcbAs3.TabStop = false;
            // 
            // pcbAs2
            // 
            this.pcbAs2.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs2.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs2.Image")));
            this.pcbAs2.Location = new System.Drawing.Point(16, 21);
            this.pcbAs2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs2.Name = "pcbAs2";
            this.pcbAs2.Size = new System.Drawing.Size(12, 12);
            this.pcbAs2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs2.TabIndex = 28;
            this.pcbAs2.TabStop = false;
            // 
            // pcbAs1
            // 
            this.pcbAs1.BackColor = System.Drawing.Color.Transparent;
            this.pcbAs1.Image = ((System.Drawing.Image)(resources.GetObject("pcbAs1.Image")));
            this.pcbAs1.Location = new System.Drawing.Point(16, 6);
            this.pcbAs1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAs1.Name = "pcbAs1";
            this.pcbAs1.Size = new System.Drawing.Size(12, 12);
            this.pcbAs1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAs1.TabIndex = 27;
            this.pcbAs1.TabStop = false;
            // 
            // nudHigh
            // 
            this.nudHigh.EndAngle = 405F;
            this.nudHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudHigh.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudHigh.KnobBackColor = System.Drawing.Color.White;
            this.nudHigh.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudHigh.LargeChange = 10;
            this.nudHigh.Location = new System.Drawing.Point(6, 298);
            this.nudHigh.Margin = new System.Windows.Forms.Padding(0);
            this.nudHigh.Maximum = 100;
            this.nudHigh.Minimum = 0;
            this.nudHigh.Name = "nudHigh";
            this.nudHigh.PointerColor = System.Drawing.Color.Red;
            this.nudHigh.ScaleColor = System.Drawing.Color.Red;
            this.nudHigh.ScaleDivisions = 11;
            this.nudHigh.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudHigh.ScaleSubDivisions = 4;
            this.nudHigh.ShowLargeScale = false;
            this.nudHigh.ShowSmallScale = true;
            this.nudHigh.Size = new System.Drawing.Size(29, 29);
            this.nudHigh.SmallChange = 1;
            this.nudHigh.StartAngle = 135F;
            this.nudHigh.TabIndex = 260;
            this.nudHigh.Value = 0;
            this.nudHigh.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudHigh_ValueChanged);
            // 
            // nudLow
            // 
            this.nudLow.EndAngle = 405F;
            this.nudLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLow.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudLow.KnobBackColor = System.Drawing.Color.White;
            this.nudLow.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudLow.LargeChange = 10;
            this.nudLow.Location = new System.Drawing.Point(6, 398);
            this.nudLow.Margin = new System.Windows.Forms.Padding(0);
            this.nudLow.Maximum = 100;
            this.nudLow.Minimum = 0;
            this.nudLow.Name = "nudLow";
            this.nudLow.PointerColor = System.Drawing.Color.Red;
            this.nudLow.ScaleColor = System.Drawing.Color.Red;
            this.nudLow.ScaleDivisions = 11;
            this.nudLow.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLow.ScaleSubDivisions = 4;
            this.nudLow.ShowLargeScale = false;
            this.nudLow.ShowSmallScale = true;
            this.nudLow.Size = new System.Drawing.Size(29, 29);
            this.nudLow.SmallChange = 1;
            this.nudLow.StartAngle = 135F;
            this.nudLow.TabIndex = 259;
            this.nudLow.Value = 0;
            this.nudLow.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudHigh_ValueChanged);
            // 
            // nudMid
            // 
            this.nudMid.EndAngle = 405F;
            this.nudMid.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMid.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudMid.KnobBackColor = System.Drawing.Color.White;
            this.nudMid.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.line;
            this.nudMid.LargeChange = 10;
            this.nudMid.Location = new System.Drawing.Point(6, 349);
            this.nudMid.Margin = new System.Windows.Forms.Padding(0);
            this.nudMid.Maximum = 100;
            this.nudMid.Minimum = 0;
            this.nudMid.Name = "nudMid";
            this.nudMid.PointerColor = System.Drawing.Color.Red;
            this.nudMid.ScaleColor = System.Drawing.Color.Red;
            this.nudMid.ScaleDivisions = 11;
            this.nudMid.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMid.ScaleSubDivisions = 4;
            this.nudMid.ShowLargeScale = false;
            this.nudMid.ShowSmallScale = true;
            this.nudMid.Size = new System.Drawing.Size(29, 29);
            this.nudMid.SmallChange = 1;
            this.nudMid.StartAngle = 135F;
            this.nudMid.TabIndex = 258;
            this.nudMid.Value = 0;
            this.nudMid.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudHigh_ValueChanged);
            // 
            // lblLow
            // 
            this.lblLow.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLow.ForeColor = System.Drawing.Color.Black;
            this.lblLow.Location = new System.Drawing.Point(25, 427);
            this.lblLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(23, 15);
            this.lblLow.TabIndex = 278;
            this.lblLow.Tag = "2";
            this.lblLow.Text = "0";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMid
            // 
            this.lblMid.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMid.ForeColor = System.Drawing.Color.Black;
            this.lblMid.Location = new System.Drawing.Point(26, 377);
            this.lblMid.Margin = new System.Windows.Forms.Padding(0);
            this.lblMid.Name = "lblMid";
            this.lblMid.Size = new System.Drawing.Size(23, 15);
            this.lblMid.TabIndex = 277;
            this.lblMid.Tag = "2";
            this.lblMid.Text = "0";
            this.lblMid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHigh
            // 
            this.lblHigh.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHigh.ForeColor = System.Drawing.Color.Black;
            this.lblHigh.Location = new System.Drawing.Point(25, 323);
            this.lblHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(23, 15);
            this.lblHigh.TabIndex = 276;
            this.lblHigh.Tag = "2";
            this.lblHigh.Text = "0";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVol
            // 
            this.lblVol.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVol.ForeColor = System.Drawing.Color.Black;
            this.lblVol.Location = new System.Drawing.Point(26, 605);
            this.lblVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol.Name = "lblVol";
            this.lblVol.Size = new System.Drawing.Size(23, 15);
            this.lblVol.TabIndex = 279;
            this.lblVol.Text = "0";
            this.lblVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trcVol
            // 
            this.trcVol.BackColor = System.Drawing.Color.Transparent;
            this.trcVol.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trcVol.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trcVol.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trcVol.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcVol.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trcVol.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trcVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trcVol.ForeColor = System.Drawing.Color.DimGray;
            this.trcVol.LargeChange = new decimal(new int[] { 5, 0, 0, 0 });
            this.trcVol.Location = new System.Drawing.Point(2, 449);
            this.trcVol.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.trcVol.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.trcVol.Name = "trcVol";
            this.trcVol.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trcVol.ScaleDivisions = new decimal(new int[] { 10, 0, 0, 0 });
            this.trcVol.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
            this.trcVol.ShowDivisionsText = false;
            this.trcVol.ShowSmallScale = false;
            this.trcVol.Size = new System.Drawing.Size(22, 144);
            this.trcVol.SmallChange = new decimal(new int[] { 1, 0, 0, 0 });
            this.trcVol.TabIndex = 280;
            this.trcVol.Tag = "0";
            this.trcVol.Text = "colorSlider1";
            this.trcVol.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trcVol.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trcVol.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trcVol.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trcVol.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trcVol.ThumbSize = new System.Drawing.Size(16, 16);
            this.trcVol.TickAdd = 0F;
            this.trcVol.TickColor = System.Drawing.Color.DimGray;
            this.trcVol.TickDivide = 0F;
            this.trcVol.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.trcVol.ValueChanged += new System.EventHandler(this.trcVol_ValueChanged);
            // 
            // ImgStati
            // 
            this.ImgStati.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgStati.ImageStream")));
            this.ImgStati.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgStati.Images.SetKeyName(0, "Disabilitato.png");
            this.ImgStati.Images.SetKeyName(1, "Verde.png");
            this.ImgStati.Images.SetKeyName(2, "Vioala.png");
            // 
            // btnAudioZone
            // 
            this.btnAudioZone.BackColor = System.Drawing.Color.Silver;
            this.btnAudioZone.BackgroundImage = global::PanelAnchise.Properties.Resources.zona_audio;
            this.btnAudioZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAudioZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAudioZone.FlatAppearance.BorderSize = 0;
            this.btnAudioZone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAudioZone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAudioZone.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAudioZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnAudioZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAudioZone.ImageIndex = 0;
            this.btnAudioZone.Location = new System.Drawing.Point(0, 664);
            this.btnAudioZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAudioZone.Name = "btnAudioZone";
            this.btnAudioZone.Size = new System.Drawing.Size(43, 22);
            this.btnAudioZone.TabIndex = 283;
            this.btnAudioZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAudioZone.UseVisualStyleBackColor = false;
            this.btnAudioZone.Click += new System.EventHandler(this.btnAudioZone_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Silver;
            this.btnSetting.BackgroundImage = global::PanelAnchise.Properties.Resources.Setting_white;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetting.ForeColor = System.Drawing.Color.DimGray;
            this.btnSetting.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSetting.ImageIndex = 1;
            this.btnSetting.Location = new System.Drawing.Point(1, 18);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(48, 22);
            this.btnSetting.TabIndex = 284;
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // ucMixerAudioSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnAudioZone);
            this.Controls.Add(this.trcVol);
            this.Controls.Add(this.nudHigh);
            this.Controls.Add(this.nudLow);
            this.Controls.Add(this.nudMid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblLow);
            this.Controls.Add(this.lblMid);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.lblVol);
            this.Controls.Add(this.vuMeterLED4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.label1);
            this.Name = "ucMixerAudioSource";
            this.Size = new System.Drawing.Size(50, 687);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAs1)).EndInit();
            this.ResumeLayout(false);

        }

        private Gary.Perkin.UserControls.vuMeterLED vuMeterLED4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPlay;
        public System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Panel panel3;
        private KnobControl.KnobControl nudHigh;
        private KnobControl.KnobControl nudLow;
        private KnobControl.KnobControl nudMid;
        public System.Windows.Forms.PictureBox pcbAs8;
        public System.Windows.Forms.PictureBox pcbAs7;
        public System.Windows.Forms.PictureBox pcbAs6;
        public System.Windows.Forms.PictureBox pcbAs5;
        public System.Windows.Forms.PictureBox pcbAs4;
        public System.Windows.Forms.PictureBox pcbAs3;
        public System.Windows.Forms.PictureBox pcbAs2;
        public System.Windows.Forms.PictureBox pcbAs1;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblMid;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblVol;
        private ColorSlider.ColorSlider trcVol;
        private System.Windows.Forms.ImageList ImgStati;
        private System.Windows.Forms.Button btnAudioZone;
        private System.Windows.Forms.Button btnSetting;
    }
}
