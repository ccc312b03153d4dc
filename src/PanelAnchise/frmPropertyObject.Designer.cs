using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class frmPropertyObject
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropertyObject));
            this.txtTesto = new System.Windows.Forms.TextBox();
            this.lblTesto = new System.Windows.Forms.Label();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.lblPosY = new System.Windows.Forms.Label();
            this.lblPosX = new System.Windows.Forms.Label();
            this.nudW = new System.Windows.Forms.NumericUpDown();
            this.nudH = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTesto = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlFont = new System.Windows.Forms.Panel();
            this.lblDimension = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbDimension = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlDimension = new System.Windows.Forms.Panel();
            this.pnlActionID = new System.Windows.Forms.Panel();
            this.btnStartActionID = new System.Windows.Forms.Button();
            this.lblActionID = new System.Windows.Forms.Label();
            this.cmbActionID_ON = new System.Windows.Forms.ComboBox();
            this.pnlLevel = new System.Windows.Forms.Panel();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.pnlBitMapNumber = new System.Windows.Forms.Panel();
            this.lblBitMapNumber = new System.Windows.Forms.Label();
            this.cmbBitMapNumber = new System.Windows.Forms.ComboBox();
            this.pnlSetMode = new System.Windows.Forms.Panel();
            this.metroRadioButton2 = new MetroFramework.Controls.MetroRadioButton();
            this.ckbFixImage = new MetroFramework.Controls.MetroRadioButton();
            this.pnlIdBmpSet = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblIdBmpSet = new System.Windows.Forms.Label();
            this.pcbBmpSet = new System.Windows.Forms.PictureBox();
            this.cmbIdBmpSet = new System.Windows.Forms.ComboBox();
            this.pnlIdBmpUnset = new System.Windows.Forms.Panel();
            this.lblIdBmpUnset = new System.Windows.Forms.Label();
            this.pcbBmpUnset = new System.Windows.Forms.PictureBox();
            this.cmbIdBmpUnset = new System.Windows.Forms.ComboBox();
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.lblPanel = new System.Windows.Forms.Label();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnComm = new System.Windows.Forms.Button();
            this.btnModuli = new System.Windows.Forms.Button();
            this.btnLoop = new System.Windows.Forms.Button();
            this.btnGuasti = new System.Windows.Forms.Button();
            this.btnPunti = new System.Windows.Forms.Button();
            this.btnTimer = new System.Windows.Forms.Button();
            this.btnGruppi = new System.Windows.Forms.Button();
            this.btnZone = new System.Windows.Forms.Button();
            this.btnPanel = new System.Windows.Forms.Button();
            this.pnlRegistro = new System.Windows.Forms.Panel();
            this.lblRegistro = new System.Windows.Forms.Label();
            this.cmbRegistro = new System.Windows.Forms.ComboBox();
            this.pnlCommonLine = new System.Windows.Forms.Panel();
            this.lblCommonLine = new System.Windows.Forms.Label();
            this.cmbCommonLine = new System.Windows.Forms.ComboBox();
            this.pnlNum = new System.Windows.Forms.Panel();
            this.lblNum = new System.Windows.Forms.Label();
            this.cmbNum = new System.Windows.Forms.ComboBox();
            this.pnlVTitle = new System.Windows.Forms.Panel();
            this.pnlV1 = new System.Windows.Forms.Panel();
            this.lblMask = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.ckb1 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV2 = new System.Windows.Forms.Panel();
            this.lbl2 = new System.Windows.Forms.Label();
            this.ckb2 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV3 = new System.Windows.Forms.Panel();
            this.lbl3 = new System.Windows.Forms.Label();
            this.ckb3 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV4 = new System.Windows.Forms.Panel();
            this.lbl4 = new System.Windows.Forms.Label();
            this.ckb4 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV5 = new System.Windows.Forms.Panel();
            this.lbl5 = new System.Windows.Forms.Label();
            this.ckb5 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV6 = new System.Windows.Forms.Panel();
            this.lbl6 = new System.Windows.Forms.Label();
            this.ckb6 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV7 = new System.Windows.Forms.Panel();
            this.lbl7 = new System.Windows.Forms.Label();
            this.ckb7 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV8 = new System.Windows.Forms.Panel();
            this.lbl8 = new System.Windows.Forms.Label();
            this.ckb8 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV9 = new System.Windows.Forms.Panel();
            this.lbl9 = new System.Windows.Forms.Label();
            this.ckb9 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV10 = new System.Windows.Forms.Panel();
            this.lbl10 = new System.Windows.Forms.Label();
            this.ckb10 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV11 = new System.Windows.Forms.Panel();
            this.ckb11 = new MetroFramework.Controls.MetroCheckBox();
            this.lbl11 = new System.Windows.Forms.Label();
            this.pnlV12 = new System.Windows.Forms.Panel();
            this.lbl12 = new System.Windows.Forms.Label();
            this.ckb12 = new MetroFramework.Controls.MetroCheckBox();
            this.pnlV13 = new System.Windows.Forms.Panel();
            this.ckb13 = new MetroFramework.Controls.MetroCheckBox();
            this.lbl13 = new System.Windows.Forms.Label();
            this.pnlV14 = new System.Windows.Forms.Panel();
            this.ckb14 = new MetroFramework.Controls.MetroCheckBox();
            this.lbl14 = new System.Windows.Forms.Label();
            this.pnlV15 = new System.Windows.Forms.Panel();
            this.ckb15 = new MetroFramework.Controls.MetroCheckBox();
            this.lbl15 = new System.Windows.Forms.Label();
            this.pnlV16 = new System.Windows.Forms.Panel();
            this.ckb16 = new MetroFramework.Controls.MetroCheckBox();
            this.lbl16 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlConfirm = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudH)).BeginInit();
            this.pnlFill.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pnlTesto.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlFont.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlDimension.SuspendLayout();
            this.pnlActionID.SuspendLayout();
            this.pnlLevel.SuspendLayout();
            this.pnlBitMapNumber.SuspendLayout();
            this.pnlSetMode.SuspendLayout();
            this.pnlIdBmpSet.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbBmpSet)).BeginInit();
            this.pnlIdBmpUnset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbBmpUnset)).BeginInit();
            this.pnlPanel.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlRegistro.SuspendLayout();
            this.pnlCommonLine.SuspendLayout();
            this.pnlNum.SuspendLayout();
            this.pnlV1.SuspendLayout();
            this.pnlV2.SuspendLayout();
            this.pnlV3.SuspendLayout();
            this.pnlV4.SuspendLayout();
            this.pnlV5.SuspendLayout();
            this.pnlV6.SuspendLayout();
            this.pnlV7.SuspendLayout();
            this.pnlV8.SuspendLayout();
            this.pnlV9.SuspendLayout();
            this.pnlV10.SuspendLayout();
            this.pnlV11.SuspendLayout();
            this.pnlV12.SuspendLayout();
            this.pnlV13.SuspendLayout();
            this.pnlV14.SuspendLayout();
            this.pnlV15.SuspendLayout();
            this.pnlV16.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlConfirm.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTesto
            // 
            this.txtTesto.BackColor = System.Drawing.Color.White;
            this.txtTesto.ForeColor = System.Drawing.Color.Black;
            this.txtTesto.Location = new System.Drawing.Point(102, 6);
            this.txtTesto.Name = "txtTesto";
            this.txtTesto.Size = new System.Drawing.Size(228, 22);
            this.txtTesto.TabIndex = 5;
            // 
            // lblTesto
            // 
            this.lblTesto.ForeColor = System.Drawing.Color.DimGray;
            this.lblTesto.Location = new System.Drawing.Point(3, 5);
            this.lblTesto.Name = "lblTesto";
            this.lblTesto.Size = new System.Drawing.Size(93, 25);
            this.lblTesto.TabIndex = 6;
            this.lblTesto.Text = "_Testo";
            this.lblTesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudY
            // 
            this.nudY.Location = new System.Drawing.Point(102, 32);
            this.nudY.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.nudY.Name = "nudY";
            this.nudY.Size = new System.Drawing.Size(65, 22);
            this.nudY.TabIndex = 2;
            this.nudY.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // nudX
            // 
            this.nudX.Location = new System.Drawing.Point(102, 3);
            this.nudX.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.nudX.Name = "nudX";
            this.nudX.Size = new System.Drawing.Size(65, 22);
            this.nudX.TabIndex = 1;
            this.nudX.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // lblPosY
            // 
            this.lblPosY.Location = new System.Drawing.Point(6, 32);
            this.lblPosY.Name = "lblPosY";
            this.lblPosY.Size = new System.Drawing.Size(93, 21);
            this.lblPosY.TabIndex = 5;
            this.lblPosY.Text = "_Posizione Y";
            this.lblPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPosX
            // 
            this.lblPosX.Location = new System.Drawing.Point(6, 3);
            this.lblPosX.Name = "lblPosX";
            this.lblPosX.Size = new System.Drawing.Size(93, 21);
            this.lblPosX.TabIndex = 4;
            this.lblPosX.Text = "_Posizione X";
            this.lblPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudW
            // 
            this.nudW.Location = new System.Drawing.Point(88, 4);
            this.nudW.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.nudW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudW.Name = "nudW";
            this.nudW.Size = new System.Drawing.Size(65, 22);
            this.nudW.TabIndex = 3;
            this.nudW.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // nudH
            // 
            this.nudH.Location = new System.Drawing.Point(88, 29);
            this.nudH.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.nudH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudH.Name = "nudH";
            this.nudH.Size = new System.Drawing.Size(65, 22);
            this.nudH.TabIndex = 4;
            this.nudH.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(3, 5);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(79, 21);
            this.lblWidth.TabIndex = 1;
            this.lblWidth.Text = "_Width";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(3, 30);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(84, 21);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = "_Height";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.White;
            this.pnlFill.Controls.Add(this.flowLayoutPanel2);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 31);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(438, 694);
            this.pnlFill.TabIndex = 8;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Controls.Add(this.pnlTesto);
            this.flowLayoutPanel2.Controls.Add(this.panel4);
            this.flowLayoutPanel2.Controls.Add(this.pnlActionID);
            this.flowLayoutPanel2.Controls.Add(this.pnlLevel);
            this.flowLayoutPanel2.Controls.Add(this.pnlBitMapNumber);
            this.flowLayoutPanel2.Controls.Add(this.pnlSetMode);
            this.flowLayoutPanel2.Controls.Add(this.pnlIdBmpSet);
            this.flowLayoutPanel2.Controls.Add(this.pnlIdBmpUnset);
            this.flowLayoutPanel2.Controls.Add(this.pnlPanel);
            this.flowLayoutPanel2.Controls.Add(this.pnlFilter);
            this.flowLayoutPanel2.Controls.Add(this.pnlRegistro);
            this.flowLayoutPanel2.Controls.Add(this.pnlCommonLine);
            this.flowLayoutPanel2.Controls.Add(this.pnlNum);
            this.flowLayoutPanel2.Controls.Add(this.pnlVTitle);
            this.flowLayoutPanel2.Controls.Add(this.pnlV1);
            this.flowLayoutPanel2.Controls.Add(this.pnlV2);
            this.flowLayoutPanel2.Controls.Add(this.pnlV3);
            this.flowLayoutPanel2.Controls.Add(this.pnlV4);
            this.flowLayoutPanel2.Controls.Add(this.pnlV5);
            this.flowLayoutPanel2.Controls.Add(this.pnlV6);
            this.flowLayoutPanel2.Controls.Add(this.pnlV7);
            this.flowLayoutPanel2.Controls.Add(this.pnlV8);
            this.flowLayoutPanel2.Controls.Add(this.pnlV9);
            this.flowLayoutPanel2.Controls.Add(this.pnlV10);
            this.flowLayoutPanel2.Controls.Add(this.pnlV11);
            this.flowLayoutPanel2.Controls.Add(this.pnlV12);
            this.flowLayoutPanel2.Controls.Add(this.pnlV13);
            this.flowLayoutPanel2.Controls.Add(this.pnlV14);
            this.flowLayoutPanel2.Controls.Add(this.pnlV15);
            this.flowLayoutPanel2.Controls.Add(this.pnlV16);
            this.flowLayoutPanel2.ForeColor = System.Drawing.Color.DimGray;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(21, 6);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(414, 685);
            this.flowLayoutPanel2.TabIndex = 145;
            // 
            // pnlTesto
            // 
            this.pnlTesto.BackColor = System.Drawing.Color.Transparent;
            this.pnlTesto.Controls.Add(this.lblTesto);
            this.pnlTesto.Controls.Add(this.txtTesto);
            this.pnlTesto.Location = new System.Drawing.Point(3, 1);
            this.pnlTesto.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlTesto.Name = "pnlTesto";
            this.pnlTesto.Size = new System.Drawing.Size(389, 35);
            this.pnlTesto.TabIndex = 180;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.pnlFont);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.pnlDimension);
            this.panel4.Location = new System.Drawing.Point(3, 38);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(389, 66);
            this.panel4.TabIndex = 185;
            // 
            // pnlFont
            // 
            this.pnlFont.BackColor = System.Drawing.Color.Transparent;
            this.pnlFont.Controls.Add(this.lblDimension);
            this.pnlFont.Controls.Add(this.pnlColor);
            this.pnlFont.Controls.Add(this.lblColor);
            this.pnlFont.Controls.Add(this.cmbDimension);
            this.pnlFont.Location = new System.Drawing.Point(177, 3);
            this.pnlFont.Name = "pnlFont";
            this.pnlFont.Size = new System.Drawing.Size(191, 57);
            this.pnlFont.TabIndex = 183;
            // 
            // lblDimension
            // 
            this.lblDimension.ForeColor = System.Drawing.Color.DimGray;
            this.lblDimension.Location = new System.Drawing.Point(4, 3);
            this.lblDimension.Name = "lblDimension";
            this.lblDimension.Size = new System.Drawing.Size(77, 25);
            this.lblDimension.TabIndex = 134;
            this.lblDimension.Text = "_Dimension";
            this.lblDimension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlColor
            // 
            this.pnlColor.BackColor = System.Drawing.Color.LightGray;
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlColor.Location = new System.Drawing.Point(92, 32);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(96, 21);
            this.pnlColor.TabIndex = 133;
            this.pnlColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // lblColor
            // 
            this.lblColor.ForeColor = System.Drawing.Color.DimGray;
            this.lblColor.Location = new System.Drawing.Point(4, 28);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(77, 25);
            this.lblColor.TabIndex = 136;
            this.lblColor.Text = "_Color";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDimension
            // 
            this.cmbDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimension.FormattingEnabled = true;
            this.cmbDimension.Items.AddRange(new object[] {
            "Big",
            "Medium",
            "Small"});
            this.cmbDimension.Location = new System.Drawing.Point(92, 4);
            this.cmbDimension.Name = "cmbDimension";
            this.cmbDimension.Size = new System.Drawing.Size(96, 21);
            this.cmbDimension.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblPosX);
            this.panel2.Controls.Add(this.nudY);
            this.panel2.Controls.Add(this.nudX);
            this.panel2.Controls.Add(this.lblPosY);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(171, 57);
            this.panel2.TabIndex = 184;
            // 
            // pnlDimension
            // 
            this.pnlDimension.BackColor = System.Drawing.Color.Transparent;
            this.pnlDimension.Controls.Add(this.lblHeight);
            this.pnlDimension.Controls.Add(this.nudW);
            this.pnlDimension.Controls.Add(this.nudH);
            this.pnlDimension.Controls.Add(this.lblWidth);
            this.pnlDimension.Location = new System.Drawing.Point(177, 3);
            this.pnlDimension.Name = "pnlDimension";
            this.pnlDimension.Size = new System.Drawing.Size(153, 57);
            this.pnlDimension.TabIndex = 184;
            // 
            // pnlActionID
            // 
            this.pnlActionID.BackColor = System.Drawing.Color.Transparent;
            this.pnlActionID.Controls.Add(this.btnStartActionID);
            this.pnlActionID.Controls.Add(this.lblActionID);
            this.pnlActionID.Controls.Add(this.cmbActionID_ON);
            this.pnlActionID.Location = new System.Drawing.Point(3, 106);
            this.pnlActionID.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlActionID.Name = "pnlActionID";
            this.pnlActionID.Size = new System.Drawing.Size(391, 35);
            this.pnlActionID.TabIndex = 184;
            // 
            // btnStartActionID
            // 
            this.btnStartActionID.BackColor = System.Drawing.Color.Crimson;
            this.btnStartActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnStartActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStartActionID.FlatAppearance.BorderSize = 0;
            this.btnStartActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartActionID.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartActionID.ForeColor = System.Drawing.Color.Gray;
            this.btnStartActionID.ImageIndex = 7;
            this.btnStartActionID.Location = new System.Drawing.Point(309, 7);
            this.btnStartActionID.Name = "btnStartActionID";
            this.btnStartActionID.Size = new System.Drawing.Size(21, 21);
            this.btnStartActionID.TabIndex = 187;
            this.btnStartActionID.Tag = "MODULE";
            this.btnStartActionID.UseVisualStyleBackColor = false;
            this.btnStartActionID.Click += new System.EventHandler(this.btnStartActionID_Click);
            // 
            // lblActionID
            // 
            this.lblActionID.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionID.Location = new System.Drawing.Point(3, 5);
            this.lblActionID.Name = "lblActionID";
            this.lblActionID.Size = new System.Drawing.Size(93, 25);
            this.lblActionID.TabIndex = 118;
            this.lblActionID.Text = "ACTION";
            this.lblActionID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbActionID_ON
            // 
            this.cmbActionID_ON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionID_ON.FormattingEnabled = true;
            this.cmbActionID_ON.Location = new System.Drawing.Point(102, 7);
            this.cmbActionID_ON.Name = "cmbActionID_ON";
            this.cmbActionID_ON.Size = new System.Drawing.Size(208, 21);
            this.cmbActionID_ON.TabIndex = 6;
            // 
            // pnlLevel
            // 
            this.pnlLevel.BackColor = System.Drawing.Color.Transparent;
            this.pnlLevel.Controls.Add(this.cmbLevel);
            this.pnlLevel.Controls.Add(this.lblLevel);
            this.pnlLevel.Location = new System.Drawing.Point(3, 143);
            this.pnlLevel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlLevel.Name = "pnlLevel";
            this.pnlLevel.Size = new System.Drawing.Size(391, 35);
            this.pnlLevel.TabIndex = 188;
            // 
            // cmbLevel
            // 
            this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Items.AddRange(new object[] {
            "NO_CODE",
            "USER_CODE_LEVEL\t\t\t",
            "SUPERUSER_CODE_LEVEL\t\t",
            "MAINTENANCE_CODE_LEVEL\t\t",
            "INSTALLER_CODE_LEVEL"});
            this.cmbLevel.Location = new System.Drawing.Point(102, 9);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(228, 21);
            this.cmbLevel.TabIndex = 7;
            // 
            // lblLevel
            // 
            this.lblLevel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLevel.Location = new System.Drawing.Point(3, 5);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(93, 25);
            this.lblLevel.TabIndex = 139;
            this.lblLevel.Text = "_Level";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBitMapNumber
            // 
            this.pnlBitMapNumber.BackColor = System.Drawing.Color.Transparent;
            this.pnlBitMapNumber.Controls.Add(this.lblBitMapNumber);
            this.pnlBitMapNumber.Controls.Add(this.cmbBitMapNumber);
            this.pnlBitMapNumber.Location = new System.Drawing.Point(3, 180);
            this.pnlBitMapNumber.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlBitMapNumber.Name = "pnlBitMapNumber";
            this.pnlBitMapNumber.Size = new System.Drawing.Size(389, 35);
            this.pnlBitMapNumber.TabIndex = 182;
            this.pnlBitMapNumber.Visible = false;
            // 
            // lblBitMapNumber
            // 
            this.lblBitMapNumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblBitMapNumber.Location = new System.Drawing.Point(3, 5);
            this.lblBitMapNumber.Name = "lblBitMapNumber";
            this.lblBitMapNumber.Size = new System.Drawing.Size(93, 25);
            this.lblBitMapNumber.TabIndex = 137;
            this.lblBitMapNumber.Text = "BitMapNumber";
            this.lblBitMapNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBitMapNumber
            // 
            this.cmbBitMapNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitMapNumber.FormattingEnabled = true;
            this.cmbBitMapNumber.Location = new System.Drawing.Point(102, 7);
            this.cmbBitMapNumber.Name = "cmbBitMapNumber";
            this.cmbBitMapNumber.Size = new System.Drawing.Size(228, 21);
            this.cmbBitMapNumber.TabIndex = 10;
            // 
            // pnlSetMode
            // 
            this.pnlSetMode.BackColor = System.Drawing.Color.Transparent;
            this.pnlSetMode.Controls.Add(this.metroRadioButton2);
            this.pnlSetMode.Controls.Add(this.ckbFixImage);
            this.pnlSetMode.Location = new System.Drawing.Point(3, 217);
            this.pnlSetMode.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlSetMode.Name = "pnlSetMode";
            this.pnlSetMode.Size = new System.Drawing.Size(389, 35);
            this.pnlSetMode.TabIndex = 183;
            this.pnlSetMode.Visible = false;
            // 
            // metroRadioButton2
            // 
            this.metroRadioButton2.AutoSize = true;
            this.metroRadioButton2.Location = new System.Drawing.Point(225, 10);
            this.metroRadioButton2.Name = "metroRadioButton2";
            this.metroRadioButton2.Size = new System.Drawing.Size(126, 15);
            this.metroRadioButton2.Style = (MetroFramework.MetroColorStyle)15;
            this.metroRadioButton2.TabIndex = 147;
            this.metroRadioButton2.Tag = "_conditional";
            this.metroRadioButton2.Text = "_Conditional Image";
            this.metroRadioButton2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.metroRadioButton2.UseCustomForeColor = true;
            this.metroRadioButton2.UseSelectable = true;
            this.metroRadioButton2.CheckedChanged += new System.EventHandler(this.ckbFixImage_CheckedChanged);
            // 
            // ckbFixImage
            // 
            this.ckbFixImage.AutoSize = true;
            this.ckbFixImage.Location = new System.Drawing.Point(89, 10);
            this.ckbFixImage.Name = "ckbFixImage";
            this.ckbFixImage.Size = new System.Drawing.Size(79, 15);
            this.ckbFixImage.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbFixImage.TabIndex = 146;
            this.ckbFixImage.Tag = "_fix";
            this.ckbFixImage.Text = "_Fix Image";
            this.ckbFixImage.UseCustomForeColor = true;
            this.ckbFixImage.UseSelectable = true;
            this.ckbFixImage.CheckedChanged += new System.EventHandler(this.ckbFixImage_CheckedChanged);
            // 
            // pnlIdBmpSet
            // 
            this.pnlIdBmpSet.BackColor = System.Drawing.Color.Transparent;
            this.pnlIdBmpSet.Controls.Add(this.panel1);
            this.pnlIdBmpSet.Controls.Add(this.lblIdBmpSet);
            this.pnlIdBmpSet.Controls.Add(this.pcbBmpSet);
            this.pnlIdBmpSet.Controls.Add(this.cmbIdBmpSet);
            this.pnlIdBmpSet.Location = new System.Drawing.Point(3, 254);
            this.pnlIdBmpSet.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlIdBmpSet.Name = "pnlIdBmpSet";
            this.pnlIdBmpSet.Size = new System.Drawing.Size(389, 35);
            this.pnlIdBmpSet.TabIndex = 182;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Location = new System.Drawing.Point(3, 898);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(389, 35);
            this.panel1.TabIndex = 183;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 25);
            this.label1.TabIndex = 121;
            this.label1.Text = "IdBmpSet";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(251, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 143;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(104, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(141, 21);
            this.comboBox1.TabIndex = 11;
            // 
            // lblIdBmpSet
            // 
            this.lblIdBmpSet.ForeColor = System.Drawing.Color.DimGray;
            this.lblIdBmpSet.Location = new System.Drawing.Point(3, 4);
            this.lblIdBmpSet.Name = "lblIdBmpSet";
            this.lblIdBmpSet.Size = new System.Drawing.Size(96, 28);
            this.lblIdBmpSet.TabIndex = 121;
            this.lblIdBmpSet.Text = "IdBmpSet";
            this.lblIdBmpSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pcbBmpSet
            // 
            this.pcbBmpSet.BackColor = System.Drawing.Color.Transparent;
            this.pcbBmpSet.BackgroundImage = global::PanelAnchise.Properties.Resources.button_image_BK;
            this.pcbBmpSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbBmpSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcbBmpSet.InitialImage = null;
            this.pcbBmpSet.Location = new System.Drawing.Point(288, 3);
            this.pcbBmpSet.Name = "pcbBmpSet";
            this.pcbBmpSet.Size = new System.Drawing.Size(45, 31);
            this.pcbBmpSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbBmpSet.TabIndex = 143;
            this.pcbBmpSet.TabStop = false;
            // 
            // cmbIdBmpSet
            // 
            this.cmbIdBmpSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdBmpSet.FormattingEnabled = true;
            this.cmbIdBmpSet.Location = new System.Drawing.Point(102, 9);
            this.cmbIdBmpSet.Name = "cmbIdBmpSet";
            this.cmbIdBmpSet.Size = new System.Drawing.Size(176, 21);
            this.cmbIdBmpSet.TabIndex = 11;
            this.cmbIdBmpSet.SelectionChangeCommitted += new System.EventHandler(this.cmbIdBmpSet_SelectionChangeCommitted);
            // 
            // pnlIdBmpUnset
            // 
            this.pnlIdBmpUnset.BackColor = System.Drawing.Color.Transparent;
            this.pnlIdBmpUnset.Controls.Add(this.lblIdBmpUnset);
            this.pnlIdBmpUnset.Controls.Add(this.pcbBmpUnset);
            this.pnlIdBmpUnset.Controls.Add(this.cmbIdBmpUnset);
            this.pnlIdBmpUnset.Location = new System.Drawing.Point(3, 291);
            this.pnlIdBmpUnset.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlIdBmpUnset.Name = "pnlIdBmpUnset";
            this.pnlIdBmpUnset.Size = new System.Drawing.Size(389, 35);
            this.pnlIdBmpUnset.TabIndex = 182;
            // 
            // lblIdBmpUnset
            // 
            this.lblIdBmpUnset.ForeColor = System.Drawing.Color.DimGray;
            this.lblIdBmpUnset.Location = new System.Drawing.Point(3, 5);
            this.lblIdBmpUnset.Name = "lblIdBmpUnset";
            this.lblIdBmpUnset.Size = new System.Drawing.Size(96, 25);
            this.lblIdBmpUnset.TabIndex = 123;
            this.lblIdBmpUnset.Text = "IdBmpUnset";
            this.lblIdBmpUnset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pcbBmpUnset
            // 
            this.pcbBmpUnset.BackColor = System.Drawing.Color.Transparent;
            this.pcbBmpUnset.BackgroundImage = global::PanelAnchise.Properties.Resources.button_image_BK;
            this.pcbBmpUnset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbBmpUnset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcbBmpUnset.InitialImage = ((System.Drawing.Image)(resources.GetObject("pcbBmpUnset.InitialImage")));
            this.pcbBmpUnset.Location = new System.Drawing.Point(287, 2);
            this.pcbBmpUnset.Name = "pcbBmpUnset";
            this.pcbBmpUnset.Size = new System.Drawing.Size(45, 31);
            this.pcbBmpUnset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbBmpUnset.TabIndex = 144;
            this.pcbBmpUnset.TabStop = false;
            // 
            // cmbIdBmpUnset
            // 
            this.cmbIdBmpUnset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdBmpUnset.FormattingEnabled = true;
            this.cmbIdBmpUnset.Location = new System.Drawing.Point(102, 8);
            this.cmbIdBmpUnset.Name = "cmbIdBmpUnset";
            this.cmbIdBmpUnset.Size = new System.Drawing.Size(175, 21);
            this.cmbIdBmpUnset.TabIndex = 12;
            this.cmbIdBmpUnset.SelectionChangeCommitted += new System.EventHandler(this.cmbIdBmpUnset_SelectionChangeCommitted);
            // 
            // pnlPanel
            // 
            this.pnlPanel.BackColor = System.Drawing.Color.Transparent;
            this.pnlPanel.Controls.Add(this.lblPanel);
            this.pnlPanel.Controls.Add(this.cmbPanel);
            this.pnlPanel.Location = new System.Drawing.Point(3, 328);
            this.pnlPanel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(389, 35);
            this.pnlPanel.TabIndex = 182;
            // 
            // lblPanel
            // 
            this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanel.Location = new System.Drawing.Point(3, 5);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(93, 25);
            this.lblPanel.TabIndex = 132;
            this.lblPanel.Text = "_PANEL";
            this.lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Items.AddRange(new object[] {
            "GROUP",
            "ZONE",
            "POINT",
            "PANEL",
            "TIMER",
            "NUMBER",
            "EQUATION",
            "FESTIVE"});
            this.cmbPanel.Location = new System.Drawing.Point(102, 8);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(227, 21);
            this.cmbPanel.TabIndex = 13;
            this.cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.cmbPanel_SelectionChangeCommitted);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.label2);
            this.pnlFilter.Controls.Add(this.btnComm);
            this.pnlFilter.Controls.Add(this.btnModuli);
            this.pnlFilter.Controls.Add(this.btnLoop);
            this.pnlFilter.Controls.Add(this.btnGuasti);
            this.pnlFilter.Controls.Add(this.btnPunti);
            this.pnlFilter.Controls.Add(this.btnTimer);
            this.pnlFilter.Controls.Add(this.btnGruppi);
            this.pnlFilter.Controls.Add(this.btnZone);
            this.pnlFilter.Controls.Add(this.btnPanel);
            this.pnlFilter.Location = new System.Drawing.Point(3, 365);
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(389, 95);
            this.pnlFilter.TabIndex = 178;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(6, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 25);
            this.label2.TabIndex = 188;
            this.label2.Text = "Filtro";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnComm
            // 
            this.btnComm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnComm.BackgroundImage = global::PanelAnchise.Properties.Resources.button_dialer;
            this.btnComm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnComm.FlatAppearance.BorderSize = 0;
            this.btnComm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComm.ForeColor = System.Drawing.Color.Crimson;
            this.btnComm.ImageIndex = 8;
            this.btnComm.Location = new System.Drawing.Point(243, 51);
            this.btnComm.Name = "btnComm";
            this.btnComm.Size = new System.Drawing.Size(40, 40);
            this.btnComm.TabIndex = 187;
            this.btnComm.Tag = "DIALER";
            this.btnComm.UseVisualStyleBackColor = false;
            this.btnComm.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnModuli
            // 
            this.btnModuli.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnModuli.BackgroundImage = global::PanelAnchise.Properties.Resources.button_module;
            this.btnModuli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnModuli.FlatAppearance.BorderSize = 0;
            this.btnModuli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModuli.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModuli.ForeColor = System.Drawing.Color.Crimson;
            this.btnModuli.ImageIndex = 7;
            this.btnModuli.Location = new System.Drawing.Point(196, 51);
            this.btnModuli.Name = "btnModuli";
            this.btnModuli.Size = new System.Drawing.Size(40, 40);
            this.btnModuli.TabIndex = 186;
            this.btnModuli.Tag = "MODULE";
            this.btnModuli.UseVisualStyleBackColor = false;
            this.btnModuli.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnLoop
            // 
            this.btnLoop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoop.BackgroundImage = global::PanelAnchise.Properties.Resources.button_loop;
            this.btnLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoop.FlatAppearance.BorderSize = 0;
            this.btnLoop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoop.ForeColor = System.Drawing.Color.Crimson;
            this.btnLoop.ImageIndex = 6;
            this.btnLoop.Location = new System.Drawing.Point(102, 51);
            this.btnLoop.Name = "btnLoop";
            this.btnLoop.Size = new System.Drawing.Size(40, 40);
            this.btnLoop.TabIndex = 185;
            this.btnLoop.Tag = "LOOP";
            this.btnLoop.Text = " ";
            this.btnLoop.UseVisualStyleBackColor = false;
            this.btnLoop.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnGuasti
            // 
            this.btnGuasti.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuasti.BackgroundImage = global::PanelAnchise.Properties.Resources.button_broken;
            this.btnGuasti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGuasti.FlatAppearance.BorderSize = 0;
            this.btnGuasti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuasti.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuasti.ForeColor = System.Drawing.Color.Crimson;
            this.btnGuasti.ImageIndex = 4;
            this.btnGuasti.Location = new System.Drawing.Point(149, 51);
            this.btnGuasti.Name = "btnGuasti";
            this.btnGuasti.Size = new System.Drawing.Size(40, 40);
            this.btnGuasti.TabIndex = 184;
            this.btnGuasti.Tag = "FAULT";
            this.btnGuasti.UseVisualStyleBackColor = false;
            this.btnGuasti.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnPunti
            // 
            this.btnPunti.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPunti.BackgroundImage = global::PanelAnchise.Properties.Resources.button_devices;
            this.btnPunti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPunti.FlatAppearance.BorderSize = 0;
            this.btnPunti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunti.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPunti.ForeColor = System.Drawing.Color.Crimson;
            this.btnPunti.ImageIndex = 5;
            this.btnPunti.Location = new System.Drawing.Point(290, 5);
            this.btnPunti.Name = "btnPunti";
            this.btnPunti.Size = new System.Drawing.Size(40, 40);
            this.btnPunti.TabIndex = 183;
            this.btnPunti.Tag = "POINT";
            this.btnPunti.UseVisualStyleBackColor = false;
            this.btnPunti.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnTimer
            // 
            this.btnTimer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTimer.BackgroundImage = global::PanelAnchise.Properties.Resources.button_timers_dark;
            this.btnTimer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTimer.FlatAppearance.BorderSize = 0;
            this.btnTimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimer.ForeColor = System.Drawing.Color.Crimson;
            this.btnTimer.ImageIndex = 3;
            this.btnTimer.Location = new System.Drawing.Point(243, 5);
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.Size = new System.Drawing.Size(40, 40);
            this.btnTimer.TabIndex = 182;
            this.btnTimer.Tag = "TIMER";
            this.btnTimer.UseVisualStyleBackColor = false;
            this.btnTimer.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnGruppi
            // 
            this.btnGruppi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGruppi.BackgroundImage = global::PanelAnchise.Properties.Resources.button_group;
            this.btnGruppi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGruppi.FlatAppearance.BorderSize = 0;
            this.btnGruppi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGruppi.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGruppi.ForeColor = System.Drawing.Color.Crimson;
            this.btnGruppi.ImageIndex = 2;
            this.btnGruppi.Location = new System.Drawing.Point(196, 5);
            this.btnGruppi.Name = "btnGruppi";
            this.btnGruppi.Size = new System.Drawing.Size(40, 40);
            this.btnGruppi.TabIndex = 181;
            this.btnGruppi.Tag = "GROUP";
            this.btnGruppi.UseVisualStyleBackColor = false;
            this.btnGruppi.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnZone
            // 
            this.btnZone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_zone;
            this.btnZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZone.FlatAppearance.BorderSize = 0;
            this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZone.ForeColor = System.Drawing.Color.Crimson;
            this.btnZone.ImageIndex = 1;
            this.btnZone.Location = new System.Drawing.Point(149, 5);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new System.Drawing.Size(40, 40);
            this.btnZone.TabIndex = 180;
            this.btnZone.Tag = "ZONE";
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // btnPanel
            // 
            this.btnPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPanel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_cabinet;
            this.btnPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPanel.FlatAppearance.BorderSize = 0;
            this.btnPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPanel.ForeColor = System.Drawing.Color.Crimson;
            this.btnPanel.ImageIndex = 0;
            this.btnPanel.Location = new System.Drawing.Point(102, 5);
            this.btnPanel.Name = "btnPanel";
            this.btnPanel.Size = new System.Drawing.Size(40, 40);
            this.btnPanel.TabIndex = 179;
            this.btnPanel.Tag = "PANEL";
            this.btnPanel.UseVisualStyleBackColor = false;
            this.btnPanel.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // pnlRegistro
            // 
            this.pnlRegistro.BackColor = System.Drawing.Color.Transparent;
            this.pnlRegistro.Controls.Add(this.lblRegistro);
            this.pnlRegistro.Controls.Add(this.cmbRegistro);
            this.pnlRegistro.Location = new System.Drawing.Point(3, 462);
            this.pnlRegistro.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlRegistro.Name = "pnlRegistro";
            this.pnlRegistro.Size = new System.Drawing.Size(389, 35);
            this.pnlRegistro.TabIndex = 182;
            // 
            // lblRegistro
            // 
            this.lblRegistro.ForeColor = System.Drawing.Color.DimGray;
            this.lblRegistro.Location = new System.Drawing.Point(3, 5);
            this.lblRegistro.Name = "lblRegistro";
            this.lblRegistro.Size = new System.Drawing.Size(93, 25);
            this.lblRegistro.TabIndex = 126;
            this.lblRegistro.Text = "_REGISTRO";
            this.lblRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRegistro
            // 
            this.cmbRegistro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegistro.FormattingEnabled = true;
            this.cmbRegistro.Items.AddRange(new object[] {
            "GROUP",
            "ZONE",
            "POINT",
            "PANEL",
            "TIMER",
            "NUMBER",
            "EQUATION",
            "FESTIVE"});
            this.cmbRegistro.Location = new System.Drawing.Point(101, 7);
            this.cmbRegistro.Name = "cmbRegistro";
            this.cmbRegistro.Size = new System.Drawing.Size(229, 21);
            this.cmbRegistro.TabIndex = 14;
            this.cmbRegistro.SelectionChangeCommitted += new System.EventHandler(this.cmbRegistro_SelectionChangeCommitted);
            // 
            // pnlCommonLine
            // 
            this.pnlCommonLine.BackColor = System.Drawing.Color.Transparent;
            this.pnlCommonLine.Controls.Add(this.lblCommonLine);
            this.pnlCommonLine.Controls.Add(this.cmbCommonLine);
            this.pnlCommonLine.Location = new System.Drawing.Point(3, 499);
            this.pnlCommonLine.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlCommonLine.Name = "pnlCommonLine";
            this.pnlCommonLine.Size = new System.Drawing.Size(389, 35);
            this.pnlCommonLine.TabIndex = 182;
            // 
            // lblCommonLine
            // 
            this.lblCommonLine.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommonLine.Location = new System.Drawing.Point(3, 5);
            this.lblCommonLine.Name = "lblCommonLine";
            this.lblCommonLine.Size = new System.Drawing.Size(93, 25);
            this.lblCommonLine.TabIndex = 128;
            this.lblCommonLine.Text = "_BLOCK";
            this.lblCommonLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCommonLine
            // 
            this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommonLine.FormattingEnabled = true;
            this.cmbCommonLine.Location = new System.Drawing.Point(101, 7);
            this.cmbCommonLine.Name = "cmbCommonLine";
            this.cmbCommonLine.Size = new System.Drawing.Size(229, 21);
            this.cmbCommonLine.TabIndex = 15;
            this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
            // 
            // pnlNum
            // 
            this.pnlNum.BackColor = System.Drawing.Color.Transparent;
            this.pnlNum.Controls.Add(this.lblNum);
            this.pnlNum.Controls.Add(this.cmbNum);
            this.pnlNum.Location = new System.Drawing.Point(3, 536);
            this.pnlNum.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlNum.Name = "pnlNum";
            this.pnlNum.Size = new System.Drawing.Size(389, 35);
            this.pnlNum.TabIndex = 182;
            // 
            // lblNum
            // 
            this.lblNum.ForeColor = System.Drawing.Color.DimGray;
            this.lblNum.Location = new System.Drawing.Point(3, 5);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(93, 25);
            this.lblNum.TabIndex = 130;
            this.lblNum.Text = "_NUM";
            this.lblNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbNum
            // 
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.Location = new System.Drawing.Point(101, 7);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(229, 21);
            this.cmbNum.TabIndex = 16;
            this.cmbNum.SelectionChangeCommitted += new System.EventHandler(this.cmbNum_SelectionChangeCommitted);
            // 
            // pnlVTitle
            // 
            this.pnlVTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlVTitle.Location = new System.Drawing.Point(3, 575);
            this.pnlVTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlVTitle.Name = "pnlVTitle";
            this.pnlVTitle.Size = new System.Drawing.Size(389, 16);
            this.pnlVTitle.TabIndex = 205;
            // 
            // pnlV1
            // 
            this.pnlV1.BackColor = System.Drawing.Color.Transparent;
            this.pnlV1.Controls.Add(this.lblMask);
            this.pnlV1.Controls.Add(this.lbl1);
            this.pnlV1.Controls.Add(this.ckb1);
            this.pnlV1.Location = new System.Drawing.Point(3, 591);
            this.pnlV1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV1.Name = "pnlV1";
            this.pnlV1.Size = new System.Drawing.Size(389, 27);
            this.pnlV1.TabIndex = 189;
            // 
            // lblMask
            // 
            this.lblMask.BackColor = System.Drawing.Color.White;
            this.lblMask.ForeColor = System.Drawing.Color.DimGray;
            this.lblMask.Location = new System.Drawing.Point(3, 3);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(93, 21);
            this.lblMask.TabIndex = 142;
            this.lblMask.Text = "_Mask";
            this.lblMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl1
            // 
            this.lbl1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.ForeColor = System.Drawing.Color.DimGray;
            this.lbl1.Location = new System.Drawing.Point(120, 3);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(248, 21);
            this.lbl1.TabIndex = 159;
            this.lbl1.Text = "_Valore 1";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb1
            // 
            this.ckb1.ForeColor = System.Drawing.Color.White;
            this.ckb1.Location = new System.Drawing.Point(101, 7);
            this.ckb1.Name = "ckb1";
            this.ckb1.Size = new System.Drawing.Size(15, 15);
            this.ckb1.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb1.TabIndex = 16;
            this.ckb1.UseCustomBackColor = true;
            this.ckb1.UseCustomForeColor = true;
            this.ckb1.UseSelectable = true;
            // 
            // pnlV2
            // 
            this.pnlV2.BackColor = System.Drawing.Color.Transparent;
            this.pnlV2.Controls.Add(this.lbl2);
            this.pnlV2.Controls.Add(this.ckb2);
            this.pnlV2.Location = new System.Drawing.Point(3, 618);
            this.pnlV2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV2.Name = "pnlV2";
            this.pnlV2.Size = new System.Drawing.Size(389, 27);
            this.pnlV2.TabIndex = 190;
            // 
            // lbl2
            // 
            this.lbl2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.ForeColor = System.Drawing.Color.DimGray;
            this.lbl2.Location = new System.Drawing.Point(120, 3);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(248, 21);
            this.lbl2.TabIndex = 160;
            this.lbl2.Text = "_Valore 2";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb2
            // 
            this.ckb2.ForeColor = System.Drawing.Color.White;
            this.ckb2.Location = new System.Drawing.Point(101, 7);
            this.ckb2.Name = "ckb2";
            this.ckb2.Size = new System.Drawing.Size(15, 15);
            this.ckb2.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb2.TabIndex = 17;
            this.ckb2.UseCustomBackColor = true;
            this.ckb2.UseCustomForeColor = true;
            this.ckb2.UseSelectable = true;
            // 
            // pnlV3
            // 
            this.pnlV3.BackColor = System.Drawing.Color.Transparent;
            this.pnlV3.Controls.Add(this.lbl3);
            this.pnlV3.Controls.Add(this.ckb3);
            this.pnlV3.Location = new System.Drawing.Point(3, 645);
            this.pnlV3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV3.Name = "pnlV3";
            this.pnlV3.Size = new System.Drawing.Size(389, 27);
            this.pnlV3.TabIndex = 191;
            // 
            // lbl3
            // 
            this.lbl3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3.ForeColor = System.Drawing.Color.DimGray;
            this.lbl3.Location = new System.Drawing.Point(120, 3);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(248, 21);
            this.lbl3.TabIndex = 161;
            this.lbl3.Text = "_Valore3";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb3
            // 
            this.ckb3.ForeColor = System.Drawing.Color.White;
            this.ckb3.Location = new System.Drawing.Point(101, 7);
            this.ckb3.Name = "ckb3";
            this.ckb3.Size = new System.Drawing.Size(15, 15);
            this.ckb3.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb3.TabIndex = 18;
            this.ckb3.UseCustomBackColor = true;
            this.ckb3.UseCustomForeColor = true;
            this.ckb3.UseSelectable = true;
            // 
            // pnlV4
            // 
            this.pnlV4.BackColor = System.Drawing.Color.Transparent;
            this.pnlV4.Controls.Add(this.lbl4);
            this.pnlV4.Controls.Add(this.ckb4);
            this.pnlV4.Location = new System.Drawing.Point(3, 672);
            this.pnlV4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV4.Name = "pnlV4";
            this.pnlV4.Size = new System.Drawing.Size(389, 27);
            this.pnlV4.TabIndex = 192;
            // 
            // lbl4
            // 
            this.lbl4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl4.ForeColor = System.Drawing.Color.DimGray;
            this.lbl4.Location = new System.Drawing.Point(120, 3);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(248, 21);
            this.lbl4.TabIndex = 162;
            this.lbl4.Text = "_Valore4";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb4
            // 
            this.ckb4.ForeColor = System.Drawing.Color.White;
            this.ckb4.Location = new System.Drawing.Point(101, 7);
            this.ckb4.Name = "ckb4";
            this.ckb4.Size = new System.Drawing.Size(15, 15);
            this.ckb4.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb4.TabIndex = 19;
            this.ckb4.UseCustomBackColor = true;
            this.ckb4.UseCustomForeColor = true;
            this.ckb4.UseSelectable = true;
            // 
            // pnlV5
            // 
            this.pnlV5.BackColor = System.Drawing.Color.Transparent;
            this.pnlV5.Controls.Add(this.lbl5);
            this.pnlV5.Controls.Add(this.ckb5);
            this.pnlV5.Location = new System.Drawing.Point(3, 699);
            this.pnlV5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV5.Name = "pnlV5";
            this.pnlV5.Size = new System.Drawing.Size(389, 27);
            this.pnlV5.TabIndex = 193;
            // 
            // lbl5
            // 
            this.lbl5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5.ForeColor = System.Drawing.Color.DimGray;
            this.lbl5.Location = new System.Drawing.Point(120, 3);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(248, 21);
            this.lbl5.TabIndex = 163;
            this.lbl5.Text = "_Valore5";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb5
            // 
            this.ckb5.ForeColor = System.Drawing.Color.White;
            this.ckb5.Location = new System.Drawing.Point(101, 7);
            this.ckb5.Name = "ckb5";
            this.ckb5.Size = new System.Drawing.Size(15, 15);
            this.ckb5.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb5.TabIndex = 20;
            this.ckb5.UseCustomBackColor = true;
            this.ckb5.UseCustomForeColor = true;
            this.ckb5.UseSelectable = true;
            // 
            // pnlV6
            // 
            this.pnlV6.BackColor = System.Drawing.Color.Transparent;
            this.pnlV6.Controls.Add(this.lbl6);
            this.pnlV6.Controls.Add(this.ckb6);
            this.pnlV6.Location = new System.Drawing.Point(3, 726);
            this.pnlV6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV6.Name = "pnlV6";
            this.pnlV6.Size = new System.Drawing.Size(389, 27);
            this.pnlV6.TabIndex = 194;
            // 
            // lbl6
            // 
            this.lbl6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl6.ForeColor = System.Drawing.Color.DimGray;
            this.lbl6.Location = new System.Drawing.Point(120, 3);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(248, 21);
            this.lbl6.TabIndex = 164;
            this.lbl6.Text = "_Valore6";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb6
            // 
            this.ckb6.ForeColor = System.Drawing.Color.White;
            this.ckb6.Location = new System.Drawing.Point(101, 7);
            this.ckb6.Name = "ckb6";
            this.ckb6.Size = new System.Drawing.Size(15, 15);
            this.ckb6.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb6.TabIndex = 21;
            this.ckb6.UseCustomBackColor = true;
            this.ckb6.UseCustomForeColor = true;
            this.ckb6.UseSelectable = true;
            // 
            // pnlV7
            // 
            this.pnlV7.BackColor = System.Drawing.Color.Transparent;
            this.pnlV7.Controls.Add(this.lbl7);
            this.pnlV7.Controls.Add(this.ckb7);
            this.pnlV7.Location = new System.Drawing.Point(3, 753);
            this.pnlV7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV7.Name = "pnlV7";
            this.pnlV7.Size = new System.Drawing.Size(389, 27);
            this.pnlV7.TabIndex = 195;
            // 
            // lbl7
            // 
            this.lbl7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7.ForeColor = System.Drawing.Color.DimGray;
            this.lbl7.Location = new System.Drawing.Point(120, 3);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(248, 21);
            this.lbl7.TabIndex = 165;
            this.lbl7.Text = "_Valore7";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb7
            // 
            this.ckb7.ForeColor = System.Drawing.Color.White;
            this.ckb7.Location = new System.Drawing.Point(101, 7);
            this.ckb7.Name = "ckb7";
            this.ckb7.Size = new System.Drawing.Size(15, 15);
            this.ckb7.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb7.TabIndex = 22;
            this.ckb7.UseCustomBackColor = true;
            this.ckb7.UseCustomForeColor = true;
            this.ckb7.UseSelectable = true;
            // 
            // pnlV8
            // 
            this.pnlV8.BackColor = System.Drawing.Color.Transparent;
            this.pnlV8.Controls.Add(this.lbl8);
            this.pnlV8.Controls.Add(this.ckb8);
            this.pnlV8.Location = new System.Drawing.Point(3, 780);
            this.pnlV8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV8.Name = "pnlV8";
            this.pnlV8.Size = new System.Drawing.Size(389, 27);
            this.pnlV8.TabIndex = 196;
            // 
            // lbl8
            // 
            this.lbl8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8.ForeColor = System.Drawing.Color.DimGray;
            this.lbl8.Location = new System.Drawing.Point(120, 3);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(248, 21);
            this.lbl8.TabIndex = 166;
            this.lbl8.Text = "_Valore8";
            this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb8
            // 
            this.ckb8.ForeColor = System.Drawing.Color.White;
            this.ckb8.Location = new System.Drawing.Point(101, 7);
            this.ckb8.Name = "ckb8";
            this.ckb8.Size = new System.Drawing.Size(15, 15);
            this.ckb8.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb8.TabIndex = 24;
            this.ckb8.UseCustomBackColor = true;
            this.ckb8.UseCustomForeColor = true;
            this.ckb8.UseSelectable = true;
            // 
            // pnlV9
            // 
            this.pnlV9.BackColor = System.Drawing.Color.Transparent;
            this.pnlV9.Controls.Add(this.lbl9);
            this.pnlV9.Controls.Add(this.ckb9);
            this.pnlV9.Location = new System.Drawing.Point(3, 807);
            this.pnlV9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV9.Name = "pnlV9";
            this.pnlV9.Size = new System.Drawing.Size(389, 27);
            this.pnlV9.TabIndex = 197;
            // 
            // lbl9
            // 
            this.lbl9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9.ForeColor = System.Drawing.Color.DimGray;
            this.lbl9.Location = new System.Drawing.Point(120, 3);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(248, 21);
            this.lbl9.TabIndex = 167;
            this.lbl9.Text = "_Valore9";
            this.lbl9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb9
            // 
            this.ckb9.ForeColor = System.Drawing.Color.White;
            this.ckb9.Location = new System.Drawing.Point(101, 7);
            this.ckb9.Name = "ckb9";
            this.ckb9.Size = new System.Drawing.Size(15, 15);
            this.ckb9.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb9.TabIndex = 25;
            this.ckb9.UseCustomBackColor = true;
            this.ckb9.UseCustomForeColor = true;
            this.ckb9.UseSelectable = true;
            // 
            // pnlV10
            // 
            this.pnlV10.BackColor = System.Drawing.Color.Transparent;
            this.pnlV10.Controls.Add(this.lbl10);
            this.pnlV10.Controls.Add(this.ckb10);
            this.pnlV10.Location = new System.Drawing.Point(3, 834);
            this.pnlV10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV10.Name = "pnlV10";
            this.pnlV10.Size = new System.Drawing.Size(389, 27);
            this.pnlV10.TabIndex = 198;
            // 
            // lbl10
            // 
            this.lbl10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10.ForeColor = System.Drawing.Color.DimGray;
            this.lbl10.Location = new System.Drawing.Point(120, 3);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(248, 21);
            this.lbl10.TabIndex = 168;
            this.lbl10.Text = "_Valore10";
            this.lbl10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb10
            // 
            this.ckb10.ForeColor = System.Drawing.Color.White;
            this.ckb10.Location = new System.Drawing.Point(101, 7);
            this.ckb10.Name = "ckb10";
            this.ckb10.Size = new System.Drawing.Size(15, 15);
            this.ckb10.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb10.TabIndex = 26;
            this.ckb10.UseCustomBackColor = true;
            this.ckb10.UseCustomForeColor = true;
            this.ckb10.UseSelectable = true;
            // 
            // pnlV11
            // 
            this.pnlV11.BackColor = System.Drawing.Color.Transparent;
            this.pnlV11.Controls.Add(this.ckb11);
            this.pnlV11.Controls.Add(this.lbl11);
            this.pnlV11.Location = new System.Drawing.Point(3, 861);
            this.pnlV11.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV11.Name = "pnlV11";
            this.pnlV11.Size = new System.Drawing.Size(389, 27);
            this.pnlV11.TabIndex = 199;
            // 
            // ckb11
            // 
            this.ckb11.ForeColor = System.Drawing.Color.White;
            this.ckb11.Location = new System.Drawing.Point(101, 7);
            this.ckb11.Name = "ckb11";
            this.ckb11.Size = new System.Drawing.Size(15, 15);
            this.ckb11.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb11.TabIndex = 27;
            this.ckb11.UseCustomBackColor = true;
            this.ckb11.UseCustomForeColor = true;
            this.ckb11.UseSelectable = true;
            // 
            // lbl11
            // 
            this.lbl11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl11.ForeColor = System.Drawing.Color.DimGray;
            this.lbl11.Location = new System.Drawing.Point(120, 3);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(248, 21);
            this.lbl11.TabIndex = 169;
            this.lbl11.Text = "_Valore11";
            this.lbl11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlV12
            // 
            this.pnlV12.BackColor = System.Drawing.Color.Transparent;
            this.pnlV12.Controls.Add(this.lbl12);
            this.pnlV12.Controls.Add(this.ckb12);
            this.pnlV12.Location = new System.Drawing.Point(3, 888);
            this.pnlV12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV12.Name = "pnlV12";
            this.pnlV12.Size = new System.Drawing.Size(389, 27);
            this.pnlV12.TabIndex = 200;
            // 
            // lbl12
            // 
            this.lbl12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl12.ForeColor = System.Drawing.Color.DimGray;
            this.lbl12.Location = new System.Drawing.Point(120, 3);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(248, 21);
            this.lbl12.TabIndex = 170;
            this.lbl12.Text = "_Valore12";
            this.lbl12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckb12
            // 
            this.ckb12.ForeColor = System.Drawing.Color.White;
            this.ckb12.Location = new System.Drawing.Point(101, 7);
            this.ckb12.Name = "ckb12";
            this.ckb12.Size = new System.Drawing.Size(15, 15);
            this.ckb12.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb12.TabIndex = 28;
            this.ckb12.UseCustomBackColor = true;
            this.ckb12.UseCustomForeColor = true;
            this.ckb12.UseSelectable = true;
            // 
            // pnlV13
            // 
            this.pnlV13.BackColor = System.Drawing.Color.Transparent;
            this.pnlV13.Controls.Add(this.ckb13);
            this.pnlV13.Controls.Add(this.lbl13);
            this.pnlV13.Location = new System.Drawing.Point(3, 915);
            this.pnlV13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV13.Name = "pnlV13";
            this.pnlV13.Size = new System.Drawing.Size(389, 27);
            this.pnlV13.TabIndex = 201;
            // 
            // ckb13
            // 
            this.ckb13.ForeColor = System.Drawing.Color.White;
            this.ckb13.Location = new System.Drawing.Point(101, 7);
            this.ckb13.Name = "ckb13";
            this.ckb13.Size = new System.Drawing.Size(15, 15);
            this.ckb13.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb13.TabIndex = 29;
            this.ckb13.UseCustomBackColor = true;
            this.ckb13.UseCustomForeColor = true;
            this.ckb13.UseSelectable = true;
            // 
            // lbl13
            // 
            this.lbl13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13.ForeColor = System.Drawing.Color.DimGray;
            this.lbl13.Location = new System.Drawing.Point(120, 3);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(248, 21);
            this.lbl13.TabIndex = 171;
            this.lbl13.Text = "_Valore13";
            this.lbl13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlV14
            // 
            this.pnlV14.BackColor = System.Drawing.Color.Transparent;
            this.pnlV14.Controls.Add(this.ckb14);
            this.pnlV14.Controls.Add(this.lbl14);
            this.pnlV14.Location = new System.Drawing.Point(3, 942);
            this.pnlV14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV14.Name = "pnlV14";
            this.pnlV14.Size = new System.Drawing.Size(389, 27);
            this.pnlV14.TabIndex = 202;
            // 
            // ckb14
            // 
            this.ckb14.ForeColor = System.Drawing.Color.White;
            this.ckb14.Location = new System.Drawing.Point(101, 7);
            this.ckb14.Name = "ckb14";
            this.ckb14.Size = new System.Drawing.Size(15, 15);
            this.ckb14.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb14.TabIndex = 30;
            this.ckb14.UseCustomBackColor = true;
            this.ckb14.UseCustomForeColor = true;
            this.ckb14.UseSelectable = true;
            // 
            // lbl14
            // 
            this.lbl14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl14.ForeColor = System.Drawing.Color.DimGray;
            this.lbl14.Location = new System.Drawing.Point(120, 3);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(248, 21);
            this.lbl14.TabIndex = 172;
            this.lbl14.Text = "_Valore14";
            this.lbl14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlV15
            // 
            this.pnlV15.BackColor = System.Drawing.Color.Transparent;
            this.pnlV15.Controls.Add(this.ckb15);
            this.pnlV15.Controls.Add(this.lbl15);
            this.pnlV15.Location = new System.Drawing.Point(3, 969);
            this.pnlV15.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV15.Name = "pnlV15";
            this.pnlV15.Size = new System.Drawing.Size(389, 27);
            this.pnlV15.TabIndex = 203;
            // 
            // ckb15
            // 
            this.ckb15.ForeColor = System.Drawing.Color.White;
            this.ckb15.Location = new System.Drawing.Point(101, 7);
            this.ckb15.Name = "ckb15";
            this.ckb15.Size = new System.Drawing.Size(15, 15);
            this.ckb15.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb15.TabIndex = 32;
            this.ckb15.UseCustomBackColor = true;
            this.ckb15.UseCustomForeColor = true;
            this.ckb15.UseSelectable = true;
            // 
            // lbl15
            // 
            this.lbl15.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl15.ForeColor = System.Drawing.Color.DimGray;
            this.lbl15.Location = new System.Drawing.Point(120, 3);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(248, 21);
            this.lbl15.TabIndex = 173;
            this.lbl15.Text = "_Valore15";
            this.lbl15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlV16
            // 
            this.pnlV16.BackColor = System.Drawing.Color.Transparent;
            this.pnlV16.Controls.Add(this.ckb16);
            this.pnlV16.Controls.Add(this.lbl16);
            this.pnlV16.Location = new System.Drawing.Point(3, 996);
            this.pnlV16.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlV16.Name = "pnlV16";
            this.pnlV16.Size = new System.Drawing.Size(389, 27);
            this.pnlV16.TabIndex = 204;
            // 
            // ckb16
            // 
            this.ckb16.ForeColor = System.Drawing.Color.White;
            this.ckb16.Location = new System.Drawing.Point(101, 7);
            this.ckb16.Name = "ckb16";
            this.ckb16.Size = new System.Drawing.Size(15, 15);
            this.ckb16.Style = (MetroFramework.MetroColorStyle)15;
            this.ckb16.TabIndex = 31;
            this.ckb16.UseCustomBackColor = true;
            this.ckb16.UseCustomForeColor = true;
            this.ckb16.UseSelectable = true;
            // 
            // lbl16
            // 
            this.lbl16.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16.ForeColor = System.Drawing.Color.DimGray;
            this.lbl16.Location = new System.Drawing.Point(120, 3);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(248, 21);
            this.lbl16.TabIndex = 174;
            this.lbl16.Text = "_Valore16";
            this.lbl16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Controls.Add(this.pnlConfirm);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(5, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(440, 787);
            this.pnlMain.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(411, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(1);
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(438, 31);
            this.pnlTitle.TabIndex = 15;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(438, 31);
            this.lblTitle.TabIndex = 147;
            this.lblTitle.Text = "Impostazioni ";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlConfirm
            // 
            this.pnlConfirm.BackColor = System.Drawing.Color.White;
            this.pnlConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlConfirm.Controls.Add(this.btnCancel);
            this.pnlConfirm.Controls.Add(this.btnOk);
            this.pnlConfirm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlConfirm.Location = new System.Drawing.Point(0, 725);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new System.Drawing.Size(438, 60);
            this.pnlConfirm.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(220, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 40);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "_cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Crimson;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(73, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(140, 40);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "_confirm";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "zone_100.png");
            this.imgButton.Images.SetKeyName(1, "usciteGrey.png");
            this.imgButton.Images.SetKeyName(2, "timerGrey.png");
            this.imgButton.Images.SetKeyName(3, "equaz-01_grey.png");
            this.imgButton.Images.SetKeyName(4, "SCE1.gif");
            this.imgButton.Images.SetKeyName(5, "Costante50.png");
            this.imgButton.Images.SetKeyName(6, "button_dialer.png");
            this.imgButton.Images.SetKeyName(7, "timer_periodics_fill.gif");
            this.imgButton.Images.SetKeyName(8, "Micro_Pulsante_lx.gif");
            this.imgButton.Images.SetKeyName(9, "Micro_Pulsante_tx.gif");
            // 
            // frmPropertyObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(450, 797);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DimGray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPropertyObject";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "frmPropertyObject";
            this.Load += new System.EventHandler(this.frmPropertyObject_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmPropertyObject_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudH)).EndInit();
            this.pnlFill.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.pnlTesto.ResumeLayout(false);
            this.pnlTesto.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlFont.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlDimension.ResumeLayout(false);
            this.pnlActionID.ResumeLayout(false);
            this.pnlLevel.ResumeLayout(false);
            this.pnlBitMapNumber.ResumeLayout(false);
            this.pnlSetMode.ResumeLayout(false);
            this.pnlSetMode.PerformLayout();
            this.pnlIdBmpSet.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbBmpSet)).EndInit();
            this.pnlIdBmpUnset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbBmpUnset)).EndInit();
            this.pnlPanel.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlRegistro.ResumeLayout(false);
            this.pnlCommonLine.ResumeLayout(false);
            this.pnlNum.ResumeLayout(false);
            this.pnlV1.ResumeLayout(false);
            this.pnlV2.ResumeLayout(false);
            this.pnlV3.ResumeLayout(false);
            this.pnlV4.ResumeLayout(false);
            this.pnlV5.ResumeLayout(false);
            this.pnlV6.ResumeLayout(false);
            this.pnlV7.ResumeLayout(false);
            this.pnlV8.ResumeLayout(false);
            this.pnlV9.ResumeLayout(false);
            this.pnlV10.ResumeLayout(false);
            this.pnlV11.ResumeLayout(false);
            this.pnlV12.ResumeLayout(false);
            this.pnlV13.ResumeLayout(false);
            this.pnlV14.ResumeLayout(false);
            this.pnlV15.ResumeLayout(false);
            this.pnlV16.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlConfirm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
