namespace PanelAnchise
{
    public partial class ucTerminaliPrg : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTerminaliPrg));
            lblNoGasScale.ForeColor = System.Drawing.Color.DimGray;
            lblNoGasScale.Location = new System.Drawing.Point(139, 5);
            lblNoGasScale.Name = "lblNoGasScale";
            lblNoGasScale.Size = new System.Drawing.Size(83, 19);
            lblNoGasScale.TabIndex = 95;
            lblNoGasScale.Text = "_ppm";
            lblNoGasScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ckbGasScale.AutoSize = true;
            ckbGasScale.Checked = true;
            ckbGasScale.Location = new System.Drawing.Point(3, 7);
            ckbGasScale.Name = "ckbGasScale";
            ckbGasScale.Size = new System.Drawing.Size(14, 13);
            ckbGasScale.TabIndex = 94;
            ckbGasScale.TabStop = true;
            ckbGasScale.UseVisualStyleBackColor = true;
            ckbGasScale.CheckedChanged += new System.EventHandler(ckbGasScale_CheckedChanged);
            lblGasScale.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblGasScale.ForeColor = System.Drawing.Color.DimGray;
            lblGasScale.Location = new System.Drawing.Point(20, 5);
            lblGasScale.Name = "lblGasScale";
            lblGasScale.Size = new System.Drawing.Size(83, 19);
            lblGasScale.TabIndex = 92;
            lblGasScale.Text = "_mA";
            lblGasScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnRealtime.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            btnRealtime.BackColor = System.Drawing.Color.Crimson;
            btnRealtime.BackgroundImage = Properties.Resources.button_update_WH;
            btnRealtime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnRealtime.FlatAppearance.BorderSize = 0;
            btnRealtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRealtime.ForeColor = System.Drawing.Color.DimGray;
            btnRealtime.Location = new System.Drawing.Point(85, 4);
            btnRealtime.Name = "btnRealtime";
            btnRealtime.Size = new System.Drawing.Size(21, 21);
            btnRealtime.TabIndex = 214;
            btnRealtime.Tag = "2";
            btnRealtime.UseVisualStyleBackColor = false;
            btnRealtime.Click += new System.EventHandler(btnRealtime_Click);
            lblRealTime.BackColor = System.Drawing.Color.White;
            lblRealTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRealTime.Font = new System.Drawing.Font("Arial", 10F);
            lblRealTime.ForeColor = System.Drawing.Color.DimGray;
            lblRealTime.Location = new System.Drawing.Point(0, 2);
            lblRealTime.Name = "lblRealTime";
            lblRealTime.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            lblRealTime.Size = new System.Drawing.Size(107, 25);
            lblRealTime.TabIndex = 213;
            lblRealTime.Text = "_RealTime";
            lblRealTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            pnlIn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            pnlIn.AutoScroll = true;
            pnlIn.Controls.Add(pnlInputTitle);
            pnlIn.Controls.Add(pnlInputGroups);
            pnlIn.Controls.Add(pnlPreactiveMode);
            pnlIn.Controls.Add(pnlOnActionID);
            pnlIn.Controls.Add(pnlOffActionID);
            pnlIn.Controls.Add(pnlFilterTitle);
            pnlIn.Controls.Add(pnlFilter);
            pnlIn.Controls.Add(pnlOptTitle);
            pnlIn.Controls.Add(pnlUnlatching);
            pnlIn.Controls.Add(pnlUnlatchingPrealarm);
            pnlIn.Controls.Add(pnlNoSupervision);
            pnlIn.Controls.Add(pnlEvaluateAlert);
            pnlIn.Controls.Add(pnlAlertToSupervise);
            pnlIn.Controls.Add(pnlShortAsActive);
            pnlIn.Controls.Add(pnlDetectMissing);
            pnlIn.Controls.Add(pnlDetectCallPoint);
            pnlIn.Controls.Add(pnlSwapAlarm);
            pnlIn.Controls.Add(pnlCorrelationTypeB);
            pnlIn.Controls.Add(pnlResetMonitor);
            pnlIn.Controls.Add(pnlGasOption);
            pnlIn.Controls.Add(pnlGas);
            pnlIn.Controls.Add(pnlOutTitle);
            pnlIn.Controls.Add(pnlRepeatitionOutput);
            pnlIn.Controls.Add(pnlOutputGroups);
            pnlIn.Controls.Add(pnlSigForStdby);
            pnlIn.Controls.Add(pnlSigForEW);
            pnlIn.Controls.Add(pnlSigForPreal);
            pnlIn.Controls.Add(pnlSigForAll);
            pnlIn.Controls.Add(pnlOutadvTitle);
            pnlIn.Controls.Add(pnlListActivation);
            pnlIn.Controls.Add(pnlOutDisableMode);
            pnlIn.Controls.Add(pnlDelay);
            pnlIn.Controls.Add(pnlTacitabile);
            pnlIn.Controls.Add(pnlOutputLatched);
            pnlIn.Controls.Add(pnlInverted);
            pnlIn.Controls.Add(pnlLogOutActivation);
            pnlIn.Controls.Add(pnlOutNoSupervision);
            pnlIn.Controls.Add(pnlNoPullUp);
            pnlIn.Controls.Add(pnlEndurance);
            pnlIn.Controls.Add(pnlAudioZone);
            pnlIn.Controls.Add(pnlIntermittenze);
            pnlIn.ForeColor = System.Drawing.Color.DimGray;
            pnlIn.Location = new System.Drawing.Point(336, 3);
            pnlIn.Margin = new System.Windows.Forms.Padding(0);
            pnlIn.Name = "pnlIn";
            pnlIn.Size = new System.Drawing.Size(341, 484);
            pnlIn.TabIndex = 210;
            //
            // pnlInputTitle
            //
            pnlInputTitle.Controls.Add(lblInput);
            pnlInputTitle.Controls.Add(pbInput);
            pnlInputTitle.Location = new System.Drawing.Point(3, 3);
            pnlInputTitle.Name = "pnlInputTitle";
            pnlInputTitle.Size = new System.Drawing.Size(318, 35);
            pnlInputTitle.TabIndex = 200;
            //
            // lblInput
            //
            lblInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblInput.AutoSize = true;
            lblInput.Cursor = System.Windows.Forms.Cursors.Hand;
            lblInput.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblInput.ForeColor = System.Drawing.Color.YellowGreen;
            lblInput.Location = new System.Drawing.Point(3, 7);
            lblInput.Name = "lblInput";
            lblInput.Size = new System.Drawing.Size(52, 18);
            lblInput.TabIndex = 14;
            lblInput.Tag = "0";
            lblInput.Text = "_Input";
            lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pbInput
            //
            pbInput.BackgroundImage = (System.Drawing.Image)resources.GetObject("pbInput.BackgroundImage");
            pbInput.Location = new System.Drawing.Point(13, 7);
            pbInput.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pbInput.Name = "pbInput";
            pbInput.Size = new System.Drawing.Size(301, 20);
            pbInput.TabIndex = 195;
            pbInput.TabStop = false;
            //
            // pnlInputGroups
            //
            pnlInputGroups.BackColor = System.Drawing.Color.Transparent;
            pnlInputGroups.Controls.Add(lblInputGroups);
            pnlInputGroups.Controls.Add(btnViewInG);
            pnlInputGroups.Controls.Add(btnGroupIn);
            pnlInputGroups.Controls.Add(txtInputGroups);
            pnlInputGroups.Location = new System.Drawing.Point(3, 41);
            pnlInputGroups.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlInputGroups.Name = "pnlInputGroups";
            pnlInputGroups.Size = new System.Drawing.Size(318, 32);
            pnlInputGroups.TabIndex = 201;
            //
            // btnViewInG
            //
            btnViewInG.BackColor = System.Drawing.Color.YellowGreen;
            btnViewInG.FlatAppearance.BorderSize = 0;
            btnViewInG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewInG.ForeColor = System.Drawing.Color.DimGray;
            btnViewInG.ImageIndex = 0;
            btnViewInG.ImageList = imageList1;
            btnViewInG.Location = new System.Drawing.Point(144, 6);
            btnViewInG.Name = "btnViewInG";
            btnViewInG.Size = new System.Drawing.Size(24, 24);
            btnViewInG.TabIndex = 163;
            btnViewInG.Tag = "2";
            btnViewInG.UseVisualStyleBackColor = false;
            btnViewInG.Visible = false;
            btnViewInG.Click += new System.EventHandler(btnViewInG_Click);
            //
            // btnGroupIn
            //
            btnGroupIn.BackColor = System.Drawing.Color.YellowGreen;
            btnGroupIn.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnGroupIn.BackgroundImage");
            btnGroupIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnGroupIn.FlatAppearance.BorderSize = 0;
            btnGroupIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGroupIn.ForeColor = System.Drawing.Color.Crimson;
            btnGroupIn.Location = new System.Drawing.Point(292, 8);
            btnGroupIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnGroupIn.Name = "btnGroupIn";
            btnGroupIn.Size = new System.Drawing.Size(20, 20);
            btnGroupIn.TabIndex = 93;
            btnGroupIn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnGroupIn.UseVisualStyleBackColor = false;
            btnGroupIn.Click += new System.EventHandler(btnViewInG_Click);
            //
            // pnlPreactiveMode
            //
            pnlPreactiveMode.BackColor = System.Drawing.Color.Transparent;
            pnlPreactiveMode.Controls.Add(lblPreactiveMode);
            pnlPreactiveMode.Controls.Add(cmbPreactiveMode);
            pnlPreactiveMode.Location = new System.Drawing.Point(3, 73);
            pnlPreactiveMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlPreactiveMode.Name = "pnlPreactiveMode";
            pnlPreactiveMode.Size = new System.Drawing.Size(318, 32);
            pnlPreactiveMode.TabIndex = 203;
            pnlPreactiveMode.Visible = false;
            //
            // pnlOnActionID
            //
            pnlOnActionID.BackColor = System.Drawing.Color.Transparent;
            pnlOnActionID.Controls.Add(lblOnActionID);
            pnlOnActionID.Controls.Add(cmbOnActionID);
            pnlOnActionID.Controls.Add(btnOnActionID);
            pnlOnActionID.Location = new System.Drawing.Point(3, 105);
            pnlOnActionID.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlOnActionID.Name = "pnlOnActionID";
            pnlOnActionID.Size = new System.Drawing.Size(318, 32);
            pnlOnActionID.TabIndex = 204;
            //
            // btnOnActionID
            //
            btnOnActionID.BackColor = System.Drawing.Color.YellowGreen;
            btnOnActionID.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOnActionID.BackgroundImage");
            btnOnActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnOnActionID.FlatAppearance.BorderSize = 0;
            btnOnActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOnActionID.ForeColor = System.Drawing.Color.White;
            btnOnActionID.Location = new System.Drawing.Point(292, 4);
            btnOnActionID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnOnActionID.Name = "btnOnActionID";
            btnOnActionID.Size = new System.Drawing.Size(24, 24);
            btnOnActionID.TabIndex = 94;
            btnOnActionID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnOnActionID.UseVisualStyleBackColor = false;
            //
            // pnlOffActionID
            //
            pnlOffActionID.BackColor = System.Drawing.Color.Transparent;
            pnlOffActionID.Controls.Add(lblOffActionID);
            pnlOffActionID.Controls.Add(cmbOffActionID);
            pnlOffActionID.Controls.Add(btnOffActionID);
            pnlOffActionID.Location = new System.Drawing.Point(3, 137);
            pnlOffActionID.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlOffActionID.Name = "pnlOffActionID";
            pnlOffActionID.Size = new System.Drawing.Size(318, 32);
            pnlOffActionID.TabIndex = 205;
            //
            // btnOffActionID
            //
            btnOffActionID.BackColor = System.Drawing.Color.YellowGreen;
            btnOffActionID.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOffActionID.BackgroundImage");
            btnOffActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnOffActionID.FlatAppearance.BorderSize = 0;
            btnOffActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOffActionID.ForeColor = System.Drawing.Color.White;
            btnOffActionID.Location = new System.Drawing.Point(292, 4);
            btnOffActionID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnOffActionID.Name = "btnOffActionID";
            btnOffActionID.Size = new System.Drawing.Size(24, 24);
            btnOffActionID.TabIndex = 97;
            btnOffActionID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnOffActionID.UseVisualStyleBackColor = false;
            //
            // pnlFilterTitle
            //
            pnlFilterTitle.Controls.Add(lblFilter);
            pnlFilterTitle.Controls.Add(btnFilterView);
            pnlFilterTitle.Controls.Add(pbFilter);
            pnlFilterTitle.Location = new System.Drawing.Point(3, 172);
            pnlFilterTitle.Name = "pnlFilterTitle";
            pnlFilterTitle.Size = new System.Drawing.Size(318, 35);
            pnlFilterTitle.TabIndex = 210;
            //
            // lblFilter
            //
            lblFilter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblFilter.AutoSize = true;
            lblFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            lblFilter.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblFilter.ForeColor = System.Drawing.Color.YellowGreen;
            lblFilter.Location = new System.Drawing.Point(61, 8);
            lblFilter.Name = "lblFilter";
            lblFilter.Size = new System.Drawing.Size(53, 18);
            lblFilter.TabIndex = 14;
            lblFilter.Tag = "0";
            lblFilter.Text = "_Filter";
            lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnFilterView
            //
            btnFilterView.BackColor = System.Drawing.Color.Transparent;
            btnFilterView.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnFilterView.BackgroundImage");
            btnFilterView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnFilterView.Cursor = System.Windows.Forms.Cursors.Hand;
            btnFilterView.FlatAppearance.BorderSize = 0;
            btnFilterView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFilterView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnFilterView.ForeColor = System.Drawing.Color.White;
            btnFilterView.ImageIndex = 4;
            btnFilterView.Location = new System.Drawing.Point(25, 7);
            btnFilterView.Margin = new System.Windows.Forms.Padding(0);
            btnFilterView.Name = "btnFilterView";
            btnFilterView.Size = new System.Drawing.Size(20, 20);
            btnFilterView.TabIndex = 194;
            btnFilterView.Tag = "_filter";
            btnFilterView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnFilterView.UseVisualStyleBackColor = false;
            btnFilterView.Click += new System.EventHandler(btnFilterView_Click);
            //
            // pbFilter
            //
            pbFilter.Image = (System.Drawing.Image)resources.GetObject("pbFilter.Image");
            pbFilter.Location = new System.Drawing.Point(27, 7);
            pbFilter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pbFilter.Name = "pbFilter";
            pbFilter.Size = new System.Drawing.Size(291, 20);
            pbFilter.TabIndex = 195;
            pbFilter.TabStop = false;
            //
            // pnlFilter
            //
            pnlFilter.BackColor = System.Drawing.Color.Transparent;
            pnlFilter.Controls.Add(lblVericationOffTime);
            pnlFilter.Controls.Add(lblVericationChekTime);
            pnlFilter.Controls.Add(nudVericationOffTime);
            pnlFilter.Controls.Add(ckbUseVerify);
            pnlFilter.Controls.Add(nudVericationChekTime);
            pnlFilter.Controls.Add(lblFilterTime);
            pnlFilter.Controls.Add(ckbPostResetFiltered);
            pnlFilter.Controls.Add(nudFilterTime);
            pnlFilter.Controls.Add(lblUseVerify);
            pnlFilter.Controls.Add(ckbNoFiltro);
            pnlFilter.Controls.Add(ckbFiltered);
            pnlFilter.Controls.Add(lblPostResetFiltered);
            pnlFilter.Controls.Add(lblFiltered);
            pnlFilter.Controls.Add(lblNoFiltro);
            pnlFilter.Location = new System.Drawing.Point(3, 210);
            pnlFilter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlFilter.Name = "pnlFilter";
            pnlFilter.Size = new System.Drawing.Size(318, 184);
            pnlFilter.TabIndex = 211;
            pnlFilter.Visible = false;
            //
            // pnlOptTitle
            //
            pnlOptTitle.Controls.Add(lblOpt);
            pnlOptTitle.Controls.Add(btnOptView);
            pnlOptTitle.Controls.Add(pbSuper);
            pnlOptTitle.Location = new System.Drawing.Point(3, 397);
            pnlOptTitle.Name = "pnlOptTitle";
            pnlOptTitle.Size = new System.Drawing.Size(318, 35);
            pnlOptTitle.TabIndex = 230;
            //
            // lblOpt
            //
            lblOpt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblOpt.AutoSize = true;
            lblOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            lblOpt.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblOpt.ForeColor = System.Drawing.Color.YellowGreen;
            lblOpt.Location = new System.Drawing.Point(61, 8);
            lblOpt.Name = "lblOpt";
            lblOpt.Size = new System.Drawing.Size(71, 18);
            lblOpt.TabIndex = 14;
            lblOpt.Tag = "0";
            lblOpt.Text = "_Opzioni";
            lblOpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnOptView
            //
            btnOptView.BackColor = System.Drawing.Color.Transparent;
            btnOptView.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOptView.BackgroundImage");
            btnOptView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnOptView.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOptView.FlatAppearance.BorderSize = 0;
            btnOptView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOptView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnOptView.ForeColor = System.Drawing.Color.White;
            btnOptView.ImageIndex = 4;
            btnOptView.Location = new System.Drawing.Point(25, 7);
            btnOptView.Margin = new System.Windows.Forms.Padding(0);
            btnOptView.Name = "btnOptView";
            btnOptView.Size = new System.Drawing.Size(20, 20);
            btnOptView.TabIndex = 194;
            btnOptView.Tag = "_opt";
            btnOptView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnOptView.UseVisualStyleBackColor = false;
            btnOptView.Click += new System.EventHandler(btnOptView_Click);
            //
            // pbSuper
            //
            pbSuper.Image = (System.Drawing.Image)resources.GetObject("pbSuper.Image");
            pbSuper.Location = new System.Drawing.Point(27, 7);
            pbSuper.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pbSuper.Name = "pbSuper";
            pbSuper.Size = new System.Drawing.Size(291, 20);
            pbSuper.TabIndex = 195;
            pbSuper.TabStop = false;
            //
            // pnlUnlatching
            //
            pnlUnlatching.BackColor = System.Drawing.Color.Transparent;
            pnlUnlatching.Controls.Add(lblUnlatching);
            pnlUnlatching.Controls.Add(ckbUnlatching);
            pnlUnlatching.Location = new System.Drawing.Point(3, 435);
            pnlUnlatching.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlUnlatching.Name = "pnlUnlatching";
            pnlUnlatching.Size = new System.Drawing.Size(318, 32);
            pnlUnlatching.TabIndex = 231;
            pnlUnlatching.Visible = false;
            //
            // pnlUnlatchingPrealarm
            //
            pnlUnlatchingPrealarm.BackColor = System.Drawing.Color.Transparent;
            pnlUnlatchingPrealarm.Controls.Add(lblUnlatchingPrealarm);
            pnlUnlatchingPrealarm.Controls.Add(ckbUnlatchingPrealarm);
            pnlUnlatchingPrealarm.Location = new System.Drawing.Point(3, 467);
            pnlUnlatchingPrealarm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlUnlatchingPrealarm.Name = "pnlUnlatchingPrealarm";
            pnlUnlatchingPrealarm.Size = new System.Drawing.Size(318, 32);
            pnlUnlatchingPrealarm.TabIndex = 232;
            pnlUnlatchingPrealarm.Visible = false;
            //
            // lblUnlatchingPrealarm
            //
            lblUnlatchingPrealarm.Font = new System.Drawing.Font("Arial", 9F);
            lblUnlatchingPrealarm.ForeColor = System.Drawing.Color.DimGray;
            lblUnlatchingPrealarm.Location = new System.Drawing.Point(86, 1);
            lblUnlatchingPrealarm.Name = "lblUnlatchingPrealarm";
            lblUnlatchingPrealarm.Size = new System.Drawing.Size(219, 30);
            lblUnlatchingPrealarm.TabIndex = 63;
            lblUnlatchingPrealarm.Text = "_Self Restoring PreAlarm";
            lblUnlatchingPrealarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ckbUnlatchingPrealarm
            //
            ckbUnlatchingPrealarm.BackColor = System.Drawing.Color.White;
            ckbUnlatchingPrealarm.Location = new System.Drawing.Point(27, 7);
            ckbUnlatchingPrealarm.Name = "ckbUnlatchingPrealarm";
            ckbUnlatchingPrealarm.Size = new System.Drawing.Size(53, 16);
            ckbUnlatchingPrealarm.Style = MetroFramework.MetroColorStyle.Lime;
            ckbUnlatchingPrealarm.TabIndex = 39;
            ckbUnlatchingPrealarm.Text = "Off";
            ckbUnlatchingPrealarm.UseCustomBackColor = true;
            ckbUnlatchingPrealarm.UseSelectable = true;
            //
            // pnlNoSupervision
            //
            pnlNoSupervision.BackColor = System.Drawing.Color.Transparent;
            pnlNoSupervision.Controls.Add(lblNoSupervision);
            pnlNoSupervision.Controls.Add(ckbNoSupervision);
            pnlNoSupervision.Location = new System.Drawing.Point(3, 499);
            pnlNoSupervision.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlNoSupervision.Name = "pnlNoSupervision";
            pnlNoSupervision.Size = new System.Drawing.Size(318, 32);
            pnlNoSupervision.TabIndex = 232;
            pnlNoSupervision.Visible = false;
            //
            // pnlEvaluateAlert
            //
            pnlEvaluateAlert.BackColor = System.Drawing.Color.Transparent;
            pnlEvaluateAlert.Controls.Add(ckbEvaluateAlert);
            pnlEvaluateAlert.Controls.Add(lblEvaluateAlert);
            pnlEvaluateAlert.Location = new System.Drawing.Point(3, 531);
            pnlEvaluateAlert.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlEvaluateAlert.Name = "pnlEvaluateAlert";
            pnlEvaluateAlert.Size = new System.Drawing.Size(318, 32);
            pnlEvaluateAlert.TabIndex = 234;
            pnlEvaluateAlert.Visible = false;
            //
            // pnlAlertToSupervise
            //
            pnlAlertToSupervise.BackColor = System.Drawing.Color.Transparent;
            pnlAlertToSupervise.Controls.Add(ckbAlertToSupervise);
            pnlAlertToSupervise.Controls.Add(lblAlertToSupervise);
            pnlAlertToSupervise.Location = new System.Drawing.Point(3, 563);
            pnlAlertToSupervise.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlAlertToSupervise.Name = "pnlAlertToSupervise";
            pnlAlertToSupervise.Size = new System.Drawing.Size(318, 32);
            pnlAlertToSupervise.TabIndex = 272;
            pnlAlertToSupervise.Visible = false;
            //
            // ckbAlertToSupervise
            //
            ckbAlertToSupervise.BackColor = System.Drawing.Color.White;
            ckbAlertToSupervise.Location = new System.Drawing.Point(27, 7);
            ckbAlertToSupervise.Name = "ckbAlertToSupervise";
            ckbAlertToSupervise.Size = new System.Drawing.Size(53, 16);
            ckbAlertToSupervise.Style = MetroFramework.MetroColorStyle.Lime;
            ckbAlertToSupervise.TabIndex = 40;
            ckbAlertToSupervise.Text = "Off";
            ckbAlertToSupervise.UseCustomBackColor = true;
            ckbAlertToSupervise.UseSelectable = true;
            //
            // lblAlertToSupervise
            //
            lblAlertToSupervise.Font = new System.Drawing.Font("Arial", 9F);
            lblAlertToSupervise.ForeColor = System.Drawing.Color.DimGray;
            lblAlertToSupervise.Location = new System.Drawing.Point(86, 1);
            lblAlertToSupervise.Name = "lblAlertToSupervise";
            lblAlertToSupervise.Size = new System.Drawing.Size(219, 30);
            lblAlertToSupervise.TabIndex = 64;
            lblAlertToSupervise.Text = "_AlertToSupervise";
            lblAlertToSupervise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlShortAsActive
            //
            pnlShortAsActive.BackColor = System.Drawing.Color.Transparent;
            pnlShortAsActive.Controls.Add(ckbShortAsActive);
            pnlShortAsActive.Controls.Add(lblShortAsActive);
            pnlShortAsActive.Location = new System.Drawing.Point(3, 595);
            pnlShortAsActive.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlShortAsActive.Name = "pnlShortAsActive";
            pnlShortAsActive.Size = new System.Drawing.Size(318, 32);
            pnlShortAsActive.TabIndex = 273;
            pnlShortAsActive.Visible = false;
            //
            // ckbShortAsActive
            //
            ckbShortAsActive.BackColor = System.Drawing.Color.White;
            ckbShortAsActive.Location = new System.Drawing.Point(27, 7);
            ckbShortAsActive.Name = "ckbShortAsActive";
            ckbShortAsActive.Size = new System.Drawing.Size(53, 16);
            ckbShortAsActive.Style = MetroFramework.MetroColorStyle.Lime;
            ckbShortAsActive.TabIndex = 40;
            ckbShortAsActive.Text = "Off";
            ckbShortAsActive.UseCustomBackColor = true;
            ckbShortAsActive.UseSelectable = true;
            //
            // lblShortAsActive
            //
            lblShortAsActive.Font = new System.Drawing.Font("Arial", 9F);
            lblShortAsActive.ForeColor = System.Drawing.Color.DimGray;
            lblShortAsActive.Location = new System.Drawing.Point(86, 1);
            lblShortAsActive.Name = "lblShortAsActive";
            lblShortAsActive.Size = new System.Drawing.Size(219, 30);
            lblShortAsActive.TabIndex = 64;
            lblShortAsActive.Text = "_ShortAsActive";
            lblShortAsActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlDetectMissing
            //
            pnlDetectMissing.BackColor = System.Drawing.Color.Transparent;
            pnlDetectMissing.Controls.Add(ckbDetectMissing);
            pnlDetectMissing.Controls.Add(lblDetectMissing);
            pnlDetectMissing.Location = new System.Drawing.Point(3, 627);
            pnlDetectMissing.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlDetectMissing.Name = "pnlDetectMissing";
            pnlDetectMissing.Size = new System.Drawing.Size(318, 32);
            pnlDetectMissing.TabIndex = 277;
            pnlDetectMissing.Visible = false;
            //
            // ckbDetectMissing
            //
            ckbDetectMissing.BackColor = System.Drawing.Color.White;
            ckbDetectMissing.Location = new System.Drawing.Point(27, 7);
            ckbDetectMissing.Name = "ckbDetectMissing";
            ckbDetectMissing.Size = new System.Drawing.Size(53, 16);
            ckbDetectMissing.Style = MetroFramework.MetroColorStyle.Lime;
            ckbDetectMissing.TabIndex = 40;
            ckbDetectMissing.Text = "Off";
            ckbDetectMissing.UseCustomBackColor = true;
            ckbDetectMissing.UseSelectable = true;
            //
            // lblDetectMissing
            //
            lblDetectMissing.Font = new System.Drawing.Font("Arial", 9F);
            lblDetectMissing.ForeColor = System.Drawing.Color.DimGray;
            lblDetectMissing.Location = new System.Drawing.Point(86, 1);
            lblDetectMissing.Name = "lblDetectMissing";
            lblDetectMissing.Size = new System.Drawing.Size(219, 30);
            lblDetectMissing.TabIndex = 64;
            lblDetectMissing.Text = "_DetectMissing";
            lblDetectMissing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlDetectCallPoint
            //
            pnlDetectCallPoint.BackColor = System.Drawing.Color.Transparent;
            pnlDetectCallPoint.Controls.Add(ckbDetectCallPoint);
            pnlDetectCallPoint.Controls.Add(lblDetectCallPoint);
            pnlDetectCallPoint.Location = new System.Drawing.Point(3, 659);
            pnlDetectCallPoint.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlDetectCallPoint.Name = "pnlDetectCallPoint";
            pnlDetectCallPoint.Size = new System.Drawing.Size(318, 32);
            pnlDetectCallPoint.TabIndex = 276;
            pnlDetectCallPoint.Visible = false;
            //
            // ckbDetectCallPoint
            //
            ckbDetectCallPoint.BackColor = System.Drawing.Color.White;
            ckbDetectCallPoint.Location = new System.Drawing.Point(27, 7);
            ckbDetectCallPoint.Name = "ckbDetectCallPoint";
            ckbDetectCallPoint.Size = new System.Drawing.Size(53, 16);
            ckbDetectCallPoint.Style = MetroFramework.MetroColorStyle.Lime;
            ckbDetectCallPoint.TabIndex = 40;
            ckbDetectCallPoint.Text = "Off";
            ckbDetectCallPoint.UseCustomBackColor = true;
            ckbDetectCallPoint.UseSelectable = true;
            ckbDetectCallPoint.CheckedChanged += new System.EventHandler(ckbCorrelationTypeB_CheckedChanged);
            //
            // lblDetectCallPoint
            //
            lblDetectCallPoint.Font = new System.Drawing.Font("Arial", 9F);
            lblDetectCallPoint.ForeColor = System.Drawing.Color.DimGray;
            lblDetectCallPoint.Location = new System.Drawing.Point(86, 1);
            lblDetectCallPoint.Name = "lblDetectCallPoint";
            lblDetectCallPoint.Size = new System.Drawing.Size(219, 30);
            lblDetectCallPoint.TabIndex = 64;
            lblDetectCallPoint.Text = "_DetectCallPoint";
            lblDetectCallPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlSwapAlarm
            //
            pnlSwapAlarm.BackColor = System.Drawing.Color.Transparent;
            pnlSwapAlarm.Controls.Add(ckbSwapAlarm);
            pnlSwapAlarm.Controls.Add(lblSwapAlarm);
            pnlSwapAlarm.Location = new System.Drawing.Point(3, 691);
            pnlSwapAlarm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlSwapAlarm.Name = "pnlSwapAlarm";
            pnlSwapAlarm.Size = new System.Drawing.Size(318, 32);
            pnlSwapAlarm.TabIndex = 274;
            pnlSwapAlarm.Visible = false;
            //
            // ckbSwapAlarm
            //
            ckbSwapAlarm.BackColor = System.Drawing.Color.White;
            ckbSwapAlarm.Location = new System.Drawing.Point(27, 7);
            ckbSwapAlarm.Name = "ckbSwapAlarm";
            ckbSwapAlarm.Size = new System.Drawing.Size(53, 16);
            ckbSwapAlarm.Style = MetroFramework.MetroColorStyle.Lime;
            ckbSwapAlarm.TabIndex = 40;
            ckbSwapAlarm.Text = "Off";
            ckbSwapAlarm.UseCustomBackColor = true;
            ckbSwapAlarm.UseSelectable = true;
            //
            // lblSwapAlarm
            //
            lblSwapAlarm.Font = new System.Drawing.Font("Arial", 9F);
            lblSwapAlarm.ForeColor = System.Drawing.Color.DimGray;
            lblSwapAlarm.Location = new System.Drawing.Point(86, 1);
            lblSwapAlarm.Name = "lblSwapAlarm";
            lblSwapAlarm.Size = new System.Drawing.Size(219, 30);
            lblSwapAlarm.TabIndex = 64;
            lblSwapAlarm.Text = "_SwapAlarm";
            lblSwapAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlCorrelationTypeB
            //
            pnlCorrelationTypeB.BackColor = System.Drawing.Color.Transparent;
            pnlCorrelationTypeB.Controls.Add(ckbCorrelationTypeB);
            pnlCorrelationTypeB.Controls.Add(lblCorrelationTypeB);
            pnlCorrelationTypeB.Location = new System.Drawing.Point(3, 723);
            pnlCorrelationTypeB.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlCorrelationTypeB.Name = "pnlCorrelationTypeB";
            pnlCorrelationTypeB.Size = new System.Drawing.Size(318, 32);
            pnlCorrelationTypeB.TabIndex = 275;
            pnlCorrelationTypeB.Visible = false;
            //
            // ckbCorrelationTypeB
            //
            ckbCorrelationTypeB.BackColor = System.Drawing.Color.White;
            ckbCorrelationTypeB.Location = new System.Drawing.Point(27, 7);
            ckbCorrelationTypeB.Name = "ckbCorrelationTypeB";
            ckbCorrelationTypeB.Size = new System.Drawing.Size(53, 16);
            ckbCorrelationTypeB.Style = MetroFramework.MetroColorStyle.Lime;
            ckbCorrelationTypeB.TabIndex = 40;
            ckbCorrelationTypeB.Text = "Off";
            ckbCorrelationTypeB.UseCustomBackColor = true;
            ckbCorrelationTypeB.UseSelectable = true;
            ckbCorrelationTypeB.CheckedChanged += new System.EventHandler(ckbCorrelationTypeB_CheckedChanged);
            //
            // lblCorrelationTypeB
            //
            lblCorrelationTypeB.Font = new System.Drawing.Font("Arial", 9F);
            lblCorrelationTypeB.ForeColor = System.Drawing.Color.DimGray;
            lblCorrelationTypeB.Location = new System.Drawing.Point(86, 1);
            lblCorrelationTypeB.Name = "lblCorrelationTypeB";
            lblCorrelationTypeB.Size = new System.Drawing.Size(219, 30);
            lblCorrelationTypeB.TabIndex = 64;
            lblCorrelationTypeB.Text = "_CorrelationTypeB";
            lblCorrelationTypeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlResetMonitor
            //
            pnlResetMonitor.BackColor = System.Drawing.Color.Transparent;
            pnlResetMonitor.Controls.Add(ckbResetMonitor);
            pnlResetMonitor.Controls.Add(lblResetMonitor);
            pnlResetMonitor.Location = new System.Drawing.Point(3, 755);
            pnlResetMonitor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlResetMonitor.Name = "pnlResetMonitor";
            pnlResetMonitor.Size = new System.Drawing.Size(318, 32);
            pnlResetMonitor.TabIndex = 276;
            pnlResetMonitor.Visible = false;
            //
            // ckbResetMonitor
            //
            ckbResetMonitor.BackColor = System.Drawing.Color.White;
            ckbResetMonitor.Location = new System.Drawing.Point(27, 7);
            ckbResetMonitor.Name = "ckbResetMonitor";
            ckbResetMonitor.Size = new System.Drawing.Size(53, 16);
            ckbResetMonitor.Style = MetroFramework.MetroColorStyle.Lime;
            ckbResetMonitor.TabIndex = 40;
            ckbResetMonitor.Text = "Off";
            ckbResetMonitor.UseCustomBackColor = true;
            ckbResetMonitor.UseSelectable = true;
            //
            // lblResetMonitor
            //
            lblResetMonitor.Font = new System.Drawing.Font("Arial", 9F);
            lblResetMonitor.ForeColor = System.Drawing.Color.DimGray;
            lblResetMonitor.Location = new System.Drawing.Point(86, 1);
            lblResetMonitor.Name = "lblResetMonitor";
            lblResetMonitor.Size = new System.Drawing.Size(219, 30);
            lblResetMonitor.TabIndex = 64;
            lblResetMonitor.Text = "_ResetMonitor";
            lblResetMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlGasOption
            //
            pnlGasOption.Controls.Add(lblGasOption);
            pnlGasOption.Controls.Add(btnGasAdv);
            pnlGasOption.Controls.Add(pictureBox4);
            pnlGasOption.Location = new System.Drawing.Point(3, 790);
            pnlGasOption.Name = "pnlGasOption";
            pnlGasOption.Size = new System.Drawing.Size(318, 35);
            pnlGasOption.TabIndex = 231;
            //
            // lblGasOption
            //
            lblGasOption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblGasOption.AutoSize = true;
            lblGasOption.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGasOption.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblGasOption.ForeColor = System.Drawing.Color.YellowGreen;
            lblGasOption.Location = new System.Drawing.Point(61, 8);
            lblGasOption.Name = "lblGasOption";
            lblGasOption.Size = new System.Drawing.Size(104, 18);
            lblGasOption.TabIndex = 14;
            lblGasOption.Tag = "0";
            lblGasOption.Text = "_Gas Options";
            lblGasOption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnGasAdv
            //
            btnGasAdv.BackColor = System.Drawing.Color.Transparent;
            btnGasAdv.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnGasAdv.BackgroundImage");
            btnGasAdv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnGasAdv.Cursor = System.Windows.Forms.Cursors.Hand;
            btnGasAdv.FlatAppearance.BorderSize = 0;
            btnGasAdv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGasAdv.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnGasAdv.ForeColor = System.Drawing.Color.White;
            btnGasAdv.ImageIndex = 4;
            btnGasAdv.Location = new System.Drawing.Point(25, 7);
            btnGasAdv.Margin = new System.Windows.Forms.Padding(0);
            btnGasAdv.Name = "btnGasAdv";
            btnGasAdv.Size = new System.Drawing.Size(20, 20);
            btnGasAdv.TabIndex = 194;
            btnGasAdv.Tag = "_opt";
            btnGasAdv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnGasAdv.UseVisualStyleBackColor = false;
            btnGasAdv.Click += new System.EventHandler(btnGasAdv_Click);
            //
            // pictureBox4
            //
            pictureBox4.Image = (System.Drawing.Image)resources.GetObject("pictureBox4.Image");
            pictureBox4.Location = new System.Drawing.Point(27, 7);
            pictureBox4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(291, 20);
            pictureBox4.TabIndex = 195;
            pictureBox4.TabStop = false;
            //
            // pnlGas
            //
            pnlGas.BackColor = System.Drawing.Color.Transparent;
            pnlGas.Controls.Add(cmbUnit);
            pnlGas.Controls.Add(lblUnit);
            pnlGas.Controls.Add(lblMaxValue);
            pnlGas.Controls.Add(nudMaxValue);
            pnlGas.Controls.Add(lblMinValue);
            pnlGas.Controls.Add(nudMinValue);
            pnlGas.Controls.Add(ckbStandardOxygen);
            pnlGas.Controls.Add(lblStandardOxygen);
            pnlGas.Location = new System.Drawing.Point(3, 828);
            pnlGas.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlGas.Name = "pnlGas";
            pnlGas.Size = new System.Drawing.Size(318, 133);
            pnlGas.TabIndex = 212;
            pnlGas.Visible = false;
            //
            // cmbUnit
            //
            cmbUnit.BackColor = System.Drawing.Color.White;
            cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbUnit.Font = new System.Drawing.Font("Arial", 9F);
            cmbUnit.ForeColor = System.Drawing.Color.DimGray;
            cmbUnit.FormattingEnabled = true;
            cmbUnit.Items.AddRange(new object[] { "Individuale <0>", "Individuale e per tipo <1>", "Solo per Tipo" });
            cmbUnit.Location = new System.Drawing.Point(25, 37);
            cmbUnit.Name = "cmbUnit";
            cmbUnit.Size = new System.Drawing.Size(139, 23);
            cmbUnit.TabIndex = 115;
            cmbUnit.SelectionChangeCommitted += new System.EventHandler(cmbUnit_SelectionChangeCommitted);
            //
            // lblUnit
            //
            lblUnit.Font = new System.Drawing.Font("Arial", 9F);
            lblUnit.ForeColor = System.Drawing.Color.DimGray;
            lblUnit.Location = new System.Drawing.Point(169, 32);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new System.Drawing.Size(145, 30);
            lblUnit.TabIndex = 116;
            lblUnit.Text = "_Unit";
            lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMaxValue
            //
            lblMaxValue.Font = new System.Drawing.Font("Arial", 9F);
            lblMaxValue.ForeColor = System.Drawing.Color.DimGray;
            lblMaxValue.Location = new System.Drawing.Point(86, 65);
            lblMaxValue.Name = "lblMaxValue";
            lblMaxValue.Size = new System.Drawing.Size(164, 30);
            lblMaxValue.TabIndex = 113;
            lblMaxValue.Text = "_MaxValue";
            lblMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nudMaxValue
            //
            nudMaxValue.Font = new System.Drawing.Font("Arial", 11F);
            nudMaxValue.ForeColor = System.Drawing.Color.DimGray;
            nudMaxValue.Location = new System.Drawing.Point(28, 69);
            nudMaxValue.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudMaxValue.Name = "nudMaxValue";
            nudMaxValue.Size = new System.Drawing.Size(54, 24);
            nudMaxValue.TabIndex = 114;
            nudMaxValue.ValueChanged += new System.EventHandler(nudMaxValue_ValueChanged);
            //
            // lblMinValue
            //
            lblMinValue.Font = new System.Drawing.Font("Arial", 9F);
            lblMinValue.ForeColor = System.Drawing.Color.DimGray;
            lblMinValue.Location = new System.Drawing.Point(86, 93);
            lblMinValue.Name = "lblMinValue";
            lblMinValue.Size = new System.Drawing.Size(164, 30);
            lblMinValue.TabIndex = 111;
            lblMinValue.Text = "_MinValue";
            lblMinValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nudMinValue
            //
            nudMinValue.Font = new System.Drawing.Font("Arial", 11F);
            nudMinValue.ForeColor = System.Drawing.Color.DimGray;
            nudMinValue.Location = new System.Drawing.Point(28, 102);
            nudMinValue.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudMinValue.Name = "nudMinValue";
            nudMinValue.Size = new System.Drawing.Size(54, 24);
            nudMinValue.TabIndex = 112;
            nudMinValue.ValueChanged += new System.EventHandler(nudMaxValue_ValueChanged);
            //
            // ckbStandardOxygen
            //
            ckbStandardOxygen.BackColor = System.Drawing.Color.White;
            ckbStandardOxygen.Location = new System.Drawing.Point(27, 12);
            ckbStandardOxygen.Name = "ckbStandardOxygen";
            ckbStandardOxygen.Size = new System.Drawing.Size(53, 16);
            ckbStandardOxygen.Style = MetroFramework.MetroColorStyle.Custom;
            ckbStandardOxygen.TabIndex = 67;
            ckbStandardOxygen.Text = "Off";
            ckbStandardOxygen.UseCustomBackColor = true;
            ckbStandardOxygen.UseSelectable = true;
            ckbStandardOxygen.CheckedChanged += new System.EventHandler(ckbStandardOxygen_CheckedChanged);
            //
            // lblStandardOxygen
            //
            lblStandardOxygen.Font = new System.Drawing.Font("Arial", 9F);
            lblStandardOxygen.ForeColor = System.Drawing.Color.DimGray;
            lblStandardOxygen.Location = new System.Drawing.Point(86, 4);
            lblStandardOxygen.Name = "lblStandardOxygen";
            lblStandardOxygen.Size = new System.Drawing.Size(219, 30);
            lblStandardOxygen.TabIndex = 66;
            lblStandardOxygen.Text = "_StandardOxygen";
            lblStandardOxygen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlOutTitle
            //
            pnlOutTitle.Controls.Add(lblOutput);
            pnlOutTitle.Controls.Add(pictureBox1);
            pnlOutTitle.Location = new System.Drawing.Point(3, 964);
            pnlOutTitle.Name = "pnlOutTitle";
            pnlOutTitle.Size = new System.Drawing.Size(318, 35);
            pnlOutTitle.TabIndex = 240;
            //
            // lblOutput
            //
            lblOutput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblOutput.AutoSize = true;
            lblOutput.Cursor = System.Windows.Forms.Cursors.Hand;
            lblOutput.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblOutput.ForeColor = System.Drawing.Color.Crimson;
            lblOutput.Location = new System.Drawing.Point(4, 7);
            lblOutput.Name = "lblOutput";
            lblOutput.Size = new System.Drawing.Size(62, 18);
            lblOutput.TabIndex = 14;
            lblOutput.Tag = "0";
            lblOutput.Text = "_output";
            lblOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pictureBox1
            //
            pictureBox1.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.Location = new System.Drawing.Point(6, 7);
            pictureBox1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(312, 20);
            pictureBox1.TabIndex = 195;
            pictureBox1.TabStop = false;
            //
            // pnlRepeatitionOutput
            //
            pnlRepeatitionOutput.BackColor = System.Drawing.Color.Transparent;
            pnlRepeatitionOutput.Controls.Add(lblRepeatitionOutput);
            pnlRepeatitionOutput.Controls.Add(ckbRepeatitionOutput);
            pnlRepeatitionOutput.Location = new System.Drawing.Point(3, 1002);
            pnlRepeatitionOutput.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlRepeatitionOutput.Name = "pnlRepeatitionOutput";
            pnlRepeatitionOutput.Size = new System.Drawing.Size(318, 32);
            pnlRepeatitionOutput.TabIndex = 241;
            pnlRepeatitionOutput.Visible = false;
            //
            // pnlOutputGroups
            //
            pnlOutputGroups.BackColor = System.Drawing.Color.Transparent;
            pnlOutputGroups.Controls.Add(btnGroupOut);
            pnlOutputGroups.Controls.Add(txtOutputGroups);
            pnlOutputGroups.Controls.Add(btnViewOutG);
            pnlOutputGroups.Controls.Add(lblOutputGroups);
            pnlOutputGroups.Location = new System.Drawing.Point(3, 1034);
            pnlOutputGroups.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlOutputGroups.Name = "pnlOutputGroups";
            pnlOutputGroups.Size = new System.Drawing.Size(318, 32);
            pnlOutputGroups.TabIndex = 242;
            pnlOutputGroups.Visible = false;
            //
            // btnGroupOut
            //
            btnGroupOut.BackColor = System.Drawing.Color.Crimson;
            btnGroupOut.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnGroupOut.BackgroundImage");
            btnGroupOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnGroupOut.FlatAppearance.BorderSize = 0;
            btnGroupOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGroupOut.ForeColor = System.Drawing.Color.White;
            btnGroupOut.Location = new System.Drawing.Point(292, 5);
            btnGroupOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnGroupOut.Name = "btnGroupOut";
            btnGroupOut.Size = new System.Drawing.Size(20, 20);
            btnGroupOut.TabIndex = 102;
            btnGroupOut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnGroupOut.UseVisualStyleBackColor = false;
            btnGroupOut.Click += new System.EventHandler(btnViewOutG_Click);
            //
            // btnViewOutG
            //
            btnViewOutG.BackColor = System.Drawing.Color.Crimson;
            btnViewOutG.FlatAppearance.BorderSize = 0;
            btnViewOutG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnViewOutG.ForeColor = System.Drawing.Color.White;
            btnViewOutG.ImageIndex = 0;
            btnViewOutG.ImageList = imageList1;
            btnViewOutG.Location = new System.Drawing.Point(180, 3);
            btnViewOutG.Name = "btnViewOutG";
            btnViewOutG.Size = new System.Drawing.Size(24, 24);
            btnViewOutG.TabIndex = 162;
            btnViewOutG.Tag = "2";
            btnViewOutG.UseVisualStyleBackColor = false;
            btnViewOutG.Visible = false;
            btnViewOutG.Click += new System.EventHandler(btnViewOutG_Click);
            //
            // pnlSigForStdby
            //
            pnlSigForStdby.BackColor = System.Drawing.Color.Transparent;
            pnlSigForStdby.Controls.Add(lblSigForStdby);
            pnlSigForStdby.Controls.Add(cmbSigForStdby);
            pnlSigForStdby.Location = new System.Drawing.Point(3, 1066);
            pnlSigForStdby.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlSigForStdby.Name = "pnlSigForStdby";
            pnlSigForStdby.Size = new System.Drawing.Size(318, 32);
            pnlSigForStdby.TabIndex = 244;
            //
            // pnlSigForEW
            //
            pnlSigForEW.BackColor = System.Drawing.Color.Transparent;
            pnlSigForEW.Controls.Add(cmbSigForEW);
            pnlSigForEW.Controls.Add(lblSigForEW);
            pnlSigForEW.Location = new System.Drawing.Point(3, 1098);
            pnlSigForEW.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlSigForEW.Name = "pnlSigForEW";
            pnlSigForEW.Size = new System.Drawing.Size(318, 32);
            pnlSigForEW.TabIndex = 245;
            //
            // pnlSigForPreal
            //
            pnlSigForPreal.BackColor = System.Drawing.Color.Transparent;
            pnlSigForPreal.Controls.Add(cmbSigForPreal);
            pnlSigForPreal.Controls.Add(lblSigForPreal);
            pnlSigForPreal.Location = new System.Drawing.Point(3, 1130);
            pnlSigForPreal.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlSigForPreal.Name = "pnlSigForPreal";
            pnlSigForPreal.Size = new System.Drawing.Size(318, 32);
            pnlSigForPreal.TabIndex = 246;
            //
            // pnlSigForAll
            //
            pnlSigForAll.BackColor = System.Drawing.Color.Transparent;
            pnlSigForAll.Controls.Add(lblSigForAll);
            pnlSigForAll.Controls.Add(cmbSigForAll);
            pnlSigForAll.Location = new System.Drawing.Point(3, 1162);
            pnlSigForAll.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlSigForAll.Name = "pnlSigForAll";
            pnlSigForAll.Size = new System.Drawing.Size(318, 32);
            pnlSigForAll.TabIndex = 247;
            //
            // pnlOutadvTitle
            //
            pnlOutadvTitle.Controls.Add(lblOutadv);
            pnlOutadvTitle.Controls.Add(btnOutadv);
            pnlOutadvTitle.Controls.Add(pictureBox2);
            pnlOutadvTitle.Location = new System.Drawing.Point(3, 1197);
            pnlOutadvTitle.Name = "pnlOutadvTitle";
            pnlOutadvTitle.Size = new System.Drawing.Size(318, 35);
            pnlOutadvTitle.TabIndex = 260;
            pnlOutadvTitle.Visible = false;
            //
            // lblOutadv
            //
            lblOutadv.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblOutadv.AutoSize = true;
            lblOutadv.Cursor = System.Windows.Forms.Cursors.Hand;
            lblOutadv.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            lblOutadv.ForeColor = System.Drawing.Color.Crimson;
            lblOutadv.Location = new System.Drawing.Point(61, 8);
            lblOutadv.Name = "lblOutadv";
            lblOutadv.Size = new System.Drawing.Size(71, 18);
            lblOutadv.TabIndex = 14;
            lblOutadv.Tag = "0";
            lblOutadv.Text = "_Opzioni";
            lblOutadv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnOutadv
            //
            btnOutadv.BackColor = System.Drawing.Color.Transparent;
            btnOutadv.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOutadv.BackgroundImage");
            btnOutadv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnOutadv.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOutadv.FlatAppearance.BorderSize = 0;
            btnOutadv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOutadv.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnOutadv.ForeColor = System.Drawing.Color.White;
            btnOutadv.ImageIndex = 4;
            btnOutadv.Location = new System.Drawing.Point(25, 7);
            btnOutadv.Margin = new System.Windows.Forms.Padding(0);
            btnOutadv.Name = "btnOutadv";
            btnOutadv.Size = new System.Drawing.Size(20, 20);
            btnOutadv.TabIndex = 194;
            btnOutadv.Tag = "_outadv";
            btnOutadv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnOutadv.UseVisualStyleBackColor = false;
            btnOutadv.Click += new System.EventHandler(btnOutadv_Click);
            //
            // pictureBox2
            //
            pictureBox2.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox2.BackgroundImage");
            pictureBox2.Location = new System.Drawing.Point(27, 7);
            pictureBox2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(291, 20);
            pictureBox2.TabIndex = 195;
            pictureBox2.TabStop = false;
            //
            // pnlListActivation
            //
            pnlListActivation.BackColor = System.Drawing.Color.Transparent;
            pnlListActivation.Controls.Add(btnListActivation);
            pnlListActivation.Controls.Add(lblListActivation);
            pnlListActivation.Location = new System.Drawing.Point(3, 1235);
            pnlListActivation.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlListActivation.Name = "pnlListActivation";
            pnlListActivation.Size = new System.Drawing.Size(318, 32);
            pnlListActivation.TabIndex = 261;
            pnlListActivation.Visible = false;
            //
            // btnListActivation
            //
            btnListActivation.BackColor = System.Drawing.Color.Crimson;
            btnListActivation.BackgroundImage = Properties.Resources.button_find;
            btnListActivation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnListActivation.FlatAppearance.BorderSize = 0;
            btnListActivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnListActivation.ForeColor = System.Drawing.Color.White;
            btnListActivation.Location = new System.Drawing.Point(215, 4);
            btnListActivation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnListActivation.Name = "btnListActivation";
            btnListActivation.Size = new System.Drawing.Size(24, 24);
            btnListActivation.TabIndex = 165;
            btnListActivation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnListActivation.UseVisualStyleBackColor = false;
            btnListActivation.Click += new System.EventHandler(btnListActivation_Click);
            //
            // pnlOutDisableMode
            //
            pnlOutDisableMode.BackColor = System.Drawing.Color.Transparent;
            pnlOutDisableMode.Controls.Add(cmbOutDisableMode);
            pnlOutDisableMode.Controls.Add(lblOutDisableMode);
            pnlOutDisableMode.Location = new System.Drawing.Point(3, 1267);
            pnlOutDisableMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlOutDisableMode.Name = "pnlOutDisableMode";
            pnlOutDisableMode.Size = new System.Drawing.Size(318, 32);
            pnlOutDisableMode.TabIndex = 262;
            pnlOutDisableMode.Visible = false;
            //
            // pnlDelay
            //
            pnlDelay.BackColor = System.Drawing.Color.Transparent;
            pnlDelay.Controls.Add(lblDelay);
            pnlDelay.Controls.Add(nudDelay);
            pnlDelay.Location = new System.Drawing.Point(3, 1299);
            pnlDelay.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlDelay.Name = "pnlDelay";
            pnlDelay.Size = new System.Drawing.Size(318, 32);
            pnlDelay.TabIndex = 263;
            pnlDelay.Visible = false;
            //
            // pnlTacitabile
            //
            pnlTacitabile.BackColor = System.Drawing.Color.Transparent;
            pnlTacitabile.Controls.Add(lblTacitabile);
            pnlTacitabile.Controls.Add(ckbTacitabile);
            pnlTacitabile.Location = new System.Drawing.Point(3, 1331);
            pnlTacitabile.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlTacitabile.Name = "pnlTacitabile";
            pnlTacitabile.Size = new System.Drawing.Size(318, 32);
            pnlTacitabile.TabIndex = 264;
            pnlTacitabile.Visible = false;
        }
    }
}
