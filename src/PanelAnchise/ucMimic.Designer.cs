namespace PanelAnchise
{
    partial class ucMimic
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ckbBeepNewLedOn = new System.Windows.Forms.CheckBox();
            this.ckbBeepInFault = new System.Windows.Forms.CheckBox();
            this.ckbBeepInAlarm = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pcbOut32 = new System.Windows.Forms.PictureBox();
            this.pcbOut31 = new System.Windows.Forms.PictureBox();
            this.pcbOut26 = new System.Windows.Forms.PictureBox();
            this.pcbOut27 = new System.Windows.Forms.PictureBox();
            this.pcbOut28 = new System.Windows.Forms.PictureBox();
            this.pcbOut29 = new System.Windows.Forms.PictureBox();
            this.pcbOut30 = new System.Windows.Forms.PictureBox();
            this.pcbOut25 = new System.Windows.Forms.PictureBox();
            this.pcbOut24 = new System.Windows.Forms.PictureBox();
            this.pcbOut23 = new System.Windows.Forms.PictureBox();
            this.pcbOut18 = new System.Windows.Forms.PictureBox();
            this.pcbOut19 = new System.Windows.Forms.PictureBox();
            this.pcbOut20 = new System.Windows.Forms.PictureBox();
            this.pcbOut21 = new System.Windows.Forms.PictureBox();
            this.pcbOut22 = new System.Windows.Forms.PictureBox();
            this.pcbOut17 = new System.Windows.Forms.PictureBox();
            this.pcbOut16 = new System.Windows.Forms.PictureBox();
            this.pcbOut15 = new System.Windows.Forms.PictureBox();
            this.pcbOut10 = new System.Windows.Forms.PictureBox();
            this.pcbOut11 = new System.Windows.Forms.PictureBox();
            this.pcbOut12 = new System.Windows.Forms.PictureBox();
            this.pcbOut13 = new System.Windows.Forms.PictureBox();
            this.pcbOut14 = new System.Windows.Forms.PictureBox();
            this.pcbOut9 = new System.Windows.Forms.PictureBox();
            this.pcbOut8 = new System.Windows.Forms.PictureBox();
            this.pcbOut7 = new System.Windows.Forms.PictureBox();
            this.pcbOut2 = new System.Windows.Forms.PictureBox();
            this.pcbOut3 = new System.Windows.Forms.PictureBox();
            this.pcbOut4 = new System.Windows.Forms.PictureBox();
            this.pcbOut5 = new System.Windows.Forms.PictureBox();
            this.pcbOut6 = new System.Windows.Forms.PictureBox();
            this.pcbOut1 = new System.Windows.Forms.PictureBox();
            this.pcbIn5 = new System.Windows.Forms.PictureBox();
            this.pcbIn4 = new System.Windows.Forms.PictureBox();
            this.pcbIn3 = new System.Windows.Forms.PictureBox();
            this.pcbIn2 = new System.Windows.Forms.PictureBox();
            this.pcbIn1 = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCopyTo = new System.Windows.Forms.Button();
            this.cmbCopyTo = new System.Windows.Forms.ComboBox();
            this.lblCopyTo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbBeepNewLedOn
            // 
            this.ckbBeepNewLedOn.AutoSize = true;
            this.ckbBeepNewLedOn.Font = new System.Drawing.Font("Arial", 12F);
            this.ckbBeepNewLedOn.ForeColor = System.Drawing.Color.DimGray;
            this.ckbBeepNewLedOn.Location = new System.Drawing.Point(44, 605);
            this.ckbBeepNewLedOn.Name = "ckbBeepNewLedOn";
            this.ckbBeepNewLedOn.Size = new System.Drawing.Size(152, 22);
            this.ckbBeepNewLedOn.TabIndex = 180;
            this.ckbBeepNewLedOn.Text = "_BeepNewLedOn";
            this.ckbBeepNewLedOn.UseVisualStyleBackColor = true;
            // 
            // ckbBeepInFault
            // 
            this.ckbBeepInFault.AutoSize = true;
            this.ckbBeepInFault.Font = new System.Drawing.Font("Arial", 12F);
            this.ckbBeepInFault.ForeColor = System.Drawing.Color.DimGray;
            this.ckbBeepInFault.Location = new System.Drawing.Point(44, 575);
            this.ckbBeepInFault.Name = "ckbBeepInFault";
            this.ckbBeepInFault.Size = new System.Drawing.Size(119, 22);
            this.ckbBeepInFault.TabIndex = 179;
            this.ckbBeepInFault.Text = "_BeepInFault";
            this.ckbBeepInFault.UseVisualStyleBackColor = true;
            // 
            // ckbBeepInAlarm
            // 
            this.ckbBeepInAlarm.AutoSize = true;
            this.ckbBeepInAlarm.Font = new System.Drawing.Font("Arial", 12F);
            this.ckbBeepInAlarm.ForeColor = System.Drawing.Color.DimGray;
            this.ckbBeepInAlarm.Location = new System.Drawing.Point(44, 545);
            this.ckbBeepInAlarm.Name = "ckbBeepInAlarm";
            this.ckbBeepInAlarm.Size = new System.Drawing.Size(126, 22);
            this.ckbBeepInAlarm.TabIndex = 178;
            this.ckbBeepInAlarm.Text = "_BeepInAlarm";
            this.ckbBeepInAlarm.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.Mimic_Board;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.pcbOut32);
            this.panel1.Controls.Add(this.pcbOut31);
            this.panel1.Controls.Add(this.pcbOut26);
            this.panel1.Controls.Add(this.pcbOut27);
            this.panel1.Controls.Add(this.pcbOut28);
            this.panel1.Controls.Add(this.pcbOut29);
            this.panel1.Controls.Add(this.pcbOut30);
            this.panel1.Controls.Add(this.pcbOut25);
            this.panel1.Controls.Add(this.pcbOut24);
            this.panel1.Controls.Add(this.pcbOut23);
            this.panel1.Controls.Add(this.pcbOut18);
            this.panel1.Controls.Add(this.pcbOut19);
            this.panel1.Controls.Add(this.pcbOut20);
            this.panel1.Controls.Add(this.pcbOut21);
            this.panel1.Controls.Add(this.pcbOut22);
            this.panel1.Controls.Add(this.pcbOut17);
            this.panel1.Controls.Add(this.pcbOut16);
            this.panel1.Controls.Add(this.pcbOut15);
            this.panel1.Controls.Add(this.pcbOut10);
            this.panel1.Controls.Add(this.pcbOut11);
            this.panel1.Controls.Add(this.pcbOut12);
            this.panel1.Controls.Add(this.pcbOut13);
            this.panel1.Controls.Add(this.pcbOut14);
            this.panel1.Controls.Add(this.pcbOut9);
            this.panel1.Controls.Add(this.pcbOut8);
            this.panel1.Controls.Add(this.pcbOut7);
            this.panel1.Controls.Add(this.pcbOut2);
            this.panel1.Controls.Add(this.pcbOut3);
            this.panel1.Controls.Add(this.pcbOut4);
            this.panel1.Controls.Add(this.pcbOut5);
            this.panel1.Controls.Add(this.pcbOut6);
            this.panel1.Controls.Add(this.pcbOut1);
            this.panel1.Controls.Add(this.pcbIn5);
            this.panel1.Controls.Add(this.pcbIn4);
            this.panel1.Controls.Add(this.pcbIn3);
            this.panel1.Controls.Add(this.pcbIn2);
            this.panel1.Controls.Add(this.pcbIn1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 531);
            this.panel1.TabIndex = 0;
            // 
            // pcbOut32
            // 
            this.pcbOut32.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut32.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut32.Location = new System.Drawing.Point(295, 451);
            this.pcbOut32.Name = "pcbOut32";
            this.pcbOut32.Size = new System.Drawing.Size(24, 27);
            this.pcbOut32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut32.TabIndex = 42;
            this.pcbOut32.TabStop = false;
            this.pcbOut32.Tag = "31";
            this.pcbOut32.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut32.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut32.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut31
            // 
            this.pcbOut31.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut31.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut31.Location = new System.Drawing.Point(268, 451);
            this.pcbOut31.Name = "pcbOut31";
            this.pcbOut31.Size = new System.Drawing.Size(24, 27);
            this.pcbOut31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut31.TabIndex = 41;
            this.pcbOut31.TabStop = false;
            this.pcbOut31.Tag = "30";
            this.pcbOut31.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut31.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut31.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut26
            // 
            this.pcbOut26.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut26.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut26.Location = new System.Drawing.Point(149, 451);
            this.pcbOut26.Name = "pcbOut26";
            this.pcbOut26.Size = new System.Drawing.Size(24, 27);
            this.pcbOut26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut26.TabIndex = 40;
            this.pcbOut26.TabStop = false;
            this.pcbOut26.Tag = "25";
            this.pcbOut26.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut26.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut26.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut27
            // 
            this.pcbOut27.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut27.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut27.Location = new System.Drawing.Point(172, 451);
            this.pcbOut27.Name = "pcbOut27";
            this.pcbOut27.Size = new System.Drawing.Size(24, 27);
            this.pcbOut27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut27.TabIndex = 39;
            this.pcbOut27.TabStop = false;
            this.pcbOut27.Tag = "26";
            this.pcbOut27.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut27.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut27.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut28
            // 
            this.pcbOut28.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut28.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut28.Location = new System.Drawing.Point(195, 451);
            this.pcbOut28.Name = "pcbOut28";
            this.pcbOut28.Size = new System.Drawing.Size(24, 27);
            this.pcbOut28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut28.TabIndex = 38;
            this.pcbOut28.TabStop = false;
            this.pcbOut28.Tag = "27";
            this.pcbOut28.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut28.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut28.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut29
            // 
            this.pcbOut29.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut29.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut29.Location = new System.Drawing.Point(220, 451);
            this.pcbOut29.Name = "pcbOut29";
            this.pcbOut29.Size = new System.Drawing.Size(24, 27);
            this.pcbOut29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut29.TabIndex = 37;
            this.pcbOut29.TabStop = false;
            this.pcbOut29.Tag = "28";
            this.pcbOut29.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut29.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut29.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut30
            // 
            this.pcbOut30.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut30.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut30.Location = new System.Drawing.Point(243, 451);
            this.pcbOut30.Name = "pcbOut30";
            this.pcbOut30.Size = new System.Drawing.Size(24, 27);
            this.pcbOut30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut30.TabIndex = 36;
            this.pcbOut30.TabStop = false;
            this.pcbOut30.Tag = "29";
            this.pcbOut30.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut30.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut30.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut25
            // 
            this.pcbOut25.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut25.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut25.Location = new System.Drawing.Point(126, 451);
            this.pcbOut25.Name = "pcbOut25";
            this.pcbOut25.Size = new System.Drawing.Size(24, 27);
            this.pcbOut25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut25.TabIndex = 35;
            this.pcbOut25.TabStop = false;
            this.pcbOut25.Tag = "24";
            this.pcbOut25.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut25.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut25.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut24
            // 
            this.pcbOut24.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut24.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut24.Location = new System.Drawing.Point(295, 389);
            this.pcbOut24.Name = "pcbOut24";
            this.pcbOut24.Size = new System.Drawing.Size(24, 27);
            this.pcbOut24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut24.TabIndex = 34;
            this.pcbOut24.TabStop = false;
            this.pcbOut24.Tag = "23";
            this.pcbOut24.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut24.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut24.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut23
            // 
            this.pcbOut23.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut23.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut23.Location = new System.Drawing.Point(268, 389);
            this.pcbOut23.Name = "pcbOut23";
            this.pcbOut23.Size = new System.Drawing.Size(24, 27);
            this.pcbOut23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut23.TabIndex = 33;
            this.pcbOut23.TabStop = false;
            this.pcbOut23.Tag = "22";
            this.pcbOut23.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut23.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut23.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut18
            // 
            this.pcbOut18.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut18.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut18.Location = new System.Drawing.Point(149, 389);
            this.pcbOut18.Name = "pcbOut18";
            this.pcbOut18.Size = new System.Drawing.Size(24, 27);
            this.pcbOut18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut18.TabIndex = 32;
            this.pcbOut18.TabStop = false;
            this.pcbOut18.Tag = "17";
            this.pcbOut18.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut18.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut18.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut19
            // 
            this.pcbOut19.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut19.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut19.Location = new System.Drawing.Point(172, 389);
            this.pcbOut19.Name = "pcbOut19";
            this.pcbOut19.Size = new System.Drawing.Size(24, 27);
            this.pcbOut19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut19.TabIndex = 31;
            this.pcbOut19.TabStop = false;
            this.pcbOut19.Tag = "18";
            this.pcbOut19.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut19.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut19.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut20
            // 
            this.pcbOut20.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut20.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut20.Location = new System.Drawing.Point(195, 389);
            this.pcbOut20.Name = "pcbOut20";
            this.pcbOut20.Size = new System.Drawing.Size(24, 27);
            this.pcbOut20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut20.TabIndex = 30;
            this.pcbOut20.TabStop = false;
            this.pcbOut20.Tag = "19";
            this.pcbOut20.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut20.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut20.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut21
            // 
            this.pcbOut21.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut21.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut21.Location = new System.Drawing.Point(220, 389);
            this.pcbOut21.Name = "pcbOut21";
            this.pcbOut21.Size = new System.Drawing.Size(24, 27);
            this.pcbOut21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut21.TabIndex = 29;
            this.pcbOut21.TabStop = false;
            this.pcbOut21.Tag = "20";
            this.pcbOut21.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut21.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut21.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut22
            // 
            this.pcbOut22.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut22.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut22.Location = new System.Drawing.Point(243, 389);
            this.pcbOut22.Name = "pcbOut22";
            this.pcbOut22.Size = new System.Drawing.Size(24, 27);
            this.pcbOut22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut22.TabIndex = 28;
            this.pcbOut22.TabStop = false;
            this.pcbOut22.Tag = "21";
            this.pcbOut22.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut22.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut22.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut17
            // 
            this.pcbOut17.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut17.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut17.Location = new System.Drawing.Point(126, 389);
            this.pcbOut17.Name = "pcbOut17";
            this.pcbOut17.Size = new System.Drawing.Size(24, 27);
            this.pcbOut17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut17.TabIndex = 27;
            this.pcbOut17.TabStop = false;
            this.pcbOut17.Tag = "16";
            this.pcbOut17.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut17.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut17.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut16
            // 
            this.pcbOut16.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut16.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut16.Location = new System.Drawing.Point(295, 326);
            this.pcbOut16.Name = "pcbOut16";
            this.pcbOut16.Size = new System.Drawing.Size(24, 27);
            this.pcbOut16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut16.TabIndex = 26;
            this.pcbOut16.TabStop = false;
            this.pcbOut16.Tag = "15";
            this.pcbOut16.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut16.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut16.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut15
            // 
            this.pcbOut15.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut15.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut15.Location = new System.Drawing.Point(268, 326);
            this.pcbOut15.Name = "pcbOut15";
            this.pcbOut15.Size = new System.Drawing.Size(24, 27);
            this.pcbOut15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut15.TabIndex = 25;
            this.pcbOut15.TabStop = false;
            this.pcbOut15.Tag = "14";
            this.pcbOut15.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut15.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut15.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut10
            // 
            this.pcbOut10.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut10.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut10.Location = new System.Drawing.Point(149, 326);
            this.pcbOut10.Name = "pcbOut10";
            this.pcbOut10.Size = new System.Drawing.Size(24, 27);
            this.pcbOut10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut10.TabIndex = 24;
            this.pcbOut10.TabStop = false;
            this.pcbOut10.Tag = "9";
            this.pcbOut10.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut10.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut10.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut11
            // 
            this.pcbOut11.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut11.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut11.Location = new System.Drawing.Point(172, 326);
            this.pcbOut11.Name = "pcbOut11";
            this.pcbOut11.Size = new System.Drawing.Size(24, 27);
            this.pcbOut11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut11.TabIndex = 23;
            this.pcbOut11.TabStop = false;
            this.pcbOut11.Tag = "10";
            this.pcbOut11.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut11.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut11.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut12
            // 
            this.pcbOut12.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut12.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut12.Location = new System.Drawing.Point(195, 326);
            this.pcbOut12.Name = "pcbOut12";
            this.pcbOut12.Size = new System.Drawing.Size(24, 27);
            this.pcbOut12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut12.TabIndex = 22;
            this.pcbOut12.TabStop = false;
            this.pcbOut12.Tag = "11";
            this.pcbOut12.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut12.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut12.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut13
            // 
            this.pcbOut13.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut13.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut13.Location = new System.Drawing.Point(220, 326);
            this.pcbOut13.Name = "pcbOut13";
            this.pcbOut13.Size = new System.Drawing.Size(24, 27);
            this.pcbOut13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut13.TabIndex = 21;
            this.pcbOut13.TabStop = false;
            this.pcbOut13.Tag = "12";
            this.pcbOut13.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut13.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut13.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut14
            // 
            this.pcbOut14.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut14.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut14.Location = new System.Drawing.Point(243, 326);
            this.pcbOut14.Name = "pcbOut14";
            this.pcbOut14.Size = new System.Drawing.Size(24, 27);
            this.pcbOut14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut14.TabIndex = 20;
            this.pcbOut14.TabStop = false;
            this.pcbOut14.Tag = "13";
            this.pcbOut14.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut14.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut14.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut9
            // 
            this.pcbOut9.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut9.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut9.Location = new System.Drawing.Point(126, 326);
            this.pcbOut9.Name = "pcbOut9";
            this.pcbOut9.Size = new System.Drawing.Size(24, 27);
            this.pcbOut9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut9.TabIndex = 19;
            this.pcbOut9.TabStop = false;
            this.pcbOut9.Tag = "8";
            this.pcbOut9.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut9.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut9.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut8
            // 
            this.pcbOut8.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut8.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut8.Location = new System.Drawing.Point(258, 13);
            this.pcbOut8.Name = "pcbOut8";
            this.pcbOut8.Size = new System.Drawing.Size(31, 37);
            this.pcbOut8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut8.TabIndex = 18;
            this.pcbOut8.TabStop = false;
            this.pcbOut8.Tag = "7";
            this.pcbOut8.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut8.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut8.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut7
            // 
            this.pcbOut7.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut7.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut7.Location = new System.Drawing.Point(227, 13);
            this.pcbOut7.Name = "pcbOut7";
            this.pcbOut7.Size = new System.Drawing.Size(31, 37);
            this.pcbOut7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut7.TabIndex = 17;
            this.pcbOut7.TabStop = false;
            this.pcbOut7.Tag = "6";
            this.pcbOut7.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut7.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut7.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut2
            // 
            this.pcbOut2.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut2.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut2.Location = new System.Drawing.Point(70, 13);
            this.pcbOut2.Name = "pcbOut2";
            this.pcbOut2.Size = new System.Drawing.Size(31, 37);
            this.pcbOut2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut2.TabIndex = 16;
            this.pcbOut2.TabStop = false;
            this.pcbOut2.Tag = "1";
            this.pcbOut2.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut2.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut2.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut3
            // 
            this.pcbOut3.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut3.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut3.Location = new System.Drawing.Point(98, 13);
            this.pcbOut3.Name = "pcbOut3";
            this.pcbOut3.Size = new System.Drawing.Size(31, 37);
            this.pcbOut3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut3.TabIndex = 15;
            this.pcbOut3.TabStop = false;
            this.pcbOut3.Tag = "2";
            this.pcbOut3.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut3.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut3.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut4
            // 
            this.pcbOut4.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut4.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut4.Location = new System.Drawing.Point(132, 13);
            this.pcbOut4.Name = "pcbOut4";
            this.pcbOut4.Size = new System.Drawing.Size(31, 37);
            this.pcbOut4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut4.TabIndex = 14;
            this.pcbOut4.TabStop = false;
            this.pcbOut4.Tag = "3";
            this.pcbOut4.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut4.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut4.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut5
            // 
            this.pcbOut5.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut5.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut5.Location = new System.Drawing.Point(164, 13);
            this.pcbOut5.Name = "pcbOut5";
            this.pcbOut5.Size = new System.Drawing.Size(31, 37);
            this.pcbOut5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut5.TabIndex = 13;
            this.pcbOut5.TabStop = false;
            this.pcbOut5.Tag = "4";
            this.pcbOut5.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut5.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut5.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut6
            // 
            this.pcbOut6.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut6.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut6.Location = new System.Drawing.Point(193, 13);
            this.pcbOut6.Name = "pcbOut6";
            this.pcbOut6.Size = new System.Drawing.Size(31, 37);
            this.pcbOut6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut6.TabIndex = 12;
            this.pcbOut6.TabStop = false;
            this.pcbOut6.Tag = "5";
            this.pcbOut6.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut6.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut6.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbOut1
            // 
            this.pcbOut1.BackColor = System.Drawing.Color.Transparent;
            this.pcbOut1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbOut1.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbOut1.Location = new System.Drawing.Point(35, 13);
            this.pcbOut1.Name = "pcbOut1";
            this.pcbOut1.Size = new System.Drawing.Size(31, 37);
            this.pcbOut1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbOut1.TabIndex = 11;
            this.pcbOut1.TabStop = false;
            this.pcbOut1.Tag = "0";
            this.pcbOut1.Click += new System.EventHandler(this.pcbOut1_Click);
            this.pcbOut1.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbOut1.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbIn5
            // 
            this.pcbIn5.BackColor = System.Drawing.Color.Transparent;
            this.pcbIn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIn5.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbIn5.Location = new System.Drawing.Point(271, 187);
            this.pcbIn5.Name = "pcbIn5";
            this.pcbIn5.Size = new System.Drawing.Size(38, 55);
            this.pcbIn5.TabIndex = 10;
            this.pcbIn5.TabStop = false;
            this.pcbIn5.Tag = "4";
            this.pcbIn5.Click += new System.EventHandler(this.pcbIn1_Click);
            this.pcbIn5.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbIn5.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbIn4
            // 
            this.pcbIn4.BackColor = System.Drawing.Color.Transparent;
            this.pcbIn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIn4.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbIn4.Location = new System.Drawing.Point(227, 187);
            this.pcbIn4.Name = "pcbIn4";
            this.pcbIn4.Size = new System.Drawing.Size(38, 55);
            this.pcbIn4.TabIndex = 9;
            this.pcbIn4.TabStop = false;
            this.pcbIn4.Tag = "3";
            this.pcbIn4.Click += new System.EventHandler(this.pcbIn1_Click);
            this.pcbIn4.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbIn4.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbIn3
            // 
            this.pcbIn3.BackColor = System.Drawing.Color.Transparent;
            this.pcbIn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIn3.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbIn3.Location = new System.Drawing.Point(184, 187);
            this.pcbIn3.Name = "pcbIn3";
            this.pcbIn3.Size = new System.Drawing.Size(38, 55);
            this.pcbIn3.TabIndex = 8;
            this.pcbIn3.TabStop = false;
            this.pcbIn3.Tag = "2";
            this.pcbIn3.Click += new System.EventHandler(this.pcbIn1_Click);
            this.pcbIn3.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbIn3.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbIn2
            // 
            this.pcbIn2.BackColor = System.Drawing.Color.Transparent;
            this.pcbIn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIn2.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbIn2.Location = new System.Drawing.Point(149, 187);
            this.pcbIn2.Name = "pcbIn2";
            this.pcbIn2.Size = new System.Drawing.Size(38, 55);
            this.pcbIn2.TabIndex = 7;
            this.pcbIn2.TabStop = false;
            this.pcbIn2.Tag = "1";
            this.pcbIn2.Click += new System.EventHandler(this.pcbIn1_Click);
            this.pcbIn2.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbIn2.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pcbIn1
            // 
            this.pcbIn1.BackColor = System.Drawing.Color.Transparent;
            this.pcbIn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIn1.Image = global::PanelAnchise.Properties.Resources.NacTran2;
            this.pcbIn1.Location = new System.Drawing.Point(108, 187);
            this.pcbIn1.Name = "pcbIn1";
            this.pcbIn1.Size = new System.Drawing.Size(38, 55);
            this.pcbIn1.TabIndex = 6;
            this.pcbIn1.TabStop = false;
            this.pcbIn1.Tag = "0";
            this.pcbIn1.Click += new System.EventHandler(this.pcbIn1_Click);
            this.pcbIn1.MouseLeave += new System.EventHandler(this.pcbIn1_MouseLeave);
            this.pcbIn1.MouseHover += new System.EventHandler(this.pcbIn1_MouseHover);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.ckbBeepNewLedOn);
            this.pnlMain.Controls.Add(this.ckbBeepInAlarm);
            this.pnlMain.Controls.Add(this.ckbBeepInFault);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(337, 697);
            this.pnlMain.TabIndex = 181;
            // 
            // pnlRight
            // 
            this.pnlRight.AutoScroll = true;
            this.pnlRight.Location = new System.Drawing.Point(337, 42);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(344, 652);
            this.pnlRight.TabIndex = 182;
            // 
            // btnCopyTo
            // 
            this.btnCopyTo.BackColor = System.Drawing.Color.Crimson;
            this.btnCopyTo.BackgroundImage = global::PanelAnchise.Properties.Resources.button_copyToAll;
            this.btnCopyTo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopyTo.FlatAppearance.BorderSize = 0;
            this.btnCopyTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyTo.ForeColor = System.Drawing.Color.White;
            this.btnCopyTo.Location = new System.Drawing.Point(650, 4);
            this.btnCopyTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCopyTo.Name = "btnCopyTo";
            this.btnCopyTo.Size = new System.Drawing.Size(37, 36);
            this.btnCopyTo.TabIndex = 201;
            this.btnCopyTo.Tag = "";
            this.btnCopyTo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCopyTo.UseVisualStyleBackColor = false;
            this.btnCopyTo.Click += new System.EventHandler(this.btnCopyTo_Click);
            // 
            // cmbCopyTo
            // 
            this.cmbCopyTo.BackColor = System.Drawing.Color.White;
            this.cmbCopyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyTo.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbCopyTo.ForeColor = System.Drawing.Color.Black;
            this.cmbCopyTo.FormattingEnabled = true;
            this.cmbCopyTo.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbCopyTo.Location = new System.Drawing.Point(494, 16);
            this.cmbCopyTo.Name = "cmbCopyTo";
            this.cmbCopyTo.Size = new System.Drawing.Size(155, 24);
            this.cmbCopyTo.TabIndex = 200;
            // 
            // lblCopyTo
            // 
            this.lblCopyTo.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCopyTo.ForeColor = System.Drawing.Color.DimGray;
            this.lblCopyTo.Location = new System.Drawing.Point(337, 12);
            this.lblCopyTo.Name = "lblCopyTo";
            this.lblCopyTo.Size = new System.Drawing.Size(158, 30);
            this.lblCopyTo.TabIndex = 199;
            this.lblCopyTo.Text = "_CopyTo";
            this.lblCopyTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucMimic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnCopyTo);
            this.Controls.Add(this.cmbCopyTo);
            this.Controls.Add(this.lblCopyTo);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucMimic";
            this.Size = new System.Drawing.Size(853, 697);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbOut1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIn1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pcbIn5;
        private System.Windows.Forms.PictureBox pcbIn4;
        private System.Windows.Forms.PictureBox pcbIn3;
        private System.Windows.Forms.PictureBox pcbIn2;
        private System.Windows.Forms.PictureBox pcbIn1;
        private System.Windows.Forms.PictureBox pcbOut2;
        private System.Windows.Forms.PictureBox pcbOut3;
        private System.Windows.Forms.PictureBox pcbOut4;
        private System.Windows.Forms.PictureBox pcbOut5;
        private System.Windows.Forms.PictureBox pcbOut6;
        private System.Windows.Forms.PictureBox pcbOut1;
        private System.Windows.Forms.PictureBox pcbOut32;
        private System.Windows.Forms.PictureBox pcbOut31;
        private System.Windows.Forms.PictureBox pcbOut26;
        private System.Windows.Forms.PictureBox pcbOut27;
        private System.Windows.Forms.PictureBox pcbOut28;
        private System.Windows.Forms.PictureBox pcbOut29;
        private System.Windows.Forms.PictureBox pcbOut30;
        private System.Windows.Forms.PictureBox pcbOut25;
        private System.Windows.Forms.PictureBox pcbOut24;
        private System.Windows.Forms.PictureBox pcbOut23;
        private System.Windows.Forms.PictureBox pcbOut18;
        private System.Windows.Forms.PictureBox pcbOut19;
        private System.Windows.Forms.PictureBox pcbOut20;
        private System.Windows.Forms.PictureBox pcbOut21;
        private System.Windows.Forms.PictureBox pcbOut22;
        private System.Windows.Forms.PictureBox pcbOut17;
        private System.Windows.Forms.PictureBox pcbOut16;
        private System.Windows.Forms.PictureBox pcbOut15;
        private System.Windows.Forms.PictureBox pcbOut10;
        private System.Windows.Forms.PictureBox pcbOut11;
        private System.Windows.Forms.PictureBox pcbOut12;
        private System.Windows.Forms.PictureBox pcbOut13;
        private System.Windows.Forms.PictureBox pcbOut14;
        private System.Windows.Forms.PictureBox pcbOut9;
        private System.Windows.Forms.PictureBox pcbOut8;
        private System.Windows.Forms.PictureBox pcbOut7;
        private System.Windows.Forms.CheckBox ckbBeepNewLedOn;
        private System.Windows.Forms.CheckBox ckbBeepInFault;
        private System.Windows.Forms.CheckBox ckbBeepInAlarm;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel pnlRight;
        private System.Windows.Forms.Button btnCopyTo;
        private System.Windows.Forms.ComboBox cmbCopyTo;
        private System.Windows.Forms.Label lblCopyTo;
    }
}
