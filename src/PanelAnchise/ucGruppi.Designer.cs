using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Media;
using NLog;

namespace PanelAnchise {
    public partial class ucGruppi : UserControl {

        /// <summary>
        /// Builds the control tree; layout stays suspended until every child is configured.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucGruppi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.listImageList = new System.Windows.Forms.ImageList(this.components);
            this.dgGruppi = new System.Windows.Forms.DataGridView();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.ckbProtected = new MetroFramework.Controls.MetroCheckBox();
            this.lblProtected = new System.Windows.Forms.Label();
            this.lblDeactivation_time = new System.Windows.Forms.Label();
            this.txtActivation_time = new System.Windows.Forms.TextBox();
            this.scGroupPoint = new System.Windows.Forms.SplitContainer();
            this.listPuntiIn = new System.Windows.Forms.ListView();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblInput = new System.Windows.Forms.Label();
            this.listPuntOut = new System.Windows.Forms.ListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOut = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOpenMultiprogram = new System.Windows.Forms.Button();
            this.btnRealtime = new System.Windows.Forms.Button();
            this.btnAttivation = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnInverti = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnInimEvac = new System.Windows.Forms.Button();
            this.imageListEvac = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.btnLabelImport = new System.Windows.Forms.Button();
            this.btnLabelExport = new System.Windows.Forms.Button();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.pbLogoLegend = new System.Windows.Forms.PictureBox();
            this.flpLegend = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLBit1 = new System.Windows.Forms.Panel();
            this.pnlBit1 = new System.Windows.Forms.Panel();
            this.lblBit1 = new System.Windows.Forms.Label();
            this.pnlLBit2 = new System.Windows.Forms.Panel();
            this.lblBit2 = new System.Windows.Forms.Label();
            this.pnlBit2 = new System.Windows.Forms.Panel();
            this.pnlLBit3 = new System.Windows.Forms.Panel();
            this.pnlBit3 = new System.Windows.Forms.Panel();
            this.lblBit3 = new System.Windows.Forms.Label();
            this.pnlLBit4 = new System.Windows.Forms.Panel();
            this.pnlBit4 = new System.Windows.Forms.Panel();
            this.lblBit4 = new System.Windows.Forms.Label();
            this.pnlLBit5 = new System.Windows.Forms.Panel();
            this.pnlBit5 = new System.Windows.Forms.Panel();
            this.lblBit5 = new System.Windows.Forms.Label();
            this.pnlLBit6 = new System.Windows.Forms.Panel();
            this.pnlBit6 = new System.Windows.Forms.Panel();
            this.lblBit6 = new System.Windows.Forms.Label();
            this.pnlLBit7 = new System.Windows.Forms.Panel();
            this.pnlBit7 = new System.Windows.Forms.Panel();
            this.lblBit7 = new System.Windows.Forms.Label();
            this.pnlLBit8 = new System.Windows.Forms.Panel();
            this.lblBit8 = new System.Windows.Forms.Label();
            this.pnlBit8 = new System.Windows.Forms.Panel();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlGroupSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblN = new System.Windows.Forms.Label();
            this.btnGroupOut = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.imgLabel = new System.Windows.Forms.PictureBox();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.btnAutoAlarmDelay = new System.Windows.Forms.Button();
            this.ckbImpulsiva = new MetroFramework.Controls.MetroCheckBox();
            this.ckbAutoAlarmDelay = new MetroFramework.Controls.MetroCheckBox();
            this.txtAutoAlarmDelay = new System.Windows.Forms.TextBox();
            this.lblAutoAlarmDelay = new System.Windows.Forms.Label();
            this.txtDeactivation_time = new System.Windows.Forms.TextBox();
            this.lblActivation_time = new System.Windows.Forms.Label();
            this.imgAlert = new System.Windows.Forms.PictureBox();
            this.pnlProtected = new System.Windows.Forms.Panel();
            this.ckbDoorHolder = new MetroFramework.Controls.MetroCheckBox();
            this.lblDoorHolder = new System.Windows.Forms.Label();
            this.cmbLogicMode = new System.Windows.Forms.ComboBox();
            this.lblLogicMode = new System.Windows.Forms.Label();
            this.ckbCorrelationB = new MetroFramework.Controls.MetroCheckBox();
            this.lblCorrelationB = new System.Windows.Forms.Label();
            this.imgProtected = new System.Windows.Forms.PictureBox();
            this.pnlHornet = new System.Windows.Forms.Panel();
            this.omgCluster = new System.Windows.Forms.PictureBox();
            this.lblSharing = new System.Windows.Forms.Label();
            this.lblHornetGroup = new System.Windows.Forms.Label();
            this.ckbClusterGroup = new MetroFramework.Controls.MetroCheckBox();
            this.ckbHornetGroup = new MetroFramework.Controls.MetroCheckBox();
            this.lblClusterGroup = new System.Windows.Forms.Label();
            this.pnlLampade = new System.Windows.Forms.Panel();
            this.lblLampTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbLampDimmer = new MetroFramework.Controls.MetroCheckBox();
            this.nudDimming = new System.Windows.Forms.NumericUpDown();
            this.tcbDimming = new System.Windows.Forms.TrackBar();
            this.lblLampDimmer = new System.Windows.Forms.Label();
            this.ckbNotest = new MetroFramework.Controls.MetroRadioButton();
            this.lblNotest = new System.Windows.Forms.Label();
            this.ckbLampBattTest = new MetroFramework.Controls.MetroRadioButton();
            this.ckbLampFuncTest = new MetroFramework.Controls.MetroRadioButton();
            this.ckbLampRestMode = new MetroFramework.Controls.MetroRadioButton();
            this.lblLampRestMode = new System.Windows.Forms.Label();
            this.lblLampBattTest = new System.Windows.Forms.Label();
            this.lblLampFuncTest = new System.Windows.Forms.Label();
            this.imgLampade = new System.Windows.Forms.PictureBox();
            this.pnlScenario = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbScenario = new System.Windows.Forms.ComboBox();
            this.lblScenario = new System.Windows.Forms.Label();
            this.pnlConfirm = new System.Windows.Forms.Panel();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlNoSelect = new System.Windows.Forms.Panel();
            this.pbArrow1 = new System.Windows.Forms.PictureBox();
            this.lblDclick = new System.Windows.Forms.Label();
            this.lblSelectZone = new System.Windows.Forms.Label();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.scMainDoc = new System.Windows.Forms.SplitContainer();
            this.listGroup = new System.Windows.Forms.ListView();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgGruppi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGroupPoint)).BeginInit();
            this.scGroupPoint.Panel1.SuspendLayout();
            this.scGroupPoint.Panel2.SuspendLayout();
            this.scGroupPoint.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.pnlLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoLegend)).BeginInit();
            this.flpLegend.SuspendLayout();
            this.pnlLBit1.SuspendLayout();
            this.pnlLBit2.SuspendLayout();
            this.pnlLBit3.SuspendLayout();
            this.pnlLBit4.SuspendLayout();
            this.pnlLBit5.SuspendLayout();
            this.pnlLBit6.SuspendLayout();
            this.pnlLBit7.SuspendLayout();
            this.pnlLBit8.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlGroupSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLabel)).BeginInit();
            this.pnlAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAlert)).BeginInit();
            this.pnlProtected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProtected)).BeginInit();
            this.pnlHornet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omgCluster)).BeginInit();
            this.pnlLampade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDimming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcbDimming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLampade)).BeginInit();
            this.pnlScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlConfirm.SuspendLayout();
            this.pnlNoSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMainDoc)).BeginInit();
            this.scMainDoc.Panel1.SuspendLayout();
            this.scMainDoc.Panel2.SuspendLayout();
            this.scMainDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // listImageList
            // 
            this.listImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listImageList.ImageStream")));
            this.listImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listImageList.Images.SetKeyName(0, "group_empty.gif");
            this.listImageList.Images.SetKeyName(1, "group_fill.gif");
            this.listImageList.Images.SetKeyName(2, "group_empty_selected.gif");
            this.listImageList.Images.SetKeyName(3, "group_fill_selected.gif");
            // 
            // dgGruppi
            // 
            this.dgGruppi.AllowUserToAddRows = false;
            this.dgGruppi.BackgroundColor = System.Drawing.Color.White;
            this.dgGruppi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGruppi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGruppi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGruppi.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGruppi.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgGruppi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGruppi.GridColor = System.Drawing.Color.DimGray;
            this.dgGruppi.Location = new System.Drawing.Point(0, 0);
            this.dgGruppi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgGruppi.Name = "dgGruppi";
            this.dgGruppi.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGruppi.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgGruppi.RowHeadersVisible = false;
            this.dgGruppi.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgGruppi.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgGruppi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGruppi.Size = new System.Drawing.Size(548, 639);
            this.dgGruppi.TabIndex = 21;
            this.dgGruppi.Visible = false;
            this.dgGruppi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGroup_CellDoubleClick);
            this.dgGruppi.SelectionChanged += new System.EventHandler(this.dgZone_SelectionChanged);
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(31, 54);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(230, 26);
            this.txtDescrizione.TabIndex = 36;
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.BackColor = System.Drawing.Color.Transparent;
            this.lblDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescrizione.Location = new System.Drawing.Point(28, 26);
            this.lblDescrizione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(233, 26);
            this.lblDescrizione.TabIndex = 35;
            this.lblDescrizione.Text = "_Descrizione";
            this.lblDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbProtected
            // 
            this.ckbProtected.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbProtected.ForeColor = System.Drawing.Color.DimGray;
            this.ckbProtected.Location = new System.Drawing.Point(31, 30);
            this.ckbProtected.Name = "ckbProtected";
            this.ckbProtected.Size = new System.Drawing.Size(16, 26);
            this.ckbProtected.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbProtected.TabIndex = 178;
            this.ckbProtected.UseSelectable = true;
            // 
            // lblProtected
            // 
            this.lblProtected.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtected.ForeColor = System.Drawing.Color.DimGray;
            this.lblProtected.Location = new System.Drawing.Point(54, 30);
            this.lblProtected.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProtected.Name = "lblProtected";
            this.lblProtected.Size = new System.Drawing.Size(234, 26);
            this.lblProtected.TabIndex = 177;
            this.lblProtected.Text = "_Protected";
            this.lblProtected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeactivation_time
            // 
            this.lblDeactivation_time.BackColor = System.Drawing.Color.Transparent;
            this.lblDeactivation_time.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeactivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.lblDeactivation_time.Location = new System.Drawing.Point(15, 56);
            this.lblDeactivation_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeactivation_time.Name = "lblDeactivation_time";
            this.lblDeactivation_time.Size = new System.Drawing.Size(202, 26);
            this.lblDeactivation_time.TabIndex = 32;
            this.lblDeactivation_time.Text = "_Deactivation_time";
            this.lblDeactivation_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtActivation_time
            // 
            this.txtActivation_time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtActivation_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtActivation_time.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.txtActivation_time.Location = new System.Drawing.Point(222, 27);
            this.txtActivation_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtActivation_time.MaxLength = 5;
            this.txtActivation_time.Name = "txtActivation_time";
            this.txtActivation_time.Size = new System.Drawing.Size(39, 26);
            this.txtActivation_time.TabIndex = 31;
            // 
            // scGroupPoint
            // 
            this.scGroupPoint.BackColor = System.Drawing.Color.Transparent;
            this.scGroupPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGroupPoint.Location = new System.Drawing.Point(0, 0);
            this.scGroupPoint.Name = "scGroupPoint";
            // 
            // scGroupPoint.Panel1
            // 
            this.scGroupPoint.Panel1.AutoScroll = true;
            this.scGroupPoint.Panel1.Controls.Add(this.listPuntiIn);
            this.scGroupPoint.Panel1.Controls.Add(this.panel2);
            // 
            // scGroupPoint.Panel2
            // 
            this.scGroupPoint.Panel2.Controls.Add(this.listPuntOut);
            this.scGroupPoint.Panel2.Controls.Add(this.panel4);
            this.scGroupPoint.Size = new System.Drawing.Size(150, 46);
            this.scGroupPoint.SplitterDistance = 80;
            this.scGroupPoint.TabIndex = 0;
            this.scGroupPoint.Visible = false;
            // 
            // listPuntiIn
            // 
            this.listPuntiIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listPuntiIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPuntiIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntiIn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listPuntiIn.ForeColor = System.Drawing.Color.DimGray;
            this.listPuntiIn.HideSelection = false;
            this.listPuntiIn.LargeImageList = this.imgLST_Inim_H;
            this.listPuntiIn.Location = new System.Drawing.Point(0, 28);
            this.listPuntiIn.Name = "listPuntiIn";
            this.listPuntiIn.Size = new System.Drawing.Size(80, 18);
            this.listPuntiIn.TabIndex = 108;
            this.listPuntiIn.UseCompatibleStateImageBehavior = false;
            this.listPuntiIn.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listPuntiIn_MouseDoubleClick);
            // 
            // imgLST_Inim_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "14_device_nac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "15_device_rele.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "16_device_16io.gif");
            this.imgLST_Inim_H.Images.SetKeyName(17, "17_device_equaz.gif");
            this.imgLST_Inim_H.Images.SetKeyName(18, "18_device_ext.gif");
            this.imgLST_Inim_H.Images.SetKeyName(19, "19_device_psu.gif");
            this.imgLST_Inim_H.Images.SetKeyName(20, "20_device_evac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(21, "21_device_evac_end.gif");
            this.imgLST_Inim_H.Images.SetKeyName(22, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(23, "23_device_loop.gif");
            this.imgLST_Inim_H.Images.SetKeyName(24, "24_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(25, "Inim_Evac1.png");
            this.imgLST_Inim_H.Images.SetKeyName(26, "terminale OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(27, "bess.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblInput);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 28);
            this.panel2.TabIndex = 215;
            // 
            // lblInput
            // 
            this.lblInput.BackColor = System.Drawing.Color.Transparent;
            this.lblInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInput.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput.ForeColor = System.Drawing.Color.DimGray;
            this.lblInput.Location = new System.Drawing.Point(0, 0);
            this.lblInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(80, 28);
            this.lblInput.TabIndex = 115;
            this.lblInput.Text = "_Activate the Group";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listPuntOut
            // 
            this.listPuntOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listPuntOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPuntOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listPuntOut.ForeColor = System.Drawing.Color.DimGray;
            this.listPuntOut.HideSelection = false;
            this.listPuntOut.LargeImageList = this.imgLST_Inim_H;
            this.listPuntOut.Location = new System.Drawing.Point(0, 28);
            this.listPuntOut.Name = "listPuntOut";
            this.listPuntOut.Size = new System.Drawing.Size(66, 18);
            this.listPuntOut.TabIndex = 14;
            this.listPuntOut.UseCompatibleStateImageBehavior = false;
            this.listPuntOut.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listPuntiIn_MouseDoubleClick);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.lblOut);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(66, 28);
            this.panel4.TabIndex = 215;
            // 
            // lblOut
            // 
            this.lblOut.BackColor = System.Drawing.Color.Transparent;
            this.lblOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblOut.Location = new System.Drawing.Point(0, 0);
            this.lblOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(66, 28);
            this.lblOut.TabIndex = 116;
            this.lblOut.Text = "_Activated group";
            this.lblOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnOpenMultiprogram);
            this.flpTitle.Controls.Add(this.btnRealtime);
            this.flpTitle.Controls.Add(this.btnAttivation);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.btnFind);
            this.flpTitle.Controls.Add(this.btnHide);
            this.flpTitle.Controls.Add(this.sp02);
            this.flpTitle.Controls.Add(this.btnSelectAll);
            this.flpTitle.Controls.Add(this.btnInverti);
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Controls.Add(this.pictureBox2);
            this.flpTitle.Controls.Add(this.btnInimEvac);
            this.flpTitle.Controls.Add(this.pictureBox8);
            this.flpTitle.Controls.Add(this.btnLabelImport);
            this.flpTitle.Controls.Add(this.btnLabelExport);
            this.flpTitle.Controls.Add(this.pictureBox9);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 61);
            this.flpTitle.TabIndex = 213;
            // 
            // btnOpenMultiprogram
            // 
            this.btnOpenMultiprogram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpenMultiprogram.BackColor = System.Drawing.Color.Crimson;
            this.btnOpenMultiprogram.BackgroundImage = global::PanelAnchise.Properties.Resources.button_table_view;
            this.btnOpenMultiprogram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenMultiprogram.FlatAppearance.BorderSize = 0;
            this.btnOpenMultiprogram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenMultiprogram.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenMultiprogram.ForeColor = System.Drawing.Color.White;
            this.btnOpenMultiprogram.Location = new System.Drawing.Point(8, 8);
            this.btnOpenMultiprogram.Name = "btnOpenMultiprogram";
            this.btnOpenMultiprogram.Size = new System.Drawing.Size(40, 40);
            this.btnOpenMultiprogram.TabIndex = 173;
            this.btnOpenMultiprogram.UseVisualStyleBackColor = false;
            this.btnOpenMultiprogram.Click += new System.EventHandler(this.btnMultiprogram_Click);
            // 
            // btnRealtime
            // 
            this.btnRealtime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRealtime.BackColor = System.Drawing.Color.Crimson;
            this.btnRealtime.BackgroundImage = global::PanelAnchise.Properties.Resources.button_realtime;
            this.btnRealtime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRealtime.FlatAppearance.BorderSize = 0;
            this.btnRealtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealtime.ForeColor = System.Drawing.Color.DimGray;
            this.btnRealtime.Location = new System.Drawing.Point(54, 8);
            this.btnRealtime.Name = "btnRealtime";
            this.btnRealtime.Size = new System.Drawing.Size(40, 40);
            this.btnRealtime.TabIndex = 178;
            this.btnRealtime.Tag = "2";
            this.btnRealtime.UseVisualStyleBackColor = false;
            this.btnRealtime.Visible = false;
            this.btnRealtime.Click += new System.EventHandler(this.btnRealtime_Click);
            // 
            // btnAttivation
            // 
            this.btnAttivation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAttivation.BackColor = System.Drawing.Color.Crimson;
            this.btnAttivation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAttivation.BackgroundImage")));
            this.btnAttivation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAttivation.FlatAppearance.BorderSize = 0;
            this.btnAttivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttivation.ForeColor = System.Drawing.Color.DimGray;
            this.btnAttivation.Location = new System.Drawing.Point(100, 8);
            this.btnAttivation.Name = "btnAttivation";
            this.btnAttivation.Size = new System.Drawing.Size(40, 40);
            this.btnAttivation.TabIndex = 179;
            this.btnAttivation.Tag = "2";
            this.btnAttivation.UseVisualStyleBackColor = false;
            this.btnAttivation.Click += new System.EventHandler(this.btnAttivation_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(146, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFind.BackColor = System.Drawing.Color.Crimson;
            this.btnFind.BackgroundImage = global::PanelAnchise.Properties.Resources.button_find;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(160, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(40, 40);
            this.btnFind.TabIndex = 180;
            this.btnFind.Text = " ";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnHide.BackColor = System.Drawing.Color.Crimson;
            this.btnHide.BackgroundImage = global::PanelAnchise.Properties.Resources.button_hide;
            this.btnHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHide.ForeColor = System.Drawing.Color.White;
            this.btnHide.Location = new System.Drawing.Point(206, 8);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(40, 40);
            this.btnHide.TabIndex = 174;
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp02.Location = new System.Drawing.Point(252, 8);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(8, 40);
            this.sp02.TabIndex = 177;
            this.sp02.TabStop = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAll.BackColor = System.Drawing.Color.Crimson;
            this.btnSelectAll.BackgroundImage = global::PanelAnchise.Properties.Resources.button_select_all;
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.ForeColor = System.Drawing.Color.DimGray;
            this.btnSelectAll.Location = new System.Drawing.Point(266, 8);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(40, 40);
            this.btnSelectAll.TabIndex = 169;
            this.btnSelectAll.Tag = "2";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Visible = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnInverti
            // 
            this.btnInverti.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInverti.BackColor = System.Drawing.Color.Crimson;
            this.btnInverti.BackgroundImage = global::PanelAnchise.Properties.Resources.button_inv_select;
            this.btnInverti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInverti.FlatAppearance.BorderSize = 0;
            this.btnInverti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInverti.ForeColor = System.Drawing.Color.DimGray;
            this.btnInverti.Location = new System.Drawing.Point(312, 8);
            this.btnInverti.Name = "btnInverti";
            this.btnInverti.Size = new System.Drawing.Size(40, 40);
            this.btnInverti.TabIndex = 171;
            this.btnInverti.Tag = "2";
            this.btnInverti.UseVisualStyleBackColor = false;
            this.btnInverti.Visible = false;
            this.btnInverti.Click += new System.EventHandler(this.btnInverti_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.BackColor = System.Drawing.Color.Crimson;
            this.btnDelete.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(358, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 181;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(404, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 40);
            this.pictureBox2.TabIndex = 182;
            this.pictureBox2.TabStop = false;
            // 
            // btnInimEvac
            // 
            this.btnInimEvac.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInimEvac.AutoSize = true;
            this.btnInimEvac.BackColor = System.Drawing.Color.Crimson;
            this.btnInimEvac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInimEvac.FlatAppearance.BorderSize = 0;
            this.btnInimEvac.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInimEvac.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInimEvac.ForeColor = System.Drawing.Color.White;
            this.btnInimEvac.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInimEvac.ImageIndex = 0;
            this.btnInimEvac.ImageList = this.imageListEvac;
            this.btnInimEvac.Location = new System.Drawing.Point(418, 8);
            this.btnInimEvac.Name = "btnInimEvac";
            this.btnInimEvac.Size = new System.Drawing.Size(144, 41);
            this.btnInimEvac.TabIndex = 209;
            this.btnInimEvac.Tag = "_trigger";
            this.btnInimEvac.Text = "_INIM EVAC";
            this.btnInimEvac.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnInimEvac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInimEvac.UseVisualStyleBackColor = false;
            this.btnInimEvac.Click += new System.EventHandler(this.btnInimEvac_Click);
            // 
            // imageListEvac
            // 
            this.imageListEvac.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEvac.ImageStream")));
            this.imageListEvac.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListEvac.Images.SetKeyName(0, "Inim_Evac_White.png");
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox8.Location = new System.Drawing.Point(568, 8);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(8, 40);
            this.pictureBox8.TabIndex = 212;
            this.pictureBox8.TabStop = false;
            // 
            // btnLabelImport
            // 
            this.btnLabelImport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLabelImport.BackColor = System.Drawing.Color.Crimson;
            this.btnLabelImport.BackgroundImage = global::PanelAnchise.Properties.Resources.button_label_import;
            this.btnLabelImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLabelImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLabelImport.ForeColor = System.Drawing.Color.White;
            this.btnLabelImport.Location = new System.Drawing.Point(582, 8);
            this.btnLabelImport.Name = "btnLabelImport";
            this.btnLabelImport.Size = new System.Drawing.Size(40, 40);
            this.btnLabelImport.TabIndex = 211;
            this.btnLabelImport.UseVisualStyleBackColor = false;
            this.btnLabelImport.Click += new System.EventHandler(this.btnLabelImport_Click);
            // 
            // btnLabelExport
            // 
            this.btnLabelExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLabelExport.BackColor = System.Drawing.Color.Crimson;
            this.btnLabelExport.BackgroundImage = global::PanelAnchise.Properties.Resources.button_label_export;
            this.btnLabelExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLabelExport.FlatAppearance.BorderSize = 0;
            this.btnLabelExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLabelExport.ForeColor = System.Drawing.Color.DimGray;
            this.btnLabelExport.Location = new System.Drawing.Point(628, 8);
            this.btnLabelExport.Name = "btnLabelExport";
            this.btnLabelExport.Size = new System.Drawing.Size(40, 40);
            this.btnLabelExport.TabIndex = 210;
            this.btnLabelExport.Tag = "2";
            this.btnLabelExport.UseVisualStyleBackColor = false;
            this.btnLabelExport.Click += new System.EventHandler(this.btnLabelExport_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox9.Location = new System.Drawing.Point(674, 8);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(8, 40);
            this.pictureBox9.TabIndex = 213;
            this.pictureBox9.TabStop = false;
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblLegend);
            this.pnlLegend.Controls.Add(this.pbLogoLegend);
            this.pnlLegend.Controls.Add(this.flpLegend);
            this.pnlLegend.Controls.Add(this.lblConnectionStatus);
            this.pnlLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLegend.Location = new System.Drawing.Point(10, 10);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(332, 619);
            this.pnlLegend.TabIndex = 110;
            this.pnlLegend.Visible = false;
            // 
            // lblLegend
            // 
            this.lblLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(13, 7);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(303, 50);
            this.lblLegend.TabIndex = 4;
            this.lblLegend.Text = "_ Real Time Legend:";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbLogoLegend
            // 
            this.pbLogoLegend.BackgroundImage = global::PanelAnchise.Properties.Resources.previdia_connected;
            this.pbLogoLegend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogoLegend.Location = new System.Drawing.Point(9, 434);
            this.pbLogoLegend.Name = "pbLogoLegend";
            this.pbLogoLegend.Size = new System.Drawing.Size(307, 189);
            this.pbLogoLegend.TabIndex = 7;
            this.pbLogoLegend.TabStop = false;
            // 
            // flpLegend
            // 
            this.flpLegend.Controls.Add(this.pnlLBit1);
            this.flpLegend.Controls.Add(this.pnlLBit2);
            this.flpLegend.Controls.Add(this.pnlLBit3);
            this.flpLegend.Controls.Add(this.pnlLBit4);
            this.flpLegend.Controls.Add(this.pnlLBit5);
            this.flpLegend.Controls.Add(this.pnlLBit6);
            this.flpLegend.Controls.Add(this.pnlLBit7);
            this.flpLegend.Controls.Add(this.pnlLBit8);
            this.flpLegend.Location = new System.Drawing.Point(6, 67);
            this.flpLegend.Name = "flpLegend";
            this.flpLegend.Size = new System.Drawing.Size(323, 331);
            this.flpLegend.TabIndex = 16;
            // 
            // pnlLBit1
            // 
            this.pnlLBit1.Controls.Add(this.pnlBit1);
            this.pnlLBit1.Controls.Add(this.lblBit1);
            this.pnlLBit1.Location = new System.Drawing.Point(3, 3);
            this.pnlLBit1.Name = "pnlLBit1";
            this.pnlLBit1.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit1.TabIndex = 17;
            // 
            // pnlBit1
            // 
            this.pnlBit1.BackColor = System.Drawing.Color.Red;
            this.pnlBit1.ForeColor = System.Drawing.Color.White;
            this.pnlBit1.Location = new System.Drawing.Point(26, 7);
            this.pnlBit1.Name = "pnlBit1";
            this.pnlBit1.Size = new System.Drawing.Size(50, 50);
            this.pnlBit1.TabIndex = 0;
            // 
            // lblBit1
            // 
            this.lblBit1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit1.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit1.Location = new System.Drawing.Point(93, 7);
            this.lblBit1.Name = "lblBit1";
            this.lblBit1.Size = new System.Drawing.Size(171, 50);
            this.lblBit1.TabIndex = 1;
            this.lblBit1.Text = "label1";
            this.lblBit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit2
            // 
            this.pnlLBit2.Controls.Add(this.lblBit2);
            this.pnlLBit2.Controls.Add(this.pnlBit2);
            this.pnlLBit2.Location = new System.Drawing.Point(3, 73);
            this.pnlLBit2.Name = "pnlLBit2";
            this.pnlLBit2.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit2.TabIndex = 18;
            // 
            // lblBit2
            // 
            this.lblBit2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit2.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit2.Location = new System.Drawing.Point(93, 6);
            this.lblBit2.Name = "lblBit2";
            this.lblBit2.Size = new System.Drawing.Size(171, 50);
            this.lblBit2.TabIndex = 5;
            this.lblBit2.Text = "label1";
            this.lblBit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBit2
            // 
            this.pnlBit2.BackColor = System.Drawing.Color.Orange;
            this.pnlBit2.ForeColor = System.Drawing.Color.White;
            this.pnlBit2.Location = new System.Drawing.Point(26, 6);
            this.pnlBit2.Name = "pnlBit2";
            this.pnlBit2.Size = new System.Drawing.Size(50, 50);
            this.pnlBit2.TabIndex = 4;
            // 
            // pnlLBit3
            // 
            this.pnlLBit3.Controls.Add(this.pnlBit3);
            this.pnlLBit3.Controls.Add(this.lblBit3);
            this.pnlLBit3.Location = new System.Drawing.Point(3, 143);
            this.pnlLBit3.Name = "pnlLBit3";
            this.pnlLBit3.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit3.TabIndex = 21;
            // 
            // pnlBit3
            // 
            this.pnlBit3.BackColor = System.Drawing.Color.Gold;
            this.pnlBit3.ForeColor = System.Drawing.Color.White;
            this.pnlBit3.Location = new System.Drawing.Point(26, 7);
            this.pnlBit3.Name = "pnlBit3";
            this.pnlBit3.Size = new System.Drawing.Size(50, 50);
            this.pnlBit3.TabIndex = 4;
            // 
            // lblBit3
            // 
            this.lblBit3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit3.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit3.Location = new System.Drawing.Point(93, 7);
            this.lblBit3.Name = "lblBit3";
            this.lblBit3.Size = new System.Drawing.Size(171, 50);
            this.lblBit3.TabIndex = 5;
            this.lblBit3.Text = "label1";
            this.lblBit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit4
            // 
            this.pnlLBit4.Controls.Add(this.pnlBit4);
            this.pnlLBit4.Controls.Add(this.lblBit4);
            this.pnlLBit4.Location = new System.Drawing.Point(3, 213);
            this.pnlLBit4.Name = "pnlLBit4";
            this.pnlLBit4.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit4.TabIndex = 19;
            // 
            // pnlBit4
            // 
            this.pnlBit4.Location = new System.Drawing.Point(26, 7);
            this.pnlBit4.Name = "pnlBit4";
            this.pnlBit4.Size = new System.Drawing.Size(50, 50);
            this.pnlBit4.TabIndex = 6;
            // 
            // lblBit4
            // 
            this.lblBit4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit4.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit4.Location = new System.Drawing.Point(93, 7);
            this.lblBit4.Name = "lblBit4";
            this.lblBit4.Size = new System.Drawing.Size(171, 50);
            this.lblBit4.TabIndex = 7;
            this.lblBit4.Text = "label1";
            this.lblBit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit5
            // 
            this.pnlLBit5.Controls.Add(this.pnlBit5);
            this.pnlLBit5.Controls.Add(this.lblBit5);
            this.pnlLBit5.Location = new System.Drawing.Point(3, 283);
            this.pnlLBit5.Name = "pnlLBit5";
            this.pnlLBit5.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit5.TabIndex = 20;
            // 
            // pnlBit5
            // 
            this.pnlBit5.BackColor = System.Drawing.Color.DimGray;
            this.pnlBit5.ForeColor = System.Drawing.Color.White;
            this.pnlBit5.Location = new System.Drawing.Point(26, 7);
            this.pnlBit5.Name = "pnlBit5";
            this.pnlBit5.Size = new System.Drawing.Size(50, 50);
            this.pnlBit5.TabIndex = 8;
            // 
            // lblBit5
            // 
            this.lblBit5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit5.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit5.Location = new System.Drawing.Point(93, 7);
            this.lblBit5.Name = "lblBit5";
            this.lblBit5.Size = new System.Drawing.Size(171, 50);
            this.lblBit5.TabIndex = 9;
            this.lblBit5.Text = "label1";
            this.lblBit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit6
            // 
            this.pnlLBit6.Controls.Add(this.pnlBit6);
            this.pnlLBit6.Controls.Add(this.lblBit6);
            this.pnlLBit6.Location = new System.Drawing.Point(3, 353);
            this.pnlLBit6.Name = "pnlLBit6";
            this.pnlLBit6.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit6.TabIndex = 20;
            // 
            // pnlBit6
            // 
            this.pnlBit6.Location = new System.Drawing.Point(26, 7);
            this.pnlBit6.Name = "pnlBit6";
            this.pnlBit6.Size = new System.Drawing.Size(50, 50);
            this.pnlBit6.TabIndex = 10;
            // 
            // lblBit6
            // 
            this.lblBit6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit6.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit6.Location = new System.Drawing.Point(93, 7);
            this.lblBit6.Name = "lblBit6";
            this.lblBit6.Size = new System.Drawing.Size(171, 50);
            this.lblBit6.TabIndex = 11;
            this.lblBit6.Text = "label1";
            this.lblBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit7
            // 
            this.pnlLBit7.Controls.Add(this.pnlBit7);
            this.pnlLBit7.Controls.Add(this.lblBit7);
            this.pnlLBit7.Location = new System.Drawing.Point(3, 423);
            this.pnlLBit7.Name = "pnlLBit7";
            this.pnlLBit7.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit7.TabIndex = 21;
            // 
            // pnlBit7
            // 
            this.pnlBit7.Location = new System.Drawing.Point(26, 7);
            this.pnlBit7.Name = "pnlBit7";
            this.pnlBit7.Size = new System.Drawing.Size(50, 50);
            this.pnlBit7.TabIndex = 12;
            // 
            // lblBit7
            // 
            this.lblBit7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit7.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit7.Location = new System.Drawing.Point(93, 7);
            this.lblBit7.Name = "lblBit7";
            this.lblBit7.Size = new System.Drawing.Size(171, 50);
            this.lblBit7.TabIndex = 13;
            this.lblBit7.Text = "label1";
            this.lblBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLBit8
            // 
            this.pnlLBit8.Controls.Add(this.lblBit8);
            this.pnlLBit8.Controls.Add(this.pnlBit8);
            this.pnlLBit8.Location = new System.Drawing.Point(3, 493);
            this.pnlLBit8.Name = "pnlLBit8";
            this.pnlLBit8.Size = new System.Drawing.Size(307, 64);
            this.pnlLBit8.TabIndex = 22;
            // 
            // lblBit8
            // 
            this.lblBit8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBit8.ForeColor = System.Drawing.Color.DimGray;
            this.lblBit8.Location = new System.Drawing.Point(93, 6);
            this.lblBit8.Name = "lblBit8";
            this.lblBit8.Size = new System.Drawing.Size(171, 50);
            this.lblBit8.TabIndex = 15;
            this.lblBit8.Text = "label1";
            this.lblBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBit8
            // 
            this.pnlBit8.Location = new System.Drawing.Point(26, 6);
            this.pnlBit8.Name = "pnlBit8";
            this.pnlBit8.Size = new System.Drawing.Size(50, 50);
            this.pnlBit8.TabIndex = 14;
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblConnectionStatus.Location = new System.Drawing.Point(12, 406);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(304, 22);
            this.lblConnectionStatus.TabIndex = 9;
            this.lblConnectionStatus.Text = "_Connected:";
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pnlGroupSettings);
            this.pnlLeft.Controls.Add(this.pnlLegend);
            this.pnlLeft.Controls.Add(this.pnlNoSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 61);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(352, 639);
            this.pnlLeft.TabIndex = 214;
            // 
            // pnlGroupSettings
            // 
            this.pnlGroupSettings.AutoScroll = true;
            this.pnlGroupSettings.BackColor = System.Drawing.Color.White;
            this.pnlGroupSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlGroupSettings.Controls.Add(this.pnlLabel);
            this.pnlGroupSettings.Controls.Add(this.pnlAlert);
            this.pnlGroupSettings.Controls.Add(this.pnlProtected);
            this.pnlGroupSettings.Controls.Add(this.pnlHornet);
            this.pnlGroupSettings.Controls.Add(this.pnlLampade);
            this.pnlGroupSettings.Controls.Add(this.pnlScenario);
            this.pnlGroupSettings.Controls.Add(this.pnlConfirm);
            this.pnlGroupSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGroupSettings.ForeColor = System.Drawing.Color.DimGray;
            this.pnlGroupSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlGroupSettings.Name = "pnlGroupSettings";
            this.pnlGroupSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlGroupSettings.Size = new System.Drawing.Size(332, 619);
            this.pnlGroupSettings.TabIndex = 215;
            this.pnlGroupSettings.Visible = false;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.lblN);
            this.pnlLabel.Controls.Add(this.btnGroupOut);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.imgLabel);
            this.pnlLabel.Controls.Add(this.lblDescrizione);
            this.pnlLabel.Controls.Add(this.txtDescrizione);
            this.pnlLabel.Location = new System.Drawing.Point(13, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(298, 87);
            this.pnlLabel.TabIndex = 121;
            // 
            // lblN
            // 
            this.lblN.AutoSize = true;
            this.lblN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN.Location = new System.Drawing.Point(262, 59);
            this.lblN.Margin = new System.Windows.Forms.Padding(0);
            this.lblN.Name = "lblN";
            this.lblN.Size = new System.Drawing.Size(36, 16);
            this.lblN.TabIndex = 186;
            this.lblN.Text = "1000";
            this.lblN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGroupOut
            // 
            this.btnGroupOut.BackColor = System.Drawing.Color.Crimson;
            this.btnGroupOut.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.btnGroupOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGroupOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupOut.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGroupOut.ForeColor = System.Drawing.Color.White;
            this.btnGroupOut.Location = new System.Drawing.Point(236, 28);
            this.btnGroupOut.Name = "btnGroupOut";
            this.btnGroupOut.Size = new System.Drawing.Size(24, 24);
            this.btnGroupOut.TabIndex = 171;
            this.btnGroupOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGroupOut.UseVisualStyleBackColor = false;
            this.btnGroupOut.Click += new System.EventHandler(this.btnGroupOut_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(236, 55);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // imgLabel
            // 
            this.imgLabel.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__display_label;
            this.imgLabel.Location = new System.Drawing.Point(13, 4);
            this.imgLabel.Name = "imgLabel";
            this.imgLabel.Size = new System.Drawing.Size(276, 20);
            this.imgLabel.TabIndex = 64;
            this.imgLabel.TabStop = false;
            // 
            // pnlAlert
            // 
            this.pnlAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAlert.Controls.Add(this.btnAutoAlarmDelay);
            this.pnlAlert.Controls.Add(this.ckbImpulsiva);
            this.pnlAlert.Controls.Add(this.ckbAutoAlarmDelay);
            this.pnlAlert.Controls.Add(this.txtActivation_time);
            this.pnlAlert.Controls.Add(this.txtAutoAlarmDelay);
            this.pnlAlert.Controls.Add(this.lblDeactivation_time);
            this.pnlAlert.Controls.Add(this.lblAutoAlarmDelay);
            this.pnlAlert.Controls.Add(this.txtDeactivation_time);
            this.pnlAlert.Controls.Add(this.lblActivation_time);
            this.pnlAlert.Controls.Add(this.imgAlert);
            this.pnlAlert.Location = new System.Drawing.Point(13, 101);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(298, 180);
            this.pnlAlert.TabIndex = 120;
            // 
            // btnAutoAlarmDelay
            // 
            this.btnAutoAlarmDelay.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoAlarmDelay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAutoAlarmDelay.FlatAppearance.BorderSize = 0;
            this.btnAutoAlarmDelay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoAlarmDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoAlarmDelay.ForeColor = System.Drawing.Color.Transparent;
            this.btnAutoAlarmDelay.Location = new System.Drawing.Point(16, 104);
            this.btnAutoAlarmDelay.Name = "btnAutoAlarmDelay";
            this.btnAutoAlarmDelay.Size = new System.Drawing.Size(22, 22);
            this.btnAutoAlarmDelay.TabIndex = 176;
            this.btnAutoAlarmDelay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAutoAlarmDelay.UseVisualStyleBackColor = false;
            this.btnAutoAlarmDelay.Visible = false;
            this.btnAutoAlarmDelay.Click += new System.EventHandler(this.btnAutoAlarmDelay_Click);
            // 
            // ckbImpulsiva
            // 
            this.ckbImpulsiva.BackColor = System.Drawing.Color.Transparent;
            this.ckbImpulsiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbImpulsiva.ForeColor = System.Drawing.Color.DimGray;
            this.ckbImpulsiva.Location = new System.Drawing.Point(18, 81);
            this.ckbImpulsiva.Name = "ckbImpulsiva";
            this.ckbImpulsiva.Size = new System.Drawing.Size(197, 19);
            this.ckbImpulsiva.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbImpulsiva.TabIndex = 164;
            this.ckbImpulsiva.Text = "_Impulsiva";
            this.ckbImpulsiva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbImpulsiva.UseCustomForeColor = true;
            this.ckbImpulsiva.UseSelectable = true;
            this.ckbImpulsiva.CheckedChanged += new System.EventHandler(this.ckbImpulsiva_CheckedChanged);
            // 
            // ckbAutoAlarmDelay
            // 
            this.ckbAutoAlarmDelay.BackColor = System.Drawing.Color.Transparent;
            this.ckbAutoAlarmDelay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbAutoAlarmDelay.ForeColor = System.Drawing.Color.DimGray;
            this.ckbAutoAlarmDelay.Location = new System.Drawing.Point(25, 158);
            this.ckbAutoAlarmDelay.Name = "ckbAutoAlarmDelay";
            this.ckbAutoAlarmDelay.Size = new System.Drawing.Size(190, 19);
            this.ckbAutoAlarmDelay.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbAutoAlarmDelay.TabIndex = 175;
            this.ckbAutoAlarmDelay.Text = "_Mai";
            this.ckbAutoAlarmDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbAutoAlarmDelay.UseCustomBackColor = true;
            this.ckbAutoAlarmDelay.UseCustomForeColor = true;
            this.ckbAutoAlarmDelay.UseSelectable = true;
            this.ckbAutoAlarmDelay.CheckedChanged += new System.EventHandler(this.ckbAutoAlarmDelay_CheckedChanged);
            // 
            // txtAutoAlarmDelay
            // 
            this.txtAutoAlarmDelay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAutoAlarmDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAutoAlarmDelay.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAutoAlarmDelay.ForeColor = System.Drawing.Color.DimGray;
            this.txtAutoAlarmDelay.Location = new System.Drawing.Point(222, 119);
            this.txtAutoAlarmDelay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAutoAlarmDelay.MaxLength = 5;
            this.txtAutoAlarmDelay.Name = "txtAutoAlarmDelay";
            this.txtAutoAlarmDelay.Size = new System.Drawing.Size(39, 26);
            this.txtAutoAlarmDelay.TabIndex = 37;
            // 
            // lblAutoAlarmDelay
            // 
            this.lblAutoAlarmDelay.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoAlarmDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoAlarmDelay.ForeColor = System.Drawing.Color.DimGray;
            this.lblAutoAlarmDelay.Location = new System.Drawing.Point(18, 103);
            this.lblAutoAlarmDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoAlarmDelay.Name = "lblAutoAlarmDelay";
            this.lblAutoAlarmDelay.Size = new System.Drawing.Size(199, 56);
            this.lblAutoAlarmDelay.TabIndex = 100;
            this.lblAutoAlarmDelay.Text = "_Se in preallarme passa automaticamente in allarme dopo(s)";
            this.lblAutoAlarmDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeactivation_time
            // 
            this.txtDeactivation_time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDeactivation_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeactivation_time.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeactivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.txtDeactivation_time.Location = new System.Drawing.Point(222, 57);
            this.txtDeactivation_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDeactivation_time.MaxLength = 5;
            this.txtDeactivation_time.Name = "txtDeactivation_time";
            this.txtDeactivation_time.Size = new System.Drawing.Size(39, 26);
            this.txtDeactivation_time.TabIndex = 33;
            // 
            // lblActivation_time
            // 
            this.lblActivation_time.BackColor = System.Drawing.Color.Transparent;
            this.lblActivation_time.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActivation_time.ForeColor = System.Drawing.Color.DimGray;
            this.lblActivation_time.Location = new System.Drawing.Point(13, 27);
            this.lblActivation_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblActivation_time.Name = "lblActivation_time";
            this.lblActivation_time.Size = new System.Drawing.Size(204, 26);
            this.lblActivation_time.TabIndex = 30;
            this.lblActivation_time.Text = "_Activation_time";
            this.lblActivation_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imgAlert
            // 
            this.imgAlert.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.imgAlert.Location = new System.Drawing.Point(13, 4);
            this.imgAlert.Name = "imgAlert";
            this.imgAlert.Size = new System.Drawing.Size(275, 20);
            this.imgAlert.TabIndex = 177;
            this.imgAlert.TabStop = false;
            // 
            // pnlProtected
            // 
            this.pnlProtected.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlProtected.Controls.Add(this.ckbDoorHolder);
            this.pnlProtected.Controls.Add(this.lblDoorHolder);
            this.pnlProtected.Controls.Add(this.cmbLogicMode);
            this.pnlProtected.Controls.Add(this.lblLogicMode);
            this.pnlProtected.Controls.Add(this.ckbCorrelationB);
            this.pnlProtected.Controls.Add(this.lblCorrelationB);
            this.pnlProtected.Controls.Add(this.imgProtected);
            this.pnlProtected.Controls.Add(this.ckbProtected);
            this.pnlProtected.Controls.Add(this.lblProtected);
            this.pnlProtected.Location = new System.Drawing.Point(13, 287);
            this.pnlProtected.Name = "pnlProtected";
            this.pnlProtected.Size = new System.Drawing.Size(297, 181);
            this.pnlProtected.TabIndex = 215;
            // 
            // ckbDoorHolder
            // 
            this.ckbDoorHolder.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbDoorHolder.ForeColor = System.Drawing.Color.DimGray;
            this.ckbDoorHolder.Location = new System.Drawing.Point(31, 147);
            this.ckbDoorHolder.Name = "ckbDoorHolder";
            this.ckbDoorHolder.Size = new System.Drawing.Size(16, 26);
            this.ckbDoorHolder.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbDoorHolder.TabIndex = 184;
            this.ckbDoorHolder.UseSelectable = true;
            // 
            // lblDoorHolder
            // 
            this.lblDoorHolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoorHolder.ForeColor = System.Drawing.Color.DimGray;
            this.lblDoorHolder.Location = new System.Drawing.Point(54, 147);
            this.lblDoorHolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDoorHolder.Name = "lblDoorHolder";
            this.lblDoorHolder.Size = new System.Drawing.Size(234, 26);
            this.lblDoorHolder.TabIndex = 183;
            this.lblDoorHolder.Text = "_DoorHolder";
            this.lblDoorHolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLogicMode
            // 
            this.cmbLogicMode.BackColor = System.Drawing.Color.White;
            this.cmbLogicMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicMode.Enabled = false;
            this.cmbLogicMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLogicMode.ForeColor = System.Drawing.Color.DimGray;
            this.cmbLogicMode.FormattingEnabled = true;
            this.cmbLogicMode.Items.AddRange(new object[] {
            "Individuale <0>",
            "Individuale e per tipo <1>",
            "Solo per Tipo"});
            this.cmbLogicMode.Location = new System.Drawing.Point(33, 115);
            this.cmbLogicMode.Name = "cmbLogicMode";
            this.cmbLogicMode.Size = new System.Drawing.Size(190, 24);
            this.cmbLogicMode.TabIndex = 181;
            // 
            // lblLogicMode
            // 
            this.lblLogicMode.Enabled = false;
            this.lblLogicMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogicMode.ForeColor = System.Drawing.Color.DimGray;
            this.lblLogicMode.Location = new System.Drawing.Point(33, 82);
            this.lblLogicMode.Name = "lblLogicMode";
            this.lblLogicMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLogicMode.Size = new System.Drawing.Size(261, 30);
            this.lblLogicMode.TabIndex = 182;
            this.lblLogicMode.Text = "_Logic Mode";
            this.lblLogicMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbCorrelationB
            // 
            this.ckbCorrelationB.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbCorrelationB.ForeColor = System.Drawing.Color.DimGray;
            this.ckbCorrelationB.Location = new System.Drawing.Point(31, 60);
            this.ckbCorrelationB.Name = "ckbCorrelationB";
            this.ckbCorrelationB.Size = new System.Drawing.Size(16, 26);
            this.ckbCorrelationB.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbCorrelationB.TabIndex = 180;
            this.ckbCorrelationB.UseSelectable = true;
            this.ckbCorrelationB.CheckedChanged += new System.EventHandler(this.ckbCorrelationB_CheckedChanged);
            // 
            // lblCorrelationB
            // 
            this.lblCorrelationB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCorrelationB.ForeColor = System.Drawing.Color.DimGray;
            this.lblCorrelationB.Location = new System.Drawing.Point(54, 60);
            this.lblCorrelationB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrelationB.Name = "lblCorrelationB";
            this.lblCorrelationB.Size = new System.Drawing.Size(234, 26);
            this.lblCorrelationB.TabIndex = 179;
            this.lblCorrelationB.Text = "_Correleation B";
            this.lblCorrelationB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgProtected
            // 
            this.imgProtected.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter_alert;
            this.imgProtected.Location = new System.Drawing.Point(13, 7);
            this.imgProtected.Name = "imgProtected";
            this.imgProtected.Size = new System.Drawing.Size(275, 20);
            this.imgProtected.TabIndex = 63;
            this.imgProtected.TabStop = false;
            // 
            // pnlHornet
            // 
            this.pnlHornet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlHornet.Controls.Add(this.omgCluster);
            this.pnlHornet.Controls.Add(this.lblSharing);
            this.pnlHornet.Controls.Add(this.lblHornetGroup);
            this.pnlHornet.Controls.Add(this.ckbClusterGroup);
            this.pnlHornet.Controls.Add(this.ckbHornetGroup);
            this.pnlHornet.Controls.Add(this.lblClusterGroup);
            this.pnlHornet.Location = new System.Drawing.Point(13, 474);
            this.pnlHornet.Name = "pnlHornet";
            this.pnlHornet.Size = new System.Drawing.Size(297, 123);
            this.pnlHornet.TabIndex = 66;
            // 
            // omgCluster
            // 
            this.omgCluster.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__display_sounder;
            this.omgCluster.Location = new System.Drawing.Point(13, 5);
            this.omgCluster.Name = "omgCluster";
            this.omgCluster.Size = new System.Drawing.Size(275, 20);
            this.omgCluster.TabIndex = 63;
            this.omgCluster.TabStop = false;
            // 
            // lblSharing
            // 
            this.lblSharing.BackColor = System.Drawing.Color.Transparent;
            this.lblSharing.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSharing.ForeColor = System.Drawing.Color.DimGray;
            this.lblSharing.Location = new System.Drawing.Point(13, 23);
            this.lblSharing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSharing.Name = "lblSharing";
            this.lblSharing.Size = new System.Drawing.Size(276, 36);
            this.lblSharing.TabIndex = 112;
            this.lblSharing.Text = "Ripeti impostazioni:";
            this.lblSharing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHornetGroup
            // 
            this.lblHornetGroup.BackColor = System.Drawing.Color.Transparent;
            this.lblHornetGroup.Font = new System.Drawing.Font("Arial", 11F);
            this.lblHornetGroup.ForeColor = System.Drawing.Color.DimGray;
            this.lblHornetGroup.Location = new System.Drawing.Point(49, 60);
            this.lblHornetGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHornetGroup.Name = "lblHornetGroup";
            this.lblHornetGroup.Size = new System.Drawing.Size(234, 30);
            this.lblHornetGroup.TabIndex = 110;
            this.lblHornetGroup.Text = "_Hornet Group";
            this.lblHornetGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbClusterGroup
            // 
            this.ckbClusterGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbClusterGroup.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbClusterGroup.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbClusterGroup.ForeColor = System.Drawing.Color.DimGray;
            this.ckbClusterGroup.Location = new System.Drawing.Point(31, 93);
            this.ckbClusterGroup.Name = "ckbClusterGroup";
            this.ckbClusterGroup.Size = new System.Drawing.Size(16, 30);
            this.ckbClusterGroup.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbClusterGroup.TabIndex = 109;
            this.ckbClusterGroup.Text = " ";
            this.ckbClusterGroup.UseCustomBackColor = true;
            this.ckbClusterGroup.UseSelectable = true;
            this.ckbClusterGroup.CheckedChanged += new System.EventHandler(this.ckbClusterGroup_CheckedChanged);
            // 
            // ckbHornetGroup
            // 
            this.ckbHornetGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbHornetGroup.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbHornetGroup.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbHornetGroup.ForeColor = System.Drawing.Color.DimGray;
            this.ckbHornetGroup.Location = new System.Drawing.Point(31, 60);
            this.ckbHornetGroup.Name = "ckbHornetGroup";
            this.ckbHornetGroup.Size = new System.Drawing.Size(16, 30);
            this.ckbHornetGroup.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbHornetGroup.TabIndex = 108;
            this.ckbHornetGroup.Text = " ";
            this.ckbHornetGroup.UseCustomBackColor = true;
            this.ckbHornetGroup.UseSelectable = true;
            this.ckbHornetGroup.CheckedChanged += new System.EventHandler(this.ckbHornetGroup_CheckedChanged);
            // 
            // lblClusterGroup
            // 
            this.lblClusterGroup.BackColor = System.Drawing.Color.Transparent;
            this.lblClusterGroup.Font = new System.Drawing.Font("Arial", 11F);
            this.lblClusterGroup.ForeColor = System.Drawing.Color.DimGray;
            this.lblClusterGroup.Location = new System.Drawing.Point(49, 93);
            this.lblClusterGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClusterGroup.Name = "lblClusterGroup";
            this.lblClusterGroup.Size = new System.Drawing.Size(234, 30);
            this.lblClusterGroup.TabIndex = 111;
            this.lblClusterGroup.Text = "_Cluster Group";
            this.lblClusterGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLampade
            // 
            this.pnlLampade.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLampade.Controls.Add(this.lblLampTitle);
            this.pnlLampade.Controls.Add(this.label1);
            this.pnlLampade.Controls.Add(this.ckbLampDimmer);
            this.pnlLampade.Controls.Add(this.nudDimming);
            this.pnlLampade.Controls.Add(this.tcbDimming);
            this.pnlLampade.Controls.Add(this.lblLampDimmer);
            this.pnlLampade.Controls.Add(this.ckbNotest);
            this.pnlLampade.Controls.Add(this.lblNotest);
            this.pnlLampade.Controls.Add(this.ckbLampBattTest);
            this.pnlLampade.Controls.Add(this.ckbLampFuncTest);
            this.pnlLampade.Controls.Add(this.ckbLampRestMode);
            this.pnlLampade.Controls.Add(this.lblLampRestMode);
            this.pnlLampade.Controls.Add(this.lblLampBattTest);
            this.pnlLampade.Controls.Add(this.lblLampFuncTest);
            this.pnlLampade.Controls.Add(this.imgLampade);
            this.pnlLampade.Location = new System.Drawing.Point(13, 603);
            this.pnlLampade.Name = "pnlLampade";
            this.pnlLampade.Size = new System.Drawing.Size(297, 235);
            this.pnlLampade.TabIndex = 112;
            // 
            // lblLampTitle
            // 
            this.lblLampTitle.AutoSize = true;
            this.lblLampTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblLampTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblLampTitle.Location = new System.Drawing.Point(42, 8);
            this.lblLampTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampTitle.Name = "lblLampTitle";
            this.lblLampTitle.Size = new System.Drawing.Size(120, 18);
            this.lblLampTitle.TabIndex = 191;
            this.lblLampTitle.Text = "_LampFuncTest";
            this.lblLampTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(216, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 23);
            this.label1.TabIndex = 190;
            this.label1.Text = "%";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbLampDimmer
            // 
            this.ckbLampDimmer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbLampDimmer.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLampDimmer.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbLampDimmer.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLampDimmer.Location = new System.Drawing.Point(31, 168);
            this.ckbLampDimmer.Name = "ckbLampDimmer";
            this.ckbLampDimmer.Size = new System.Drawing.Size(16, 30);
            this.ckbLampDimmer.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbLampDimmer.TabIndex = 189;
            this.ckbLampDimmer.Text = " ";
            this.ckbLampDimmer.UseCustomBackColor = true;
            this.ckbLampDimmer.UseSelectable = true;
            this.ckbLampDimmer.CheckedChanged += new System.EventHandler(this.ckbDimming_CheckedChanged);
            // 
            // nudDimming
            // 
            this.nudDimming.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudDimming.ForeColor = System.Drawing.Color.DimGray;
            this.nudDimming.Location = new System.Drawing.Point(156, 172);
            this.nudDimming.Name = "nudDimming";
            this.nudDimming.Size = new System.Drawing.Size(54, 23);
            this.nudDimming.TabIndex = 187;
            this.nudDimming.ValueChanged += new System.EventHandler(this.nudDimming_ValueChanged);
            // 
            // tcbDimming
            // 
            this.tcbDimming.AutoSize = false;
            this.tcbDimming.BackColor = System.Drawing.Color.White;
            this.tcbDimming.Location = new System.Drawing.Point(50, 200);
            this.tcbDimming.Maximum = 100;
            this.tcbDimming.Name = "tcbDimming";
            this.tcbDimming.Size = new System.Drawing.Size(232, 24);
            this.tcbDimming.TabIndex = 186;
            this.tcbDimming.TickFrequency = 10;
            this.tcbDimming.Scroll += new System.EventHandler(this.tcbDimming_Scroll);
            // 
            // lblLampDimmer
            // 
            this.lblLampDimmer.Font = new System.Drawing.Font("Arial", 11F);
            this.lblLampDimmer.ForeColor = System.Drawing.Color.DimGray;
            this.lblLampDimmer.Location = new System.Drawing.Point(56, 167);
            this.lblLampDimmer.Name = "lblLampDimmer";
            this.lblLampDimmer.Size = new System.Drawing.Size(94, 32);
            this.lblLampDimmer.TabIndex = 185;
            this.lblLampDimmer.Text = "_Dimming";
            this.lblLampDimmer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbNotest
            // 
            this.ckbNotest.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbNotest.Checked = true;
            this.ckbNotest.ForeColor = System.Drawing.Color.DimGray;
            this.ckbNotest.Location = new System.Drawing.Point(33, 131);
            this.ckbNotest.Name = "ckbNotest";
            this.ckbNotest.Size = new System.Drawing.Size(16, 18);
            this.ckbNotest.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbNotest.TabIndex = 184;
            this.ckbNotest.TabStop = true;
            this.ckbNotest.Tag = "1";
            this.ckbNotest.UseCustomBackColor = true;
            this.ckbNotest.UseCustomForeColor = true;
            this.ckbNotest.UseSelectable = true;
            // 
            // lblNotest
            // 
            this.lblNotest.Font = new System.Drawing.Font("Arial", 11F);
            this.lblNotest.ForeColor = System.Drawing.Color.DimGray;
            this.lblNotest.Location = new System.Drawing.Point(56, 124);
            this.lblNotest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNotest.Name = "lblNotest";
            this.lblNotest.Size = new System.Drawing.Size(239, 32);
            this.lblNotest.TabIndex = 183;
            this.lblNotest.Text = "_Notest";
            this.lblNotest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbLampBattTest
            // 
            this.ckbLampBattTest.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLampBattTest.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLampBattTest.Location = new System.Drawing.Point(33, 67);
            this.ckbLampBattTest.Name = "ckbLampBattTest";
            this.ckbLampBattTest.Size = new System.Drawing.Size(16, 18);
            this.ckbLampBattTest.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbLampBattTest.TabIndex = 182;
            this.ckbLampBattTest.Tag = "1";
            this.ckbLampBattTest.UseCustomBackColor = true;
            this.ckbLampBattTest.UseCustomForeColor = true;
            this.ckbLampBattTest.UseSelectable = true;
            // 
            // ckbLampFuncTest
            // 
            this.ckbLampFuncTest.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLampFuncTest.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLampFuncTest.Location = new System.Drawing.Point(33, 35);
            this.ckbLampFuncTest.Name = "ckbLampFuncTest";
            this.ckbLampFuncTest.Size = new System.Drawing.Size(16, 18);
            this.ckbLampFuncTest.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbLampFuncTest.TabIndex = 181;
            this.ckbLampFuncTest.Tag = "1";
            this.ckbLampFuncTest.UseCustomBackColor = true;
            this.ckbLampFuncTest.UseCustomForeColor = true;
            this.ckbLampFuncTest.UseSelectable = true;
            // 
            // ckbLampRestMode
            // 
            this.ckbLampRestMode.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbLampRestMode.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLampRestMode.Location = new System.Drawing.Point(33, 99);
            this.ckbLampRestMode.Name = "ckbLampRestMode";
            this.ckbLampRestMode.Size = new System.Drawing.Size(16, 18);
            this.ckbLampRestMode.Style = ((MetroFramework.MetroColorStyle)(15));
            this.ckbLampRestMode.TabIndex = 180;
            this.ckbLampRestMode.Tag = "1";
            this.ckbLampRestMode.UseCustomBackColor = true;
            this.ckbLampRestMode.UseCustomForeColor = true;
            this.ckbLampRestMode.UseSelectable = true;
            // 
            // lblLampRestMode
            // 
            this.lblLampRestMode.Font = new System.Drawing.Font("Arial", 11F);
            this.lblLampRestMode.ForeColor = System.Drawing.Color.DimGray;
            this.lblLampRestMode.Location = new System.Drawing.Point(56, 92);
            this.lblLampRestMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampRestMode.Name = "lblLampRestMode";
            this.lblLampRestMode.Size = new System.Drawing.Size(239, 32);
            this.lblLampRestMode.TabIndex = 179;
            this.lblLampRestMode.Text = "_LampRestMode";
            this.lblLampRestMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLampBattTest
            // 
            this.lblLampBattTest.Font = new System.Drawing.Font("Arial", 11F);
            this.lblLampBattTest.ForeColor = System.Drawing.Color.DimGray;
            this.lblLampBattTest.Location = new System.Drawing.Point(56, 60);
            this.lblLampBattTest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampBattTest.Name = "lblLampBattTest";
            this.lblLampBattTest.Size = new System.Drawing.Size(239, 32);
            this.lblLampBattTest.TabIndex = 178;
            this.lblLampBattTest.Text = "_LampBattTest";
            this.lblLampBattTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLampFuncTest
            // 
            this.lblLampFuncTest.Font = new System.Drawing.Font("Arial", 11F);
            this.lblLampFuncTest.ForeColor = System.Drawing.Color.DimGray;
            this.lblLampFuncTest.Location = new System.Drawing.Point(56, 28);
            this.lblLampFuncTest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampFuncTest.Name = "lblLampFuncTest";
            this.lblLampFuncTest.Size = new System.Drawing.Size(239, 32);
            this.lblLampFuncTest.TabIndex = 177;
            this.lblLampFuncTest.Text = "_LampFuncTest";
            this.lblLampFuncTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgLampade
            // 
            this.imgLampade.Location = new System.Drawing.Point(13, 7);
            this.imgLampade.Name = "imgLampade";
            this.imgLampade.Size = new System.Drawing.Size(275, 20);
            this.imgLampade.TabIndex = 63;
            this.imgLampade.TabStop = false;
            // 
            // pnlScenario
            // 
            this.pnlScenario.BackColor = System.Drawing.Color.Transparent;
            this.pnlScenario.Controls.Add(this.pictureBox1);
            this.pnlScenario.Controls.Add(this.cmbScenario);
            this.pnlScenario.Controls.Add(this.lblScenario);
            this.pnlScenario.Location = new System.Drawing.Point(13, 841);
            this.pnlScenario.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlScenario.Name = "pnlScenario";
            this.pnlScenario.Size = new System.Drawing.Size(297, 88);
            this.pnlScenario.TabIndex = 274;
            this.pnlScenario.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__display_ias;
            this.pictureBox1.Location = new System.Drawing.Point(5, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(275, 20);
            this.pictureBox1.TabIndex = 106;
            this.pictureBox1.TabStop = false;
            // 
            // cmbScenario
            // 
            this.cmbScenario.BackColor = System.Drawing.Color.White;
            this.cmbScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScenario.Font = new System.Drawing.Font("Arial", 9F);
            this.cmbScenario.ForeColor = System.Drawing.Color.DimGray;
            this.cmbScenario.FormattingEnabled = true;
            this.cmbScenario.Items.AddRange(new object[] {
            "Individuale <0>",
            "Individuale e per tipo <1>",
            "Solo per Tipo"});
            this.cmbScenario.Location = new System.Drawing.Point(4, 56);
            this.cmbScenario.Name = "cmbScenario";
            this.cmbScenario.Size = new System.Drawing.Size(146, 23);
            this.cmbScenario.TabIndex = 104;
            // 
            // lblScenario
            // 
            this.lblScenario.Font = new System.Drawing.Font("Arial", 9F);
            this.lblScenario.ForeColor = System.Drawing.Color.DimGray;
            this.lblScenario.Location = new System.Drawing.Point(5, 23);
            this.lblScenario.Name = "lblScenario";
            this.lblScenario.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblScenario.Size = new System.Drawing.Size(289, 30);
            this.lblScenario.TabIndex = 105;
            this.lblScenario.Text = "_Activate Audio Zone with Scenario";
            this.lblScenario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlConfirm
            // 
            this.pnlConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlConfirm.Controls.Add(this.btnApplyAll);
            this.pnlConfirm.Controls.Add(this.btnCancel);
            this.pnlConfirm.Location = new System.Drawing.Point(13, 932);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new System.Drawing.Size(297, 43);
            this.pnlConfirm.TabIndex = 216;
            this.pnlConfirm.Visible = false;
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.BackColor = System.Drawing.Color.Crimson;
            this.btnApplyAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyAll.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyAll.ForeColor = System.Drawing.Color.White;
            this.btnApplyAll.Location = new System.Drawing.Point(26, 3);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(115, 35);
            this.btnApplyAll.TabIndex = 60;
            this.btnApplyAll.Text = "_Applica";
            this.btnApplyAll.UseVisualStyleBackColor = false;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(149, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 35);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Text = "_Cancella";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlNoSelect
            // 
            this.pnlNoSelect.Controls.Add(this.pbArrow1);
            this.pnlNoSelect.Controls.Add(this.lblDclick);
            this.pnlNoSelect.Controls.Add(this.lblSelectZone);
            this.pnlNoSelect.Controls.Add(this.pbArrow);
            this.pnlNoSelect.Controls.Add(this.pbLogo);
            this.pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoSelect.Location = new System.Drawing.Point(10, 10);
            this.pnlNoSelect.Name = "pnlNoSelect";
            this.pnlNoSelect.Size = new System.Drawing.Size(332, 619);
            this.pnlNoSelect.TabIndex = 216;
            // 
            // pbArrow1
            // 
            this.pbArrow1.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_dclick;
            this.pbArrow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow1.Location = new System.Drawing.Point(8, 554);
            this.pbArrow1.Name = "pbArrow1";
            this.pbArrow1.Size = new System.Drawing.Size(82, 114);
            this.pbArrow1.TabIndex = 4;
            this.pbArrow1.TabStop = false;
            // 
            // lblDclick
            // 
            this.lblDclick.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDclick.ForeColor = System.Drawing.Color.DimGray;
            this.lblDclick.Location = new System.Drawing.Point(96, 555);
            this.lblDclick.Name = "lblDclick";
            this.lblDclick.Size = new System.Drawing.Size(233, 114);
            this.lblDclick.TabIndex = 3;
            this.lblDclick.Text = "_or DoubleClick for assign";
            this.lblDclick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectZone
            // 
            this.lblSelectZone.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectZone.Location = new System.Drawing.Point(3, 74);
            this.lblSelectZone.Name = "lblSelectZone";
            this.lblSelectZone.Size = new System.Drawing.Size(187, 123);
            this.lblSelectZone.TabIndex = 1;
            this.lblSelectZone.Text = "_Select Same Group";
            this.lblSelectZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            this.pbArrow.BackgroundImage = global::PanelAnchise.Properties.Resources.zone_select;
            this.pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbArrow.Location = new System.Drawing.Point(193, 3);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(136, 310);
            this.pbArrow.TabIndex = 0;
            this.pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.group_logo;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(8, 285);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(321, 270);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.scMainDoc);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 700);
            this.pnlMain.TabIndex = 215;
            // 
            // scMainDoc
            // 
            this.scMainDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainDoc.Location = new System.Drawing.Point(352, 61);
            this.scMainDoc.Name = "scMainDoc";
            this.scMainDoc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMainDoc.Panel1
            // 
            this.scMainDoc.Panel1.Controls.Add(this.dgGruppi);
            this.scMainDoc.Panel1.Controls.Add(this.listGroup);
            // 
            // scMainDoc.Panel2
            // 
            this.scMainDoc.Panel2.Controls.Add(this.scGroupPoint);
            this.scMainDoc.Panel2Collapsed = true;
            this.scMainDoc.Size = new System.Drawing.Size(548, 639);
            this.scMainDoc.SplitterDistance = 428;
            this.scMainDoc.TabIndex = 215;
            // 
            // listGroup
            // 
            this.listGroup.BackColor = System.Drawing.Color.White;
            this.listGroup.BackgroundImageTiled = true;
            this.listGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listGroup.ForeColor = System.Drawing.Color.DimGray;
            this.listGroup.HideSelection = false;
            this.listGroup.LargeImageList = this.listImageList;
            this.listGroup.Location = new System.Drawing.Point(0, 0);
            this.listGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listGroup.Name = "listGroup";
            this.listGroup.Size = new System.Drawing.Size(548, 639);
            this.listGroup.TabIndex = 20;
            this.listGroup.TileSize = new System.Drawing.Size(300, 300);
            this.listGroup.UseCompatibleStateImageBehavior = false;
            this.listGroup.SelectedIndexChanged += new System.EventHandler(this.groupList_SelectedIndexChanged);
            this.listGroup.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.groupListView_MouseUp);
            // 
            // ucGruppi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ucGruppi";
            this.Size = new System.Drawing.Size(900, 700);
            this.Tag = "UC_ZONE";
            this.Load += new System.EventHandler(this.ucGruppi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgGruppi)).EndInit();
            this.scGroupPoint.Panel1.ResumeLayout(false);
            this.scGroupPoint.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGroupPoint)).EndInit();
            this.scGroupPoint.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.pnlLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoLegend)).EndInit();
            this.flpLegend.ResumeLayout(false);
            this.pnlLBit1.ResumeLayout(false);
            this.pnlLBit2.ResumeLayout(false);
            this.pnlLBit3.ResumeLayout(false);
            this.pnlLBit4.ResumeLayout(false);
            this.pnlLBit5.ResumeLayout(false);
            this.pnlLBit6.ResumeLayout(false);
            this.pnlLBit7.ResumeLayout(false);
            this.pnlLBit8.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlGroupSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLabel)).EndInit();
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAlert)).EndInit();
            this.pnlProtected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgProtected)).EndInit();
            this.pnlHornet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.omgCluster)).EndInit();
            this.pnlLampade.ResumeLayout(false);
            this.pnlLampade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDimming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcbDimming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLampade)).EndInit();
            this.pnlScenario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlConfirm.ResumeLayout(false);
            this.pnlNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.scMainDoc.Panel1.ResumeLayout(false);
            this.scMainDoc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMainDoc)).EndInit();
            this.scMainDoc.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
