namespace PanelAnchise {
    public partial class ucLanCcom {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLanCcom));
            lblWebServerSetting.Size = new System.Drawing.Size(128, 18);
            lblWebServerSetting.TabIndex = 14;
            lblWebServerSetting.Tag = "0";
            lblWebServerSetting.Text = "_Server Settings";
            lblWebServerSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox7
            // 
            pictureBox7.Image = PanelAnchise.Properties.Resources.splitter__settings;
            pictureBox7.Location = new System.Drawing.Point(27, 7);
            pictureBox7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new System.Drawing.Size(291, 20);
            pictureBox7.TabIndex = 195;
            pictureBox7.TabStop = false;
            // 
            // btnAdvServer
            // 
            btnAdvServer.BackColor = System.Drawing.Color.Transparent;
            btnAdvServer.BackgroundImage = PanelAnchise.Properties.Resources.splitter__settings_closed;
            btnAdvServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAdvServer.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdvServer.FlatAppearance.BorderSize = 0;
            btnAdvServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdvServer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAdvServer.ForeColor = System.Drawing.Color.White;
            btnAdvServer.ImageIndex = 4;
            btnAdvServer.Location = new System.Drawing.Point(3, 7);
            btnAdvServer.Margin = new System.Windows.Forms.Padding(0);
            btnAdvServer.Name = "btnAdvServer";
            btnAdvServer.Size = new System.Drawing.Size(20, 20);
            btnAdvServer.TabIndex = 194;
            btnAdvServer.Tag = "_server";
            btnAdvServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnAdvServer.UseVisualStyleBackColor = false;
            btnAdvServer.Click += btnAdvancedView1_Click;
            // 
            // pnlServer
            // 
            pnlServer.BackColor = System.Drawing.Color.Transparent;
            pnlServer.Controls.Add(lblVersionFrom);
            pnlServer.Controls.Add(ckbAbilitaServer);
            pnlServer.Controls.Add(lblAbilitaServer);
            pnlServer.Controls.Add(txtServerUser);
            pnlServer.Controls.Add(lblServerPass);
            pnlServer.Controls.Add(lblServerUser);
            pnlServer.Controls.Add(txtServerPass);
            pnlServer.Location = new System.Drawing.Point(407, 550);
            pnlServer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlServer.Name = "pnlServer";
            pnlServer.Size = new System.Drawing.Size(318, 80);
            pnlServer.TabIndex = 213;
            pnlServer.Visible = false;
            // 
            // lblVersionFrom
            // 
            lblVersionFrom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVersionFrom.ForeColor = System.Drawing.Color.Crimson;
            lblVersionFrom.Location = new System.Drawing.Point(0, 3);
            lblVersionFrom.Name = "lblVersionFrom";
            lblVersionFrom.Size = new System.Drawing.Size(165, 15);
            lblVersionFrom.TabIndex = 172;
            lblVersionFrom.Text = "_from version f.w. 2.0.6";
            lblVersionFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbAbilitaServer
            // 
            ckbAbilitaServer.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAbilitaServer.ForeColor = System.Drawing.Color.Transparent;
            ckbAbilitaServer.Location = new System.Drawing.Point(131, 12);
            ckbAbilitaServer.Name = "ckbAbilitaServer";
            ckbAbilitaServer.Size = new System.Drawing.Size(22, 30);
            ckbAbilitaServer.Style = (MetroFramework.MetroColorStyle)15;
            ckbAbilitaServer.TabIndex = 171;
            ckbAbilitaServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAbilitaServer.UseCustomBackColor = true;
            ckbAbilitaServer.UseCustomForeColor = true;
            ckbAbilitaServer.UseSelectable = true;
            ckbAbilitaServer.CheckedChanged += ckbAbilitaServer_CheckedChanged;
            // 
            // lblAbilitaServer
            // 
            lblAbilitaServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAbilitaServer.ForeColor = System.Drawing.Color.DimGray;
            lblAbilitaServer.Location = new System.Drawing.Point(150, 10);
            lblAbilitaServer.Name = "lblAbilitaServer";
            lblAbilitaServer.Size = new System.Drawing.Size(141, 32);
            lblAbilitaServer.TabIndex = 170;
            lblAbilitaServer.Text = "_Abilita";
            lblAbilitaServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtServerUser
            // 
            txtServerUser.Font = new System.Drawing.Font("Arial", 10F);
            txtServerUser.ForeColor = System.Drawing.Color.DimGray;
            txtServerUser.Location = new System.Drawing.Point(137, 8);
            txtServerUser.Name = "txtServerUser";
            txtServerUser.Size = new System.Drawing.Size(152, 23);
            txtServerUser.TabIndex = 32;
            txtServerUser.Visible = false;
            // 
            // lblServerPass
            // 
            lblServerPass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblServerPass.ForeColor = System.Drawing.Color.DimGray;
            lblServerPass.Location = new System.Drawing.Point(3, 40);
            lblServerPass.Name = "lblServerPass";
            lblServerPass.Size = new System.Drawing.Size(128, 32);
            lblServerPass.TabIndex = 42;
            lblServerPass.Text = "Password";
            lblServerPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblServerPass.Visible = false;
            // 
            // lblServerUser
            // 
            lblServerUser.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblServerUser.ForeColor = System.Drawing.Color.DimGray;
            lblServerUser.Location = new System.Drawing.Point(3, 3);
            lblServerUser.Name = "lblServerUser";
            lblServerUser.Size = new System.Drawing.Size(128, 32);
            lblServerUser.TabIndex = 41;
            lblServerUser.Text = "User ID";
            lblServerUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblServerUser.Visible = false;
            // 
            // txtServerPass
            // 
            txtServerPass.Font = new System.Drawing.Font("Arial", 10F);
            txtServerPass.ForeColor = System.Drawing.Color.DimGray;
            txtServerPass.Location = new System.Drawing.Point(137, 45);
            txtServerPass.Name = "txtServerPass";
            txtServerPass.Size = new System.Drawing.Size(152, 23);
            txtServerPass.TabIndex = 33;
            txtServerPass.Visible = false;
            // 
            // pnlSplitterEspa
            // 
            pnlSplitterEspa.Controls.Add(lblEspaSetting);
            pnlSplitterEspa.Controls.Add(pictureBox8);
            pnlSplitterEspa.Controls.Add(btnAdvEspa);
            pnlSplitterEspa.Location = new System.Drawing.Point(407, 633);
            pnlSplitterEspa.Name = "pnlSplitterEspa";
            pnlSplitterEspa.Size = new System.Drawing.Size(318, 35);
            pnlSplitterEspa.TabIndex = 218;
            // 
            // lblEspaSetting
            // 
            lblEspaSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblEspaSetting.AutoSize = true;
            lblEspaSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            lblEspaSetting.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblEspaSetting.ForeColor = System.Drawing.Color.Crimson;
            lblEspaSetting.Location = new System.Drawing.Point(39, 8);
            lblEspaSetting.Name = "lblEspaSetting";
            lblEspaSetting.Size = new System.Drawing.Size(149, 18);
            lblEspaSetting.TabIndex = 14;
            lblEspaSetting.Tag = "0";
            lblEspaSetting.Text = "_ESPA4444 Settings";
            lblEspaSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox8
            // 
            pictureBox8.Image = PanelAnchise.Properties.Resources.splitter__settings;
            pictureBox8.Location = new System.Drawing.Point(27, 7);
            pictureBox8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new System.Drawing.Size(291, 20);
            pictureBox8.TabIndex = 195;
            pictureBox8.TabStop = false;
            // 
            // btnAdvEspa
            // 
            btnAdvEspa.BackColor = System.Drawing.Color.Transparent;
            btnAdvEspa.BackgroundImage = PanelAnchise.Properties.Resources.splitter__settings_closed;
            btnAdvEspa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAdvEspa.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdvEspa.FlatAppearance.BorderSize = 0;
            btnAdvEspa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdvEspa.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAdvEspa.ForeColor = System.Drawing.Color.White;
            btnAdvEspa.ImageIndex = 4;
            btnAdvEspa.Location = new System.Drawing.Point(3, 7);
            btnAdvEspa.Margin = new System.Windows.Forms.Padding(0);
            btnAdvEspa.Name = "btnAdvEspa";
            btnAdvEspa.Size = new System.Drawing.Size(20, 20);
            btnAdvEspa.TabIndex = 194;
            btnAdvEspa.Tag = "_espa";
            btnAdvEspa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnAdvEspa.UseVisualStyleBackColor = false;
            btnAdvEspa.Click += btnAdvancedSerial_Click;
            // 
            // pnlEspa
            // 
            pnlEspa.BackColor = System.Drawing.Color.Transparent;
            pnlEspa.Controls.Add(ckbLangCode);
            pnlEspa.Controls.Add(lblLangCode);
            pnlEspa.Controls.Add(ckbAppendPointAddress);
            pnlEspa.Controls.Add(lblAppendPointAddress);
            pnlEspa.Controls.Add(cmbSupervisionType);
            pnlEspa.Controls.Add(lblSupervisionType);
            pnlEspa.Controls.Add(ckbDiscardEventLabel);
            pnlEspa.Controls.Add(ckbIsMaster);
            pnlEspa.Controls.Add(ckbAppendPanelLabel);
            pnlEspa.Controls.Add(ckbAppendZoneLabel);
            pnlEspa.Controls.Add(lblComm);
            pnlEspa.Controls.Add(lblDiscardEventLabel);
            pnlEspa.Controls.Add(cmbHandShake);
            pnlEspa.Controls.Add(lblDataBit);
            pnlEspa.Controls.Add(lblBaudRate);
            pnlEspa.Controls.Add(lblHandShake);
            pnlEspa.Controls.Add(lblStopBit);
            pnlEspa.Controls.Add(cmbPagerAddress);
            pnlEspa.Controls.Add(lblParita);
            pnlEspa.Controls.Add(cmbMyAddress);
            pnlEspa.Controls.Add(lblMyAddress);
            pnlEspa.Controls.Add(cmbSeriale);
            pnlEspa.Controls.Add(cmbParita);
            pnlEspa.Controls.Add(lblIsMaster);
            pnlEspa.Controls.Add(cmbStopBit);
            pnlEspa.Controls.Add(lblPagerAddress);
            pnlEspa.Controls.Add(cmbBaudRate);
            pnlEspa.Controls.Add(lblAppendZoneLabel);
            pnlEspa.Controls.Add(cmbDataBit);
            pnlEspa.Controls.Add(lblAppendPanelLabel);
            pnlEspa.Enabled = false;
            pnlEspa.Location = new System.Drawing.Point(811, 25);
            pnlEspa.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlEspa.Name = "pnlEspa";
            pnlEspa.Size = new System.Drawing.Size(318, 432);
            pnlEspa.TabIndex = 217;
            // 
            // ckbLangCode
            // 
            ckbLangCode.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbLangCode.ForeColor = System.Drawing.Color.Transparent;
            ckbLangCode.Location = new System.Drawing.Point(131, 374);
            ckbLangCode.Name = "ckbLangCode";
            ckbLangCode.Size = new System.Drawing.Size(22, 20);
            ckbLangCode.Style = (MetroFramework.MetroColorStyle)15;
            ckbLangCode.TabIndex = 178;
            ckbLangCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbLangCode.UseCustomBackColor = true;
            ckbLangCode.UseCustomForeColor = true;
            ckbLangCode.UseSelectable = true;
            // 
            // lblLangCode
            // 
            lblLangCode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblLangCode.ForeColor = System.Drawing.Color.DimGray;
            lblLangCode.Location = new System.Drawing.Point(150, 374);
            lblLangCode.Margin = new System.Windows.Forms.Padding(0);
            lblLangCode.Name = "lblLangCode";
            lblLangCode.Size = new System.Drawing.Size(165, 20);
            lblLangCode.TabIndex = 177;
            lblLangCode.Text = "_LangCode";
            lblLangCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbAppendPointAddress
            // 
            ckbAppendPointAddress.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAppendPointAddress.ForeColor = System.Drawing.Color.Transparent;
            ckbAppendPointAddress.Location = new System.Drawing.Point(131, 349);
            ckbAppendPointAddress.Name = "ckbAppendPointAddress";
            ckbAppendPointAddress.Size = new System.Drawing.Size(22, 20);
            ckbAppendPointAddress.Style = (MetroFramework.MetroColorStyle)15;
            ckbAppendPointAddress.TabIndex = 176;
            ckbAppendPointAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAppendPointAddress.UseCustomBackColor = true;
            ckbAppendPointAddress.UseCustomForeColor = true;
            ckbAppendPointAddress.UseSelectable = true;
            // 
            // lblAppendPointAddress
            // 
            lblAppendPointAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAppendPointAddress.ForeColor = System.Drawing.Color.DimGray;
            lblAppendPointAddress.Location = new System.Drawing.Point(150, 349);
            lblAppendPointAddress.Margin = new System.Windows.Forms.Padding(0);
            lblAppendPointAddress.Name = "lblAppendPointAddress";
            lblAppendPointAddress.Size = new System.Drawing.Size(165, 20);
            lblAppendPointAddress.TabIndex = 175;
            lblAppendPointAddress.Text = "_AppendPointAddress";
            lblAppendPointAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSupervisionType
            // 
            cmbSupervisionType.BackColor = System.Drawing.Color.White;
            cmbSupervisionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSupervisionType.Font = new System.Drawing.Font("Arial", 10F);
            cmbSupervisionType.ForeColor = System.Drawing.Color.Black;
            cmbSupervisionType.FormattingEnabled = true;
            cmbSupervisionType.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            cmbSupervisionType.Location = new System.Drawing.Point(137, 399);
            cmbSupervisionType.Name = "cmbSupervisionType";
            cmbSupervisionType.Size = new System.Drawing.Size(152, 24);
            cmbSupervisionType.TabIndex = 170;
            // 
            // lblSupervisionType
            // 
            lblSupervisionType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSupervisionType.ForeColor = System.Drawing.Color.DimGray;
            lblSupervisionType.Location = new System.Drawing.Point(3, 395);
            lblSupervisionType.Name = "lblSupervisionType";
            lblSupervisionType.Size = new System.Drawing.Size(128, 32);
            lblSupervisionType.TabIndex = 169;
            lblSupervisionType.Text = "_SupervisionType";
            lblSupervisionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbDiscardEventLabel
            // 
            ckbDiscardEventLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbDiscardEventLabel.ForeColor = System.Drawing.Color.Transparent;
            ckbDiscardEventLabel.Location = new System.Drawing.Point(131, 326);
            ckbDiscardEventLabel.Name = "ckbDiscardEventLabel";
            ckbDiscardEventLabel.Size = new System.Drawing.Size(22, 20);
            ckbDiscardEventLabel.Style = (MetroFramework.MetroColorStyle)15;
            ckbDiscardEventLabel.TabIndex = 168;
            ckbDiscardEventLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbDiscardEventLabel.UseCustomBackColor = true;
            ckbDiscardEventLabel.UseCustomForeColor = true;
            ckbDiscardEventLabel.UseSelectable = true;
            ckbDiscardEventLabel.CheckedChanged += ckbDiscardEventLabel_CheckedChanged;
            // 
            // ckbIsMaster
            // 
            ckbIsMaster.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbIsMaster.ForeColor = System.Drawing.Color.Transparent;
            ckbIsMaster.Location = new System.Drawing.Point(131, 303);
            ckbIsMaster.Name = "ckbIsMaster";
            ckbIsMaster.Size = new System.Drawing.Size(22, 20);
            ckbIsMaster.Style = (MetroFramework.MetroColorStyle)15;
            ckbIsMaster.TabIndex = 167;
            ckbIsMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbIsMaster.UseCustomBackColor = true;
            ckbIsMaster.UseCustomForeColor = true;
            ckbIsMaster.UseSelectable = true;
            // 
            // ckbAppendPanelLabel
            // 
            ckbAppendPanelLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAppendPanelLabel.ForeColor = System.Drawing.Color.Transparent;
            ckbAppendPanelLabel.Location = new System.Drawing.Point(131, 280);
            ckbAppendPanelLabel.Name = "ckbAppendPanelLabel";
            ckbAppendPanelLabel.Size = new System.Drawing.Size(22, 20);
            ckbAppendPanelLabel.Style = (MetroFramework.MetroColorStyle)15;
            ckbAppendPanelLabel.TabIndex = 166;
            ckbAppendPanelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAppendPanelLabel.UseCustomBackColor = true;
            ckbAppendPanelLabel.UseCustomForeColor = true;
            ckbAppendPanelLabel.UseSelectable = true;
            // 
            // ckbAppendZoneLabel
            // 
            ckbAppendZoneLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAppendZoneLabel.ForeColor = System.Drawing.Color.Transparent;
            ckbAppendZoneLabel.Location = new System.Drawing.Point(131, 257);
            ckbAppendZoneLabel.Name = "ckbAppendZoneLabel";
            ckbAppendZoneLabel.Size = new System.Drawing.Size(22, 20);
            ckbAppendZoneLabel.Style = (MetroFramework.MetroColorStyle)15;
            ckbAppendZoneLabel.TabIndex = 165;
            ckbAppendZoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbAppendZoneLabel.UseCustomBackColor = true;
            ckbAppendZoneLabel.UseCustomForeColor = true;
            ckbAppendZoneLabel.UseSelectable = true;
            // 
            // lblComm
            // 
            lblComm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblComm.ForeColor = System.Drawing.Color.DimGray;
            lblComm.Location = new System.Drawing.Point(3, 2);
            lblComm.Name = "lblComm";
            lblComm.Size = new System.Drawing.Size(128, 32);
            lblComm.TabIndex = 48;
            lblComm.Text = "_Port";
            lblComm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscardEventLabel
            // 
            lblDiscardEventLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDiscardEventLabel.ForeColor = System.Drawing.Color.DimGray;
            lblDiscardEventLabel.Location = new System.Drawing.Point(150, 326);
            lblDiscardEventLabel.Margin = new System.Windows.Forms.Padding(0);
            lblDiscardEventLabel.Name = "lblDiscardEventLabel";
            lblDiscardEventLabel.Size = new System.Drawing.Size(165, 20);
            lblDiscardEventLabel.TabIndex = 163;
            lblDiscardEventLabel.Text = "_DiscardEventLabel";
            lblDiscardEventLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblDiscardEventLabel.Click += lblDiscardEventLabel_Click;
            // 
            // cmbHandShake
            // 
            cmbHandShake.BackColor = System.Drawing.Color.White;
            cmbHandShake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbHandShake.Font = new System.Drawing.Font("Arial", 10F);
            cmbHandShake.ForeColor = System.Drawing.Color.Black;
            cmbHandShake.FormattingEnabled = true;
            cmbHandShake.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            cmbHandShake.Location = new System.Drawing.Point(137, 229);
            cmbHandShake.Name = "cmbHandShake";
            cmbHandShake.Size = new System.Drawing.Size(152, 24);
            cmbHandShake.TabIndex = 60;
            // 
            // lblDataBit
            // 
            lblDataBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDataBit.ForeColor = System.Drawing.Color.DimGray;
            lblDataBit.Location = new System.Drawing.Point(3, 98);
            lblDataBit.Name = "lblDataBit";
            lblDataBit.Size = new System.Drawing.Size(128, 32);
            lblDataBit.TabIndex = 22;
            lblDataBit.Text = "_Bit dati";
            lblDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBaudRate
            // 
            lblBaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBaudRate.ForeColor = System.Drawing.Color.DimGray;
            lblBaudRate.Location = new System.Drawing.Point(3, 130);
            lblBaudRate.Name = "lblBaudRate";
            lblBaudRate.Size = new System.Drawing.Size(128, 32);
            lblBaudRate.TabIndex = 21;
            lblBaudRate.Text = "_Baud rate";
            lblBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHandShake
            // 
            lblHandShake.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHandShake.ForeColor = System.Drawing.Color.DimGray;
            lblHandShake.Location = new System.Drawing.Point(3, 225);
            lblHandShake.Name = "lblHandShake";
            lblHandShake.Size = new System.Drawing.Size(128, 32);
            lblHandShake.TabIndex = 59;
            lblHandShake.Text = "_HandShake";
            lblHandShake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStopBit
            // 
            lblStopBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblStopBit.ForeColor = System.Drawing.Color.DimGray;
            lblStopBit.Location = new System.Drawing.Point(3, 66);
            lblStopBit.Name = "lblStopBit";
            lblStopBit.Size = new System.Drawing.Size(128, 32);
            lblStopBit.TabIndex = 20;
            lblStopBit.Text = "_Bit di stop";
            lblStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPagerAddress
            // 
            cmbPagerAddress.BackColor = System.Drawing.Color.White;
            cmbPagerAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPagerAddress.Font = new System.Drawing.Font("Arial", 10F);
            cmbPagerAddress.ForeColor = System.Drawing.Color.Black;
            cmbPagerAddress.FormattingEnabled = true;
            cmbPagerAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            cmbPagerAddress.Location = new System.Drawing.Point(137, 197);
            cmbPagerAddress.Name = "cmbPagerAddress";
            cmbPagerAddress.Size = new System.Drawing.Size(152, 24);
            cmbPagerAddress.TabIndex = 51;
            // 
            // lblParita
            // 
            lblParita.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblParita.ForeColor = System.Drawing.Color.DimGray;
            lblParita.Location = new System.Drawing.Point(3, 34);
            lblParita.Name = "lblParita";
            lblParita.Size = new System.Drawing.Size(128, 32);
            lblParita.TabIndex = 19;
            lblParita.Text = "_Parità";
            lblParita.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMyAddress
            // 
            cmbMyAddress.BackColor = System.Drawing.Color.White;
            cmbMyAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMyAddress.Font = new System.Drawing.Font("Arial", 10F);
            cmbMyAddress.ForeColor = System.Drawing.Color.Black;
            cmbMyAddress.FormattingEnabled = true;
            cmbMyAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            cmbMyAddress.Location = new System.Drawing.Point(137, 166);
            cmbMyAddress.Name = "cmbMyAddress";
            cmbMyAddress.Size = new System.Drawing.Size(152, 24);
            cmbMyAddress.TabIndex = 52;
            // 
            // lblMyAddress
            // 
            lblMyAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMyAddress.ForeColor = System.Drawing.Color.DimGray;
            lblMyAddress.Location = new System.Drawing.Point(3, 162);
            lblMyAddress.Name = "lblMyAddress";
            lblMyAddress.Size = new System.Drawing.Size(128, 32);
            lblMyAddress.TabIndex = 50;
            lblMyAddress.Text = "_MyAddress";
            lblMyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSeriale
            // 
            cmbSeriale.BackColor = System.Drawing.Color.White;
            cmbSeriale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSeriale.Font = new System.Drawing.Font("Arial", 10F);
            cmbSeriale.ForeColor = System.Drawing.Color.Black;
            cmbSeriale.FormattingEnabled = true;
            cmbSeriale.Location = new System.Drawing.Point(137, 6);
            cmbSeriale.Name = "cmbSeriale";
            cmbSeriale.Size = new System.Drawing.Size(152, 24);
            cmbSeriale.TabIndex = 1;
            // 
            // cmbParita
            // 
            cmbParita.BackColor = System.Drawing.Color.White;
            cmbParita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbParita.Font = new System.Drawing.Font("Arial", 10F);
            cmbParita.ForeColor = System.Drawing.Color.Black;
            cmbParita.FormattingEnabled = true;
            cmbParita.Location = new System.Drawing.Point(137, 38);
            cmbParita.Name = "cmbParita";
            cmbParita.Size = new System.Drawing.Size(152, 24);
            cmbParita.TabIndex = 23;
            // 
            // lblIsMaster
            // 
            lblIsMaster.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIsMaster.ForeColor = System.Drawing.Color.DimGray;
            lblIsMaster.Location = new System.Drawing.Point(150, 303);
            lblIsMaster.Margin = new System.Windows.Forms.Padding(0);
            lblIsMaster.Name = "lblIsMaster";
            lblIsMaster.Size = new System.Drawing.Size(165, 20);
            lblIsMaster.TabIndex = 57;
            lblIsMaster.Text = "_IsMaster";
            lblIsMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbStopBit
            // 
            cmbStopBit.BackColor = System.Drawing.Color.White;
            cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStopBit.Font = new System.Drawing.Font("Arial", 10F);
            cmbStopBit.ForeColor = System.Drawing.Color.Black;
            cmbStopBit.FormattingEnabled = true;
            cmbStopBit.Location = new System.Drawing.Point(137, 70);
            cmbStopBit.Name = "cmbStopBit";
            cmbStopBit.Size = new System.Drawing.Size(152, 24);
            cmbStopBit.TabIndex = 24;
            // 
            // lblPagerAddress
            // 
            lblPagerAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPagerAddress.ForeColor = System.Drawing.Color.DimGray;
            lblPagerAddress.Location = new System.Drawing.Point(3, 193);
            lblPagerAddress.Name = "lblPagerAddress";
            lblPagerAddress.Size = new System.Drawing.Size(128, 32);
            lblPagerAddress.TabIndex = 49;
            lblPagerAddress.Text = "_PagerAddress";
            lblPagerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBaudRate
            // 
            cmbBaudRate.BackColor = System.Drawing.Color.White;
            cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBaudRate.Font = new System.Drawing.Font("Arial", 10F);
            cmbBaudRate.ForeColor = System.Drawing.Color.Black;
            cmbBaudRate.FormattingEnabled = true;
            cmbBaudRate.Location = new System.Drawing.Point(137, 134);
            cmbBaudRate.Name = "cmbBaudRate";
            cmbBaudRate.Size = new System.Drawing.Size(152, 24);
            cmbBaudRate.TabIndex = 25;
            // 
            // lblAppendZoneLabel
            // 
            lblAppendZoneLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAppendZoneLabel.ForeColor = System.Drawing.Color.DimGray;
            lblAppendZoneLabel.Location = new System.Drawing.Point(150, 257);
            lblAppendZoneLabel.Margin = new System.Windows.Forms.Padding(0);
            lblAppendZoneLabel.Name = "lblAppendZoneLabel";
            lblAppendZoneLabel.Size = new System.Drawing.Size(165, 20);
            lblAppendZoneLabel.TabIndex = 54;
            lblAppendZoneLabel.Text = "_AppendZoneLabel";
            lblAppendZoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDataBit
            // 
            cmbDataBit.BackColor = System.Drawing.Color.White;
            cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDataBit.Font = new System.Drawing.Font("Arial", 10F);
            cmbDataBit.ForeColor = System.Drawing.Color.Black;
            cmbDataBit.FormattingEnabled = true;
            cmbDataBit.Items.AddRange(new object[] { "5", "6", "7", "8" });
            cmbDataBit.Location = new System.Drawing.Point(137, 102);
            cmbDataBit.Name = "cmbDataBit";
            cmbDataBit.Size = new System.Drawing.Size(152, 24);
            cmbDataBit.TabIndex = 26;
            // 
            // lblAppendPanelLabel
            // 
            lblAppendPanelLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAppendPanelLabel.ForeColor = System.Drawing.Color.DimGray;
            lblAppendPanelLabel.Location = new System.Drawing.Point(150, 280);
            lblAppendPanelLabel.Margin = new System.Windows.Forms.Padding(0);
            lblAppendPanelLabel.Name = "lblAppendPanelLabel";
            lblAppendPanelLabel.Size = new System.Drawing.Size(165, 20);
            lblAppendPanelLabel.TabIndex = 53;
            lblAppendPanelLabel.Text = "_AppendPanelLabel";
            lblAppendPanelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSplitter485InGroups
            // 
            pnlSplitter485InGroups.Controls.Add(lbl485InGroups);
            pnlSplitter485InGroups.Controls.Add(pictureBox9);
            pnlSplitter485InGroups.Controls.Add(btnAdv485InGroups);
            pnlSplitter485InGroups.Location = new System.Drawing.Point(811, 460);
            pnlSplitter485InGroups.Name = "pnlSplitter485InGroups";
            pnlSplitter485InGroups.Size = new System.Drawing.Size(318, 35);
            pnlSplitter485InGroups.TabIndex = 219;
            // 
            // lbl485InGroups
            // 
            lbl485InGroups.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lbl485InGroups.AutoSize = true;
            lbl485InGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            lbl485InGroups.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lbl485InGroups.ForeColor = System.Drawing.Color.Crimson;
            lbl485InGroups.Location = new System.Drawing.Point(39, 8);
            lbl485InGroups.Name = "lbl485InGroups";
            lbl485InGroups.Size = new System.Drawing.Size(106, 18);
            lbl485InGroups.TabIndex = 14;
            lbl485InGroups.Tag = "0";
            lbl485InGroups.Text = "_485InGroups";
            lbl485InGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox9
            // 
            pictureBox9.Image = PanelAnchise.Properties.Resources.splitter__settings;
            pictureBox9.Location = new System.Drawing.Point(27, 7);
            pictureBox9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new System.Drawing.Size(291, 20);
            pictureBox9.TabIndex = 195;
            pictureBox9.TabStop = false;
            // 
            // btnAdv485InGroups
            // 
            btnAdv485InGroups.BackColor = System.Drawing.Color.Transparent;
            btnAdv485InGroups.BackgroundImage = PanelAnchise.Properties.Resources.splitter__settings_closed;
            btnAdv485InGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAdv485InGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdv485InGroups.FlatAppearance.BorderSize = 0;
            btnAdv485InGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdv485InGroups.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAdv485InGroups.ForeColor = System.Drawing.Color.White;
            btnAdv485InGroups.ImageIndex = 4;
            btnAdv485InGroups.Location = new System.Drawing.Point(3, 7);
            btnAdv485InGroups.Margin = new System.Windows.Forms.Padding(0);
            btnAdv485InGroups.Name = "btnAdv485InGroups";
            btnAdv485InGroups.Size = new System.Drawing.Size(20, 20);
            btnAdv485InGroups.TabIndex = 194;
            btnAdv485InGroups.Tag = "_485InGroups";
            btnAdv485InGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnAdv485InGroups.UseVisualStyleBackColor = false;
            btnAdv485InGroups.Click += btnAdvancedSerial_Click;
            // 
            // pnl485InGroups
            // 
            pnl485InGroups.AutoScroll = true;
            pnl485InGroups.Controls.Add(btnViewOutG6);
            pnl485InGroups.Controls.Add(btnViewOutG5);
            pnl485InGroups.Controls.Add(btnViewOutG4);
            pnl485InGroups.Controls.Add(btnViewOutG3);
            pnl485InGroups.Controls.Add(btnViewOutG2);
            pnl485InGroups.Controls.Add(btnViewOutG);
            pnl485InGroups.Controls.Add(btnViewInG4);
            pnl485InGroups.Controls.Add(btnViewInG3);
            pnl485InGroups.Controls.Add(btnViewInG2);
            pnl485InGroups.Controls.Add(btnViewInG);
            pnl485InGroups.Controls.Add(btn485Down);
            pnl485InGroups.Controls.Add(btn485Up);
            pnl485InGroups.Controls.Add(lbl485);
            pnl485InGroups.Controls.Add(lblCurrent);
            pnl485InGroups.Controls.Add(lblNum485);
            pnl485InGroups.Controls.Add(nudNum485);
            pnl485InGroups.Controls.Add(btnGroupOut6);
            pnl485InGroups.Controls.Add(txtResetOutGroups);
            pnl485InGroups.Controls.Add(lblResetOutGroups);
            pnl485InGroups.Controls.Add(btnGroupOut5);
            pnl485InGroups.Controls.Add(txtFaultOutGroups);
            pnl485InGroups.Controls.Add(lblFaultOutGroups);
            pnl485InGroups.Controls.Add(btnGroupOut4);
            pnl485InGroups.Controls.Add(txtDialerOnOutGroups);
            pnl485InGroups.Controls.Add(lblDialerOnOutGroups);
            pnl485InGroups.Controls.Add(btnGroupOut3);
            pnl485InGroups.Controls.Add(txtOffDialerOutGroups);
            pnl485InGroups.Controls.Add(lblOffDialerOutGroups);
            pnl485InGroups.Controls.Add(btnGroupOut2);
            pnl485InGroups.Controls.Add(txtSilenceOutGroups);
            pnl485InGroups.Controls.Add(lblSilenceOutGroups);
            pnl485InGroups.Controls.Add(btnGroupOut);
            pnl485InGroups.Controls.Add(txtExtinguishmentOutGroups);
            pnl485InGroups.Controls.Add(lblExtinguishmentOutGroups);
            pnl485InGroups.Controls.Add(pnlOutTitle);
            pnl485InGroups.Controls.Add(lblTestDialerInGroups);
            pnl485InGroups.Controls.Add(btnGroupIn4);
            pnl485InGroups.Controls.Add(txtTestDialerInGroups);
            pnl485InGroups.Controls.Add(lblResetInGroups);
            pnl485InGroups.Controls.Add(btnGroupIn3);
            pnl485InGroups.Controls.Add(txtResetInGroups);
            pnl485InGroups.Controls.Add(lblOffDIalerInGroups);
            pnl485InGroups.Controls.Add(btnGroupIn2);
            pnl485InGroups.Controls.Add(txtOffDIalerInGroups);
            pnl485InGroups.Controls.Add(lblSilenceInGroups);
            pnl485InGroups.Controls.Add(btnGroupIn);
            pnl485InGroups.Controls.Add(txtSilenceInGroups);
            pnl485InGroups.Controls.Add(pnlInputTitle);
            pnl485InGroups.Enabled = false;
            pnl485InGroups.Location = new System.Drawing.Point(1135, 28);
            pnl485InGroups.Name = "pnl485InGroups";
            pnl485InGroups.Size = new System.Drawing.Size(353, 388);
            pnl485InGroups.TabIndex = 220;
            // 
            // btnViewOutG6
            // 
            btnViewOutG6.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG6.FlatAppearance.BorderSize = 0;
            btnViewOutG6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG6.ForeColor = System.Drawing.Color.White;
            btnViewOutG6.ImageIndex = 0;
            btnViewOutG6.ImageList = imageList1;
            btnViewOutG6.Location = new System.Drawing.Point(291, 354);
            btnViewOutG6.Name = "btnViewOutG6";
            btnViewOutG6.Size = new System.Drawing.Size(24, 24);
            btnViewOutG6.TabIndex = 247;
            btnViewOutG6.Tag = "10";
            btnViewOutG6.UseVisualStyleBackColor = false;
            btnViewOutG6.Visible = false;
            btnViewOutG6.Click += btnGroupIn_Click;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "group_no_select.gif");
            imageList1.Images.SetKeyName(1, "group_select_1.gif");
            imageList1.Images.SetKeyName(2, "group_select_multi.gif");
            imageList1.Images.SetKeyName(3, "zone-01.png");
            // 
            // btnViewOutG5
            // 
            btnViewOutG5.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG5.FlatAppearance.BorderSize = 0;
            btnViewOutG5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG5.ForeColor = System.Drawing.Color.White;
            btnViewOutG5.ImageIndex = 0;
            btnViewOutG5.ImageList = imageList1;
            btnViewOutG5.Location = new System.Drawing.Point(291, 327);
            btnViewOutG5.Name = "btnViewOutG5";
            btnViewOutG5.Size = new System.Drawing.Size(24, 24);
            btnViewOutG5.TabIndex = 243;
            btnViewOutG5.Tag = "9";
            btnViewOutG5.UseVisualStyleBackColor = false;
            btnViewOutG5.Visible = false;
            btnViewOutG5.Click += btnGroupIn_Click;
            // 
            // btnViewOutG4
            // 
            btnViewOutG4.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG4.FlatAppearance.BorderSize = 0;
            btnViewOutG4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG4.ForeColor = System.Drawing.Color.White;
            btnViewOutG4.ImageIndex = 0;
            btnViewOutG4.ImageList = imageList1;
            btnViewOutG4.Location = new System.Drawing.Point(291, 301);
            btnViewOutG4.Name = "btnViewOutG4";
            btnViewOutG4.Size = new System.Drawing.Size(24, 24);
            btnViewOutG4.TabIndex = 239;
            btnViewOutG4.Tag = "8";
            btnViewOutG4.UseVisualStyleBackColor = false;
            btnViewOutG4.Visible = false;
            btnViewOutG4.Click += btnGroupIn_Click;
            // 
            // btnViewOutG3
            // 
            btnViewOutG3.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG3.FlatAppearance.BorderSize = 0;
            btnViewOutG3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG3.ForeColor = System.Drawing.Color.White;
            btnViewOutG3.ImageIndex = 0;
            btnViewOutG3.ImageList = imageList1;
            btnViewOutG3.Location = new System.Drawing.Point(291, 275);
            btnViewOutG3.Name = "btnViewOutG3";
            btnViewOutG3.Size = new System.Drawing.Size(24, 24);
            btnViewOutG3.TabIndex = 235;
            btnViewOutG3.Tag = "7";
            btnViewOutG3.UseVisualStyleBackColor = false;
            btnViewOutG3.Visible = false;
            btnViewOutG3.Click += btnGroupIn_Click;
            // 
            // btnViewOutG2
            // 
            btnViewOutG2.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG2.FlatAppearance.BorderSize = 0;
            btnViewOutG2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG2.ForeColor = System.Drawing.Color.White;
            btnViewOutG2.ImageIndex = 0;
            btnViewOutG2.ImageList = imageList1;
            btnViewOutG2.Location = new System.Drawing.Point(291, 249);
            btnViewOutG2.Name = "btnViewOutG2";
            btnViewOutG2.Size = new System.Drawing.Size(24, 24);
            btnViewOutG2.TabIndex = 231;
            btnViewOutG2.Tag = "6";
            btnViewOutG2.UseVisualStyleBackColor = false;
            btnViewOutG2.Visible = false;
            btnViewOutG2.Click += btnGroupIn_Click;
            // 
            // btnViewOutG
            // 
            btnViewOutG.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG.FlatAppearance.BorderSize = 0;
            btnViewOutG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG.ForeColor = System.Drawing.Color.White;
            btnViewOutG.ImageIndex = 0;
            btnViewOutG.ImageList = imageList1;
            btnViewOutG.Location = new System.Drawing.Point(291, 222);
            btnViewOutG.Name = "btnViewOutG";
            btnViewOutG.Size = new System.Drawing.Size(24, 24);
            btnViewOutG.TabIndex = 227;
            btnViewOutG.Tag = "5";
            btnViewOutG.UseVisualStyleBackColor = false;
            btnViewOutG.Visible = false;
            btnViewOutG.Click += btnGroupIn_Click;
            // 
            // btnViewInG4
            // 
            btnViewInG4.BackColor = System.Drawing.Color.YellowGreen;
            btnViewInG4.FlatAppearance.BorderSize = 0;
            btnViewInG4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewInG4.ForeColor = System.Drawing.Color.DimGray;
            btnViewInG4.ImageIndex = 0;
            btnViewInG4.ImageList = imageList1;
            btnViewInG4.Location = new System.Drawing.Point(291, 155);
            btnViewInG4.Name = "btnViewInG4";
            btnViewInG4.Size = new System.Drawing.Size(24, 24);
            btnViewInG4.TabIndex = 222;
            btnViewInG4.Tag = "4";
            btnViewInG4.UseVisualStyleBackColor = false;
            btnViewInG4.Visible = false;
            btnViewInG4.Click += btnGroupIn_Click;
            // 
            // btnViewInG3
            // 
            btnViewInG3.BackColor = System.Drawing.Color.YellowGreen;
            btnViewInG3.FlatAppearance.BorderSize = 0;
            btnViewInG3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewInG3.ForeColor = System.Drawing.Color.DimGray;
            btnViewInG3.ImageIndex = 0;
            btnViewInG3.ImageList = imageList1;
            btnViewInG3.Location = new System.Drawing.Point(291, 129);
            btnViewInG3.Name = "btnViewInG3";
            btnViewInG3.Size = new System.Drawing.Size(24, 24);
            btnViewInG3.TabIndex = 218;
            btnViewInG3.Tag = "3";
            btnViewInG3.UseVisualStyleBackColor = false;
            btnViewInG3.Visible = false;
            btnViewInG3.Click += btnGroupIn_Click;
            // 
            // btnViewInG2
            // 
            btnViewInG2.BackColor = System.Drawing.Color.YellowGreen;
            btnViewInG2.FlatAppearance.BorderSize = 0;
            btnViewInG2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewInG2.ForeColor = System.Drawing.Color.DimGray;
            btnViewInG2.ImageIndex = 0;
            btnViewInG2.ImageList = imageList1;
            btnViewInG2.Location = new System.Drawing.Point(291, 101);
            btnViewInG2.Name = "btnViewInG2";
            btnViewInG2.Size = new System.Drawing.Size(24, 24);
            btnViewInG2.TabIndex = 214;
            btnViewInG2.Tag = "2";
            btnViewInG2.UseVisualStyleBackColor = false;
            btnViewInG2.Visible = false;
            btnViewInG2.Click += btnGroupIn_Click;
            // 
            // btnViewInG
            // 
            btnViewInG.BackColor = System.Drawing.Color.YellowGreen;
            btnViewInG.FlatAppearance.BorderSize = 0;
            btnViewInG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewInG.ForeColor = System.Drawing.Color.DimGray;
            btnViewInG.ImageIndex = 0;
            btnViewInG.ImageList = imageList1;
            btnViewInG.Location = new System.Drawing.Point(291, 74);
            btnViewInG.Name = "btnViewInG";
            btnViewInG.Size = new System.Drawing.Size(24, 24);
            btnViewInG.TabIndex = 210;
            btnViewInG.Tag = "1";
            btnViewInG.UseVisualStyleBackColor = false;
            btnViewInG.Visible = false;
            btnViewInG.Click += btnGroupIn_Click;
            // 
            // btn485Down
            // 
            btn485Down.BackColor = System.Drawing.Color.Transparent;
            btn485Down.BackgroundImage = PanelAnchise.Properties.Resources.splitter__settings_closed_Sx;
            btn485Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btn485Down.Cursor = System.Windows.Forms.Cursors.Hand;
            btn485Down.FlatAppearance.BorderSize = 0;
            btn485Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn485Down.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btn485Down.ForeColor = System.Drawing.Color.White;
            btn485Down.ImageIndex = 4;
            btn485Down.Location = new System.Drawing.Point(179, 44);
            btn485Down.Margin = new System.Windows.Forms.Padding(0);
            btn485Down.Name = "btn485Down";
            btn485Down.Size = new System.Drawing.Size(20, 20);
            btn485Down.TabIndex = 253;
            btn485Down.Tag = "_Back";
            btn485Down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btn485Down.UseVisualStyleBackColor = false;
            btn485Down.Visible = false;
            // 
            // btn485Up
            // 
            btn485Up.BackColor = System.Drawing.Color.Transparent;
            btn485Up.BackgroundImage = PanelAnchise.Properties.Resources.splitter__settings_closed;
            btn485Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btn485Up.Cursor = System.Windows.Forms.Cursors.Hand;
            btn485Up.FlatAppearance.BorderSize = 0;
            btn485Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn485Up.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btn485Up.ForeColor = System.Drawing.Color.White;
            btn485Up.ImageIndex = 4;
            btn485Up.Location = new System.Drawing.Point(293, 44);
            btn485Up.Margin = new System.Windows.Forms.Padding(0);
            btn485Up.Name = "btn485Up";
            btn485Up.Size = new System.Drawing.Size(20, 20);
            btn485Up.TabIndex = 252;
            btn485Up.Tag = "_485InGroups";
            btn485Up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btn485Up.UseVisualStyleBackColor = false;
            btn485Up.Visible = false;
            // 
            // lbl485
            // 
            lbl485.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lbl485.AutoSize = true;
            lbl485.Cursor = System.Windows.Forms.Cursors.Hand;
            lbl485.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lbl485.ForeColor = System.Drawing.Color.Crimson;
            lbl485.Location = new System.Drawing.Point(276, 45);
            lbl485.Name = "lbl485";
            lbl485.Size = new System.Drawing.Size(16, 18);
            lbl485.TabIndex = 251;
            lbl485.Tag = "0";
            lbl485.Text = "1";
            lbl485.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl485.Visible = false;
            // 
            // lblCurrent
            // 
            lblCurrent.Font = new System.Drawing.Font("Arial", 9F);
            lblCurrent.ForeColor = System.Drawing.Color.DimGray;
            lblCurrent.Location = new System.Drawing.Point(202, 39);
            lblCurrent.Name = "lblCurrent";
            lblCurrent.Size = new System.Drawing.Size(60, 30);
            lblCurrent.TabIndex = 250;
            lblCurrent.Text = "_Current";
            lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCurrent.Visible = false;
            // 
            // lblNum485
            // 
            lblNum485.Font = new System.Drawing.Font("Arial", 9F);
            lblNum485.ForeColor = System.Drawing.Color.DimGray;
            lblNum485.Location = new System.Drawing.Point(4, 39);
            lblNum485.Name = "lblNum485";
            lblNum485.Size = new System.Drawing.Size(81, 30);
            lblNum485.TabIndex = 249;
            lblNum485.Text = "_Num485";
            lblNum485.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblNum485.Visible = false;
            // 
            // nudNum485
            // 
            nudNum485.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            nudNum485.ForeColor = System.Drawing.Color.DimGray;
            nudNum485.Location = new System.Drawing.Point(93, 45);
            nudNum485.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            nudNum485.Name = "nudNum485";
            nudNum485.Size = new System.Drawing.Size(75, 21);
            nudNum485.TabIndex = 248;
            nudNum485.Visible = false;
            // 
            // btnGroupOut6
            // 
            btnGroupOut6.BackColor = System.Drawing.Color.Crimson;
            btnGroupOut6.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnGroupOut6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnGroupOut6.FlatAppearance.BorderSize = 0;
            btnGroupOut6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGroupOut6.ForeColor = System.Drawing.Color.White;
            btnGroupOut6.Location = new System.Drawing.Point(293, 356);
            btnGroupOut6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnGroupOut6.Name = "btnGroupOut6";
            btnGroupOut6.Size = new System.Drawing.Size(20, 20);
            btnGroupOut6.TabIndex = 246;
            btnGroupOut6.Tag = "10";
            btnGroupOut6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnGroupOut6.UseVisualStyleBackColor = false;
            btnGroupOut6.Click += btnGroupIn_Click;
            // 
            // txtResetOutGroups
            // 
            txtResetOutGroups.BackColor = System.Drawing.Color.White;
            txtResetOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtResetOutGroups.Enabled = false;
            txtResetOutGroups.Font = new System.Drawing.Font("Arial", 11F);
            txtResetOutGroups.ForeColor = System.Drawing.Color.DimGray;
            txtResetOutGroups.Location = new System.Drawing.Point(204, 354);
            txtResetOutGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtResetOutGroups.Name = "txtResetOutGroups";
            txtResetOutGroups.Size = new System.Drawing.Size(111, 24);
            txtResetOutGroups.TabIndex = 244;
            // 
            // lblResetOutGroups
            // 
            lblResetOutGroups.Font = new System.Drawing.Font("Arial", 9F);
            lblResetOutGroups.ForeColor = System.Drawing.Color.DimGray;
            lblResetOutGroups.Location = new System.Drawing.Point(6, 352);
            lblResetOutGroups.Name = "lblResetOutGroups";
            lblResetOutGroups.Size = new System.Drawing.Size(175, 30);
            lblResetOutGroups.TabIndex = 245;
            lblResetOutGroups.Text = "_ResetOutGroups";
            lblResetOutGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGroupOut5
            // 
            btnGroupOut5.BackColor = System.Drawing.Color.Crimson;
            btnGroupOut5.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnGroupOut5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnGroupOut5.FlatAppearance.BorderSize = 0;
            btnGroupOut5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGroupOut5.ForeColor = System.Drawing.Color.White;
            btnGroupOut5.Location = new System.Drawing.Point(293, 329);
            btnGroupOut5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnGroupOut5.Name = "btnGroupOut5";
            btnGroupOut5.Size = new System.Drawing.Size(20, 20);
            btnGroupOut5.TabIndex = 242;
            btnGroupOut5.Tag = "9";
            btnGroupOut5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnGroupOut5.UseVisualStyleBackColor = false;
            btnGroupOut5.Click += btnGroupIn_Click;
            // 
            // txtFaultOutGroups
            // 
            txtFaultOutGroups.BackColor = System.Drawing.Color.White;
            txtFaultOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtFaultOutGroups.Enabled = false;
            txtFaultOutGroups.Font = new System.Drawing.Font("Arial", 11F);
            txtFaultOutGroups.ForeColor = System.Drawing.Color.DimGray;
            txtFaultOutGroups.Location = new System.Drawing.Point(204, 327);
            txtFaultOutGroups.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtFaultOutGroups.Name = "txtFaultOutGroups";
            txtFaultOutGroups.Size = new System.Drawing.Size(111, 24);
            txtFaultOutGroups.TabIndex = 240;
            // 
            // lblFaultOutGroups
            // 
            lblFaultOutGroups.Font = new System.Drawing.Font("Arial", 9F);
            lblFaultOutGroups.ForeColor = System.Drawing.Color.DimGray;
            lblFaultOutGroups.Location = new System.Drawing.Point(6, 325);
            lblFaultOutGroups.Name = "lblFaultOutGroups";
            lblFaultOutGroups.Size = new System.Drawing.Size(175, 30);
            lblFaultOutGroups.TabIndex = 241;
            lblFaultOutGroups.Text = "_FaultOutGroups";
            lblFaultOutGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGroupOut4
            // 
            btnGroupOut4.BackColor = System.Drawing.Color.Crimson;
            btnGroupOut4.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnGroupOut4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnGroupOut4.FlatAppearance.BorderSize = 0;
            btnGroupOut4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGroupOut4.ForeColor = System.Drawing.Color.White;
            btnGroupOut4.Location = new System.Drawing.Point(293, 303);
            btnGroupOut4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnGroupOut4.Name = "btnGroupOut4";
            btnGroupOut4.Size = new System.Drawing.Size(20, 20);
            btnGroupOut4.TabIndex = 238;
            btnGroupOut4.Tag = "8";
            btnGroupOut4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnGroupOut4.UseVisualStyleBackColor = false;
            btnGroupOut4.Click += btnGroupIn_Click;
            // 
            // txtDialerOnOutGroups
            // 
            txtDialerOnOutGroups.BackColor = System.Drawing.Color.White;
            txtDialerOnOutGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDialerOnOutGroups.Enabled = false;
            txtDialerOnOutGroups.Font = new System.Drawing.Font("Arial", 11F);
        }
    }
}
