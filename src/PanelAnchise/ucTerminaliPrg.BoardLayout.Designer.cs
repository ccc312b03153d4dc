namespace PanelAnchise
{
    partial class ucTerminaliPrg
    {
        #region Metodi generati da Progettazione componenti

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTerminaliPrg));
            this.pnlOutputLatched.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutputLatched.Controls.Add(this.ckbOutputLatched);
            this.pnlOutputLatched.Controls.Add(this.lblOutputLatched);
            this.pnlOutputLatched.Location = new System.Drawing.Point(3, 1363);
            this.pnlOutputLatched.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlOutputLatched.Name = "pnlOutputLatched";
            this.pnlOutputLatched.Size = new System.Drawing.Size(318, 32);
            this.pnlOutputLatched.TabIndex = 265;
            this.pnlOutputLatched.Visible = false;
            // 
            // pnlInverted
            // 
            this.pnlInverted.BackColor = System.Drawing.Color.Transparent;
            this.pnlInverted.Controls.Add(this.ckbInverted);
            this.pnlInverted.Controls.Add(this.lblInverted);
            this.pnlInverted.Location = new System.Drawing.Point(3, 1395);
            this.pnlInverted.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlInverted.Name = "pnlInverted";
            this.pnlInverted.Size = new System.Drawing.Size(318, 32);
            this.pnlInverted.TabIndex = 267;
            this.pnlInverted.Visible = false;
            // 
            // pnlLogOutActivation
            // 
            this.pnlLogOutActivation.BackColor = System.Drawing.Color.Transparent;
            this.pnlLogOutActivation.Controls.Add(this.ckbLogOutActivation);
            this.pnlLogOutActivation.Controls.Add(this.lblLogOutActivation);
            this.pnlLogOutActivation.Location = new System.Drawing.Point(3, 1427);
            this.pnlLogOutActivation.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlLogOutActivation.Name = "pnlLogOutActivation";
            this.pnlLogOutActivation.Size = new System.Drawing.Size(318, 32);
            this.pnlLogOutActivation.TabIndex = 269;
            this.pnlLogOutActivation.Visible = false;
            // 
            // pnlOutNoSupervision
            // 
            this.pnlOutNoSupervision.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutNoSupervision.Controls.Add(this.lblOutNoSupervision);
            this.pnlOutNoSupervision.Controls.Add(this.ckbOutNoSupervision);
            this.pnlOutNoSupervision.Location = new System.Drawing.Point(3, 1459);
            this.pnlOutNoSupervision.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlOutNoSupervision.Name = "pnlOutNoSupervision";
            this.pnlOutNoSupervision.Size = new System.Drawing.Size(318, 32);
            this.pnlOutNoSupervision.TabIndex = 267;
            this.pnlOutNoSupervision.Visible = false;
            // 
            // lblOutNoSupervision
            // 
            this.lblOutNoSupervision.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOutNoSupervision.ForeColor = System.Drawing.Color.DimGray;
            this.lblOutNoSupervision.Location = new System.Drawing.Point(101, 1);
            this.lblOutNoSupervision.Name = "lblOutNoSupervision";
            this.lblOutNoSupervision.Size = new System.Drawing.Size(213, 30);
            this.lblOutNoSupervision.TabIndex = 76;
            this.lblOutNoSupervision.Text = "_OutNoSupervision";
            this.lblOutNoSupervision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbOutNoSupervision
            // 
            this.ckbOutNoSupervision.BackColor = System.Drawing.Color.White;
            this.ckbOutNoSupervision.Location = new System.Drawing.Point(42, 7);
            this.ckbOutNoSupervision.Name = "ckbOutNoSupervision";
            this.ckbOutNoSupervision.Size = new System.Drawing.Size(53, 16);
            this.ckbOutNoSupervision.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbOutNoSupervision.TabIndex = 57;
            this.ckbOutNoSupervision.Text = "Off";
            this.ckbOutNoSupervision.UseCustomBackColor = true;
            this.ckbOutNoSupervision.UseSelectable = true;
            // 
            // pnlNoPullUp
            // 
            this.pnlNoPullUp.BackColor = System.Drawing.Color.Transparent;
            this.pnlNoPullUp.Controls.Add(this.ckbNoPullUp);
            this.pnlNoPullUp.Controls.Add(this.lblNoPullUp);
            this.pnlNoPullUp.Location = new System.Drawing.Point(3, 1491);
            this.pnlNoPullUp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlNoPullUp.Name = "pnlNoPullUp";
            this.pnlNoPullUp.Size = new System.Drawing.Size(318, 32);
            this.pnlNoPullUp.TabIndex = 277;
            this.pnlNoPullUp.Visible = false;
            // 
            // ckbNoPullUp
            // 
            this.ckbNoPullUp.BackColor = System.Drawing.Color.White;
            this.ckbNoPullUp.Location = new System.Drawing.Point(44, 7);
            this.ckbNoPullUp.Name = "ckbNoPullUp";
            this.ckbNoPullUp.Size = new System.Drawing.Size(53, 16);
            this.ckbNoPullUp.Style = MetroFramework.MetroColorStyle.Green;
            this.ckbNoPullUp.TabIndex = 40;
            this.ckbNoPullUp.Text = "Off";
            this.ckbNoPullUp.UseCustomBackColor = true;
            this.ckbNoPullUp.UseSelectable = true;
            // 
            // lblNoPullUp
            // 
            this.lblNoPullUp.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNoPullUp.ForeColor = System.Drawing.Color.DimGray;
            this.lblNoPullUp.Location = new System.Drawing.Point(103, 1);
            this.lblNoPullUp.Name = "lblNoPullUp";
            this.lblNoPullUp.Size = new System.Drawing.Size(202, 30);
            this.lblNoPullUp.TabIndex = 64;
            this.lblNoPullUp.Text = "_No Pull Up";
            this.lblNoPullUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEndurance
            // 
            this.pnlEndurance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEndurance.Controls.Add(this.ckbImpulsiva);
            this.pnlEndurance.Controls.Add(this.lblEndurance);
            this.pnlEndurance.Controls.Add(this.nudEndurance);
            this.pnlEndurance.Controls.Add(this.lblImpulsiva);
            this.pnlEndurance.Location = new System.Drawing.Point(3, 1523);
            this.pnlEndurance.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlEndurance.Name = "pnlEndurance";
            this.pnlEndurance.Size = new System.Drawing.Size(318, 56);
            this.pnlEndurance.TabIndex = 270;
            this.pnlEndurance.Visible = false;
            // 
            // ckbImpulsiva
            // 
            this.ckbImpulsiva.BackColor = System.Drawing.Color.White;
            this.ckbImpulsiva.Location = new System.Drawing.Point(42, 8);
            this.ckbImpulsiva.Name = "ckbImpulsiva";
            this.ckbImpulsiva.Size = new System.Drawing.Size(53, 16);
            this.ckbImpulsiva.Style = MetroFramework.MetroColorStyle.Yellow;
            this.ckbImpulsiva.TabIndex = 164;
            this.ckbImpulsiva.Text = "Off";
            this.ckbImpulsiva.UseCustomBackColor = true;
            this.ckbImpulsiva.UseSelectable = true;
            this.ckbImpulsiva.CheckedChanged += new System.EventHandler(this.ckbImpulsiva_CheckedChanged);
            // 
            // lblImpulsiva
            // 
            this.lblImpulsiva.Font = new System.Drawing.Font("Arial", 9F);
            this.lblImpulsiva.ForeColor = System.Drawing.Color.DimGray;
            this.lblImpulsiva.Location = new System.Drawing.Point(101, 1);
            this.lblImpulsiva.Name = "lblImpulsiva";
            this.lblImpulsiva.Size = new System.Drawing.Size(213, 30);
            this.lblImpulsiva.TabIndex = 165;
            this.lblImpulsiva.Text = "_NotSynchronized";
            this.lblImpulsiva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlAudioZone
            // 
            this.pnlAudioZone.BackColor = System.Drawing.Color.Transparent;
            this.pnlAudioZone.Controls.Add(this.cmbAudioZone);
            this.pnlAudioZone.Controls.Add(this.lblAudioZone);
            this.pnlAudioZone.Location = new System.Drawing.Point(3, 1579);
            this.pnlAudioZone.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlAudioZone.Name = "pnlAudioZone";
            this.pnlAudioZone.Size = new System.Drawing.Size(318, 32);
            this.pnlAudioZone.TabIndex = 273;
            // 
            // cmbAudioZone
            // 
            this.cmbAudioZone.BackColor = System.Drawing.Color.White;
            this.cmbAudioZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAudioZone.Font = new System.Drawing.Font("Arial", 9F);
            this.cmbAudioZone.ForeColor = System.Drawing.Color.DimGray;
            this.cmbAudioZone.FormattingEnabled = true;
            this.cmbAudioZone.Items.AddRange(new object[] {
            "Individuale <0>",
            "Individuale e per tipo <1>",
            "Solo per Tipo"});
            this.cmbAudioZone.Location = new System.Drawing.Point(175, 5);
            this.cmbAudioZone.Name = "cmbAudioZone";
            this.cmbAudioZone.Size = new System.Drawing.Size(139, 23);
            this.cmbAudioZone.TabIndex = 104;
            // 
            // lblAudioZone
            // 
            this.lblAudioZone.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAudioZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblAudioZone.Location = new System.Drawing.Point(24, 1);
            this.lblAudioZone.Name = "lblAudioZone";
            this.lblAudioZone.Size = new System.Drawing.Size(145, 30);
            this.lblAudioZone.TabIndex = 105;
            this.lblAudioZone.Text = "_AudioZone";
            this.lblAudioZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlIntermittenze
            // 
            this.pnlIntermittenze.BackColor = System.Drawing.Color.Transparent;
            this.pnlIntermittenze.Controls.Add(this.btnIntermittenze);
            this.pnlIntermittenze.Controls.Add(this.lblIntermittenze);
            this.pnlIntermittenze.Location = new System.Drawing.Point(3, 1614);
            this.pnlIntermittenze.Name = "pnlIntermittenze";
            this.pnlIntermittenze.Size = new System.Drawing.Size(318, 35);
            this.pnlIntermittenze.TabIndex = 196;
            // 
            // btnIntermittenze
            // 
            this.btnIntermittenze.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIntermittenze.BackColor = System.Drawing.Color.Crimson;
            this.btnIntermittenze.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIntermittenze.BackgroundImage")));
            this.btnIntermittenze.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIntermittenze.FlatAppearance.BorderSize = 0;
            this.btnIntermittenze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIntermittenze.ForeColor = System.Drawing.Color.DimGray;
            this.btnIntermittenze.Location = new System.Drawing.Point(215, 7);
            this.btnIntermittenze.Name = "btnIntermittenze";
            this.btnIntermittenze.Size = new System.Drawing.Size(21, 21);
            this.btnIntermittenze.TabIndex = 189;
            this.btnIntermittenze.Tag = "0";
            this.btnIntermittenze.UseVisualStyleBackColor = false;
            this.btnIntermittenze.Click += new System.EventHandler(this.btnIntermittenze_Click);
            // 
            // lblIntermittenze
            // 
            this.lblIntermittenze.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntermittenze.ForeColor = System.Drawing.Color.DimGray;
            this.lblIntermittenze.Location = new System.Drawing.Point(25, 1);
            this.lblIntermittenze.Name = "lblIntermittenze";
            this.lblIntermittenze.Size = new System.Drawing.Size(184, 33);
            this.lblIntermittenze.TabIndex = 190;
            this.lblIntermittenze.Text = "_Intermittenze";
            this.lblIntermittenze.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIO1
            // 
            this.lblIO1.AutoSize = true;
            this.lblIO1.BackColor = System.Drawing.Color.Transparent;
            this.lblIO1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIO1.ForeColor = System.Drawing.Color.Crimson;
            this.lblIO1.Location = new System.Drawing.Point(683, 41);
            this.lblIO1.Name = "lblIO1";
            this.lblIO1.Size = new System.Drawing.Size(41, 18);
            this.lblIO1.TabIndex = 180;
            this.lblIO1.Text = "I/O 1";
            // 
            // lblIO2
            // 
            this.lblIO2.AutoSize = true;
            this.lblIO2.BackColor = System.Drawing.Color.Transparent;
            this.lblIO2.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIO2.ForeColor = System.Drawing.Color.Crimson;
            this.lblIO2.Location = new System.Drawing.Point(736, 41);
            this.lblIO2.Name = "lblIO2";
            this.lblIO2.Size = new System.Drawing.Size(41, 18);
            this.lblIO2.TabIndex = 181;
            this.lblIO2.Text = "I/O 2";
            // 
            // lblAux
            // 
            this.lblAux.AutoSize = true;
            this.lblAux.BackColor = System.Drawing.Color.Transparent;
            this.lblAux.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAux.ForeColor = System.Drawing.Color.Crimson;
            this.lblAux.Location = new System.Drawing.Point(789, 41);
            this.lblAux.Name = "lblAux";
            this.lblAux.Size = new System.Drawing.Size(39, 18);
            this.lblAux.TabIndex = 182;
            this.lblAux.Text = "AUX";
            // 
            // lblRele
            // 
            this.lblRele.AutoSize = true;
            this.lblRele.BackColor = System.Drawing.Color.Transparent;
            this.lblRele.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRele.ForeColor = System.Drawing.Color.Crimson;
            this.lblRele.Location = new System.Drawing.Point(847, 41);
            this.lblRele.Name = "lblRele";
            this.lblRele.Size = new System.Drawing.Size(49, 18);
            this.lblRele.TabIndex = 183;
            this.lblRele.Text = "RELE\'";
            // 
            // pnlMainBoard
            // 
            this.pnlMainBoard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainBoard.BackgroundImage")));
            this.pnlMainBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlMainBoard.Controls.Add(this.lblT4);
            this.pnlMainBoard.Controls.Add(this.lblT3);
            this.pnlMainBoard.Controls.Add(this.lblT2);
            this.pnlMainBoard.Controls.Add(this.lblT1);
            this.pnlMainBoard.Controls.Add(this.lblL4);
            this.pnlMainBoard.Controls.Add(this.lblL3);
            this.pnlMainBoard.Controls.Add(this.lblL2);
            this.pnlMainBoard.Controls.Add(this.lblL1);
            this.pnlMainBoard.Controls.Add(this.lblRele);
            this.pnlMainBoard.Controls.Add(this.lblAux);
            this.pnlMainBoard.Controls.Add(this.lblIO2);
            this.pnlMainBoard.Controls.Add(this.lblIO1);
            this.pnlMainBoard.Controls.Add(this.pcbA1);
            this.pnlMainBoard.Controls.Add(this.pcbR1);
            this.pnlMainBoard.Controls.Add(this.pcbI1);
            this.pnlMainBoard.Controls.Add(this.pcbI2);
            this.pnlMainBoard.Controls.Add(this.pcbT1);
            this.pnlMainBoard.Controls.Add(this.pcbT2);
            this.pnlMainBoard.Controls.Add(this.pcbT4);
            this.pnlMainBoard.Controls.Add(this.pcbT3);
            this.pnlMainBoard.Controls.Add(this.pcbL1);
            this.pnlMainBoard.Controls.Add(this.pcbL2);
            this.pnlMainBoard.Controls.Add(this.pcbL4);
            this.pnlMainBoard.Controls.Add(this.pcbL3);
            this.pnlMainBoard.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBoard.Name = "pnlMainBoard";
            this.pnlMainBoard.Size = new System.Drawing.Size(1071, 150);
            this.pnlMainBoard.TabIndex = 184;
            // 
            // lblT4
            // 
            this.lblT4.AutoSize = true;
            this.lblT4.BackColor = System.Drawing.Color.Transparent;
            this.lblT4.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblT4.ForeColor = System.Drawing.Color.Crimson;
            this.lblT4.Location = new System.Drawing.Point(643, 41);
            this.lblT4.Name = "lblT4";
            this.lblT4.Size = new System.Drawing.Size(30, 18);
            this.lblT4.TabIndex = 191;
            this.lblT4.Text = "T 4";
            // 
            // lblT3
            // 
            this.lblT3.AutoSize = true;
            this.lblT3.BackColor = System.Drawing.Color.Transparent;
            this.lblT3.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblT3.ForeColor = System.Drawing.Color.Crimson;
            this.lblT3.Location = new System.Drawing.Point(610, 41);
            this.lblT3.Name = "lblT3";
            this.lblT3.Size = new System.Drawing.Size(30, 18);
            this.lblT3.TabIndex = 190;
            this.lblT3.Text = "T 3";
            // 
            // lblT2
            // 
            this.lblT2.AutoSize = true;
            this.lblT2.BackColor = System.Drawing.Color.Transparent;
            this.lblT2.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblT2.ForeColor = System.Drawing.Color.Crimson;
            this.lblT2.Location = new System.Drawing.Point(575, 41);
            this.lblT2.Name = "lblT2";
            this.lblT2.Size = new System.Drawing.Size(30, 18);
            this.lblT2.TabIndex = 189;
            this.lblT2.Text = "T 2";
            // 
            // lblT1
            // 
            this.lblT1.AutoSize = true;
            this.lblT1.BackColor = System.Drawing.Color.Transparent;
            this.lblT1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblT1.ForeColor = System.Drawing.Color.Crimson;
            this.lblT1.Location = new System.Drawing.Point(539, 41);
            this.lblT1.Name = "lblT1";
            this.lblT1.Size = new System.Drawing.Size(30, 18);
            this.lblT1.TabIndex = 188;
            this.lblT1.Text = "T 1";
            // 
            // lblL4
            // 
            this.lblL4.AutoSize = true;
            this.lblL4.BackColor = System.Drawing.Color.Transparent;
            this.lblL4.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblL4.ForeColor = System.Drawing.Color.Crimson;
            this.lblL4.Location = new System.Drawing.Point(500, 41);
            this.lblL4.Name = "lblL4";
            this.lblL4.Size = new System.Drawing.Size(30, 18);
            this.lblL4.TabIndex = 187;
            this.lblL4.Text = "L 4";
            // 
            // lblL3
            // 
            this.lblL3.AutoSize = true;
            this.lblL3.BackColor = System.Drawing.Color.Transparent;
            this.lblL3.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblL3.ForeColor = System.Drawing.Color.Crimson;
            this.lblL3.Location = new System.Drawing.Point(442, 41);
            this.lblL3.Name = "lblL3";
            this.lblL3.Size = new System.Drawing.Size(30, 18);
            this.lblL3.TabIndex = 186;
            this.lblL3.Text = "L 3";
            // 
            // lblL2
            // 
            this.lblL2.AutoSize = true;
            this.lblL2.BackColor = System.Drawing.Color.Transparent;
            this.lblL2.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblL2.ForeColor = System.Drawing.Color.Crimson;
            this.lblL2.Location = new System.Drawing.Point(380, 41);
            this.lblL2.Name = "lblL2";
            this.lblL2.Size = new System.Drawing.Size(30, 18);
            this.lblL2.TabIndex = 185;
            this.lblL2.Text = "L 2";
            // 
            // lblL1
            // 
            this.lblL1.AutoSize = true;
            this.lblL1.BackColor = System.Drawing.Color.Transparent;
            this.lblL1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblL1.ForeColor = System.Drawing.Color.Crimson;
            this.lblL1.Location = new System.Drawing.Point(325, 41);
            this.lblL1.Name = "lblL1";
            this.lblL1.Size = new System.Drawing.Size(30, 18);
            this.lblL1.TabIndex = 184;
            this.lblL1.Text = "L 1";
            // 
            // pcbA1
            // 
            this.pcbA1.BackColor = System.Drawing.Color.Transparent;
            this.pcbA1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbA1.BackgroundImage")));
            this.pcbA1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbA1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbA1.Location = new System.Drawing.Point(788, 68);
            this.pcbA1.Name = "pcbA1";
            this.pcbA1.Size = new System.Drawing.Size(55, 56);
            this.pcbA1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbA1.TabIndex = 179;
            this.pcbA1.TabStop = false;
            this.pcbA1.Tag = "10";
            this.pcbA1.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbR1
            // 
            this.pcbR1.BackColor = System.Drawing.Color.Transparent;
            this.pcbR1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbR1.BackgroundImage")));
            this.pcbR1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbR1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbR1.Location = new System.Drawing.Point(846, 68);
            this.pcbR1.Name = "pcbR1";
            this.pcbR1.Size = new System.Drawing.Size(82, 56);
            this.pcbR1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbR1.TabIndex = 178;
            this.pcbR1.TabStop = false;
            this.pcbR1.Tag = "R";
            this.pcbR1.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbI1
            // 
            this.pcbI1.BackColor = System.Drawing.Color.Transparent;
            this.pcbI1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbI1.BackgroundImage")));
            this.pcbI1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbI1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbI1.Location = new System.Drawing.Point(679, 68);
            this.pcbI1.Name = "pcbI1";
            this.pcbI1.Size = new System.Drawing.Size(55, 56);
            this.pcbI1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbI1.TabIndex = 177;
            this.pcbI1.TabStop = false;
            this.pcbI1.Tag = "8";
            this.pcbI1.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbI2
            // 
            this.pcbI2.BackColor = System.Drawing.Color.Transparent;
            this.pcbI2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbI2.BackgroundImage")));
            this.pcbI2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbI2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbI2.Location = new System.Drawing.Point(734, 68);
            this.pcbI2.Name = "pcbI2";
            this.pcbI2.Size = new System.Drawing.Size(55, 56);
            this.pcbI2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbI2.TabIndex = 176;
            this.pcbI2.TabStop = false;
            this.pcbI2.Tag = "9";
            this.pcbI2.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbT1
            // 
            this.pcbT1.BackColor = System.Drawing.Color.Transparent;
            this.pcbT1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbT1.BackgroundImage")));
            this.pcbT1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbT1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbT1.Location = new System.Drawing.Point(536, 68);
            this.pcbT1.Name = "pcbT1";
            this.pcbT1.Size = new System.Drawing.Size(35, 56);
            this.pcbT1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbT1.TabIndex = 175;
            this.pcbT1.TabStop = false;
            this.pcbT1.Tag = "4";
            this.pcbT1.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbT2
            // 
            this.pcbT2.BackColor = System.Drawing.Color.Transparent;
            this.pcbT2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbT2.BackgroundImage")));
            this.pcbT2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbT2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbT2.Location = new System.Drawing.Point(571, 68);
            this.pcbT2.Name = "pcbT2";
            this.pcbT2.Size = new System.Drawing.Size(35, 56);
            this.pcbT2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbT2.TabIndex = 174;
            this.pcbT2.TabStop = false;
            this.pcbT2.Tag = "5";
            this.pcbT2.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbT4
            // 
            this.pcbT4.BackColor = System.Drawing.Color.Transparent;
            this.pcbT4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbT4.BackgroundImage")));
            this.pcbT4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbT4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbT4.Location = new System.Drawing.Point(641, 68);
            this.pcbT4.Name = "pcbT4";
            this.pcbT4.Size = new System.Drawing.Size(35, 56);
            this.pcbT4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbT4.TabIndex = 173;
            this.pcbT4.TabStop = false;
            this.pcbT4.Tag = "7";
            this.pcbT4.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbT3
            // 
            this.pcbT3.BackColor = System.Drawing.Color.Transparent;
            this.pcbT3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbT3.BackgroundImage")));
            this.pcbT3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbT3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbT3.Location = new System.Drawing.Point(606, 68);
            this.pcbT3.Name = "pcbT3";
            this.pcbT3.Size = new System.Drawing.Size(35, 56);
            this.pcbT3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbT3.TabIndex = 172;
            this.pcbT3.TabStop = false;
            this.pcbT3.Tag = "6";
            this.pcbT3.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbL1
            // 
            this.pcbL1.BackColor = System.Drawing.Color.Transparent;
            this.pcbL1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbL1.BackgroundImage")));
            this.pcbL1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbL1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbL1.Location = new System.Drawing.Point(328, 68);
            this.pcbL1.Name = "pcbL1";
            this.pcbL1.Size = new System.Drawing.Size(55, 56);
            this.pcbL1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbL1.TabIndex = 171;
            this.pcbL1.TabStop = false;
            this.pcbL1.Tag = "0";
            this.pcbL1.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbL2
            // 
            this.pcbL2.BackColor = System.Drawing.Color.Transparent;
            this.pcbL2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbL2.BackgroundImage")));
            this.pcbL2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbL2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbL2.Location = new System.Drawing.Point(383, 68);
            this.pcbL2.Name = "pcbL2";
            this.pcbL2.Size = new System.Drawing.Size(55, 56);
            this.pcbL2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbL2.TabIndex = 170;
            this.pcbL2.TabStop = false;
            this.pcbL2.Tag = "1";
            this.pcbL2.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbL4
            // 
            this.pcbL4.BackColor = System.Drawing.Color.Transparent;
            this.pcbL4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbL4.BackgroundImage")));
            this.pcbL4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbL4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbL4.Location = new System.Drawing.Point(492, 68);
            this.pcbL4.Name = "pcbL4";
            this.pcbL4.Size = new System.Drawing.Size(55, 56);
            this.pcbL4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbL4.TabIndex = 169;
            this.pcbL4.TabStop = false;
            this.pcbL4.Tag = "3";
            this.pcbL4.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pcbL3
            // 
            this.pcbL3.BackColor = System.Drawing.Color.Transparent;
            this.pcbL3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbL3.BackgroundImage")));
            this.pcbL3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbL3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbL3.Location = new System.Drawing.Point(438, 68);
            this.pcbL3.Name = "pcbL3";
            this.pcbL3.Size = new System.Drawing.Size(55, 56);
            this.pcbL3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbL3.TabIndex = 168;
            this.pcbL3.TabStop = false;
            this.pcbL3.Tag = "2";
            this.pcbL3.Click += new System.EventHandler(this.pcbL1_Click);
            // 
            // pnlExp
            // 
            this.pnlExp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlExp.BackgroundImage")));
            this.pnlExp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlExp.Controls.Add(this.lblExT6);
            this.pnlExp.Controls.Add(this.lblExT5);
            this.pnlExp.Controls.Add(this.lblExL8);
            this.pnlExp.Controls.Add(this.lblExL7);
            this.pnlExp.Controls.Add(this.lblExL6);
            this.pnlExp.Controls.Add(this.lblExL5);
            this.pnlExp.Controls.Add(this.lblExT4);
            this.pnlExp.Controls.Add(this.lblExT3);
            this.pnlExp.Controls.Add(this.lblExT2);
            this.pnlExp.Controls.Add(this.lblExT1);
            this.pnlExp.Controls.Add(this.lblExL4);
            this.pnlExp.Controls.Add(this.lblExL3);
            this.pnlExp.Controls.Add(this.lblExL2);
            this.pnlExp.Controls.Add(this.lblExL1);
            this.pnlExp.Controls.Add(this.lblExIO);
            this.pnlExp.Controls.Add(this.pcbExT5);
            this.pnlExp.Controls.Add(this.pcbExT6);
            this.pnlExp.Controls.Add(this.pcbExL1);
            this.pnlExp.Controls.Add(this.pcbExL8);
            this.pnlExp.Controls.Add(this.pcbExI);
            this.pnlExp.Controls.Add(this.pcbExL6);
            this.pnlExp.Controls.Add(this.pcbExL7);
            this.pnlExp.Controls.Add(this.pcbExT1);
            this.pnlExp.Controls.Add(this.pcbExT2);
            this.pnlExp.Controls.Add(this.pcbExT4);
            this.pnlExp.Controls.Add(this.pcbExT3);
            this.pnlExp.Controls.Add(this.pcbExL2);
            this.pnlExp.Controls.Add(this.pcbExL3);
            this.pnlExp.Controls.Add(this.pcbExL5);
            this.pnlExp.Controls.Add(this.pcbExL4);
            this.pnlExp.Location = new System.Drawing.Point(0, 0);
            this.pnlExp.Name = "pnlExp";
            this.pnlExp.Size = new System.Drawing.Size(1130, 150);
            this.pnlExp.TabIndex = 184;
            // 
            // lblExT6
            // 
            this.lblExT6.AutoSize = true;
            this.lblExT6.BackColor = System.Drawing.Color.Transparent;
            this.lblExT6.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExT6.ForeColor = System.Drawing.Color.Crimson;
            this.lblExT6.Location = new System.Drawing.Point(851, 10);
            this.lblExT6.Name = "lblExT6";
            this.lblExT6.Size = new System.Drawing.Size(30, 18);
            this.lblExT6.TabIndex = 210;
            this.lblExT6.Text = "T 6";
            // 
            // lblExT5
            // 
            this.lblExT5.AutoSize = true;
            this.lblExT5.BackColor = System.Drawing.Color.Transparent;
            this.lblExT5.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExT5.ForeColor = System.Drawing.Color.Crimson;
            this.lblExT5.Location = new System.Drawing.Point(816, 10);
            this.lblExT5.Name = "lblExT5";
            this.lblExT5.Size = new System.Drawing.Size(30, 18);
            this.lblExT5.TabIndex = 209;
            this.lblExT5.Text = "T 5";
            // 
            // lblExL8
            // 
            this.lblExL8.AutoSize = true;
            this.lblExL8.BackColor = System.Drawing.Color.Transparent;
            this.lblExL8.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL8.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL8.Location = new System.Drawing.Point(605, 10);
            this.lblExL8.Name = "lblExL8";
            this.lblExL8.Size = new System.Drawing.Size(30, 18);
            this.lblExL8.TabIndex = 208;
            this.lblExL8.Text = "L 8";
            // 
            // lblExL7
            // 
            this.lblExL7.AutoSize = true;
            this.lblExL7.BackColor = System.Drawing.Color.Transparent;
            this.lblExL7.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL7.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL7.Location = new System.Drawing.Point(535, 10);
            this.lblExL7.Name = "lblExL7";
            this.lblExL7.Size = new System.Drawing.Size(30, 18);
            this.lblExL7.TabIndex = 207;
            this.lblExL7.Text = "L 7";
            // 
            // lblExL6
            // 
            this.lblExL6.AutoSize = true;
            this.lblExL6.BackColor = System.Drawing.Color.Transparent;
            this.lblExL6.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL6.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL6.Location = new System.Drawing.Point(421, 10);
            this.lblExL6.Name = "lblExL6";
            this.lblExL6.Size = new System.Drawing.Size(30, 18);
            this.lblExL6.TabIndex = 206;
            this.lblExL6.Text = "L 6";
            // 
            // lblExL5
            // 
            this.lblExL5.AutoSize = true;
            this.lblExL5.BackColor = System.Drawing.Color.Transparent;
            this.lblExL5.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL5.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL5.Location = new System.Drawing.Point(354, 10);
            this.lblExL5.Name = "lblExL5";
            this.lblExL5.Size = new System.Drawing.Size(30, 18);
            this.lblExL5.TabIndex = 205;
            this.lblExL5.Text = "L 5";
            // 
            // lblExT4
            // 
            this.lblExT4.AutoSize = true;
            this.lblExT4.BackColor = System.Drawing.Color.Transparent;
            this.lblExT4.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExT4.ForeColor = System.Drawing.Color.Crimson;
            this.lblExT4.Location = new System.Drawing.Point(782, 10);
            this.lblExT4.Name = "lblExT4";
            this.lblExT4.Size = new System.Drawing.Size(30, 18);
            this.lblExT4.TabIndex = 204;
            this.lblExT4.Text = "T 4";
            // 
            // lblExT3
            // 
            this.lblExT3.AutoSize = true;
            this.lblExT3.BackColor = System.Drawing.Color.Transparent;
            this.lblExT3.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExT3.ForeColor = System.Drawing.Color.Crimson;
            this.lblExT3.Location = new System.Drawing.Point(744, 10);
            this.lblExT3.Name = "lblExT3";
            this.lblExT3.Size = new System.Drawing.Size(30, 18);
            this.lblExT3.TabIndex = 203;
            this.lblExT3.Text = "T 3";
            // 
            // lblExT2
            // 
            this.lblExT2.AutoSize = true;
            this.lblExT2.BackColor = System.Drawing.Color.Transparent;
            this.lblExT2.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExT2.ForeColor = System.Drawing.Color.Crimson;
            this.lblExT2.Location = new System.Drawing.Point(708, 10);
            this.lblExT2.Name = "lblExT2";
            this.lblExT2.Size = new System.Drawing.Size(30, 18);
            this.lblExT2.TabIndex = 202;
            this.lblExT2.Text = "T 2";
            // 
            // lblExT1
            // 
            this.lblExT1.AutoSize = true;
            this.lblExT1.BackColor = System.Drawing.Color.Transparent;
            this.lblExT1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExT1.ForeColor = System.Drawing.Color.Crimson;
            this.lblExT1.Location = new System.Drawing.Point(672, 10);
            this.lblExT1.Name = "lblExT1";
            this.lblExT1.Size = new System.Drawing.Size(30, 18);
            this.lblExT1.TabIndex = 201;
            this.lblExT1.Text = "T 1";
            // 
            // lblExL4
            // 
            this.lblExL4.AutoSize = true;
            this.lblExL4.BackColor = System.Drawing.Color.Transparent;
            this.lblExL4.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL4.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL4.Location = new System.Drawing.Point(289, 10);
            this.lblExL4.Name = "lblExL4";
            this.lblExL4.Size = new System.Drawing.Size(30, 18);
            this.lblExL4.TabIndex = 200;
            this.lblExL4.Text = "L 4";
            // 
            // lblExL3
            // 
            this.lblExL3.AutoSize = true;
            this.lblExL3.BackColor = System.Drawing.Color.Transparent;
            this.lblExL3.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL3.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL3.Location = new System.Drawing.Point(223, 10);
            this.lblExL3.Name = "lblExL3";
            this.lblExL3.Size = new System.Drawing.Size(30, 18);
            this.lblExL3.TabIndex = 199;
            this.lblExL3.Text = "L 3";
            // 
            // lblExL2
            // 
            this.lblExL2.AutoSize = true;
            this.lblExL2.BackColor = System.Drawing.Color.Transparent;
            this.lblExL2.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL2.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL2.Location = new System.Drawing.Point(154, 10);
            this.lblExL2.Name = "lblExL2";
            this.lblExL2.Size = new System.Drawing.Size(30, 18);
            this.lblExL2.TabIndex = 198;
            this.lblExL2.Text = "L 2";
            // 
            // lblExL1
            // 
            this.lblExL1.AutoSize = true;
            this.lblExL1.BackColor = System.Drawing.Color.Transparent;
            this.lblExL1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExL1.ForeColor = System.Drawing.Color.Crimson;
            this.lblExL1.Location = new System.Drawing.Point(89, 10);
            this.lblExL1.Name = "lblExL1";
            this.lblExL1.Size = new System.Drawing.Size(30, 18);
            this.lblExL1.TabIndex = 197;
            this.lblExL1.Text = "L 1";
            // 
            // lblExIO
            // 
            this.lblExIO.AutoSize = true;
            this.lblExIO.BackColor = System.Drawing.Color.Transparent;
            this.lblExIO.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExIO.ForeColor = System.Drawing.Color.Crimson;
            this.lblExIO.Location = new System.Drawing.Point(1030, 10);
            this.lblExIO.Name = "lblExIO";
            this.lblExIO.Size = new System.Drawing.Size(32, 18);
            this.lblExIO.TabIndex = 196;
            this.lblExIO.Text = "I/O ";
            // 
            // pcbExT5
            // 
            this.pcbExT5.BackColor = System.Drawing.Color.Transparent;
            this.pcbExT5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExT5.BackgroundImage")));
            this.pcbExT5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExT5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExT5.Location = new System.Drawing.Point(811, 31);
            this.pcbExT5.Name = "pcbExT5";
            this.pcbExT5.Size = new System.Drawing.Size(34, 56);
            this.pcbExT5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExT5.TabIndex = 195;
            this.pcbExT5.TabStop = false;
            this.pcbExT5.Tag = "12";
            this.pcbExT5.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExT6
            // 
            this.pcbExT6.BackColor = System.Drawing.Color.Transparent;
            this.pcbExT6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExT6.BackgroundImage")));
            this.pcbExT6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExT6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExT6.Location = new System.Drawing.Point(847, 31);
            this.pcbExT6.Name = "pcbExT6";
            this.pcbExT6.Size = new System.Drawing.Size(34, 56);
            this.pcbExT6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExT6.TabIndex = 193;
            this.pcbExT6.TabStop = false;
            this.pcbExT6.Tag = "13";
            this.pcbExT6.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL1
            // 
            this.pcbExL1.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL1.BackgroundImage")));
            this.pcbExL1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL1.Location = new System.Drawing.Point(85, 32);
            this.pcbExL1.Name = "pcbExL1";
            this.pcbExL1.Size = new System.Drawing.Size(67, 56);
            this.pcbExL1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL1.TabIndex = 192;
            this.pcbExL1.TabStop = false;
            this.pcbExL1.Tag = "0";
            this.pcbExL1.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL8
            // 
            this.pcbExL8.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL8.BackgroundImage")));
            this.pcbExL8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL8.Location = new System.Drawing.Point(606, 32);
            this.pcbExL8.Name = "pcbExL8";
            this.pcbExL8.Size = new System.Drawing.Size(67, 56);
            this.pcbExL8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL8.TabIndex = 191;
            this.pcbExL8.TabStop = false;
            this.pcbExL8.Tag = "7";
            this.pcbExL8.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExI
            // 
            this.pcbExI.BackColor = System.Drawing.Color.Transparent;
            this.pcbExI.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExI.BackgroundImage")));
            this.pcbExI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExI.Location = new System.Drawing.Point(1015, 31);
            this.pcbExI.Name = "pcbExI";
            this.pcbExI.Size = new System.Drawing.Size(69, 56);
            this.pcbExI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExI.TabIndex = 190;
            this.pcbExI.TabStop = false;
            this.pcbExI.Tag = "14";
            this.pcbExI.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL6
            // 
            this.pcbExL6.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL6.BackgroundImage")));
            this.pcbExL6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL6.Location = new System.Drawing.Point(417, 32);
            this.pcbExL6.Name = "pcbExL6";
            this.pcbExL6.Size = new System.Drawing.Size(67, 56);
            this.pcbExL6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL6.TabIndex = 189;
            this.pcbExL6.TabStop = false;
            this.pcbExL6.Tag = "5";
            this.pcbExL6.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL7
            // 
            this.pcbExL7.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL7.BackgroundImage")));
            this.pcbExL7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL7.Location = new System.Drawing.Point(541, 32);
            this.pcbExL7.Name = "pcbExL7";
            this.pcbExL7.Size = new System.Drawing.Size(67, 56);
            this.pcbExL7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL7.TabIndex = 188;
            this.pcbExL7.TabStop = false;
            this.pcbExL7.Tag = "6";
            this.pcbExL7.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExT1
            // 
            this.pcbExT1.BackColor = System.Drawing.Color.Transparent;
            this.pcbExT1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExT1.BackgroundImage")));
            this.pcbExT1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExT1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExT1.Location = new System.Drawing.Point(671, 31);
            this.pcbExT1.Name = "pcbExT1";
            this.pcbExT1.Size = new System.Drawing.Size(34, 56);
            this.pcbExT1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExT1.TabIndex = 187;
            this.pcbExT1.TabStop = false;
            this.pcbExT1.Tag = "8";
            this.pcbExT1.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExT2
            // 
            this.pcbExT2.BackColor = System.Drawing.Color.Transparent;
            this.pcbExT2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExT2.BackgroundImage")));
            this.pcbExT2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExT2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExT2.Location = new System.Drawing.Point(706, 31);
            this.pcbExT2.Name = "pcbExT2";
            this.pcbExT2.Size = new System.Drawing.Size(34, 56);
            this.pcbExT2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExT2.TabIndex = 186;
            this.pcbExT2.TabStop = false;
            this.pcbExT2.Tag = "9";
            this.pcbExT2.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExT4
            // 
            this.pcbExT4.BackColor = System.Drawing.Color.Transparent;
            this.pcbExT4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExT4.BackgroundImage")));
            this.pcbExT4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExT4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExT4.Location = new System.Drawing.Point(775, 31);
            this.pcbExT4.Name = "pcbExT4";
            this.pcbExT4.Size = new System.Drawing.Size(34, 56);
            this.pcbExT4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExT4.TabIndex = 185;
            this.pcbExT4.TabStop = false;
            this.pcbExT4.Tag = "11";
            this.pcbExT4.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExT3
            // 
            this.pcbExT3.BackColor = System.Drawing.Color.Transparent;
            this.pcbExT3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExT3.BackgroundImage")));
            this.pcbExT3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExT3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExT3.Location = new System.Drawing.Point(740, 31);
            this.pcbExT3.Name = "pcbExT3";
            this.pcbExT3.Size = new System.Drawing.Size(34, 56);
            this.pcbExT3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExT3.TabIndex = 184;
            this.pcbExT3.TabStop = false;
            this.pcbExT3.Tag = "10";
            this.pcbExT3.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL2
            // 
            this.pcbExL2.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL2.BackgroundImage")));
            this.pcbExL2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL2.Location = new System.Drawing.Point(153, 32);
            this.pcbExL2.Name = "pcbExL2";
            this.pcbExL2.Size = new System.Drawing.Size(67, 56);
            this.pcbExL2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL2.TabIndex = 183;
            this.pcbExL2.TabStop = false;
            this.pcbExL2.Tag = "1";
            this.pcbExL2.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL3
            // 
            this.pcbExL3.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL3.BackgroundImage")));
            this.pcbExL3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL3.Location = new System.Drawing.Point(220, 32);
            this.pcbExL3.Name = "pcbExL3";
            this.pcbExL3.Size = new System.Drawing.Size(67, 56);
            this.pcbExL3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL3.TabIndex = 182;
            this.pcbExL3.TabStop = false;
            this.pcbExL3.Tag = "2";
            this.pcbExL3.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL5
            // 
            this.pcbExL5.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL5.BackgroundImage")));
            this.pcbExL5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL5.Location = new System.Drawing.Point(349, 32);
            this.pcbExL5.Name = "pcbExL5";
            this.pcbExL5.Size = new System.Drawing.Size(67, 56);
            this.pcbExL5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL5.TabIndex = 181;
            this.pcbExL5.TabStop = false;
            this.pcbExL5.Tag = "4";
            this.pcbExL5.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // pcbExL4
            // 
            this.pcbExL4.BackColor = System.Drawing.Color.Transparent;
            this.pcbExL4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbExL4.BackgroundImage")));
            this.pcbExL4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbExL4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbExL4.Location = new System.Drawing.Point(284, 32);
            this.pcbExL4.Name = "pcbExL4";
            this.pcbExL4.Size = new System.Drawing.Size(67, 56);
            this.pcbExL4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbExL4.TabIndex = 180;
            this.pcbExL4.TabStop = false;
            this.pcbExL4.Tag = "3";
            this.pcbExL4.Click += new System.EventHandler(this.pcbExL1_Click);
            // 
            // btnBosec
            // 
            this.btnBosec.BackColor = System.Drawing.Color.Crimson;
            this.btnBosec.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnBosec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBosec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBosec.FlatAppearance.BorderSize = 0;
            this.btnBosec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBosec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBosec.ForeColor = System.Drawing.Color.White;
            this.btnBosec.ImageIndex = 4;
            this.btnBosec.Location = new System.Drawing.Point(297, 4);
            this.btnBosec.Name = "btnBosec";
            this.btnBosec.Size = new System.Drawing.Size(20, 20);
            this.btnBosec.TabIndex = 234;
            this.btnBosec.Tag = "0";
            this.btnBosec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBosec.UseVisualStyleBackColor = false;
            this.btnBosec.Visible = false;
            this.btnBosec.Click += new System.EventHandler(this.btnBosec_Click);
            // 
            // ucTerminaliPrg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlExp);
            this.Controls.Add(this.pnlMainBoard);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucTerminaliPrg";
            this.Size = new System.Drawing.Size(1133, 795);
            this.Load += new System.EventHandler(this.ucTerminaliPrg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudVericationOffTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVericationChekTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndurance)).EndInit();
            this.pnlGeneral.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop1)).EndInit();
            this.pnlType.ResumeLayout(false);
            this.pnlMode.ResumeLayout(false);
            this.pnlCmdMode.ResumeLayout(false);
            this.pnlTerminalCommands.ResumeLayout(false);
            this.pnlZoneStatus.ResumeLayout(false);
            this.pnlZoneStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlTermianlStatus.ResumeLayout(false);
            this.pnlTermianlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlTerminalOutput.ResumeLayout(false);
            this.pnlTerminalOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.pnlPanelStatus.ResumeLayout(false);
            this.pnlPanelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlSignalMask.ResumeLayout(false);
            this.pnlSignalAlarm.ResumeLayout(false);
            this.pnlSignalPreAlarm.ResumeLayout(false);
            this.pnlSignalRele.ResumeLayout(false);
            this.pnlSignalFaultDialler.ResumeLayout(false);
            this.pnlSignalEarlyWarning.ResumeLayout(false);
            this.pnlSignalFault.ResumeLayout(false);
            this.pnlSignalDisabled.ResumeLayout(false);
            this.pnlSignalDay.ResumeLayout(false);
            this.pnlSignalMonitor.ResumeLayout(false);
            this.pnlSignalSupervision.ResumeLayout(false);
            this.pnlSignalGasAlarm.ResumeLayout(false);
            this.pnlSignalMains.ResumeLayout(false);
            this.pnlSignalSounder.ResumeLayout(false);
            this.pnlSignalDialler.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudResetTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreAlarmTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecognizeTime)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlSplitterSoglie.ResumeLayout(false);
            this.pnlGasScale.ResumeLayout(false);
            this.pnlGasScale.PerformLayout();
            this.pnlIn.ResumeLayout(false);
            this.pnlInputTitle.ResumeLayout(false);
            this.pnlInputTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput)).EndInit();
            this.pnlInputGroups.ResumeLayout(false);
            this.pnlInputGroups.PerformLayout();
            this.pnlPreactiveMode.ResumeLayout(false);
            this.pnlOnActionID.ResumeLayout(false);
            this.pnlOffActionID.ResumeLayout(false);
            this.pnlFilterTitle.ResumeLayout(false);
            this.pnlFilterTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilter)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlOptTitle.ResumeLayout(false);
            this.pnlOptTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSuper)).EndInit();
            this.pnlUnlatching.ResumeLayout(false);
            this.pnlUnlatchingPrealarm.ResumeLayout(false);
            this.pnlNoSupervision.ResumeLayout(false);
            this.pnlEvaluateAlert.ResumeLayout(false);
            this.pnlAlertToSupervise.ResumeLayout(false);
            this.pnlShortAsActive.ResumeLayout(false);
            this.pnlDetectMissing.ResumeLayout(false);
            this.pnlDetectCallPoint.ResumeLayout(false);
            this.pnlSwapAlarm.ResumeLayout(false);
            this.pnlCorrelationTypeB.ResumeLayout(false);
            this.pnlResetMonitor.ResumeLayout(false);
            this.pnlGasOption.ResumeLayout(false);
            this.pnlGasOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlGas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).EndInit();
            this.pnlOutTitle.ResumeLayout(false);
            this.pnlOutTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlRepeatitionOutput.ResumeLayout(false);
            this.pnlOutputGroups.ResumeLayout(false);
            this.pnlOutputGroups.PerformLayout();
            this.pnlSigForStdby.ResumeLayout(false);
            this.pnlSigForEW.ResumeLayout(false);
            this.pnlSigForPreal.ResumeLayout(false);
            this.pnlSigForAll.ResumeLayout(false);
            this.pnlOutadvTitle.ResumeLayout(false);
            this.pnlOutadvTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlListActivation.ResumeLayout(false);
            this.pnlOutDisableMode.ResumeLayout(false);
            this.pnlDelay.ResumeLayout(false);
            this.pnlTacitabile.ResumeLayout(false);
            this.pnlOutputLatched.ResumeLayout(false);
            this.pnlInverted.ResumeLayout(false);
            this.pnlLogOutActivation.ResumeLayout(false);
            this.pnlOutNoSupervision.ResumeLayout(false);
            this.pnlNoPullUp.ResumeLayout(false);
            this.pnlEndurance.ResumeLayout(false);
            this.pnlAudioZone.ResumeLayout(false);
            this.pnlIntermittenze.ResumeLayout(false);
            this.pnlMainBoard.ResumeLayout(false);
            this.pnlMainBoard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbA1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL3)).EndInit();
            this.pnlExp.ResumeLayout(false);
            this.pnlExp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
