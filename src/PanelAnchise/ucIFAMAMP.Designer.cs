using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using MetroFramework.Controls;
using System.ComponentModel.Design;
using Microsoft.VisualBasic;

namespace PanelAnchise
{
    public partial class ucIFAMAMP
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlOptionTab;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList buttonImgList;
        private ToolTip ttMenuButton;
        private Panel pnlSettingsLeft;
        private Panel pnlBoard;
        private FlowLayoutPanel flowLayoutPanel1;
        private MetroCheckBox ckbIP;
        private MetroCheckBox ckbPSTN;
        private MetroCheckBox ckbGprs;
        private MetroCheckBox ckbGSM;
        private Label txtSn;
        private Label lblSn;
        private TextBox txtDescrizione;
        private Button btnEditName;
        private ComboBox cmbZona;

        private Button btnZone;
        private MetroToggle ckbLocalSource;
        private NumericUpDown nudPriorityLevel;
        private PictureBox pcbTempOn2;
        private Label lblLocalSource;
        private Label lblMonitorLevel;
        private ImageList imgThermo;
        private NumericUpDown nudTempOn2;
        private Panel pnlEqualizer;
        private Button btnEmergency;
        private Button btnAnnunci;
        private Button btnStandard;
        private Button btnCancel;
        private Button btnOk;
        private Label lblMode;
        private ComboBox cmbMode;
        private ImageList imgMoresetti;
        private Gary.Perkin.UserControls.vuMeterLED vuMeterLED4;
        private Gary.Perkin.UserControls.vuMeterLED vuMeterLED3;
        private Gary.Perkin.UserControls.vuMeterLED vuMeterLED2;
        private Gary.Perkin.UserControls.vuMeterLED vuMeterLED1;
        private NumericUpDown nudFilter;
        private Label lblFilter;
        private NumericUpDown nudLineImpedenceLow;
        private Label lblLowImpedence;
        private NumericUpDown nudLineImpedenceHi;
        private Label lblImpedenceLimit;
        private Label lblOff2;
        private Label lblOff1;
        private Label lblOn1;
        private Label lblFanTemperature;
        private NumericUpDown nudTempOff2;
        private PictureBox pcbTempOff2;
        private NumericUpDown nudTempOff1;
        private PictureBox pcbTempOff1;
        private NumericUpDown nudTempOn1;
        private PictureBox pcbTempOn1;
        private Label lblOn2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Label lblToneHigVal;
        private Label lblToneMidVal;
        private Label lblToneLowVal;
        private Label lblVolumeVal;
        private Label lblLow;
        private Label lblTone;
        private Label lblHigh;
        private Label lblMid;
        private Label lblVolume;
        private Label lblPriority;
        private NumericUpDown nudMonitorLevel;
        private Panel pnlImpedence;
        private Label lblVolumi;
        private Button btnRealTIME;
		
    #region Windows Form Designer generated code
    private ColorSlider.ColorSlider trc4;
    private ColorSlider.ColorSlider trc1;
    private ColorSlider.ColorSlider trc2;
    private ColorSlider.ColorSlider trc3;
    private NumericUpDown nudIgnoreOpenTimeout;
    private Label lblIgnoreOpenTimeout;

    /// <summary> 
    /// Liberare le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIFAMAMP));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlOptionTab = new System.Windows.Forms.Panel();
            this.pnlSettingsLeft = new System.Windows.Forms.Panel();
            this.nudIgnoreOpenTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblIgnoreOpenTimeout = new System.Windows.Forms.Label();
            this.lblVolumi = new System.Windows.Forms.Label();
            this.pnlImpedence = new System.Windows.Forms.Panel();
            this.lblImpedenceLimit = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.nudFilter = new System.Windows.Forms.NumericUpDown();
            this.nudLineImpedenceLow = new System.Windows.Forms.NumericUpDown();
            this.lblLowImpedence = new System.Windows.Forms.Label();
            this.nudLineImpedenceHi = new System.Windows.Forms.NumericUpDown();
            this.nudMonitorLevel = new System.Windows.Forms.NumericUpDown();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblMonitorLevel = new System.Windows.Forms.Label();
            this.nudPriorityLevel = new System.Windows.Forms.NumericUpDown();
            this.lblOff2 = new System.Windows.Forms.Label();
            this.lblOff1 = new System.Windows.Forms.Label();
            this.lblOn1 = new System.Windows.Forms.Label();
            this.lblFanTemperature = new System.Windows.Forms.Label();
            this.nudTempOff2 = new System.Windows.Forms.NumericUpDown();
            this.pcbTempOff2 = new System.Windows.Forms.PictureBox();
            this.nudTempOff1 = new System.Windows.Forms.NumericUpDown();
            this.pcbTempOff1 = new System.Windows.Forms.PictureBox();
            this.nudTempOn1 = new System.Windows.Forms.NumericUpDown();
            this.pcbTempOn1 = new System.Windows.Forms.PictureBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.pnlEqualizer = new System.Windows.Forms.Panel();
            this.vuMeterLED3 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED1 = new Gary.Perkin.UserControls.vuMeterLED();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblTone = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblMid = new System.Windows.Forms.Label();
            this.lblToneHigVal = new System.Windows.Forms.Label();
            this.lblToneMidVal = new System.Windows.Forms.Label();
            this.lblToneLowVal = new System.Windows.Forms.Label();
            this.lblVolumeVal = new System.Windows.Forms.Label();
            this.vuMeterLED4 = new Gary.Perkin.UserControls.vuMeterLED();
            this.vuMeterLED2 = new Gary.Perkin.UserControls.vuMeterLED();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblVolume = new System.Windows.Forms.Label();
            this.trc4 = new ColorSlider.ColorSlider();
            this.trc1 = new ColorSlider.ColorSlider();
            this.trc2 = new ColorSlider.ColorSlider();
            this.trc3 = new ColorSlider.ColorSlider();
            this.btnAnnunci = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.nudTempOn2 = new System.Windows.Forms.NumericUpDown();
            this.pcbTempOn2 = new System.Windows.Forms.PictureBox();
            this.lblLocalSource = new System.Windows.Forms.Label();
            this.ckbLocalSource = new MetroFramework.Controls.MetroToggle();
            this.cmbZona = new System.Windows.Forms.ComboBox();
            this.btnZone = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.txtSn = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.pnlBoard = new System.Windows.Forms.Panel();
            this.lblOn2 = new System.Windows.Forms.Label();
            this.btnEmergency = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbIP = new MetroFramework.Controls.MetroCheckBox();
            this.ckbPSTN = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGprs = new MetroFramework.Controls.MetroCheckBox();
            this.ckbGSM = new MetroFramework.Controls.MetroCheckBox();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRealTIME = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.imgThermo = new System.Windows.Forms.ImageList(this.components);
            this.imgMoresetti = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlOptionTab.SuspendLayout();
            this.pnlSettingsLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIgnoreOpenTimeout)).BeginInit();
            this.pnlImpedence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineImpedenceLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineImpedenceHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriorityLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOff2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOff2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOff1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOff1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOn1)).BeginInit();
            this.pnlEqualizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOn2)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "wav";
            this.saveFileDialog1.Filter = "wav files|*.wav";
            this.saveFileDialog1.Title = "Export wav file...";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "voice_empty.gif");
            this.imageList1.Images.SetKeyName(1, "voice_fill.gif");
            this.imageList1.Images.SetKeyName(2, "sms_fill.png");
            this.imageList1.Images.SetKeyName(3, "sms_empty.gif");
            this.imageList1.Images.SetKeyName(4, "voice_empty_selected.gif");
            this.imageList1.Images.SetKeyName(5, "voice_fill_selected.gif");
            this.imageList1.Images.SetKeyName(6, "sms_fill_selected.gif");
            this.imageList1.Images.SetKeyName(7, "sms_empty_selected.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(987, 750);
            this.pnlMain.TabIndex = 220;
            // 
            // pnlFill
            // 
            this.pnlFill.AutoScroll = true;
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlOptionTab);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 78);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(987, 672);
            this.pnlFill.TabIndex = 218;
            // 
            // pnlOptionTab
            // 
            this.pnlOptionTab.AutoScroll = true;
            this.pnlOptionTab.Controls.Add(this.pnlSettingsLeft);
            this.pnlOptionTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptionTab.Location = new System.Drawing.Point(0, 0);
            this.pnlOptionTab.Name = "pnlOptionTab";
            this.pnlOptionTab.Size = new System.Drawing.Size(987, 672);
            this.pnlOptionTab.TabIndex = 0;
            // 
            // pnlSettingsLeft
            // 
            this.pnlSettingsLeft.AutoScroll = true;
            this.pnlSettingsLeft.Controls.Add(this.nudIgnoreOpenTimeout);
            this.pnlSettingsLeft.Controls.Add(this.lblIgnoreOpenTimeout);
            this.pnlSettingsLeft.Controls.Add(this.lblVolumi);
            this.pnlSettingsLeft.Controls.Add(this.pnlImpedence);
            this.pnlSettingsLeft.Controls.Add(this.nudMonitorLevel);
            this.pnlSettingsLeft.Controls.Add(this.lblPriority);
            this.pnlSettingsLeft.Controls.Add(this.lblMonitorLevel);
            this.pnlSettingsLeft.Controls.Add(this.nudPriorityLevel);
            this.pnlSettingsLeft.Controls.Add(this.lblOff2);
            this.pnlSettingsLeft.Controls.Add(this.lblOff1);
            this.pnlSettingsLeft.Controls.Add(this.lblOn1);
            this.pnlSettingsLeft.Controls.Add(this.lblFanTemperature);
            this.pnlSettingsLeft.Controls.Add(this.nudTempOff2);
            this.pnlSettingsLeft.Controls.Add(this.pcbTempOff2);
            this.pnlSettingsLeft.Controls.Add(this.nudTempOff1);
            this.pnlSettingsLeft.Controls.Add(this.pcbTempOff1);
            this.pnlSettingsLeft.Controls.Add(this.nudTempOn1);
            this.pnlSettingsLeft.Controls.Add(this.pcbTempOn1);
            this.pnlSettingsLeft.Controls.Add(this.lblMode);
            this.pnlSettingsLeft.Controls.Add(this.cmbMode);
            this.pnlSettingsLeft.Controls.Add(this.pnlEqualizer);
            this.pnlSettingsLeft.Controls.Add(this.btnAnnunci);
            this.pnlSettingsLeft.Controls.Add(this.btnStandard);
            this.pnlSettingsLeft.Controls.Add(this.nudTempOn2);
            this.pnlSettingsLeft.Controls.Add(this.pcbTempOn2);
            this.pnlSettingsLeft.Controls.Add(this.lblLocalSource);
            this.pnlSettingsLeft.Controls.Add(this.ckbLocalSource);
            this.pnlSettingsLeft.Controls.Add(this.cmbZona);
            this.pnlSettingsLeft.Controls.Add(this.btnZone);
            this.pnlSettingsLeft.Controls.Add(this.btnEditName);
            this.pnlSettingsLeft.Controls.Add(this.txtDescrizione);
            this.pnlSettingsLeft.Controls.Add(this.txtSn);
            this.pnlSettingsLeft.Controls.Add(this.lblSn);
            this.pnlSettingsLeft.Controls.Add(this.pnlBoard);
            this.pnlSettingsLeft.Controls.Add(this.lblOn2);
            this.pnlSettingsLeft.Controls.Add(this.btnEmergency);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(1271, 655);
            this.pnlSettingsLeft.TabIndex = 73;
            // 
            // nudIgnoreOpenTimeout
            // 
            this.nudIgnoreOpenTimeout.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudIgnoreOpenTimeout.Location = new System.Drawing.Point(196, 391);
            this.nudIgnoreOpenTimeout.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.nudIgnoreOpenTimeout.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudIgnoreOpenTimeout.Name = "nudIgnoreOpenTimeout";
            this.nudIgnoreOpenTimeout.Size = new System.Drawing.Size(67, 26);
            this.nudIgnoreOpenTimeout.TabIndex = 218;
            this.nudIgnoreOpenTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblIgnoreOpenTimeout
            // 
            this.lblIgnoreOpenTimeout.AutoSize = true;
            this.lblIgnoreOpenTimeout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgnoreOpenTimeout.ForeColor = System.Drawing.Color.Black;
            this.lblIgnoreOpenTimeout.Location = new System.Drawing.Point(20, 395);
            this.lblIgnoreOpenTimeout.Name = "lblIgnoreOpenTimeout";
            this.lblIgnoreOpenTimeout.Size = new System.Drawing.Size(127, 16);
            this.lblIgnoreOpenTimeout.TabIndex = 217;
            this.lblIgnoreOpenTimeout.Text = "_IgnoreOpenTimeout";
            // 
            // lblVolumi
            // 
            this.lblVolumi.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumi.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumi.Location = new System.Drawing.Point(293, 149);
            this.lblVolumi.Name = "lblVolumi";
            this.lblVolumi.Size = new System.Drawing.Size(185, 32);
            this.lblVolumi.TabIndex = 216;
            this.lblVolumi.Text = "_VOLUMI:";
            this.lblVolumi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlImpedence
            // 
            this.pnlImpedence.Controls.Add(this.lblImpedenceLimit);
            this.pnlImpedence.Controls.Add(this.lblFilter);
            this.pnlImpedence.Controls.Add(this.nudFilter);
            this.pnlImpedence.Controls.Add(this.nudLineImpedenceLow);
            this.pnlImpedence.Controls.Add(this.lblLowImpedence);
            this.pnlImpedence.Controls.Add(this.nudLineImpedenceHi);
            this.pnlImpedence.Location = new System.Drawing.Point(8, 154);
            this.pnlImpedence.Name = "pnlImpedence";
            this.pnlImpedence.Size = new System.Drawing.Size(278, 115);
            this.pnlImpedence.TabIndex = 215;
            // 
            // lblImpedenceLimit
            // 
            this.lblImpedenceLimit.AutoSize = true;
            this.lblImpedenceLimit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpedenceLimit.ForeColor = System.Drawing.Color.Black;
            this.lblImpedenceLimit.Location = new System.Drawing.Point(2, 55);
            this.lblImpedenceLimit.Name = "lblImpedenceLimit";
            this.lblImpedenceLimit.Size = new System.Drawing.Size(177, 16);
            this.lblImpedenceLimit.TabIndex = 207;
            this.lblImpedenceLimit.Text = "_High Impedence Limit (ohm)";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.ForeColor = System.Drawing.Color.Black;
            this.lblFilter.Location = new System.Drawing.Point(9, 85);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(166, 16);
            this.lblFilter.TabIndex = 211;
            this.lblFilter.Text = "_Line Fault Filter (seconds)";
            // 
            // nudFilter
            // 
            this.nudFilter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudFilter.Location = new System.Drawing.Point(188, 81);
            this.nudFilter.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudFilter.Name = "nudFilter";
            this.nudFilter.Size = new System.Drawing.Size(67, 26);
            this.nudFilter.TabIndex = 212;
            // 
            // nudLineImpedenceLow
            // 
            this.nudLineImpedenceLow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLineImpedenceLow.Location = new System.Drawing.Point(188, 20);
            this.nudLineImpedenceLow.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudLineImpedenceLow.Name = "nudLineImpedenceLow";
            this.nudLineImpedenceLow.Size = new System.Drawing.Size(67, 26);
            this.nudLineImpedenceLow.TabIndex = 210;
            // 
            // lblLowImpedence
            // 
            this.lblLowImpedence.AutoSize = true;
            this.lblLowImpedence.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowImpedence.ForeColor = System.Drawing.Color.Black;
            this.lblLowImpedence.Location = new System.Drawing.Point(5, 24);
            this.lblLowImpedence.Name = "lblLowImpedence";
            this.lblLowImpedence.Size = new System.Drawing.Size(174, 16);
            this.lblLowImpedence.TabIndex = 209;
            this.lblLowImpedence.Text = "_Low Impedence Limit (ohm)";
            // 
            // nudLineImpedenceHi
            // 
            this.nudLineImpedenceHi.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLineImpedenceHi.Location = new System.Drawing.Point(188, 51);
            this.nudLineImpedenceHi.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudLineImpedenceHi.Name = "nudLineImpedenceHi";
            this.nudLineImpedenceHi.Size = new System.Drawing.Size(67, 26);
            this.nudLineImpedenceHi.TabIndex = 208;
            // 
            // nudMonitorLevel
            // 
            this.nudMonitorLevel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMonitorLevel.Location = new System.Drawing.Point(196, 353);
            this.nudMonitorLevel.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudMonitorLevel.Name = "nudMonitorLevel";
            this.nudMonitorLevel.Size = new System.Drawing.Size(67, 26);
            this.nudMonitorLevel.TabIndex = 214;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriority.ForeColor = System.Drawing.Color.Black;
            this.lblPriority.Location = new System.Drawing.Point(19, 322);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(56, 16);
            this.lblPriority.TabIndex = 213;
            this.lblPriority.Text = "_Priority";
            // 
            // lblMonitorLevel
            // 
            this.lblMonitorLevel.AutoSize = true;
            this.lblMonitorLevel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonitorLevel.ForeColor = System.Drawing.Color.Black;
            this.lblMonitorLevel.Location = new System.Drawing.Point(20, 357);
            this.lblMonitorLevel.Name = "lblMonitorLevel";
            this.lblMonitorLevel.Size = new System.Drawing.Size(132, 16);
            this.lblMonitorLevel.TabIndex = 175;
            this.lblMonitorLevel.Text = "_20Khz Monitor Level";
            // 
            // nudPriorityLevel
            // 
            this.nudPriorityLevel.Enabled = false;
            this.nudPriorityLevel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPriorityLevel.Location = new System.Drawing.Point(197, 318);
            this.nudPriorityLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudPriorityLevel.Name = "nudPriorityLevel";
            this.nudPriorityLevel.Size = new System.Drawing.Size(67, 26);
            this.nudPriorityLevel.TabIndex = 173;
            // 
            // lblOff2
            // 
            this.lblOff2.AutoSize = true;
            this.lblOff2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOff2.ForeColor = System.Drawing.Color.Black;
            this.lblOff2.Location = new System.Drawing.Point(204, 613);
            this.lblOff2.Name = "lblOff2";
            this.lblOff2.Size = new System.Drawing.Size(31, 16);
            this.lblOff2.TabIndex = 206;
            this.lblOff2.Text = "_Off";
            this.lblOff2.Visible = false;
            // 
            // lblOff1
            // 
            this.lblOff1.AutoSize = true;
            this.lblOff1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOff1.ForeColor = System.Drawing.Color.Black;
            this.lblOff1.Location = new System.Drawing.Point(219, 474);
            this.lblOff1.Name = "lblOff1";
            this.lblOff1.Size = new System.Drawing.Size(31, 16);
            this.lblOff1.TabIndex = 205;
            this.lblOff1.Text = "_Off";
            // 
            // lblOn1
            // 
            this.lblOn1.AutoSize = true;
            this.lblOn1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOn1.ForeColor = System.Drawing.Color.Black;
            this.lblOn1.Location = new System.Drawing.Point(99, 468);
            this.lblOn1.Name = "lblOn1";
            this.lblOn1.Size = new System.Drawing.Size(36, 16);
            this.lblOn1.TabIndex = 203;
            this.lblOn1.Text = "_On ";
            // 
            // lblFanTemperature
            // 
            this.lblFanTemperature.AutoSize = true;
            this.lblFanTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFanTemperature.ForeColor = System.Drawing.Color.Black;
            this.lblFanTemperature.Location = new System.Drawing.Point(14, 425);
            this.lblFanTemperature.Name = "lblFanTemperature";
            this.lblFanTemperature.Size = new System.Drawing.Size(112, 16);
            this.lblFanTemperature.TabIndex = 200;
            this.lblFanTemperature.Text = "_Fan Temperature";
            // 
            // nudTempOff2
            // 
            this.nudTempOff2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudTempOff2.Location = new System.Drawing.Point(151, 603);
            this.nudTempOff2.Name = "nudTempOff2";
            this.nudTempOff2.Size = new System.Drawing.Size(47, 26);
            this.nudTempOff2.TabIndex = 199;
            this.nudTempOff2.Visible = false;
            this.nudTempOff2.ValueChanged += new System.EventHandler(this.nudVentolaOn1_ValueChanged);
            // 
            // pcbTempOff2
            // 
            this.pcbTempOff2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbTempOff2.Location = new System.Drawing.Point(121, 586);
            this.pcbTempOff2.Name = "pcbTempOff2";
            this.pcbTempOff2.Size = new System.Drawing.Size(23, 43);
            this.pcbTempOff2.TabIndex = 198;
            this.pcbTempOff2.TabStop = false;
            this.pcbTempOff2.Visible = false;
            // 
            // nudTempOff1
            // 
            this.nudTempOff1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudTempOff1.Location = new System.Drawing.Point(166, 464);
            this.nudTempOff1.Name = "nudTempOff1";
            this.nudTempOff1.Size = new System.Drawing.Size(47, 26);
            this.nudTempOff1.TabIndex = 197;
            this.nudTempOff1.ValueChanged += new System.EventHandler(this.nudVentolaOn1_ValueChanged);
            // 
            // pcbTempOff1
            // 
            this.pcbTempOff1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbTempOff1.Location = new System.Drawing.Point(136, 447);
            this.pcbTempOff1.Name = "pcbTempOff1";
            this.pcbTempOff1.Size = new System.Drawing.Size(23, 43);
            this.pcbTempOff1.TabIndex = 196;
            this.pcbTempOff1.TabStop = false;
            // 
            // nudTempOn1
            // 
            this.nudTempOn1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudTempOn1.Location = new System.Drawing.Point(48, 464);
            this.nudTempOn1.Name = "nudTempOn1";
            this.nudTempOn1.Size = new System.Drawing.Size(47, 26);
            this.nudTempOn1.TabIndex = 195;
            this.nudTempOn1.ValueChanged += new System.EventHandler(this.nudVentolaOn1_ValueChanged);
            // 
            // pcbTempOn1
            // 
            this.pcbTempOn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbTempOn1.Location = new System.Drawing.Point(18, 447);
            this.pcbTempOn1.Name = "pcbTempOn1";
            this.pcbTempOn1.Size = new System.Drawing.Size(23, 43);
            this.pcbTempOn1.TabIndex = 194;
            this.pcbTempOn1.TabStop = false;
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.Black;
            this.lblMode.Location = new System.Drawing.Point(13, 105);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(213, 16);
            this.lblMode.TabIndex = 193;
            this.lblMode.Text = "_MODE";
            // 
            // cmbMode
            // 
            this.cmbMode.BackColor = System.Drawing.Color.White;
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMode.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(14, 126);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(212, 24);
            this.cmbMode.TabIndex = 192;
            this.cmbMode.SelectionChangeCommitted += new System.EventHandler(this.cmbMode_SelectionChangeCommitted);
            // 
            // pnlEqualizer
            // 
            this.pnlEqualizer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlEqualizer.Controls.Add(this.vuMeterLED3);
            this.pnlEqualizer.Controls.Add(this.vuMeterLED1);
            this.pnlEqualizer.Controls.Add(this.lblLow);
            this.pnlEqualizer.Controls.Add(this.lblTone);
            this.pnlEqualizer.Controls.Add(this.chart1);
            this.pnlEqualizer.Controls.Add(this.lblHigh);
            this.pnlEqualizer.Controls.Add(this.lblMid);
            this.pnlEqualizer.Controls.Add(this.lblToneHigVal);
            this.pnlEqualizer.Controls.Add(this.lblToneMidVal);
            this.pnlEqualizer.Controls.Add(this.lblToneLowVal);
            this.pnlEqualizer.Controls.Add(this.lblVolumeVal);
            this.pnlEqualizer.Controls.Add(this.vuMeterLED4);
            this.pnlEqualizer.Controls.Add(this.vuMeterLED2);
            this.pnlEqualizer.Controls.Add(this.btnCancel);
            this.pnlEqualizer.Controls.Add(this.btnOk);
            this.pnlEqualizer.Controls.Add(this.lblVolume);
            this.pnlEqualizer.Controls.Add(this.trc4);
            this.pnlEqualizer.Controls.Add(this.trc1);
            this.pnlEqualizer.Controls.Add(this.trc2);
            this.pnlEqualizer.Controls.Add(this.trc3);
            this.pnlEqualizer.Location = new System.Drawing.Point(296, 186);
            this.pnlEqualizer.Name = "pnlEqualizer";
            this.pnlEqualizer.Size = new System.Drawing.Size(562, 484);
            this.pnlEqualizer.TabIndex = 190;
            this.pnlEqualizer.Visible = false;
            // 
            // vuMeterLED3
            // 
            this.vuMeterLED3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED3.Location = new System.Drawing.Point(41, 38);
            this.vuMeterLED3.Name = "vuMeterLED3";
            this.vuMeterLED3.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED3.TabIndex = 202;
            this.vuMeterLED3.Volume = 0;
            // 
            // vuMeterLED1
            // 
            this.vuMeterLED1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED1.Location = new System.Drawing.Point(184, 38);
            this.vuMeterLED1.Name = "vuMeterLED1";
            this.vuMeterLED1.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED1.TabIndex = 200;
            this.vuMeterLED1.Volume = 0;
            // 
            // lblLow
            // 
            this.lblLow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLow.ForeColor = System.Drawing.Color.DimGray;
            this.lblLow.Location = new System.Drawing.Point(3, 21);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(41, 22);
            this.lblLow.TabIndex = 211;
            this.lblLow.Text = "_Low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTone
            // 
            this.lblTone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTone.ForeColor = System.Drawing.Color.Crimson;
            this.lblTone.Location = new System.Drawing.Point(3, -5);
            this.lblTone.Name = "lblTone";
            this.lblTone.Size = new System.Drawing.Size(99, 32);
            this.lblTone.TabIndex = 209;
            this.lblTone.Text = "_Tone";
            this.lblTone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.AxisX.IsLogarithmic = true;
            chartArea1.AxisX.Maximum = 16000D;
            chartArea1.AxisX.Minimum = 10D;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(-13, 283);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chart1.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.Lime};
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsVisibleInLegend = false;
            series1.LabelForeColor = System.Drawing.Color.DimGray;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(572, 206);
            this.chart1.SuppressExceptions = true;
            this.chart1.TabIndex = 204;
            this.chart1.Text = "chart1";
            // 
            // lblHigh
            // 
            this.lblHigh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHigh.ForeColor = System.Drawing.Color.DimGray;
            this.lblHigh.Location = new System.Drawing.Point(152, 21);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(41, 22);
            this.lblHigh.TabIndex = 213;
            this.lblHigh.Text = "_High";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMid
            // 
            this.lblMid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMid.ForeColor = System.Drawing.Color.DimGray;
            this.lblMid.Location = new System.Drawing.Point(74, 21);
            this.lblMid.Name = "lblMid";
            this.lblMid.Size = new System.Drawing.Size(41, 22);
            this.lblMid.TabIndex = 212;
            this.lblMid.Text = "_Mid";
            this.lblMid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneHigVal
            // 
            this.lblToneHigVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToneHigVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneHigVal.Location = new System.Drawing.Point(152, 262);
            this.lblToneHigVal.Name = "lblToneHigVal";
            this.lblToneHigVal.Size = new System.Drawing.Size(41, 24);
            this.lblToneHigVal.TabIndex = 208;
            this.lblToneHigVal.Tag = "4";
            this.lblToneHigVal.Text = "0";
            this.lblToneHigVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneMidVal
            // 
            this.lblToneMidVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToneMidVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneMidVal.Location = new System.Drawing.Point(74, 262);
            this.lblToneMidVal.Name = "lblToneMidVal";
            this.lblToneMidVal.Size = new System.Drawing.Size(41, 24);
            this.lblToneMidVal.TabIndex = 207;
            this.lblToneMidVal.Tag = "3";
            this.lblToneMidVal.Text = "0";
            this.lblToneMidVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToneLowVal
            // 
            this.lblToneLowVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToneLowVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblToneLowVal.Location = new System.Drawing.Point(0, 262);
            this.lblToneLowVal.Name = "lblToneLowVal";
            this.lblToneLowVal.Size = new System.Drawing.Size(41, 24);
            this.lblToneLowVal.TabIndex = 206;
            this.lblToneLowVal.Tag = "2";
            this.lblToneLowVal.Text = "0";
            this.lblToneLowVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeVal
            // 
            this.lblVolumeVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeVal.ForeColor = System.Drawing.Color.DimGray;
            this.lblVolumeVal.Location = new System.Drawing.Point(242, 262);
            this.lblVolumeVal.Name = "lblVolumeVal";
            this.lblVolumeVal.Size = new System.Drawing.Size(41, 24);
            this.lblVolumeVal.TabIndex = 205;
            this.lblVolumeVal.Tag = "1";
            this.lblVolumeVal.Text = "0";
            this.lblVolumeVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vuMeterLED4
            // 
            this.vuMeterLED4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED4.Location = new System.Drawing.Point(267, 38);
            this.vuMeterLED4.Name = "vuMeterLED4";
            this.vuMeterLED4.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED4.TabIndex = 203;
            this.vuMeterLED4.Volume = 0;
            // 
            // vuMeterLED2
            // 
            this.vuMeterLED2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vuMeterLED2.Location = new System.Drawing.Point(114, 38);
            this.vuMeterLED2.Name = "vuMeterLED2";
            this.vuMeterLED2.Size = new System.Drawing.Size(20, 214);
            this.vuMeterLED2.TabIndex = 201;
            this.vuMeterLED2.Volume = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(510, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 199;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(464, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 198;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblVolume
            // 
            this.lblVolume.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.ForeColor = System.Drawing.Color.Crimson;
            this.lblVolume.Location = new System.Drawing.Point(244, -5);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(99, 32);
            this.lblVolume.TabIndex = 210;
            this.lblVolume.Text = "_Volume";
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trc4
            // 
            this.trc4.BackColor = System.Drawing.Color.Transparent;
            this.trc4.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trc4.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trc4.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc4.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc4.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trc4.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trc4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trc4.ForeColor = System.Drawing.Color.DimGray;
            this.trc4.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc4.Location = new System.Drawing.Point(231, 47);
            this.trc4.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc4.Name = "trc4";
            this.trc4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc4.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc4.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc4.ShowDivisionsText = false;
            this.trc4.ShowSmallScale = false;
            this.trc4.Size = new System.Drawing.Size(48, 206);
            this.trc4.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc4.TabIndex = 317;
            this.trc4.Tag = "4";
            this.trc4.Text = "colorSlider1";
            this.trc4.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc4.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc4.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc4.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc4.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc4.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc4.TickAdd = 0F;
            this.trc4.TickColor = System.Drawing.Color.DimGray;
            this.trc4.TickDivide = 0F;
            this.trc4.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc4.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // trc1
            // 
            this.trc1.BackColor = System.Drawing.Color.Transparent;
            this.trc1.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trc1.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trc1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc1.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc1.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trc1.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trc1.ForeColor = System.Drawing.Color.DimGray;
            this.trc1.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc1.Location = new System.Drawing.Point(149, 47);
            this.trc1.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc1.Name = "trc1";
            this.trc1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc1.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc1.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc1.ShowDivisionsText = false;
            this.trc1.ShowSmallScale = false;
            this.trc1.Size = new System.Drawing.Size(48, 206);
            this.trc1.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc1.TabIndex = 318;
            this.trc1.Tag = "1";
            this.trc1.Text = "colorSlider1";
            this.trc1.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc1.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc1.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc1.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc1.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc1.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc1.TickAdd = 0F;
            this.trc1.TickColor = System.Drawing.Color.DimGray;
            this.trc1.TickDivide = 0F;
            this.trc1.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc1.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // trc2
            // 
            this.trc2.BackColor = System.Drawing.Color.Transparent;
            this.trc2.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trc2.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trc2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc2.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc2.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trc2.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trc2.ForeColor = System.Drawing.Color.DimGray;
            this.trc2.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc2.Location = new System.Drawing.Point(77, 47);
            this.trc2.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc2.Name = "trc2";
            this.trc2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc2.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc2.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc2.ShowDivisionsText = false;
            this.trc2.ShowSmallScale = false;
            this.trc2.Size = new System.Drawing.Size(48, 206);
            this.trc2.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc2.TabIndex = 319;
            this.trc2.Tag = "2";
            this.trc2.Text = "colorSlider1";
            this.trc2.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc2.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc2.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc2.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc2.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc2.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc2.TickAdd = 0F;
            this.trc2.TickColor = System.Drawing.Color.DimGray;
            this.trc2.TickDivide = 0F;
            this.trc2.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc2.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // trc3
            // 
            this.trc3.BackColor = System.Drawing.Color.Transparent;
            this.trc3.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.trc3.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.trc3.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trc3.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc3.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.trc3.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.trc3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trc3.ForeColor = System.Drawing.Color.DimGray;
            this.trc3.LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc3.Location = new System.Drawing.Point(6, 47);
            this.trc3.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trc3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trc3.Name = "trc3";
            this.trc3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trc3.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trc3.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trc3.ShowDivisionsText = false;
            this.trc3.ShowSmallScale = false;
            this.trc3.Size = new System.Drawing.Size(48, 206);
            this.trc3.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trc3.TabIndex = 320;
            this.trc3.Tag = "3";
            this.trc3.Text = "colorSlider1";
            this.trc3.ThumbImage = global::PanelAnchise.Properties.Resources.Fader25;
            this.trc3.ThumbInnerColor = System.Drawing.Color.Transparent;
            this.trc3.ThumbOuterColor = System.Drawing.Color.Transparent;
            this.trc3.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.trc3.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.trc3.ThumbSize = new System.Drawing.Size(16, 16);
            this.trc3.TickAdd = 0F;
            this.trc3.TickColor = System.Drawing.Color.DimGray;
            this.trc3.TickDivide = 0F;
            this.trc3.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.trc3.ValueChanged += new System.EventHandler(this.trc1_ValueChanged);
            // 
            // btnAnnunci
            // 
            this.btnAnnunci.AutoSize = true;
            this.btnAnnunci.BackColor = System.Drawing.Color.Crimson;
            this.btnAnnunci.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnAnnunci.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAnnunci.FlatAppearance.BorderSize = 0;
            this.btnAnnunci.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnnunci.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnnunci.ForeColor = System.Drawing.Color.White;
            this.btnAnnunci.Location = new System.Drawing.Point(599, 142);
            this.btnAnnunci.Name = "btnAnnunci";
            this.btnAnnunci.Size = new System.Drawing.Size(109, 40);
            this.btnAnnunci.TabIndex = 186;
            this.btnAnnunci.Tag = "_annunci";
            this.btnAnnunci.Text = "_ANNUNCI";
            this.btnAnnunci.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnAnnunci.UseVisualStyleBackColor = false;
            this.btnAnnunci.Click += new System.EventHandler(this.BtnStandard_Click);
            // 
            // btnStandard
            // 
            this.btnStandard.AutoSize = true;
            this.btnStandard.BackColor = System.Drawing.Color.Crimson;
            this.btnStandard.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnStandard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStandard.FlatAppearance.BorderSize = 0;
            this.btnStandard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStandard.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStandard.ForeColor = System.Drawing.Color.White;
            this.btnStandard.Location = new System.Drawing.Point(484, 142);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(109, 40);
            this.btnStandard.TabIndex = 185;
            this.btnStandard.Tag = "_standard";
            this.btnStandard.Text = "_STANDARD";
            this.btnStandard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnStandard.UseVisualStyleBackColor = false;
            this.btnStandard.Click += new System.EventHandler(this.BtnStandard_Click);
            // 
            // nudTempOn2
            // 
            this.nudTempOn2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudTempOn2.Location = new System.Drawing.Point(40, 603);
            this.nudTempOn2.Name = "nudTempOn2";
            this.nudTempOn2.Size = new System.Drawing.Size(47, 26);
            this.nudTempOn2.TabIndex = 179;
            this.nudTempOn2.Visible = false;
            this.nudTempOn2.ValueChanged += new System.EventHandler(this.nudVentolaOn1_ValueChanged);
            // 
            // pcbTempOn2
            // 
            this.pcbTempOn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbTempOn2.Location = new System.Drawing.Point(10, 586);
            this.pcbTempOn2.Name = "pcbTempOn2";
            this.pcbTempOn2.Size = new System.Drawing.Size(23, 43);
            this.pcbTempOn2.TabIndex = 178;
            this.pcbTempOn2.TabStop = false;
            this.pcbTempOn2.Visible = false;
            // 
            // lblLocalSource
            // 
            this.lblLocalSource.AutoSize = true;
            this.lblLocalSource.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalSource.ForeColor = System.Drawing.Color.Black;
            this.lblLocalSource.Location = new System.Drawing.Point(19, 291);
            this.lblLocalSource.Name = "lblLocalSource";
            this.lblLocalSource.Size = new System.Drawing.Size(91, 16);
            this.lblLocalSource.TabIndex = 174;
            this.lblLocalSource.Text = "_Local Source";
            // 
            // ckbLocalSource
            // 
            this.ckbLocalSource.BackColor = System.Drawing.Color.White;
            this.ckbLocalSource.Location = new System.Drawing.Point(196, 272);
            this.ckbLocalSource.Name = "ckbLocalSource";
            this.ckbLocalSource.Size = new System.Drawing.Size(66, 35);
            this.ckbLocalSource.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbLocalSource.TabIndex = 177;
            this.ckbLocalSource.Text = "Off";
            this.ckbLocalSource.UseCustomBackColor = true;
            this.ckbLocalSource.UseSelectable = true;
            this.ckbLocalSource.CheckedChanged += new System.EventHandler(this.ckbNoSupervisionMimic_CheckedChanged);
            // 
            // cmbZona
            // 
            this.cmbZona.BackColor = System.Drawing.Color.White;
            this.cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbZona.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.Items.AddRange(new object[] {
            "ZONA AUDIO 1"});
            this.cmbZona.Location = new System.Drawing.Point(12, 75);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new System.Drawing.Size(214, 24);
            this.cmbZona.TabIndex = 174;
            // 
            // btnZone
            // 
            this.btnZone.BackColor = System.Drawing.Color.Crimson;
            this.btnZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnZone.FlatAppearance.BorderSize = 0;
            this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnZone.ImageList = this.imageList1;
            this.btnZone.Location = new System.Drawing.Point(232, 75);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new System.Drawing.Size(24, 24);
            this.btnZone.TabIndex = 175;
            this.btnZone.Tag = "2";
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(232, 41);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 171;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = System.Drawing.Color.White;
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescrizione.ForeColor = System.Drawing.Color.DimGray;
            this.txtDescrizione.Location = new System.Drawing.Point(12, 40);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescrizione.MaxLength = 20;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(244, 26);
            this.txtDescrizione.TabIndex = 72;
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(115, 3);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(140, 32);
            this.txtSn.TabIndex = 71;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(-45, 3);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(149, 32);
            this.lblSn.TabIndex = 70;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBoard
            // 
            this.pnlBoard.BackColor = System.Drawing.Color.Transparent;
            this.pnlBoard.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_IFAMAMP_CAN;
            this.pnlBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBoard.ForeColor = System.Drawing.Color.Transparent;
            this.pnlBoard.Location = new System.Drawing.Point(296, 6);
            this.pnlBoard.Name = "pnlBoard";
            this.pnlBoard.Size = new System.Drawing.Size(365, 130);
            this.pnlBoard.TabIndex = 69;
            // 
            // lblOn2
            // 
            this.lblOn2.AutoSize = true;
            this.lblOn2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOn2.ForeColor = System.Drawing.Color.Black;
            this.lblOn2.Location = new System.Drawing.Point(91, 610);
            this.lblOn2.Name = "lblOn2";
            this.lblOn2.Size = new System.Drawing.Size(36, 16);
            this.lblOn2.TabIndex = 204;
            this.lblOn2.Text = "_On ";
            this.lblOn2.Visible = false;
            // 
            // btnEmergency
            // 
            this.btnEmergency.AutoSize = true;
            this.btnEmergency.BackColor = System.Drawing.Color.Crimson;
            this.btnEmergency.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_options;
            this.btnEmergency.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEmergency.FlatAppearance.BorderSize = 0;
            this.btnEmergency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmergency.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmergency.ForeColor = System.Drawing.Color.White;
            this.btnEmergency.Location = new System.Drawing.Point(719, 142);
            this.btnEmergency.Name = "btnEmergency";
            this.btnEmergency.Size = new System.Drawing.Size(116, 40);
            this.btnEmergency.TabIndex = 187;
            this.btnEmergency.Tag = "_emrgency";
            this.btnEmergency.Text = "_EMERGENZA";
            this.btnEmergency.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnEmergency.UseVisualStyleBackColor = false;
            this.btnEmergency.Click += new System.EventHandler(this.BtnStandard_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckbIP);
            this.flowLayoutPanel1.Controls.Add(this.ckbPSTN);
            this.flowLayoutPanel1.Controls.Add(this.ckbGprs);
            this.flowLayoutPanel1.Controls.Add(this.ckbGSM);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(987, 24);
            this.flowLayoutPanel1.TabIndex = 220;
            this.flowLayoutPanel1.Visible = false;
            // 
            // ckbIP
            // 
            this.ckbIP.AutoSize = true;
            this.ckbIP.ForeColor = System.Drawing.Color.DimGray;
            this.ckbIP.Location = new System.Drawing.Point(13, 3);
            this.ckbIP.Name = "ckbIP";
            this.ckbIP.Size = new System.Drawing.Size(38, 15);
            this.ckbIP.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbIP.TabIndex = 75;
            this.ckbIP.Tag = "1";
            this.ckbIP.Text = "_IP";
            this.ckbIP.UseCustomBackColor = true;
            this.ckbIP.UseCustomForeColor = true;
            this.ckbIP.UseSelectable = true;
            // 
            // ckbPSTN
            // 
            this.ckbPSTN.AutoSize = true;
            this.ckbPSTN.ForeColor = System.Drawing.Color.DimGray;
            this.ckbPSTN.Location = new System.Drawing.Point(57, 3);
            this.ckbPSTN.Name = "ckbPSTN";
            this.ckbPSTN.Size = new System.Drawing.Size(56, 15);
            this.ckbPSTN.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbPSTN.TabIndex = 74;
            this.ckbPSTN.Tag = "0";
            this.ckbPSTN.Text = "_PSTN";
            this.ckbPSTN.UseCustomBackColor = true;
            this.ckbPSTN.UseCustomForeColor = true;
            this.ckbPSTN.UseSelectable = true;
            // 
            // ckbGprs
            // 
            this.ckbGprs.AutoSize = true;
            this.ckbGprs.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGprs.Location = new System.Drawing.Point(119, 3);
            this.ckbGprs.Name = "ckbGprs";
            this.ckbGprs.Size = new System.Drawing.Size(56, 15);
            this.ckbGprs.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbGprs.TabIndex = 76;
            this.ckbGprs.Tag = "2";
            this.ckbGprs.Text = "_GPRS";
            this.ckbGprs.UseCustomBackColor = true;
            this.ckbGprs.UseCustomForeColor = true;
            this.ckbGprs.UseSelectable = true;
            // 
            // ckbGSM
            // 
            this.ckbGSM.AutoSize = true;
            this.ckbGSM.ForeColor = System.Drawing.Color.DimGray;
            this.ckbGSM.Location = new System.Drawing.Point(181, 3);
            this.ckbGSM.Name = "ckbGSM";
            this.ckbGSM.Size = new System.Drawing.Size(53, 15);
            this.ckbGSM.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbGSM.TabIndex = 77;
            this.ckbGSM.Tag = "3";
            this.ckbGSM.Text = "_GSM";
            this.ckbGSM.UseCustomBackColor = true;
            this.ckbGSM.UseCustomForeColor = true;
            this.ckbGSM.UseSelectable = true;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnRealTIME);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(987, 54);
            this.flpTitle.TabIndex = 219;
            // 
            // btnRealTIME
            // 
            this.btnRealTIME.BackColor = System.Drawing.Color.Crimson;
            this.btnRealTIME.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_realtime;
            this.btnRealTIME.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRealTIME.FlatAppearance.BorderSize = 0;
            this.btnRealTIME.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealTIME.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRealTIME.ForeColor = System.Drawing.Color.White;
            this.btnRealTIME.Location = new System.Drawing.Point(8, 8);
            this.btnRealTIME.Name = "btnRealTIME";
            this.btnRealTIME.Size = new System.Drawing.Size(129, 40);
            this.btnRealTIME.TabIndex = 291;
            this.btnRealTIME.Tag = "_emrgency";
            this.btnRealTIME.Text = "_DIAGNOSTICA";
            this.btnRealTIME.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnRealTIME.UseVisualStyleBackColor = false;
            this.btnRealTIME.Click += new System.EventHandler(this.btnRealTIME_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(143, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 40);
            this.pictureBox1.TabIndex = 183;
            this.pictureBox1.TabStop = false;
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_play.png");
            this.buttonImgList.Images.SetKeyName(1, "button_delete_1.png");
            this.buttonImgList.Images.SetKeyName(2, "button_delete_all.png");
            this.buttonImgList.Images.SetKeyName(3, "button_action_add_2.png");
            // 
            // imgThermo
            // 
            this.imgThermo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgThermo.ImageStream")));
            this.imgThermo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgThermo.Images.SetKeyName(0, "Term1.gif");
            this.imgThermo.Images.SetKeyName(1, "Term2.gif");
            this.imgThermo.Images.SetKeyName(2, "Term3.gif");
            this.imgThermo.Images.SetKeyName(3, "Term4.gif");
            // 
            // imgMoresetti
            // 
            this.imgMoresetti.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMoresetti.ImageStream")));
            this.imgMoresetti.TransparentColor = System.Drawing.Color.Transparent;
            this.imgMoresetti.Images.SetKeyName(0, "Open.gif");
            this.imgMoresetti.Images.SetKeyName(1, "CloseMorsetto.gif");
            // 
            // ucIFAMAMP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucIFAMAMP";
            this.Size = new System.Drawing.Size(987, 750);
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlOptionTab.ResumeLayout(false);
            this.pnlSettingsLeft.ResumeLayout(false);
            this.pnlSettingsLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIgnoreOpenTimeout)).EndInit();
            this.pnlImpedence.ResumeLayout(false);
            this.pnlImpedence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineImpedenceLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineImpedenceHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriorityLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOff2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOff2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOff1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOff1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOn1)).EndInit();
            this.pnlEqualizer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempOn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTempOn2)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion
}
}
