using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        #region Layout
        /// <summary>
        /// Builds controls inside Suspend/ResumeLayout so the many panels lay out once; handlers
        /// wire here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucCommonLinePrg));
            this.cmbType = new ComboBox();
            this.lblType = new Label();
            this.cmbZona = new ComboBox();
            this.lblZona = new Label();
            this.txtLabel = new TextBox();
            this.txtInputGroups = new TextBox();
            this.txtOutputGroups = new TextBox();
            this.lblMode = new Label();
            this.lblInputGroups = new Label();
            this.lblOutputGroups = new Label();
            this.ckbUnlatching = new MetroToggle();
            this.ckbEvaluateAlert = new MetroToggle();
            this.ckbUndisabledByZone = new MetroToggle();
            this.ckbTacitabile = new MetroToggle();
            this.ckbLogOutActivation = new MetroToggle();
            this.lblSigForStdby = new Label();
            this.lblSigForEW = new Label();
            this.lblSigForPreal = new Label();
            this.lblSigForAll = new Label();
            this.lblOnActionID = new Label();
            this.lblOutputType = new Label();
            this.ckbInverted = new MetroToggle();
            this.ckbOutIgnoreReset = new MetroToggle();
            this.ckbOutNoSupervision = new MetroToggle();
            this.ckbNoSupervision = new MetroToggle();
            this.lblPreactiveMode = new Label();
            this.lblUnlatching = new Label();
            this.lblEvaluateAlert = new Label();
            this.lblUndisabledByZone = new Label();
            this.lblTacitabile = new Label();
            this.lblLogOutActivation = new Label();
            this.lblPostResetFiltered = new Label();
            this.lblFiltered = new Label();
            this.lblUseVerify = new Label();
            this.lblNoSupervision = new Label();
            this.lblOutIgnoreReset = new Label();
            this.lblInverted = new Label();
            this.lblOutNoSupervision = new Label();
            this.lblEWSensitivity = new Label();
            this.lblEW2Sensitivity = new Label();
            this.lblEndurance = new Label();
            this.lblDelay = new Label();
            this.lblFilterTime = new Label();
            this.lblVericationOffTime = new Label();
            this.lblVericationChekTime = new Label();
            this.cmbMode = new ComboBox();
            this.lblLogicSwap = new Label();
            this.nudThreshold5 = new NumericUpDown();
            this.lblThreshold5 = new Label();
            this.nudThreshold4 = new NumericUpDown();
            this.nudThreshold3 = new NumericUpDown();
            this.lblThreshold4 = new Label();
            this.lblThreshold3 = new Label();
            this.nudThreshold2 = new NumericUpDown();
            this.nudThreshold1 = new NumericUpDown();
            this.lblThreshold2 = new Label();
            this.lblThreshold1 = new Label();
            this.ckbLedAutoDrived = new MetroToggle();
            this.lblLedAutoDrived = new Label();
            this.ckbNoIncRemoteNum = new MetroToggle();
            this.lblNoIncRemoteNum = new Label();
            this.ckbRemoteBlink = new MetroToggle();
            this.lblRemoteBlink = new Label();
            this.ckbLedBlink = new MetroToggle();
            this.lblLedBlink = new Label();
            this.lblNoSupervisionMimic = new Label();
            this.ckbNoSupervisionMimic = new MetroToggle();
            this.cmbMimic = new ComboBox();
            this.lblMimic = new Label();
            this.imageList1 = new ImageList(this.components);
            this.nudVericationOffTime = new NumericUpDown();
            this.nudVericationChekTime = new NumericUpDown();
            this.nudFilterTime = new NumericUpDown();
            this.nudEW2Sensitivity = new NumericUpDown();
            this.nudEWSensitivity = new NumericUpDown();
            this.lblNoFiltro = new Label();
            this.ckbNoFiltro = new MetroRadioButton();
            this.ckbFiltered = new MetroRadioButton();
            this.ckbPostResetFiltered = new MetroRadioButton();
            this.ckbUseVerify = new MetroRadioButton();
            this.pnlSens = new Panel();
            this.lblModeSens = new Label();
            this.lblHeatSens = new Label();
            this.lblSmokeSens = new Label();
            this.cmbModeSens = new ComboBox();
            this.cmbHeatSens = new ComboBox();
            this.cmbSmokeSens = new ComboBox();
            this.cmbMoreInfo = new ComboBox();
            this.lblMoreInfo = new Label();
            this.ckbFollowTimer = new MetroToggle();
            this.lblFollowGuarded = new Label();
            this.cmbTimerIdx = new ComboBox();
            this.ckbFollowGuarded = new MetroToggle();
            this.lblSmokeSens2 = new Label();
            this.lblModeSens2 = new Label();
            this.lblHeatSens2 = new Label();
            this.lblFollowTimer = new Label();
            this.cmbSmokeSens2 = new ComboBox();
            this.cmbHeatSens2 = new ComboBox();
            this.cmbModeSens2 = new ComboBox();
            this.lblUmEw2 = new Label();
            this.lblUmEw1 = new Label();
            this.cmbOffActionID = new ComboBox();
            this.lblOffActionID = new Label();
            this.cmbOnActionID = new ComboBox();
            this.cmbPreactiveMode = new ComboBox();
            this.lblPlusLatching = new Label();
            this.ckbA = new CheckBox();
            this.ckbPreA = new CheckBox();
            this.ckbEW = new CheckBox();
            this.pnlSounderPlus = new Panel();
            this.ckbNotSynchronized = new MetroToggle();
            this.lblNotSynchronized = new Label();
            this.ckbIndicateSilenced = new MetroToggle();
            this.lblIndicateSilenced = new Label();
            this.ckbLowLight = new MetroToggle();
            this.lblLowLight = new Label();
            this.ckbLowVolume = new MetroToggle();
            this.lblLowVolume = new Label();
            this.ckbOutputLatched = new MetroToggle();
            this.lblOutputLatched = new Label();
            this.nudDimming = new NumericUpDown();
            this.tcbDimming = new TrackBar();
            this.lblDimming = new Label();
            this.lblListActivation = new Label();
            this.nudDelay = new NumericUpDown();
            this.nudEndurance = new NumericUpDown();
            this.lblOutDisableMode = new Label();
            this.cmbOutDisableMode = new ComboBox();
            this.cmbSigForAll = new ComboBox();
            this.cmbSigForPreal = new ComboBox();
            this.cmbSigForEW = new ComboBox();
            this.cmbSigForStdby = new ComboBox();
            this.cmbOutputType = new ComboBox();
            this.ckbRepeatitionOutput = new MetroToggle();
            this.lblRepeatitionOutput = new Label();
            this.pnlGeneral = new FlowLayoutPanel();
            this.pnlLabel = new Panel();
            this.btnEditLabel1 = new Button();
            this.splitterSettingsLoop1 = new PictureBox();
            this.pnlType = new Panel();
            this.lblSAI = new Label();
            this.pnlZona = new Panel();
            this.btnZone = new Button();
            this.pnlMimic = new Panel();
            this.btnMimic = new Button();
            this.pnlLedBlink = new Panel();
            this.pnlSplitterADV = new Panel();
            this.lblAdvancedView1 = new Label();
            this.splitter1 = new PictureBox();
            this.btnAdvancedView1 = new Button();
            this.pnlUndisabledByZone = new Panel();
            this.pnlRemoteBlink = new Panel();
            this.pnlNoIncRemoteNum = new Panel();
            this.pnlLedAutoDrived = new Panel();
            this.pnlNoSupervisionMimic = new Panel();
            this.pnlConfirm = new Panel();
            this.pictureBox8 = new PictureBox();
            this.lblLegend = new Label();
            this.btnApplyAll = new Button();
            this.btnCancel = new Button();
            this.pnlSplitterSoglie = new PictureBox();
            this.pnlSoglie = new Panel();
            this.btnRealtime = new Button();
            this.lblRealTime = new Label();
            this.pnlThreshold = new Panel();
            this.pnlLogicSwap = new Panel();
            this.pcbLogicSwap = new PictureBox();
            this.pnlMain = new Panel();
            this.pnlIn = new FlowLayoutPanel();
            this.pnlInputTitle = new Panel();
            this.lblInput = new Label();
            this.pbInput = new PictureBox();
            this.pnlInputGroups = new Panel();
            this.btnViewInG = new Button();
            this.btnGroupIn = new Button();
            this.pnlMode = new Panel();
            this.pnlPreactiveMode = new Panel();
            this.pnlOnActionID = new Panel();
            this.btnOnActionID = new Button();
            this.pnlOffActionID = new Panel();
            this.btnOffActionID = new Button();
            this.pnlFilterTitle = new Panel();
            this.lblFilter = new Label();
            this.btnFilterView = new Button();
            this.pbFilter = new PictureBox();
            this.pnlFilter = new Panel();
            this.pnlSensTitle = new Panel();
            this.lblSens = new Label();
            this.btnSensView = new Button();
            this.pbSens = new PictureBox();
            this.pnlMoreInfo = new Panel();
            this.pnlFollow = new Panel();
            this.pictureBox4 = new PictureBox();
            this.pnlFollowSplitter = new PictureBox();
            this.pnlSens2 = new Panel();
            this.pnlOptTitle = new Panel();
            this.lblOpt = new Label();
            this.btnOptView = new Button();
            this.pbSuper = new PictureBox();
            this.pnlUnlatching = new Panel();
            this.pnlNoSupervision = new Panel();
            this.pnlEvaluateAlert = new Panel();
            this.pnlAlertToSupervise = new Panel();
            this.ckbAlertToSupervise = new MetroToggle();
            this.lblAlertToSupervise = new Label();
            this.pnlIngressoNC = new Panel();
            this.ckbIngressoNC = new MetroToggle();
            this.lblIngressoNC = new Label();
            this.pnlEWSensitivity = new Panel();
            this.pnlEW2Sensitivity = new Panel();
            this.pnlOutTitle = new Panel();
            this.lblOutput = new Label();
            this.pictureBox1 = new PictureBox();
            this.pnlRepeatitionOutput = new Panel();
            this.pnlOutputGroups = new Panel();
            this.btnGroupOut = new Button();
            this.btnViewOutG = new Button();
            this.pnlOutputType = new Panel();
            this.pnlSigForStdby = new Panel();
            this.pnlSigForEW = new Panel();
            this.pnlSigForPreal = new Panel();
            this.pnlSigForAll = new Panel();
            this.pnlSounderTitle = new Panel();
            this.lblSounder = new Label();
            this.btnSounder = new Button();
            this.pictureBox3 = new PictureBox();
            this.pnlOutadvTitle = new Panel();
            this.lblOutadv = new Label();
            this.btnOutadv = new Button();
            this.pictureBox2 = new PictureBox();
            this.pnlListActivation = new Panel();
            this.btnListActivation = new Button();
            this.pnlOutDisableMode = new Panel();
            this.pnlDelay = new Panel();
            this.pnlTacitabile = new Panel();
            this.pnlOutputLatched = new Panel();
            this.pnlOutNoSupervision = new Panel();
            this.pnlInverted = new Panel();
            this.pnlOutIgnoreReset = new Panel();
            this.pnlLogOutActivation = new Panel();
            this.pnlEndurance = new Panel();
            this.ckbImpulsiva = new MetroToggle();
            this.lblImpulsiva = new Label();
            this.pnlDimming = new Panel();
            this.lblNonFireFault = new Label();
            this.ckbNonFireFault = new MetroToggle();
            this.panel1 = new Panel();
            this.pnlAudioZone = new Panel();
            this.cmbAudioZone = new ComboBox();
            this.lblAudioZone = new Label();
            this.btnLogicSwap = new Button();
            this.ttMenuButton = new ToolTip(this.components);
            ((ISupportInitialize)(this.nudThreshold5)).BeginInit();
            ((ISupportInitialize)(this.nudThreshold4)).BeginInit();
            ((ISupportInitialize)(this.nudThreshold3)).BeginInit();
            ((ISupportInitialize)(this.nudThreshold2)).BeginInit();
            ((ISupportInitialize)(this.nudThreshold1)).BeginInit();
            ((ISupportInitialize)(this.nudVericationOffTime)).BeginInit();
            ((ISupportInitialize)(this.nudVericationChekTime)).BeginInit();
            ((ISupportInitialize)(this.nudFilterTime)).BeginInit();
            ((ISupportInitialize)(this.nudEW2Sensitivity)).BeginInit();
            ((ISupportInitialize)(this.nudEWSensitivity)).BeginInit();
            this.pnlSens.SuspendLayout();
            this.pnlSounderPlus.SuspendLayout();
            ((ISupportInitialize)(this.nudDimming)).BeginInit();
            ((ISupportInitialize)(this.tcbDimming)).BeginInit();
            ((ISupportInitialize)(this.nudDelay)).BeginInit();
            ((ISupportInitialize)(this.nudEndurance)).BeginInit();
            this.pnlGeneral.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((ISupportInitialize)(this.splitterSettingsLoop1)).BeginInit();
            this.pnlType.SuspendLayout();
            this.pnlZona.SuspendLayout();
            this.pnlMimic.SuspendLayout();
            this.pnlLedBlink.SuspendLayout();
            this.pnlSplitterADV.SuspendLayout();
            ((ISupportInitialize)(this.splitter1)).BeginInit();
            this.pnlUndisabledByZone.SuspendLayout();
            this.pnlRemoteBlink.SuspendLayout();
            this.pnlNoIncRemoteNum.SuspendLayout();
            this.pnlLedAutoDrived.SuspendLayout();
            this.pnlNoSupervisionMimic.SuspendLayout();
            this.pnlConfirm.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((ISupportInitialize)(this.pnlSplitterSoglie)).BeginInit();
            this.pnlSoglie.SuspendLayout();
            this.pnlThreshold.SuspendLayout();
            this.pnlLogicSwap.SuspendLayout();
            ((ISupportInitialize)(this.pcbLogicSwap)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlIn.SuspendLayout();
            this.pnlInputTitle.SuspendLayout();
            ((ISupportInitialize)(this.pbInput)).BeginInit();
            this.pnlInputGroups.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlPreactiveMode.SuspendLayout();
            this.pnlOnActionID.SuspendLayout();
            this.pnlOffActionID.SuspendLayout();
            this.pnlFilterTitle.SuspendLayout();
            ((ISupportInitialize)(this.pbFilter)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.pnlSensTitle.SuspendLayout();
            ((ISupportInitialize)(this.pbSens)).BeginInit();
            this.pnlMoreInfo.SuspendLayout();
            this.pnlFollow.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pnlFollowSplitter)).BeginInit();
            this.pnlSens2.SuspendLayout();
            this.pnlOptTitle.SuspendLayout();
            ((ISupportInitialize)(this.pbSuper)).BeginInit();
            this.pnlUnlatching.SuspendLayout();
            this.pnlNoSupervision.SuspendLayout();
            this.pnlEvaluateAlert.SuspendLayout();
            this.pnlAlertToSupervise.SuspendLayout();
            this.pnlIngressoNC.SuspendLayout();
            this.pnlEWSensitivity.SuspendLayout();
            this.pnlEW2Sensitivity.SuspendLayout();
            this.pnlOutTitle.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlRepeatitionOutput.SuspendLayout();
            this.pnlOutputGroups.SuspendLayout();
            this.pnlOutputType.SuspendLayout();
            this.pnlSigForStdby.SuspendLayout();
            this.pnlSigForEW.SuspendLayout();
            this.pnlSigForPreal.SuspendLayout();
            this.pnlSigForAll.SuspendLayout();
            this.pnlSounderTitle.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlOutadvTitle.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlListActivation.SuspendLayout();
            this.pnlOutDisableMode.SuspendLayout();
            this.pnlDelay.SuspendLayout();
            this.pnlTacitabile.SuspendLayout();
            this.pnlOutputLatched.SuspendLayout();
            this.pnlOutNoSupervision.SuspendLayout();
            this.pnlInverted.SuspendLayout();
            this.pnlOutIgnoreReset.SuspendLayout();
            this.pnlLogOutActivation.SuspendLayout();
            this.pnlEndurance.SuspendLayout();
            this.pnlDimming.SuspendLayout();
            this.pnlAudioZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.BackColor = Color.White;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Font = new Font("Arial", 11F);
            this.cmbType.ForeColor = Color.DimGray;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(151, 4);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(151, 25);
            this.cmbType.TabIndex = 16;
            this.cmbType.TabStop = false;
            this.cmbType.Tag = "Pieno";
            this.cmbType.SelectionChangeCommitted += new EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // lblType
            // 
            this.lblType.Font = new Font("Arial", 11F);
            this.lblType.ForeColor = Color.DimGray;
            this.lblType.Location = new Point(12, 4);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(133, 25);
            this.lblType.TabIndex = 15;
            this.lblType.Text = "_Type";
            this.lblType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbZona
            // 
            this.cmbZona.BackColor = Color.White;
            this.cmbZona.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbZona.ForeColor = Color.DimGray;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.Location = new Point(27, 4);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new Size(251, 24);
            this.cmbZona.TabIndex = 18;
            this.cmbZona.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblZona
            // 
            this.lblZona.AutoSize = true;
            this.lblZona.Font = new Font("Arial", 11F);
            this.lblZona.ForeColor = Color.DimGray;
            this.lblZona.Location = new Point(83, 10);
            this.lblZona.Name = "lblZona";
            this.lblZona.Size = new Size(48, 17);
            this.lblZona.TabIndex = 17;
            this.lblZona.Text = "_Zona";
            // 
            // txtLabel
            // 
            this.txtLabel.BackColor = Color.White;
            this.txtLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txtLabel.Font = new Font("Arial", 11F);
            this.txtLabel.ForeColor = Color.DimGray;
            this.txtLabel.Location = new Point(27, 4);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(275, 24);
            this.txtLabel.TabIndex = 23;
            // 
            // txtInputGroups
            // 
            this.txtInputGroups.BackColor = Color.White;
            this.txtInputGroups.BorderStyle = BorderStyle.FixedSingle;
            this.txtInputGroups.Enabled = false;
            this.txtInputGroups.Font = new Font("Arial", 11F);
            this.txtInputGroups.ForeColor = Color.Black;
            this.txtInputGroups.Location = new Point(198, 6);
            this.txtInputGroups.Margin = new Padding(4, 5, 4, 5);
            this.txtInputGroups.Name = "txtInputGroups";
            this.txtInputGroups.Size = new Size(116, 24);
            this.txtInputGroups.TabIndex = 26;
            // 
            // txtOutputGroups
            // 
            this.txtOutputGroups.BackColor = Color.White;
            this.txtOutputGroups.BorderStyle = BorderStyle.FixedSingle;
            this.txtOutputGroups.Enabled = false;
            this.txtOutputGroups.Font = new Font("Arial", 11F);
            this.txtOutputGroups.ForeColor = Color.DimGray;
            this.txtOutputGroups.Location = new Point(203, 3);
            this.txtOutputGroups.Margin = new Padding(4, 5, 4, 5);
            this.txtOutputGroups.Name = "txtOutputGroups";
            this.txtOutputGroups.Size = new Size(111, 24);
            this.txtOutputGroups.TabIndex = 27;
            // 
            // lblMode
            // 
            this.lblMode.Font = new Font("Arial", 9F);
            this.lblMode.ForeColor = Color.DimGray;
            this.lblMode.Location = new Point(3, 1);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(140, 30);
            this.lblMode.TabIndex = 28;
            this.lblMode.Text = "_Mode";
            this.lblMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblInputGroups
            // 
            this.lblInputGroups.Font = new Font("Arial", 9F);
            this.lblInputGroups.ForeColor = Color.DimGray;
            this.lblInputGroups.Location = new Point(3, 1);
            this.lblInputGroups.Name = "lblInputGroups";
            this.lblInputGroups.Size = new Size(166, 30);
            this.lblInputGroups.TabIndex = 29;
            this.lblInputGroups.Text = "_InputGroups";
            this.lblInputGroups.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOutputGroups
            // 
            this.lblOutputGroups.Font = new Font("Arial", 9F);
            this.lblOutputGroups.ForeColor = Color.DimGray;
            this.lblOutputGroups.Location = new Point(32, 1);
            this.lblOutputGroups.Name = "lblOutputGroups";
            this.lblOutputGroups.Size = new Size(148, 30);
            this.lblOutputGroups.TabIndex = 30;
            this.lblOutputGroups.Text = "_OutputGroups";
            this.lblOutputGroups.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbUnlatching
            // 
            this.ckbUnlatching.BackColor = Color.White;
            this.ckbUnlatching.Location = new Point(27, 7);
            this.ckbUnlatching.Name = "ckbUnlatching";
            this.ckbUnlatching.Size = new Size(53, 16);
            this.ckbUnlatching.Style = MetroColorStyle.Lime;
            this.ckbUnlatching.TabIndex = 39;
            this.ckbUnlatching.Text = "Off";
            this.ckbUnlatching.UseCustomBackColor = true;
            this.ckbUnlatching.UseSelectable = true;
            this.ckbUnlatching.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbEvaluateAlert
            // 
            this.ckbEvaluateAlert.BackColor = Color.White;
            this.ckbEvaluateAlert.Location = new Point(27, 7);
            this.ckbEvaluateAlert.Name = "ckbEvaluateAlert";
            this.ckbEvaluateAlert.Size = new Size(53, 16);
            this.ckbEvaluateAlert.Style = MetroColorStyle.Lime;
            this.ckbEvaluateAlert.TabIndex = 40;
            this.ckbEvaluateAlert.Text = "Off";
            this.ckbEvaluateAlert.UseCustomBackColor = true;
            this.ckbEvaluateAlert.UseSelectable = true;
            this.ckbEvaluateAlert.CheckedChanged += new EventHandler(this.ckbEvaluateAlert_CheckedChanged);
            // 
            // ckbUndisabledByZone
            // 
            this.ckbUndisabledByZone.BackColor = Color.White;
            this.ckbUndisabledByZone.Location = new Point(27, 10);
            this.ckbUndisabledByZone.Name = "ckbUndisabledByZone";
            this.ckbUndisabledByZone.Size = new Size(53, 16);
            this.ckbUndisabledByZone.Style = MetroColorStyle.Custom;
            this.ckbUndisabledByZone.TabIndex = 41;
            this.ckbUndisabledByZone.Text = "Off";
            this.ckbUndisabledByZone.UseCustomBackColor = true;
            this.ckbUndisabledByZone.UseSelectable = true;
            this.ckbUndisabledByZone.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbTacitabile
            // 
            this.ckbTacitabile.BackColor = Color.White;
            this.ckbTacitabile.Location = new Point(42, 8);
            this.ckbTacitabile.Name = "ckbTacitabile";
            this.ckbTacitabile.Size = new Size(53, 16);
            this.ckbTacitabile.Style = MetroColorStyle.Custom;
            this.ckbTacitabile.TabIndex = 42;
            this.ckbTacitabile.Text = "Off";
            this.ckbTacitabile.UseCustomBackColor = true;
            this.ckbTacitabile.UseSelectable = true;
            this.ckbTacitabile.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbLogOutActivation
            // 
            this.ckbLogOutActivation.BackColor = Color.White;
            this.ckbLogOutActivation.Location = new Point(42, 8);
            this.ckbLogOutActivation.Name = "ckbLogOutActivation";
            this.ckbLogOutActivation.Size = new Size(53, 16);
            this.ckbLogOutActivation.Style = MetroColorStyle.Custom;
            this.ckbLogOutActivation.TabIndex = 43;
            this.ckbLogOutActivation.Text = "Off";
            this.ckbLogOutActivation.UseCustomBackColor = true;
            this.ckbLogOutActivation.UseSelectable = true;
            this.ckbLogOutActivation.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblSigForStdby
            // 
            this.lblSigForStdby.Font = new Font("Arial", 9F);
            this.lblSigForStdby.ForeColor = Color.DimGray;
            this.lblSigForStdby.Location = new Point(28, 1);
            this.lblSigForStdby.Name = "lblSigForStdby";
            this.lblSigForStdby.Size = new Size(153, 30);
            this.lblSigForStdby.TabIndex = 44;
            this.lblSigForStdby.Text = "_SigForStdby";
            this.lblSigForStdby.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSigForEW
            // 
            this.lblSigForEW.Font = new Font("Arial", 9F);
            this.lblSigForEW.ForeColor = Color.DimGray;
            this.lblSigForEW.Location = new Point(27, 1);
            this.lblSigForEW.Name = "lblSigForEW";
            this.lblSigForEW.Size = new Size(153, 30);
            this.lblSigForEW.TabIndex = 45;
            this.lblSigForEW.Text = "_SigForEW";
            this.lblSigForEW.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSigForPreal
            // 
            this.lblSigForPreal.Font = new Font("Arial", 9F);
            this.lblSigForPreal.ForeColor = Color.DimGray;
            this.lblSigForPreal.Location = new Point(28, 1);
            this.lblSigForPreal.Name = "lblSigForPreal";
            this.lblSigForPreal.Size = new Size(116, 30);
            this.lblSigForPreal.TabIndex = 46;
            this.lblSigForPreal.Text = "_SigForPreal";
            this.lblSigForPreal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSigForAll
            // 
            this.lblSigForAll.Font = new Font("Arial", 9F);
            this.lblSigForAll.ForeColor = Color.DimGray;
            this.lblSigForAll.Location = new Point(28, 1);
            this.lblSigForAll.Name = "lblSigForAll";
            this.lblSigForAll.Size = new Size(116, 30);
            this.lblSigForAll.TabIndex = 47;
            this.lblSigForAll.Text = "_SigForAll";
            this.lblSigForAll.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOnActionID
            // 
            this.lblOnActionID.Font = new Font("Arial", 9F);
            this.lblOnActionID.ForeColor = Color.DimGray;
            this.lblOnActionID.Location = new Point(3, 1);
            this.lblOnActionID.Name = "lblOnActionID";
            this.lblOnActionID.Size = new Size(140, 30);
            this.lblOnActionID.TabIndex = 49;
            this.lblOnActionID.Text = "_OnActionID";
            this.lblOnActionID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOutputType
            // 
            this.lblOutputType.Font = new Font("Arial", 9F);
            this.lblOutputType.ForeColor = Color.DimGray;
            this.lblOutputType.Location = new Point(28, 1);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Size = new Size(111, 30);
            this.lblOutputType.TabIndex = 51;
            this.lblOutputType.Text = "_OutputType";
            this.lblOutputType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbInverted
            // 
            this.ckbInverted.BackColor = Color.White;
            this.ckbInverted.Location = new Point(42, 8);
            this.ckbInverted.Name = "ckbInverted";
            this.ckbInverted.Size = new Size(53, 16);
            this.ckbInverted.Style = MetroColorStyle.Custom;
            this.ckbInverted.TabIndex = 59;
            this.ckbInverted.Text = "Off";
            this.ckbInverted.UseCustomBackColor = true;
            this.ckbInverted.UseSelectable = true;
            this.ckbInverted.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbOutIgnoreReset
            // 
            this.ckbOutIgnoreReset.BackColor = Color.White;
            this.ckbOutIgnoreReset.Location = new Point(42, 8);
            this.ckbOutIgnoreReset.Name = "ckbOutIgnoreReset";
            this.ckbOutIgnoreReset.Size = new Size(53, 16);
            this.ckbOutIgnoreReset.Style = MetroColorStyle.Custom;
            this.ckbOutIgnoreReset.TabIndex = 58;
            this.ckbOutIgnoreReset.Text = "Off";
            this.ckbOutIgnoreReset.UseCustomBackColor = true;
            this.ckbOutIgnoreReset.UseSelectable = true;
            this.ckbOutIgnoreReset.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbOutNoSupervision
            // 
            this.ckbOutNoSupervision.BackColor = Color.White;
            this.ckbOutNoSupervision.Location = new Point(42, 7);
            this.ckbOutNoSupervision.Name = "ckbOutNoSupervision";
            this.ckbOutNoSupervision.Size = new Size(53, 16);
            this.ckbOutNoSupervision.Style = MetroColorStyle.Custom;
            this.ckbOutNoSupervision.TabIndex = 57;
            this.ckbOutNoSupervision.Text = "Off";
            this.ckbOutNoSupervision.UseCustomBackColor = true;
            this.ckbOutNoSupervision.UseSelectable = true;
            this.ckbOutNoSupervision.CheckedChanged += new EventHandler(this.ckbOutNoSupervision_CheckedChanged);
            // 
            // ckbNoSupervision
            // 
            this.ckbNoSupervision.BackColor = Color.White;
            this.ckbNoSupervision.Location = new Point(27, 7);
            this.ckbNoSupervision.Name = "ckbNoSupervision";
            this.ckbNoSupervision.Size = new Size(53, 16);
            this.ckbNoSupervision.Style = MetroColorStyle.Lime;
            this.ckbNoSupervision.TabIndex = 56;
            this.ckbNoSupervision.Text = "Off";
            this.ckbNoSupervision.UseCustomBackColor = true;
            this.ckbNoSupervision.UseSelectable = true;
            this.ckbNoSupervision.CheckedChanged += new EventHandler(this.ckbNoSupervision_CheckedChanged);
            // 
            // lblPreactiveMode
            // 
            this.lblPreactiveMode.Font = new Font("Arial", 9F);
            this.lblPreactiveMode.ForeColor = Color.DimGray;
            this.lblPreactiveMode.Location = new Point(3, 1);
            this.lblPreactiveMode.Name = "lblPreactiveMode";
            this.lblPreactiveMode.Size = new Size(140, 30);
            this.lblPreactiveMode.TabIndex = 60;
            this.lblPreactiveMode.Text = "_PreactiveMode";
            this.lblPreactiveMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUnlatching
            // 
            this.lblUnlatching.Font = new Font("Arial", 9F);
            this.lblUnlatching.ForeColor = Color.DimGray;
            this.lblUnlatching.Location = new Point(86, 1);
            this.lblUnlatching.Name = "lblUnlatching";
            this.lblUnlatching.Size = new Size(219, 30);
            this.lblUnlatching.TabIndex = 63;
            this.lblUnlatching.Text = "_Unlatching";
            this.lblUnlatching.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEvaluateAlert
            // 
            this.lblEvaluateAlert.Font = new Font("Arial", 9F);
            this.lblEvaluateAlert.ForeColor = Color.DimGray;
            this.lblEvaluateAlert.Location = new Point(86, 1);
            this.lblEvaluateAlert.Name = "lblEvaluateAlert";
            this.lblEvaluateAlert.Size = new Size(219, 30);
            this.lblEvaluateAlert.TabIndex = 64;
            this.lblEvaluateAlert.Text = "_EvaluateAlert";
            this.lblEvaluateAlert.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUndisabledByZone
            // 
            this.lblUndisabledByZone.Font = new Font("Arial", 11F);
            this.lblUndisabledByZone.ForeColor = Color.DimGray;
            this.lblUndisabledByZone.Location = new Point(85, 7);
            this.lblUndisabledByZone.Name = "lblUndisabledByZone";
            this.lblUndisabledByZone.Size = new Size(220, 19);
            this.lblUndisabledByZone.TabIndex = 65;
            this.lblUndisabledByZone.Text = "_UndisabledByZone";
            this.lblUndisabledByZone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTacitabile
            // 
            this.lblTacitabile.Font = new Font("Arial", 9F);
            this.lblTacitabile.ForeColor = Color.DimGray;
            this.lblTacitabile.Location = new Point(101, 1);
            this.lblTacitabile.Name = "lblTacitabile";
            this.lblTacitabile.Size = new Size(213, 30);
            this.lblTacitabile.TabIndex = 264;
            this.lblTacitabile.Text = "_Tacitabile";
            this.lblTacitabile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLogOutActivation
            // 
            this.lblLogOutActivation.Font = new Font("Arial", 9F);
            this.lblLogOutActivation.ForeColor = Color.DimGray;
            this.lblLogOutActivation.Location = new Point(101, 1);
            this.lblLogOutActivation.Name = "lblLogOutActivation";
            this.lblLogOutActivation.Size = new Size(237, 30);
            this.lblLogOutActivation.TabIndex = 68;
            this.lblLogOutActivation.Text = "_LogOutActivation";
            this.lblLogOutActivation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPostResetFiltered
            // 
            this.lblPostResetFiltered.Font = new Font("Arial", 9F);
            this.lblPostResetFiltered.ForeColor = Color.DimGray;
            this.lblPostResetFiltered.Location = new Point(182, 24);
            this.lblPostResetFiltered.Name = "lblPostResetFiltered";
            this.lblPostResetFiltered.Size = new Size(133, 17);
            this.lblPostResetFiltered.TabIndex = 70;
            this.lblPostResetFiltered.Text = "_PostResetFiltered";
            this.lblPostResetFiltered.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFiltered
            // 
            this.lblFiltered.Font = new Font("Arial", 9F);
            this.lblFiltered.ForeColor = Color.DimGray;
            this.lblFiltered.Location = new Point(62, 24);
            this.lblFiltered.Name = "lblFiltered";
            this.lblFiltered.Size = new Size(133, 17);
            this.lblFiltered.TabIndex = 71;
            this.lblFiltered.Text = "_Filtered";
            this.lblFiltered.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUseVerify
            // 
            this.lblUseVerify.Font = new Font("Arial", 9F);
            this.lblUseVerify.ForeColor = Color.DimGray;
            this.lblUseVerify.Location = new Point(62, 88);
            this.lblUseVerify.Name = "lblUseVerify";
            this.lblUseVerify.Size = new Size(172, 17);
            this.lblUseVerify.TabIndex = 72;
            this.lblUseVerify.Text = "_UseVerify";
            this.lblUseVerify.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNoSupervision
            // 
            this.lblNoSupervision.Font = new Font("Arial", 9F);
            this.lblNoSupervision.ForeColor = Color.DimGray;
            this.lblNoSupervision.Location = new Point(86, 1);
            this.lblNoSupervision.Name = "lblNoSupervision";
            this.lblNoSupervision.Size = new Size(219, 30);
            this.lblNoSupervision.TabIndex = 73;
            this.lblNoSupervision.Text = "_NoSupervision";
            this.lblNoSupervision.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOutIgnoreReset
            // 
            this.lblOutIgnoreReset.Font = new Font("Arial", 9F);
            this.lblOutIgnoreReset.ForeColor = Color.DimGray;
            this.lblOutIgnoreReset.Location = new Point(101, 1);
            this.lblOutIgnoreReset.Name = "lblOutIgnoreReset";
            this.lblOutIgnoreReset.Size = new Size(213, 30);
            this.lblOutIgnoreReset.TabIndex = 74;
            this.lblOutIgnoreReset.Text = "_OutIgnoreReset";
            this.lblOutIgnoreReset.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblInverted
            // 
            this.lblInverted.Font = new Font("Arial", 9F);
            this.lblInverted.ForeColor = Color.DimGray;
            this.lblInverted.Location = new Point(101, 1);
            this.lblInverted.Name = "lblInverted";
            this.lblInverted.Size = new Size(213, 30);
            this.lblInverted.TabIndex = 75;
            this.lblInverted.Text = "_Inverted";
            this.lblInverted.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOutNoSupervision
            // 
            this.lblOutNoSupervision.Font = new Font("Arial", 9F);
            this.lblOutNoSupervision.ForeColor = Color.DimGray;
            this.lblOutNoSupervision.Location = new Point(101, 1);
            this.lblOutNoSupervision.Name = "lblOutNoSupervision";
            this.lblOutNoSupervision.Size = new Size(213, 30);
            this.lblOutNoSupervision.TabIndex = 76;
            this.lblOutNoSupervision.Text = "_OutNoSupervision";
            this.lblOutNoSupervision.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEWSensitivity
            // 
            this.lblEWSensitivity.Font = new Font("Arial", 9F);
            this.lblEWSensitivity.ForeColor = Color.DimGray;
            this.lblEWSensitivity.Location = new Point(24, 1);
            this.lblEWSensitivity.Name = "lblEWSensitivity";
            this.lblEWSensitivity.Size = new Size(169, 30);
            this.lblEWSensitivity.TabIndex = 78;
            this.lblEWSensitivity.Text = "_EWSensitivity";
            this.lblEWSensitivity.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblEW2Sensitivity
            // 
            this.lblEW2Sensitivity.Font = new Font("Arial", 9F);
            this.lblEW2Sensitivity.ForeColor = Color.DimGray;
            this.lblEW2Sensitivity.Location = new Point(24, 1);
            this.lblEW2Sensitivity.Name = "lblEW2Sensitivity";
            this.lblEW2Sensitivity.Size = new Size(169, 30);
            this.lblEW2Sensitivity.TabIndex = 80;
            this.lblEW2Sensitivity.Text = "_EW2Sensitivity";
            this.lblEW2Sensitivity.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblEndurance
            // 
            this.lblEndurance.Font = new Font("Arial", 8F);
            this.lblEndurance.ForeColor = Color.DimGray;
            this.lblEndurance.Location = new Point(32, 27);
            this.lblEndurance.Name = "lblEndurance";
            this.lblEndurance.Size = new Size(119, 14);
            this.lblEndurance.TabIndex = 82;
            this.lblEndurance.Text = "_Endurance";
            this.lblEndurance.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDelay
            // 
            this.lblDelay.Font = new Font("Arial", 9F);
            this.lblDelay.ForeColor = Color.DimGray;
            this.lblDelay.Location = new Point(24, 1);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new Size(145, 30);
            this.lblDelay.TabIndex = 87;
            this.lblDelay.Text = "_Delay";
            this.lblDelay.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFilterTime
            // 
            this.lblFilterTime.Font = new Font("Arial", 9F);
            this.lblFilterTime.ForeColor = Color.DimGray;
            this.lblFilterTime.Location = new Point(120, 43);
            this.lblFilterTime.Name = "lblFilterTime";
            this.lblFilterTime.Size = new Size(164, 30);
            this.lblFilterTime.TabIndex = 88;
            this.lblFilterTime.Text = "_FilterTime";
            this.lblFilterTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVericationOffTime
            // 
            this.lblVericationOffTime.Font = new Font("Arial", 9F);
            this.lblVericationOffTime.ForeColor = Color.DimGray;
            this.lblVericationOffTime.Location = new Point(120, 145);
            this.lblVericationOffTime.Name = "lblVericationOffTime";
            this.lblVericationOffTime.Size = new Size(164, 30);
            this.lblVericationOffTime.TabIndex = 89;
            this.lblVericationOffTime.Text = "_VericationOffTime";
            this.lblVericationOffTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVericationChekTime
            // 
            this.lblVericationChekTime.Font = new Font("Arial", 9F);
            this.lblVericationChekTime.ForeColor = Color.DimGray;
            this.lblVericationChekTime.Location = new Point(120, 110);
            this.lblVericationChekTime.Name = "lblVericationChekTime";
            this.lblVericationChekTime.Size = new Size(164, 30);
            this.lblVericationChekTime.TabIndex = 90;
            this.lblVericationChekTime.Text = "_VericationChekTime";
            this.lblVericationChekTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbMode
            // 
            this.cmbMode.BackColor = Color.White;
            this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMode.Font = new Font("Arial", 10F);
            this.cmbMode.ForeColor = Color.DimGray;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbMode.Location = new Point(143, 4);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new Size(173, 24);
            this.cmbMode.TabIndex = 91;
            this.cmbMode.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblLogicSwap
            // 
            this.lblLogicSwap.Font = new Font("Arial", 10F);
            this.lblLogicSwap.ForeColor = Color.DimGray;
            this.lblLogicSwap.Location = new Point(54, 2);
            this.lblLogicSwap.Name = "lblLogicSwap";
            this.lblLogicSwap.Size = new Size(283, 35);
            this.lblLogicSwap.TabIndex = 124;
            this.lblLogicSwap.Text = "_LogicSwap";
            this.lblLogicSwap.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudThreshold5
            // 
            this.nudThreshold5.Location = new Point(227, 124);
            this.nudThreshold5.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudThreshold5.Name = "nudThreshold5";
            this.nudThreshold5.Size = new Size(54, 22);
            this.nudThreshold5.TabIndex = 120;
            // 
            // lblThreshold5
            // 
            this.lblThreshold5.AutoSize = true;
            this.lblThreshold5.Font = new Font("Arial", 11F);
            this.lblThreshold5.ForeColor = Color.DimGray;
            this.lblThreshold5.Location = new Point(132, 124);
            this.lblThreshold5.Name = "lblThreshold5";
            this.lblThreshold5.Size = new Size(89, 17);
            this.lblThreshold5.TabIndex = 118;
            this.lblThreshold5.Text = "_Threshold5";
            // 
            // nudThreshold4
            // 
            this.nudThreshold4.Location = new Point(227, 96);
            this.nudThreshold4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudThreshold4.Name = "nudThreshold4";
            this.nudThreshold4.Size = new Size(54, 22);
            this.nudThreshold4.TabIndex = 117;
            // 
            // nudThreshold3
            // 
            this.nudThreshold3.Location = new Point(227, 67);
            this.nudThreshold3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudThreshold3.Name = "nudThreshold3";
            this.nudThreshold3.Size = new Size(54, 22);
            this.nudThreshold3.TabIndex = 116;
            // 
            // lblThreshold4
            // 
            this.lblThreshold4.AutoSize = true;
            this.lblThreshold4.Font = new Font("Arial", 11F);
            this.lblThreshold4.ForeColor = Color.DimGray;
            this.lblThreshold4.Location = new Point(132, 96);
            this.lblThreshold4.Name = "lblThreshold4";
            this.lblThreshold4.Size = new Size(89, 17);
            this.lblThreshold4.TabIndex = 115;
            this.lblThreshold4.Text = "_Threshold4";
            // 
            // lblThreshold3
            // 
            this.lblThreshold3.AutoSize = true;
            this.lblThreshold3.Font = new Font("Arial", 11F);
            this.lblThreshold3.ForeColor = Color.DimGray;
            this.lblThreshold3.Location = new Point(132, 67);
            this.lblThreshold3.Name = "lblThreshold3";
            this.lblThreshold3.Size = new Size(89, 17);
            this.lblThreshold3.TabIndex = 114;
            this.lblThreshold3.Text = "_Threshold3";
            // 
            // nudThreshold2
            // 
            this.nudThreshold2.Location = new Point(227, 39);
            this.nudThreshold2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudThreshold2.Name = "nudThreshold2";
            this.nudThreshold2.Size = new Size(54, 22);
            this.nudThreshold2.TabIndex = 113;
            // 
            // nudThreshold1
            // 
            this.nudThreshold1.Location = new Point(227, 10);
            this.nudThreshold1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudThreshold1.Name = "nudThreshold1";
            this.nudThreshold1.Size = new Size(54, 22);
            this.nudThreshold1.TabIndex = 112;
            // 
            // lblThreshold2
            // 
            this.lblThreshold2.AutoSize = true;
            this.lblThreshold2.Font = new Font("Arial", 11F);
            this.lblThreshold2.ForeColor = Color.DimGray;
            this.lblThreshold2.Location = new Point(132, 39);
            this.lblThreshold2.Name = "lblThreshold2";
            this.lblThreshold2.Size = new Size(89, 17);
            this.lblThreshold2.TabIndex = 111;
            this.lblThreshold2.Text = "_Threshold2";
            // 
            // lblThreshold1
            // 
            this.lblThreshold1.AutoSize = true;
            this.lblThreshold1.Font = new Font("Arial", 11F);
            this.lblThreshold1.ForeColor = Color.DimGray;
            this.lblThreshold1.Location = new Point(132, 10);
            this.lblThreshold1.Name = "lblThreshold1";
            this.lblThreshold1.Size = new Size(89, 17);
            this.lblThreshold1.TabIndex = 110;
            this.lblThreshold1.Text = "_Threshold1";
            // 
            // ckbLedAutoDrived
            // 
            this.ckbLedAutoDrived.BackColor = Color.White;
            this.ckbLedAutoDrived.Location = new Point(28, 7);
            this.ckbLedAutoDrived.Name = "ckbLedAutoDrived";
            this.ckbLedAutoDrived.Size = new Size(53, 16);
            this.ckbLedAutoDrived.Style = MetroColorStyle.Custom;
            this.ckbLedAutoDrived.TabIndex = 72;
            this.ckbLedAutoDrived.Text = "Off";
            this.ckbLedAutoDrived.UseCustomBackColor = true;
            this.ckbLedAutoDrived.UseSelectable = true;
            this.ckbLedAutoDrived.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblLedAutoDrived
            // 
            this.lblLedAutoDrived.Font = new Font("Arial", 11F);
            this.lblLedAutoDrived.ForeColor = Color.DimGray;
            this.lblLedAutoDrived.Location = new Point(85, 7);
            this.lblLedAutoDrived.Name = "lblLedAutoDrived";
            this.lblLedAutoDrived.Size = new Size(220, 19);
            this.lblLedAutoDrived.TabIndex = 73;
            this.lblLedAutoDrived.Text = "_LedAutoDrived";
            this.lblLedAutoDrived.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbNoIncRemoteNum
            // 
            this.ckbNoIncRemoteNum.BackColor = Color.White;
            this.ckbNoIncRemoteNum.Location = new Point(28, 7);
            this.ckbNoIncRemoteNum.Name = "ckbNoIncRemoteNum";
            this.ckbNoIncRemoteNum.Size = new Size(53, 16);
            this.ckbNoIncRemoteNum.Style = MetroColorStyle.Custom;
            this.ckbNoIncRemoteNum.TabIndex = 70;
            this.ckbNoIncRemoteNum.Text = "Off";
            this.ckbNoIncRemoteNum.UseCustomBackColor = true;
            this.ckbNoIncRemoteNum.UseSelectable = true;
            this.ckbNoIncRemoteNum.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblNoIncRemoteNum
            // 
            this.lblNoIncRemoteNum.Font = new Font("Arial", 11F);
            this.lblNoIncRemoteNum.ForeColor = Color.DimGray;
            this.lblNoIncRemoteNum.Location = new Point(85, 7);
            this.lblNoIncRemoteNum.Name = "lblNoIncRemoteNum";
            this.lblNoIncRemoteNum.Size = new Size(220, 19);
            this.lblNoIncRemoteNum.TabIndex = 71;
            this.lblNoIncRemoteNum.Text = "_NoIncRemoteNum";
            this.lblNoIncRemoteNum.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbRemoteBlink
            // 
            this.ckbRemoteBlink.BackColor = Color.White;
            this.ckbRemoteBlink.Location = new Point(28, 7);
            this.ckbRemoteBlink.Name = "ckbRemoteBlink";
            this.ckbRemoteBlink.Size = new Size(53, 16);
            this.ckbRemoteBlink.Style = MetroColorStyle.Custom;
            this.ckbRemoteBlink.TabIndex = 68;
            this.ckbRemoteBlink.Text = "Off";
            this.ckbRemoteBlink.UseCustomBackColor = true;
            this.ckbRemoteBlink.UseSelectable = true;
            this.ckbRemoteBlink.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblRemoteBlink
            // 
            this.lblRemoteBlink.Font = new Font("Arial", 11F);
            this.lblRemoteBlink.ForeColor = Color.DimGray;
            this.lblRemoteBlink.Location = new Point(85, 7);
            this.lblRemoteBlink.Name = "lblRemoteBlink";
            this.lblRemoteBlink.Size = new Size(220, 19);
            this.lblRemoteBlink.TabIndex = 69;
            this.lblRemoteBlink.Text = "_RemoteBlink";
            this.lblRemoteBlink.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbLedBlink
            // 
            this.ckbLedBlink.BackColor = Color.White;
            this.ckbLedBlink.Location = new Point(28, 8);
            this.ckbLedBlink.Name = "ckbLedBlink";
            this.ckbLedBlink.Size = new Size(53, 16);
            this.ckbLedBlink.Style = MetroColorStyle.Custom;
            this.ckbLedBlink.TabIndex = 66;
            this.ckbLedBlink.Text = "Off";
            this.ckbLedBlink.UseCustomBackColor = true;
            this.ckbLedBlink.UseSelectable = true;
            this.ckbLedBlink.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblLedBlink
            // 
            this.lblLedBlink.Font = new Font("Arial", 11F);
            this.lblLedBlink.ForeColor = Color.DimGray;
            this.lblLedBlink.Location = new Point(85, 7);
            this.lblLedBlink.Name = "lblLedBlink";
            this.lblLedBlink.Size = new Size(216, 19);
            this.lblLedBlink.TabIndex = 67;
            this.lblLedBlink.Text = "_LedBlink";
            this.lblLedBlink.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNoSupervisionMimic
            // 
            this.lblNoSupervisionMimic.Font = new Font("Arial", 11F);
            this.lblNoSupervisionMimic.ForeColor = Color.DimGray;
            this.lblNoSupervisionMimic.Location = new Point(85, 7);
            this.lblNoSupervisionMimic.Name = "lblNoSupervisionMimic";
            this.lblNoSupervisionMimic.Size = new Size(220, 19);
            this.lblNoSupervisionMimic.TabIndex = 132;
            this.lblNoSupervisionMimic.Text = "_OutNoSupervision";
            // 
            // ckbNoSupervisionMimic
            // 
            this.ckbNoSupervisionMimic.BackColor = Color.White;
            this.ckbNoSupervisionMimic.Location = new Point(28, 8);
            this.ckbNoSupervisionMimic.Name = "ckbNoSupervisionMimic";
            this.ckbNoSupervisionMimic.Size = new Size(53, 16);
            this.ckbNoSupervisionMimic.Style = MetroColorStyle.Custom;
            this.ckbNoSupervisionMimic.TabIndex = 131;
            this.ckbNoSupervisionMimic.Text = "Off";
            this.ckbNoSupervisionMimic.UseCustomBackColor = true;
            this.ckbNoSupervisionMimic.UseSelectable = true;
            // 
            // cmbMimic
            // 
            this.cmbMimic.BackColor = Color.White;
            this.cmbMimic.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMimic.Font = new Font("Arial", 9.75F);
            this.cmbMimic.ForeColor = Color.DimGray;
            this.cmbMimic.FormattingEnabled = true;
            this.cmbMimic.Location = new Point(151, 4);
            this.cmbMimic.Name = "cmbMimic";
            this.cmbMimic.Size = new Size(127, 24);
            this.cmbMimic.TabIndex = 128;
            this.cmbMimic.SelectionChangeCommitted += new EventHandler(this.cmbMimic_SelectionChangeCommitted);
            // 
            // lblMimic
            // 
            this.lblMimic.Font = new Font("Arial", 11F);
            this.lblMimic.ForeColor = Color.DimGray;
            this.lblMimic.Location = new Point(0, 4);
            this.lblMimic.Name = "lblMimic";
            this.lblMimic.Size = new Size(145, 25);
            this.lblMimic.TabIndex = 127;
            this.lblMimic.Text = "_Adress MIMIC";
            this.lblMimic.TextAlign = ContentAlignment.MiddleRight;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "group_no_select.gif");
            this.imageList1.Images.SetKeyName(1, "group_select_1.gif");
            this.imageList1.Images.SetKeyName(2, "group_select_multi.gif");
            this.imageList1.Images.SetKeyName(3, "zone-01.png");
            // 
            // nudVericationOffTime
            // 
            this.nudVericationOffTime.Font = new Font("Arial", 11F);
            this.nudVericationOffTime.ForeColor = Color.DimGray;
            this.nudVericationOffTime.Location = new Point(62, 148);
            this.nudVericationOffTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudVericationOffTime.Name = "nudVericationOffTime";
            this.nudVericationOffTime.Size = new Size(54, 24);
            this.nudVericationOffTime.TabIndex = 111;
            this.nudVericationOffTime.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // nudVericationChekTime
            // 
            this.nudVericationChekTime.Font = new Font("Arial", 11F);
            this.nudVericationChekTime.ForeColor = Color.DimGray;
            this.nudVericationChekTime.Location = new Point(62, 112);
            this.nudVericationChekTime.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudVericationChekTime.Name = "nudVericationChekTime";
            this.nudVericationChekTime.Size = new Size(54, 24);
            this.nudVericationChekTime.TabIndex = 110;
            this.nudVericationChekTime.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // nudFilterTime
            // 
            this.nudFilterTime.Font = new Font("Arial", 11F);
            this.nudFilterTime.ForeColor = Color.DimGray;
            this.nudFilterTime.Location = new Point(62, 46);
            this.nudFilterTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudFilterTime.Name = "nudFilterTime";
            this.nudFilterTime.Size = new Size(54, 24);
            this.nudFilterTime.TabIndex = 109;
            this.nudFilterTime.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // nudEW2Sensitivity
            // 
            this.nudEW2Sensitivity.Location = new Point(199, 5);
            this.nudEW2Sensitivity.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudEW2Sensitivity.Name = "nudEW2Sensitivity";
            this.nudEW2Sensitivity.Size = new Size(54, 22);
            this.nudEW2Sensitivity.TabIndex = 108;
            this.nudEW2Sensitivity.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // nudEWSensitivity
            // 
            this.nudEWSensitivity.Location = new Point(199, 5);
            this.nudEWSensitivity.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudEWSensitivity.Name = "nudEWSensitivity";
            this.nudEWSensitivity.Size = new Size(54, 22);
            this.nudEWSensitivity.TabIndex = 107;
            this.nudEWSensitivity.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblNoFiltro
            // 
            this.lblNoFiltro.Font = new Font("Arial", 9F);
            this.lblNoFiltro.ForeColor = Color.DimGray;
            this.lblNoFiltro.Location = new Point(62, 4);
            this.lblNoFiltro.Name = "lblNoFiltro";
            this.lblNoFiltro.Size = new Size(133, 17);
            this.lblNoFiltro.TabIndex = 106;
            this.lblNoFiltro.Text = "_No Filtro";
            // 
            // ckbNoFiltro
            // 
            this.ckbNoFiltro.BackColor = Color.Transparent;
            this.ckbNoFiltro.Checked = true;
            this.ckbNoFiltro.Location = new Point(43, 5);
            this.ckbNoFiltro.Name = "ckbNoFiltro";
            this.ckbNoFiltro.Size = new Size(16, 15);
            this.ckbNoFiltro.Style = MetroColorStyle.Lime;
            this.ckbNoFiltro.TabIndex = 105;
            this.ckbNoFiltro.TabStop = true;
            this.ckbNoFiltro.UseCustomBackColor = true;
            this.ckbNoFiltro.UseCustomForeColor = true;
            this.ckbNoFiltro.UseSelectable = true;
            this.ckbNoFiltro.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbFiltered
            // 
            this.ckbFiltered.BackColor = Color.Transparent;
            this.ckbFiltered.Location = new Point(43, 25);
            this.ckbFiltered.Name = "ckbFiltered";
            this.ckbFiltered.Size = new Size(16, 15);
            this.ckbFiltered.Style = MetroColorStyle.Lime;
            this.ckbFiltered.TabIndex = 104;
            this.ckbFiltered.UseCustomBackColor = true;
            this.ckbFiltered.UseCustomForeColor = true;
            this.ckbFiltered.UseSelectable = true;
            this.ckbFiltered.CheckedChanged += new EventHandler(this.ckbFiltered_CheckedChanged);
            // 
            // ckbPostResetFiltered
            // 
            this.ckbPostResetFiltered.BackColor = Color.Transparent;
            this.ckbPostResetFiltered.Location = new Point(167, 25);
            this.ckbPostResetFiltered.Name = "ckbPostResetFiltered";
            this.ckbPostResetFiltered.Size = new Size(16, 15);
            this.ckbPostResetFiltered.Style = MetroColorStyle.Lime;
            this.ckbPostResetFiltered.TabIndex = 103;
            this.ckbPostResetFiltered.UseCustomBackColor = true;
            this.ckbPostResetFiltered.UseCustomForeColor = true;
            this.ckbPostResetFiltered.UseSelectable = true;
            this.ckbPostResetFiltered.CheckedChanged += new EventHandler(this.ckbFiltered_CheckedChanged);
            // 
            // ckbUseVerify
            // 
            this.ckbUseVerify.BackColor = Color.Transparent;
            this.ckbUseVerify.Location = new Point(43, 89);
            this.ckbUseVerify.Name = "ckbUseVerify";
            this.ckbUseVerify.Size = new Size(16, 15);
            this.ckbUseVerify.Style = MetroColorStyle.Lime;
            this.ckbUseVerify.TabIndex = 102;
            this.ckbUseVerify.UseCustomBackColor = true;
            this.ckbUseVerify.UseCustomForeColor = true;
            this.ckbUseVerify.UseSelectable = true;
            this.ckbUseVerify.CheckedChanged += new EventHandler(this.ckbUseVerify_CheckedChanged);
            // 
            // pnlSens
            // 
            this.pnlSens.Controls.Add(this.lblModeSens);
            this.pnlSens.Controls.Add(this.lblHeatSens);
            this.pnlSens.Controls.Add(this.lblSmokeSens);
            this.pnlSens.Controls.Add(this.cmbModeSens);
            this.pnlSens.Controls.Add(this.cmbHeatSens);
            this.pnlSens.Controls.Add(this.cmbSmokeSens);
            this.pnlSens.Location = new Point(3, 502);
            this.pnlSens.Name = "pnlSens";
            this.pnlSens.Size = new Size(318, 106);
            this.pnlSens.TabIndex = 222;
            // 
            // lblModeSens
            // 
            this.lblModeSens.Font = new Font("Arial", 9F);
            this.lblModeSens.ForeColor = Color.DimGray;
            this.lblModeSens.Location = new Point(6, 69);
            this.lblModeSens.Name = "lblModeSens";
            this.lblModeSens.Size = new Size(193, 30);
            this.lblModeSens.TabIndex = 100;
            this.lblModeSens.Text = "_ModeSense";
            this.lblModeSens.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHeatSens
            // 
            this.lblHeatSens.Font = new Font("Arial", 9F);
            this.lblHeatSens.ForeColor = Color.DimGray;
            this.lblHeatSens.Location = new Point(6, 37);
            this.lblHeatSens.Name = "lblHeatSens";
            this.lblHeatSens.Size = new Size(193, 30);
            this.lblHeatSens.TabIndex = 99;
            this.lblHeatSens.Text = "_HeatSense";
            this.lblHeatSens.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSmokeSens
            // 
            this.lblSmokeSens.Font = new Font("Arial", 9F);
            this.lblSmokeSens.ForeColor = Color.DimGray;
            this.lblSmokeSens.Location = new Point(6, 5);
            this.lblSmokeSens.Name = "lblSmokeSens";
            this.lblSmokeSens.Size = new Size(193, 30);
            this.lblSmokeSens.TabIndex = 98;
            this.lblSmokeSens.Text = "_SmokeSense";
            this.lblSmokeSens.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbModeSens
            // 
            this.cmbModeSens.BackColor = Color.White;
            this.cmbModeSens.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbModeSens.Font = new Font("Arial", 10F);
            this.cmbModeSens.ForeColor = Color.DimGray;
            this.cmbModeSens.FormattingEnabled = true;
            this.cmbModeSens.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbModeSens.Location = new Point(201, 73);
            this.cmbModeSens.Name = "cmbModeSens";
            this.cmbModeSens.Size = new Size(115, 24);
            this.cmbModeSens.TabIndex = 94;
            this.cmbModeSens.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbHeatSens
            // 
            this.cmbHeatSens.BackColor = Color.White;
            this.cmbHeatSens.Font = new Font("Arial", 10F);
            this.cmbHeatSens.ForeColor = Color.DimGray;
            this.cmbHeatSens.FormattingEnabled = true;
            this.cmbHeatSens.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbHeatSens.Location = new Point(201, 41);
            this.cmbHeatSens.Name = "cmbHeatSens";
            this.cmbHeatSens.Size = new Size(115, 24);
            this.cmbHeatSens.TabIndex = 93;
            this.cmbHeatSens.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbSmokeSens
            // 
            this.cmbSmokeSens.BackColor = Color.White;
            this.cmbSmokeSens.Font = new Font("Arial", 10F);
            this.cmbSmokeSens.ForeColor = Color.DimGray;
            this.cmbSmokeSens.FormattingEnabled = true;
            this.cmbSmokeSens.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbSmokeSens.Location = new Point(201, 9);
            this.cmbSmokeSens.Name = "cmbSmokeSens";
            this.cmbSmokeSens.Size = new Size(115, 24);
            this.cmbSmokeSens.TabIndex = 92;
            this.cmbSmokeSens.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbMoreInfo
            // 
            this.cmbMoreInfo.BackColor = Color.White;
            this.cmbMoreInfo.Font = new Font("Arial", 10F);
            this.cmbMoreInfo.ForeColor = Color.DimGray;
            this.cmbMoreInfo.FormattingEnabled = true;
            this.cmbMoreInfo.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbMoreInfo.Location = new Point(167, 4);
            this.cmbMoreInfo.Name = "cmbMoreInfo";
            this.cmbMoreInfo.Size = new Size(149, 24);
            this.cmbMoreInfo.TabIndex = 111;
            this.cmbMoreInfo.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblMoreInfo
            // 
            this.lblMoreInfo.Font = new Font("Arial", 9F);
            this.lblMoreInfo.ForeColor = Color.DimGray;
            this.lblMoreInfo.Location = new Point(27, 1);
            this.lblMoreInfo.Name = "lblMoreInfo";
            this.lblMoreInfo.Size = new Size(134, 30);
            this.lblMoreInfo.TabIndex = 110;
            this.lblMoreInfo.Text = "_MoreInfo";
            this.lblMoreInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbFollowTimer
            // 
            this.ckbFollowTimer.BackColor = Color.White;
            this.ckbFollowTimer.Location = new Point(27, 25);
            this.ckbFollowTimer.Name = "ckbFollowTimer";
            this.ckbFollowTimer.Size = new Size(53, 16);
            this.ckbFollowTimer.Style = MetroColorStyle.Lime;
            this.ckbFollowTimer.TabIndex = 104;
            this.ckbFollowTimer.Text = "Off";
            this.ckbFollowTimer.UseCustomBackColor = true;
            this.ckbFollowTimer.UseSelectable = true;
            this.ckbFollowTimer.CheckedChanged += new EventHandler(this.ckbFollowTimer_CheckedChanged);
            // 
            // lblFollowGuarded
            // 
            this.lblFollowGuarded.Font = new Font("Arial", 9F);
            this.lblFollowGuarded.ForeColor = Color.DimGray;
            this.lblFollowGuarded.Location = new Point(86, 44);
            this.lblFollowGuarded.Name = "lblFollowGuarded";
            this.lblFollowGuarded.Size = new Size(230, 30);
            this.lblFollowGuarded.TabIndex = 108;
            this.lblFollowGuarded.Text = "_FollowGuarded";
            this.lblFollowGuarded.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbTimerIdx
            // 
            this.cmbTimerIdx.BackColor = Color.White;
            this.cmbTimerIdx.Font = new Font("Arial", 10F);
            this.cmbTimerIdx.ForeColor = Color.DimGray;
            this.cmbTimerIdx.FormattingEnabled = true;
            this.cmbTimerIdx.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbTimerIdx.Location = new Point(201, 21);
            this.cmbTimerIdx.Name = "cmbTimerIdx";
            this.cmbTimerIdx.Size = new Size(115, 24);
            this.cmbTimerIdx.TabIndex = 106;
            this.cmbTimerIdx.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbFollowGuarded
            // 
            this.ckbFollowGuarded.BackColor = Color.White;
            this.ckbFollowGuarded.Location = new Point(27, 52);
            this.ckbFollowGuarded.Name = "ckbFollowGuarded";
            this.ckbFollowGuarded.Size = new Size(53, 16);
            this.ckbFollowGuarded.Style = MetroColorStyle.Lime;
            this.ckbFollowGuarded.TabIndex = 107;
            this.ckbFollowGuarded.Text = "Off";
            this.ckbFollowGuarded.UseCustomBackColor = true;
            this.ckbFollowGuarded.UseSelectable = true;
            this.ckbFollowGuarded.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblSmokeSens2
            // 
            this.lblSmokeSens2.Font = new Font("Arial", 9F);
            this.lblSmokeSens2.ForeColor = Color.DimGray;
            this.lblSmokeSens2.Location = new Point(6, 4);
            this.lblSmokeSens2.Name = "lblSmokeSens2";
            this.lblSmokeSens2.Size = new Size(193, 30);
            this.lblSmokeSens2.TabIndex = 101;
            this.lblSmokeSens2.Text = "_SmokeSense2";
            this.lblSmokeSens2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblModeSens2
            // 
            this.lblModeSens2.Font = new Font("Arial", 9F);
            this.lblModeSens2.ForeColor = Color.DimGray;
            this.lblModeSens2.Location = new Point(6, 72);
            this.lblModeSens2.Name = "lblModeSens2";
            this.lblModeSens2.Size = new Size(193, 30);
            this.lblModeSens2.TabIndex = 103;
            this.lblModeSens2.Text = "_ModeSense2";
            this.lblModeSens2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHeatSens2
            // 
            this.lblHeatSens2.Font = new Font("Arial", 9F);
            this.lblHeatSens2.ForeColor = Color.DimGray;
            this.lblHeatSens2.Location = new Point(6, 38);
            this.lblHeatSens2.Name = "lblHeatSens2";
            this.lblHeatSens2.Size = new Size(193, 30);
            this.lblHeatSens2.TabIndex = 102;
            this.lblHeatSens2.Text = "_HeatSense2";
            this.lblHeatSens2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFollowTimer
            // 
            this.lblFollowTimer.Font = new Font("Arial", 9F);
            this.lblFollowTimer.ForeColor = Color.DimGray;
            this.lblFollowTimer.Location = new Point(86, 18);
            this.lblFollowTimer.Name = "lblFollowTimer";
            this.lblFollowTimer.Size = new Size(113, 30);
            this.lblFollowTimer.TabIndex = 105;
            this.lblFollowTimer.Text = "_FollowTimer";
            this.lblFollowTimer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbSmokeSens2
            // 
            this.cmbSmokeSens2.BackColor = Color.White;
            this.cmbSmokeSens2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSmokeSens2.Font = new Font("Arial", 10F);
            this.cmbSmokeSens2.ForeColor = Color.DimGray;
            this.cmbSmokeSens2.FormattingEnabled = true;
            this.cmbSmokeSens2.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbSmokeSens2.Location = new Point(201, 7);
            this.cmbSmokeSens2.Name = "cmbSmokeSens2";
            this.cmbSmokeSens2.Size = new Size(115, 24);
            this.cmbSmokeSens2.TabIndex = 95;
            this.cmbSmokeSens2.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbHeatSens2
            // 
            this.cmbHeatSens2.BackColor = Color.White;
            this.cmbHeatSens2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHeatSens2.Font = new Font("Arial", 10F);
            this.cmbHeatSens2.ForeColor = Color.DimGray;
            this.cmbHeatSens2.FormattingEnabled = true;
            this.cmbHeatSens2.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbHeatSens2.Location = new Point(201, 42);
            this.cmbHeatSens2.Name = "cmbHeatSens2";
            this.cmbHeatSens2.Size = new Size(115, 24);
            this.cmbHeatSens2.TabIndex = 96;
            this.cmbHeatSens2.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbModeSens2
            // 
            this.cmbModeSens2.BackColor = Color.White;
            this.cmbModeSens2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbModeSens2.Font = new Font("Arial", 10F);
            this.cmbModeSens2.ForeColor = Color.DimGray;
            this.cmbModeSens2.FormattingEnabled = true;
            this.cmbModeSens2.Items.AddRange(new object[] { "ALARM_POINT", "MONITOR_POINT", "SUPERVISORY_POINT", "SILENT_POINT", "GAS_POINT" });
            this.cmbModeSens2.Location = new Point(201, 75);
            this.cmbModeSens2.Name = "cmbModeSens2";
            this.cmbModeSens2.Size = new Size(115, 24);
            this.cmbModeSens2.TabIndex = 97;
            this.cmbModeSens2.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblUmEw2
            // 
            this.lblUmEw2.AutoSize = true;
            this.lblUmEw2.Font = new Font("Arial", 11F);
            this.lblUmEw2.ForeColor = Color.DimGray;
            this.lblUmEw2.Location = new Point(259, 8);
            this.lblUmEw2.Name = "lblUmEw2";
            this.lblUmEw2.Size = new Size(25, 17);
            this.lblUmEw2.TabIndex = 100;
            this.lblUmEw2.Text = "C°";
            // 
            // lblUmEw1
            // 
            this.lblUmEw1.AutoSize = true;
            this.lblUmEw1.Font = new Font("Arial", 11F);
            this.lblUmEw1.ForeColor = Color.DimGray;
            this.lblUmEw1.Location = new Point(259, 8);
            this.lblUmEw1.Name = "lblUmEw1";
            this.lblUmEw1.Size = new Size(54, 17);
            this.lblUmEw1.TabIndex = 99;
            this.lblUmEw1.Text = "mdb/m";
            // 
            // cmbOffActionID
            // 
            this.cmbOffActionID.BackColor = Color.White;
            this.cmbOffActionID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOffActionID.Font = new Font("Arial", 10F);
            this.cmbOffActionID.ForeColor = Color.DimGray;
            this.cmbOffActionID.FormattingEnabled = true;
            this.cmbOffActionID.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            this.cmbOffActionID.Location = new Point(143, 4);
            this.cmbOffActionID.Name = "cmbOffActionID";
            this.cmbOffActionID.Size = new Size(149, 24);
            this.cmbOffActionID.TabIndex = 98;
            this.cmbOffActionID.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblOffActionID
            // 
            this.lblOffActionID.Font = new Font("Arial", 9F);
            this.lblOffActionID.ForeColor = Color.DimGray;
            this.lblOffActionID.Location = new Point(3, 1);
            this.lblOffActionID.Name = "lblOffActionID";
            this.lblOffActionID.Size = new Size(140, 30);
            this.lblOffActionID.TabIndex = 96;
            this.lblOffActionID.Text = "_OffActionID";
            this.lblOffActionID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbOnActionID
            // 
            this.cmbOnActionID.BackColor = Color.White;
            this.cmbOnActionID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOnActionID.Font = new Font("Arial", 10F);
            this.cmbOnActionID.ForeColor = Color.DimGray;
            this.cmbOnActionID.FormattingEnabled = true;
            this.cmbOnActionID.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>", "Preallarme solo in modo notte <3>" });
            this.cmbOnActionID.Location = new Point(143, 4);
            this.cmbOnActionID.Name = "cmbOnActionID";
            this.cmbOnActionID.Size = new Size(149, 24);
            this.cmbOnActionID.TabIndex = 95;
            this.cmbOnActionID.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbPreactiveMode
            // 
            this.cmbPreactiveMode.BackColor = Color.White;
            this.cmbPreactiveMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPreactiveMode.Font = new Font("Arial", 10F);
            this.cmbPreactiveMode.ForeColor = Color.DimGray;
            this.cmbPreactiveMode.FormattingEnabled = true;
            this.cmbPreactiveMode.Items.AddRange(new object[] { "Nessun Preallarme <0>", "Preallarme solo in modo Giorno <1>", "Preallarme sempre <2>" });
            this.cmbPreactiveMode.Location = new Point(143, 4);
            this.cmbPreactiveMode.Name = "cmbPreactiveMode";
            this.cmbPreactiveMode.Size = new Size(173, 24);
            this.cmbPreactiveMode.TabIndex = 92;
            this.cmbPreactiveMode.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblPlusLatching
            // 
            this.lblPlusLatching.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlusLatching.Location = new Point(7, 5);
            this.lblPlusLatching.Name = "lblPlusLatching";
            this.lblPlusLatching.RightToLeft = RightToLeft.No;
            this.lblPlusLatching.Size = new Size(88, 21);
            this.lblPlusLatching.TabIndex = 173;
            this.lblPlusLatching.Text = "_Latching";
            this.lblPlusLatching.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPlusLatching.Visible = false;
            // 
            // ckbA
            // 
            this.ckbA.AutoSize = true;
            this.ckbA.Location = new Point(8, 10);
            this.ckbA.Name = "ckbA";
            this.ckbA.Size = new Size(15, 14);
            this.ckbA.TabIndex = 172;
            this.ckbA.UseVisualStyleBackColor = true;
            this.ckbA.Visible = false;
            this.ckbA.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbPreA
            // 
            this.ckbPreA.AutoSize = true;
            this.ckbPreA.Location = new Point(8, 10);
            this.ckbPreA.Name = "ckbPreA";
            this.ckbPreA.Size = new Size(15, 14);
            this.ckbPreA.TabIndex = 171;
            this.ckbPreA.UseVisualStyleBackColor = true;
            this.ckbPreA.Visible = false;
            this.ckbPreA.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbEW
            // 
            this.ckbEW.AutoSize = true;
            this.ckbEW.Location = new Point(8, 10);
            this.ckbEW.Name = "ckbEW";
            this.ckbEW.Size = new Size(15, 14);
            this.ckbEW.TabIndex = 170;
            this.ckbEW.UseVisualStyleBackColor = true;
            this.ckbEW.Visible = false;
            this.ckbEW.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // pnlSounderPlus
            // 
            this.pnlSounderPlus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlSounderPlus.Controls.Add(this.ckbNotSynchronized);
            this.pnlSounderPlus.Controls.Add(this.lblNotSynchronized);
            this.pnlSounderPlus.Controls.Add(this.ckbIndicateSilenced);
            this.pnlSounderPlus.Controls.Add(this.lblIndicateSilenced);
            this.pnlSounderPlus.Controls.Add(this.ckbLowLight);
            this.pnlSounderPlus.Controls.Add(this.lblLowLight);
            this.pnlSounderPlus.Controls.Add(this.ckbLowVolume);
            this.pnlSounderPlus.Controls.Add(this.lblLowVolume);
            this.pnlSounderPlus.Location = new Point(3, 1396);
            this.pnlSounderPlus.Margin = new Padding(3, 0, 3, 0);
            this.pnlSounderPlus.Name = "pnlSounderPlus";
            this.pnlSounderPlus.Size = new Size(318, 135);
            this.pnlSounderPlus.TabIndex = 251;
            // 
            // ckbNotSynchronized
            // 
            this.ckbNotSynchronized.BackColor = Color.White;
            this.ckbNotSynchronized.Location = new Point(42, 107);
            this.ckbNotSynchronized.Name = "ckbNotSynchronized";
            this.ckbNotSynchronized.Size = new Size(53, 16);
            this.ckbNotSynchronized.Style = MetroColorStyle.Custom;
            this.ckbNotSynchronized.TabIndex = 77;
            this.ckbNotSynchronized.Text = "Off";
            this.ckbNotSynchronized.UseCustomBackColor = true;
            this.ckbNotSynchronized.UseSelectable = true;
            this.ckbNotSynchronized.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblNotSynchronized
            // 
            this.lblNotSynchronized.Font = new Font("Arial", 9F);
            this.lblNotSynchronized.ForeColor = Color.DimGray;
            this.lblNotSynchronized.Location = new Point(100, 101);
            this.lblNotSynchronized.Name = "lblNotSynchronized";
            this.lblNotSynchronized.Size = new Size(214, 30);
            this.lblNotSynchronized.TabIndex = 78;
            this.lblNotSynchronized.Text = "_NotSynchronized";
            this.lblNotSynchronized.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbIndicateSilenced
            // 
            this.ckbIndicateSilenced.BackColor = Color.White;
            this.ckbIndicateSilenced.Location = new Point(42, 74);
            this.ckbIndicateSilenced.Name = "ckbIndicateSilenced";
            this.ckbIndicateSilenced.Size = new Size(53, 16);
            this.ckbIndicateSilenced.Style = MetroColorStyle.Custom;
            this.ckbIndicateSilenced.TabIndex = 75;
            this.ckbIndicateSilenced.Text = "Off";
            this.ckbIndicateSilenced.UseCustomBackColor = true;
            this.ckbIndicateSilenced.UseSelectable = true;
            this.ckbIndicateSilenced.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblIndicateSilenced
            // 
            this.lblIndicateSilenced.Font = new Font("Arial", 9F);
            this.lblIndicateSilenced.ForeColor = Color.DimGray;
            this.lblIndicateSilenced.Location = new Point(100, 68);
            this.lblIndicateSilenced.Name = "lblIndicateSilenced";
            this.lblIndicateSilenced.Size = new Size(214, 30);
            this.lblIndicateSilenced.TabIndex = 76;
            this.lblIndicateSilenced.Text = "_IndicateSilenced";
            this.lblIndicateSilenced.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbLowLight
            // 
            this.ckbLowLight.BackColor = Color.White;
            this.ckbLowLight.Location = new Point(42, 41);
            this.ckbLowLight.Name = "ckbLowLight";
            this.ckbLowLight.Size = new Size(53, 16);
            this.ckbLowLight.Style = MetroColorStyle.Custom;
            this.ckbLowLight.TabIndex = 73;
            this.ckbLowLight.Text = "Off";
            this.ckbLowLight.UseCustomBackColor = true;
            this.ckbLowLight.UseSelectable = true;
            this.ckbLowLight.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblLowLight
            // 
            this.lblLowLight.Font = new Font("Arial", 9F);
            this.lblLowLight.ForeColor = Color.DimGray;
            this.lblLowLight.Location = new Point(100, 35);
            this.lblLowLight.Name = "lblLowLight";
            this.lblLowLight.Size = new Size(214, 30);
            this.lblLowLight.TabIndex = 74;
            this.lblLowLight.Text = "_LowLight";
            this.lblLowLight.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbLowVolume
            // 
            this.ckbLowVolume.BackColor = Color.White;
            this.ckbLowVolume.Location = new Point(42, 8);
            this.ckbLowVolume.Name = "ckbLowVolume";
            this.ckbLowVolume.Size = new Size(53, 16);
            this.ckbLowVolume.Style = MetroColorStyle.Custom;
            this.ckbLowVolume.TabIndex = 71;
            this.ckbLowVolume.Text = "Off";
            this.ckbLowVolume.UseCustomBackColor = true;
            this.ckbLowVolume.UseSelectable = true;
            this.ckbLowVolume.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblLowVolume
            // 
            this.lblLowVolume.Font = new Font("Arial", 9F);
            this.lblLowVolume.ForeColor = Color.DimGray;
            this.lblLowVolume.Location = new Point(100, 2);
            this.lblLowVolume.Name = "lblLowVolume";
            this.lblLowVolume.Size = new Size(214, 30);
            this.lblLowVolume.TabIndex = 72;
            this.lblLowVolume.Text = "_LowVolume";
            this.lblLowVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbOutputLatched
            // 
            this.ckbOutputLatched.BackColor = Color.White;
            this.ckbOutputLatched.Location = new Point(42, 8);
            this.ckbOutputLatched.Name = "ckbOutputLatched";
            this.ckbOutputLatched.Size = new Size(53, 16);
            this.ckbOutputLatched.Style = MetroColorStyle.Custom;
            this.ckbOutputLatched.TabIndex = 69;
            this.ckbOutputLatched.Text = "Off";
            this.ckbOutputLatched.UseCustomBackColor = true;
            this.ckbOutputLatched.UseSelectable = true;
            this.ckbOutputLatched.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblOutputLatched
            // 
            this.lblOutputLatched.Font = new Font("Arial", 9F);
            this.lblOutputLatched.ForeColor = Color.DimGray;
            this.lblOutputLatched.Location = new Point(101, 1);
            this.lblOutputLatched.Name = "lblOutputLatched";
            this.lblOutputLatched.Size = new Size(213, 30);
            this.lblOutputLatched.TabIndex = 70;
            this.lblOutputLatched.Text = "_OutputLatched";
            this.lblOutputLatched.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudDimming
            // 
            this.nudDimming.Location = new Point(157, 5);
            this.nudDimming.Name = "nudDimming";
            this.nudDimming.Size = new Size(54, 22);
            this.nudDimming.TabIndex = 168;
            this.nudDimming.ValueChanged += new EventHandler(this.nudDimming_ValueChanged);
            // 
            // tcbDimming
            // 
            this.tcbDimming.BackColor = Color.WhiteSmoke;
            this.tcbDimming.Location = new Point(42, 31);
            this.tcbDimming.Maximum = 100;
            this.tcbDimming.Name = "tcbDimming";
            this.tcbDimming.Size = new Size(267, 45);
            this.tcbDimming.TabIndex = 167;
            this.tcbDimming.TickFrequency = 10;
            this.tcbDimming.ValueChanged += new EventHandler(this.tcbDimming_ValueChanged);
            // 
            // lblDimming
            // 
            this.lblDimming.Font = new Font("Arial", 9F);
            this.lblDimming.ForeColor = Color.DimGray;
            this.lblDimming.Location = new Point(24, 5);
            this.lblDimming.Name = "lblDimming";
            this.lblDimming.Size = new Size(127, 22);
            this.lblDimming.TabIndex = 166;
            this.lblDimming.Text = "_Dimming";
            this.lblDimming.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblListActivation
            // 
            this.lblListActivation.Font = new Font("Arial", 9F);
            this.lblListActivation.ForeColor = Color.DimGray;
            this.lblListActivation.Location = new Point(24, 1);
            this.lblListActivation.Name = "lblListActivation";
            this.lblListActivation.Size = new Size(145, 30);
            this.lblListActivation.TabIndex = 164;
            this.lblListActivation.Text = "_List of Activation";
            this.lblListActivation.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nudDelay
            // 
            this.nudDelay.BorderStyle = BorderStyle.FixedSingle;
            this.nudDelay.Location = new Point(175, 5);
            this.nudDelay.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new Size(54, 22);
            this.nudDelay.TabIndex = 109;
            this.nudDelay.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // nudEndurance
            // 
            this.nudEndurance.Location = new Point(157, 24);
            this.nudEndurance.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudEndurance.Name = "nudEndurance";
            this.nudEndurance.Size = new Size(54, 22);
            this.nudEndurance.TabIndex = 108;
            this.nudEndurance.ValueChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblOutDisableMode
            // 
            this.lblOutDisableMode.Font = new Font("Arial", 9F);
            this.lblOutDisableMode.ForeColor = Color.DimGray;
            this.lblOutDisableMode.Location = new Point(24, 1);
            this.lblOutDisableMode.Name = "lblOutDisableMode";
            this.lblOutDisableMode.Size = new Size(145, 30);
            this.lblOutDisableMode.TabIndex = 105;
            this.lblOutDisableMode.Text = "_OutDisableMode";
            this.lblOutDisableMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbOutDisableMode
            // 
            this.cmbOutDisableMode.BackColor = Color.White;
            this.cmbOutDisableMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutDisableMode.Font = new Font("Arial", 9F);
            this.cmbOutDisableMode.ForeColor = Color.DimGray;
            this.cmbOutDisableMode.FormattingEnabled = true;
            this.cmbOutDisableMode.Items.AddRange(new object[] { "Individuale <0>", "Individuale e per tipo <1>", "Solo per Tipo" });
            this.cmbOutDisableMode.Location = new Point(175, 5);
            this.cmbOutDisableMode.Name = "cmbOutDisableMode";
            this.cmbOutDisableMode.Size = new Size(139, 23);
            this.cmbOutDisableMode.TabIndex = 104;
            this.cmbOutDisableMode.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbSigForAll
            // 
            this.cmbSigForAll.BackColor = Color.White;
            this.cmbSigForAll.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSigForAll.DropDownWidth = 300;
            this.cmbSigForAll.Font = new Font("Arial", 9F);
            this.cmbSigForAll.ForeColor = Color.DimGray;
            this.cmbSigForAll.FormattingEnabled = true;
            this.cmbSigForAll.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbSigForAll.Location = new Point(145, 5);
            this.cmbSigForAll.Name = "cmbSigForAll";
            this.cmbSigForAll.Size = new Size(169, 23);
            this.cmbSigForAll.TabIndex = 100;
            this.cmbSigForAll.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbSigForPreal
            // 
            this.cmbSigForPreal.BackColor = Color.White;
            this.cmbSigForPreal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSigForPreal.DropDownWidth = 300;
            this.cmbSigForPreal.Font = new Font("Arial", 9F);
            this.cmbSigForPreal.ForeColor = Color.DimGray;
            this.cmbSigForPreal.FormattingEnabled = true;
            this.cmbSigForPreal.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbSigForPreal.Location = new Point(145, 5);
            this.cmbSigForPreal.Name = "cmbSigForPreal";
            this.cmbSigForPreal.Size = new Size(169, 23);
            this.cmbSigForPreal.TabIndex = 99;
            this.cmbSigForPreal.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbSigForEW
            // 
            this.cmbSigForEW.BackColor = Color.White;
            this.cmbSigForEW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSigForEW.DropDownWidth = 300;
            this.cmbSigForEW.Font = new Font("Arial", 9F);
            this.cmbSigForEW.ForeColor = Color.DimGray;
            this.cmbSigForEW.FormattingEnabled = true;
            this.cmbSigForEW.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbSigForEW.Location = new Point(145, 5);
            this.cmbSigForEW.Name = "cmbSigForEW";
            this.cmbSigForEW.Size = new Size(169, 23);
            this.cmbSigForEW.TabIndex = 98;
            this.cmbSigForEW.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbSigForStdby
            // 
            this.cmbSigForStdby.BackColor = Color.White;
            this.cmbSigForStdby.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSigForStdby.Font = new Font("Arial", 9F);
            this.cmbSigForStdby.ForeColor = Color.DimGray;
            this.cmbSigForStdby.FormattingEnabled = true;
            this.cmbSigForStdby.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbSigForStdby.Location = new Point(145, 5);
            this.cmbSigForStdby.Name = "cmbSigForStdby";
            this.cmbSigForStdby.Size = new Size(169, 23);
            this.cmbSigForStdby.TabIndex = 97;
            this.cmbSigForStdby.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // cmbOutputType
            // 
            this.cmbOutputType.BackColor = Color.White;
            this.cmbOutputType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutputType.Font = new Font("Arial", 9F);
            this.cmbOutputType.ForeColor = Color.DimGray;
            this.cmbOutputType.FormattingEnabled = true;
            this.cmbOutputType.Items.AddRange(new object[] { "Uscita Generica", "Uscita Allarme incendio", "Uscita Guasto", "Uscita Estinzione", "Uscita comunicatore remoto di allarme", "Uscita Comunicatore remoto di Guasto" });
            this.cmbOutputType.Location = new Point(145, 5);
            this.cmbOutputType.Name = "cmbOutputType";
            this.cmbOutputType.Size = new Size(169, 23);
            this.cmbOutputType.TabIndex = 96;
            this.cmbOutputType.SelectionChangeCommitted += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // ckbRepeatitionOutput
            // 
            this.ckbRepeatitionOutput.BackColor = Color.White;
            this.ckbRepeatitionOutput.Location = new Point(27, 8);
            this.ckbRepeatitionOutput.Name = "ckbRepeatitionOutput";
            this.ckbRepeatitionOutput.Size = new Size(53, 16);
            this.ckbRepeatitionOutput.Style = MetroColorStyle.Custom;
            this.ckbRepeatitionOutput.TabIndex = 95;
            this.ckbRepeatitionOutput.Text = "Off";
            this.ckbRepeatitionOutput.UseCustomBackColor = true;
            this.ckbRepeatitionOutput.UseSelectable = true;
            this.ckbRepeatitionOutput.CheckedChanged += new EventHandler(this.cmbGenerics_SelectionChangeCommitted);
            // 
            // lblRepeatitionOutput
            // 
            this.lblRepeatitionOutput.Font = new Font("Arial", 9F);
            this.lblRepeatitionOutput.ForeColor = Color.DimGray;
            this.lblRepeatitionOutput.Location = new Point(86, 1);
            this.lblRepeatitionOutput.Name = "lblRepeatitionOutput";
            this.lblRepeatitionOutput.Size = new Size(228, 30);
            this.lblRepeatitionOutput.TabIndex = 94;
            this.lblRepeatitionOutput.Text = "_RepeatitionOutput";
            this.lblRepeatitionOutput.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.AutoScroll = true;
            this.pnlGeneral.Controls.Add(this.pnlLabel);
            this.pnlGeneral.Controls.Add(this.splitterSettingsLoop1);
            this.pnlGeneral.Controls.Add(this.pnlType);
            this.pnlGeneral.Controls.Add(this.pnlZona);
            this.pnlGeneral.Controls.Add(this.pnlMimic);
            this.pnlGeneral.Controls.Add(this.pnlLedBlink);
            this.pnlGeneral.Controls.Add(this.pnlSplitterADV);
            this.pnlGeneral.Controls.Add(this.pnlUndisabledByZone);
            this.pnlGeneral.Controls.Add(this.pnlRemoteBlink);
            this.pnlGeneral.Controls.Add(this.pnlNoIncRemoteNum);
            this.pnlGeneral.Controls.Add(this.pnlLedAutoDrived);
            this.pnlGeneral.Controls.Add(this.pnlNoSupervisionMimic);
            this.pnlGeneral.Controls.Add(this.pnlConfirm);
            this.pnlGeneral.Controls.Add(this.pnlSplitterSoglie);
            this.pnlGeneral.Controls.Add(this.pnlSoglie);
            this.pnlGeneral.Controls.Add(this.pnlThreshold);
            this.pnlGeneral.ForeColor = Color.DimGray;
            this.pnlGeneral.Location = new Point(0, 3);
            this.pnlGeneral.Margin = new Padding(0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new Size(326, 627);
            this.pnlGeneral.TabIndex = 166;
            // 
            // pnlLabel
            // 
            this.pnlLabel.BackColor = Color.Transparent;
            this.pnlLabel.Controls.Add(this.btnEditLabel1);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Location = new Point(3, 0);
            this.pnlLabel.Margin = new Padding(3, 0, 3, 0);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new Size(318, 32);
            this.pnlLabel.TabIndex = 195;
            // 
            // btnEditLabel1
            // 
            this.btnEditLabel1.BackColor = Color.Crimson;
            this.btnEditLabel1.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnEditLabel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEditLabel1.Cursor = Cursors.Hand;
            this.btnEditLabel1.FlatAppearance.BorderSize = 0;
            this.btnEditLabel1.FlatStyle = FlatStyle.Flat;
            this.btnEditLabel1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEditLabel1.ForeColor = Color.White;
            this.btnEditLabel1.ImageIndex = 4;
            this.btnEditLabel1.Location = new Point(280, 6);
            this.btnEditLabel1.Name = "btnEditLabel1";
            this.btnEditLabel1.Size = new Size(20, 20);
            this.btnEditLabel1.TabIndex = 179;
            this.btnEditLabel1.Tag = "0";
            this.btnEditLabel1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEditLabel1.UseVisualStyleBackColor = false;
            this.btnEditLabel1.Click += new EventHandler(this.btnEditLabel1_Click);
            // 
            // splitterSettingsLoop1
            // 
            this.splitterSettingsLoop1.Image = global::PanelAnchise.Properties.Resources.splitter__settings_1;
            this.splitterSettingsLoop1.Location = new Point(3, 35);
            this.splitterSettingsLoop1.Margin = new Padding(3, 3, 3, 0);
            this.splitterSettingsLoop1.Name = "splitterSettingsLoop1";
            this.splitterSettingsLoop1.Size = new Size(318, 20);
            this.splitterSettingsLoop1.TabIndex = 206;
            this.splitterSettingsLoop1.TabStop = false;
            // 
            // pnlType
            // 
            this.pnlType.BackColor = Color.Transparent;
            this.pnlType.Controls.Add(this.lblSAI);
            this.pnlType.Controls.Add(this.cmbType);
            this.pnlType.Controls.Add(this.lblType);
            this.pnlType.Location = new Point(3, 55);
            this.pnlType.Margin = new Padding(3, 0, 3, 0);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new Size(318, 32);
            this.pnlType.TabIndex = 196;
            this.pnlType.Visible = false;
            // 
            // lblSAI
            // 
            this.lblSAI.Font = new Font("Arial", 10F);
            this.lblSAI.ForeColor = Color.DimGray;
            this.lblSAI.Location = new Point(25, 1);
            this.lblSAI.Name = "lblSAI";
            this.lblSAI.Size = new Size(277, 30);
            this.lblSAI.TabIndex = 17;
            this.lblSAI.Text = "_Sistema Automatico Antincendio";
            this.lblSAI.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSAI.Visible = false;
            // 
            // pnlZona
            // 
            this.pnlZona.BackColor = Color.Transparent;
            this.pnlZona.Controls.Add(this.cmbZona);
            this.pnlZona.Controls.Add(this.lblZona);
            this.pnlZona.Controls.Add(this.btnZone);
            this.pnlZona.Location = new Point(3, 87);
            this.pnlZona.Margin = new Padding(3, 0, 3, 0);
            this.pnlZona.Name = "pnlZona";
            this.pnlZona.Size = new Size(318, 32);
            this.pnlZona.TabIndex = 197;
            // 
            // btnZone
            // 
            this.btnZone.BackColor = Color.Crimson;
            this.btnZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnZone.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnZone.FlatAppearance.BorderSize = 0;
            this.btnZone.FlatStyle = FlatStyle.Flat;
            this.btnZone.ForeColor = Color.DimGray;
            this.btnZone.ImageList = this.imageList1;
            this.btnZone.Location = new Point(277, 4);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new Size(24, 24);
            this.btnZone.TabIndex = 164;
            this.btnZone.Tag = "2";
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Click += new EventHandler(this.btnZone_Click);
            // 
            // pnlMimic
            // 
            this.pnlMimic.BackColor = Color.Transparent;
            this.pnlMimic.Controls.Add(this.cmbMimic);
            this.pnlMimic.Controls.Add(this.btnMimic);
            this.pnlMimic.Controls.Add(this.lblMimic);
            this.pnlMimic.Location = new Point(3, 119);
            this.pnlMimic.Margin = new Padding(3, 0, 3, 0);
            this.pnlMimic.Name = "pnlMimic";
            this.pnlMimic.Size = new Size(318, 32);
            this.pnlMimic.TabIndex = 207;
            this.pnlMimic.Visible = false;
            // 
            // btnMimic
            // 
            this.btnMimic.Anchor = AnchorStyles.Left;
            this.btnMimic.BackColor = Color.Crimson;
            this.btnMimic.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnMimic.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnMimic.FlatAppearance.BorderSize = 0;
            this.btnMimic.FlatStyle = FlatStyle.Flat;
            this.btnMimic.ForeColor = Color.White;
            this.btnMimic.Location = new Point(277, 4);
            this.btnMimic.Name = "btnMimic";
            this.btnMimic.Size = new Size(24, 24);
            this.btnMimic.TabIndex = 126;
            this.btnMimic.UseVisualStyleBackColor = false;
            this.btnMimic.Click += new EventHandler(this.btnMimic_Click);
            // 
            // pnlLedBlink
            // 
            this.pnlLedBlink.BackColor = Color.Transparent;
            this.pnlLedBlink.Controls.Add(this.lblLedBlink);
            this.pnlLedBlink.Controls.Add(this.ckbLedBlink);
            this.pnlLedBlink.Location = new Point(3, 151);
            this.pnlLedBlink.Margin = new Padding(3, 0, 3, 0);
            this.pnlLedBlink.Name = "pnlLedBlink";
            this.pnlLedBlink.Size = new Size(318, 32);
            this.pnlLedBlink.TabIndex = 199;
            // 
            // pnlSplitterADV
            // 
            this.pnlSplitterADV.Controls.Add(this.lblAdvancedView1);
            this.pnlSplitterADV.Controls.Add(this.splitter1);
            this.pnlSplitterADV.Controls.Add(this.btnAdvancedView1);
            this.pnlSplitterADV.Location = new Point(3, 186);
            this.pnlSplitterADV.Name = "pnlSplitterADV";
            this.pnlSplitterADV.Size = new Size(318, 35);
            this.pnlSplitterADV.TabIndex = 205;
            // 
            // lblAdvancedView1
            // 
            this.lblAdvancedView1.Anchor = AnchorStyles.Top;
            this.lblAdvancedView1.AutoSize = true;
            this.lblAdvancedView1.Cursor = Cursors.Hand;
            this.lblAdvancedView1.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblAdvancedView1.ForeColor = Color.Crimson;
            this.lblAdvancedView1.Location = new Point(39, 8);
            this.lblAdvancedView1.Name = "lblAdvancedView1";
            this.lblAdvancedView1.Size = new Size(141, 18);
            this.lblAdvancedView1.TabIndex = 14;
            this.lblAdvancedView1.Tag = "0";
            this.lblAdvancedView1.Text = "Advanced Settings";
            this.lblAdvancedView1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.splitter1.Location = new Point(27, 7);
            this.splitter1.Margin = new Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(291, 20);
            this.splitter1.TabIndex = 195;
            this.splitter1.TabStop = false;
            // 
            // btnAdvancedView1
            // 
            this.btnAdvancedView1.BackColor = Color.Transparent;
            this.btnAdvancedView1.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnAdvancedView1.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnAdvancedView1.Cursor = Cursors.Hand;
            this.btnAdvancedView1.FlatAppearance.BorderSize = 0;
            this.btnAdvancedView1.FlatStyle = FlatStyle.Flat;
            this.btnAdvancedView1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedView1.ForeColor = Color.White;
            this.btnAdvancedView1.ImageIndex = 4;
            this.btnAdvancedView1.Location = new Point(3, 7);
            this.btnAdvancedView1.Margin = new Padding(0);
            this.btnAdvancedView1.Name = "btnAdvancedView1";
            this.btnAdvancedView1.Size = new Size(20, 20);
            this.btnAdvancedView1.TabIndex = 194;
            this.btnAdvancedView1.Tag = "0";
            this.btnAdvancedView1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnAdvancedView1.UseVisualStyleBackColor = false;
            this.btnAdvancedView1.Click += new EventHandler(this.btnAdvancedView1_Click);
            // 
            // pnlUndisabledByZone
            // 
            this.pnlUndisabledByZone.BackColor = Color.Transparent;
            this.pnlUndisabledByZone.Controls.Add(this.lblUndisabledByZone);
            this.pnlUndisabledByZone.Controls.Add(this.ckbUndisabledByZone);
            this.pnlUndisabledByZone.Location = new Point(3, 224);
            this.pnlUndisabledByZone.Margin = new Padding(3, 0, 3, 0);
            this.pnlUndisabledByZone.Name = "pnlUndisabledByZone";
            this.pnlUndisabledByZone.Size = new Size(318, 32);
            this.pnlUndisabledByZone.TabIndex = 198;
            this.pnlUndisabledByZone.Visible = false;
            // 
            // pnlRemoteBlink
            // 
            this.pnlRemoteBlink.BackColor = Color.Transparent;
            this.pnlRemoteBlink.Controls.Add(this.lblRemoteBlink);
            this.pnlRemoteBlink.Controls.Add(this.ckbRemoteBlink);
            this.pnlRemoteBlink.Location = new Point(3, 256);
            this.pnlRemoteBlink.Margin = new Padding(3, 0, 3, 0);
            this.pnlRemoteBlink.Name = "pnlRemoteBlink";
            this.pnlRemoteBlink.Size = new Size(318, 32);
            this.pnlRemoteBlink.TabIndex = 200;
            this.pnlRemoteBlink.Visible = false;
            // 
            // pnlNoIncRemoteNum
            // 
            this.pnlNoIncRemoteNum.BackColor = Color.Transparent;
            this.pnlNoIncRemoteNum.Controls.Add(this.lblNoIncRemoteNum);
            this.pnlNoIncRemoteNum.Controls.Add(this.ckbNoIncRemoteNum);
            this.pnlNoIncRemoteNum.Location = new Point(3, 288);
            this.pnlNoIncRemoteNum.Margin = new Padding(3, 0, 3, 0);
            this.pnlNoIncRemoteNum.Name = "pnlNoIncRemoteNum";
            this.pnlNoIncRemoteNum.Size = new Size(318, 32);
            this.pnlNoIncRemoteNum.TabIndex = 201;
            this.pnlNoIncRemoteNum.Visible = false;
            // 
            // pnlLedAutoDrived
            // 
            this.pnlLedAutoDrived.BackColor = Color.Transparent;
            this.pnlLedAutoDrived.Controls.Add(this.lblLedAutoDrived);
            this.pnlLedAutoDrived.Controls.Add(this.ckbLedAutoDrived);
            this.pnlLedAutoDrived.Location = new Point(3, 320);
            this.pnlLedAutoDrived.Margin = new Padding(3, 0, 3, 0);
            this.pnlLedAutoDrived.Name = "pnlLedAutoDrived";
            this.pnlLedAutoDrived.Size = new Size(318, 32);
            this.pnlLedAutoDrived.TabIndex = 202;
            this.pnlLedAutoDrived.Visible = false;
            // 
            // pnlNoSupervisionMimic
            // 
            this.pnlNoSupervisionMimic.BackColor = Color.Transparent;
            this.pnlNoSupervisionMimic.Controls.Add(this.lblNoSupervisionMimic);
            this.pnlNoSupervisionMimic.Controls.Add(this.ckbNoSupervisionMimic);
            this.pnlNoSupervisionMimic.Location = new Point(3, 352);
            this.pnlNoSupervisionMimic.Margin = new Padding(3, 0, 3, 0);
            this.pnlNoSupervisionMimic.Name = "pnlNoSupervisionMimic";
            this.pnlNoSupervisionMimic.Size = new Size(318, 32);
            this.pnlNoSupervisionMimic.TabIndex = 204;
            this.pnlNoSupervisionMimic.Visible = false;
            // 
            // pnlConfirm
            // 
            this.pnlConfirm.Anchor = AnchorStyles.Top;
            this.pnlConfirm.Controls.Add(this.pictureBox8);
            this.pnlConfirm.Controls.Add(this.lblLegend);
            this.pnlConfirm.Controls.Add(this.btnApplyAll);
            this.pnlConfirm.Controls.Add(this.btnCancel);
            this.pnlConfirm.Location = new Point(3, 387);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new Size(318, 75);
            this.pnlConfirm.TabIndex = 208;
            this.pnlConfirm.Visible = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = AnchorStyles.Right;
            this.pictureBox8.BackColor = Color.Khaki;
            this.pictureBox8.Location = new Point(38, 7);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(20, 20);
            this.pictureBox8.TabIndex = 217;
            this.pictureBox8.TabStop = false;
            // 
            // lblLegend
            // 
            this.lblLegend.Font = new Font("Arial", 9F);
            this.lblLegend.ForeColor = Color.DimGray;
            this.lblLegend.Location = new Point(64, 2);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new Size(212, 30);
            this.lblLegend.TabIndex = 111;
            this.lblLegend.Text = "_Threshold1";
            this.lblLegend.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.BackColor = Color.Crimson;
            this.btnApplyAll.FlatStyle = FlatStyle.Flat;
            this.btnApplyAll.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyAll.ForeColor = Color.White;
            this.btnApplyAll.Location = new Point(38, 34);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new Size(115, 35);
            this.btnApplyAll.TabIndex = 60;
            this.btnApplyAll.Text = "_Applica";
            this.btnApplyAll.UseVisualStyleBackColor = false;
            this.btnApplyAll.Click += new EventHandler(this.btnApplyAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Gray;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(161, 34);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 35);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Text = "_Cancella";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlSplitterSoglie
            // 
            this.pnlSplitterSoglie.Image = global::PanelAnchise.Properties.Resources.splitter__electric;
            this.pnlSplitterSoglie.Location = new Point(3, 468);
            this.pnlSplitterSoglie.Margin = new Padding(3, 3, 3, 0);
            this.pnlSplitterSoglie.Name = "pnlSplitterSoglie";
            this.pnlSplitterSoglie.Size = new Size(318, 20);
            this.pnlSplitterSoglie.TabIndex = 211;
            this.pnlSplitterSoglie.TabStop = false;
            this.pnlSplitterSoglie.Visible = false;
            // 
            // pnlSoglie
            // 
            this.pnlSoglie.BackColor = Color.Transparent;
            this.pnlSoglie.Controls.Add(this.btnRealtime);
            this.pnlSoglie.Controls.Add(this.lblRealTime);
            this.pnlSoglie.Location = new Point(3, 488);
            this.pnlSoglie.Margin = new Padding(3, 0, 3, 0);
            this.pnlSoglie.Name = "pnlSoglie";
            this.pnlSoglie.Size = new Size(300, 394);
            this.pnlSoglie.TabIndex = 212;
            this.pnlSoglie.Visible = false;
            // 
            // btnRealtime
            // 
            this.btnRealtime.Anchor = AnchorStyles.Left;
            this.btnRealtime.BackColor = Color.Crimson;
            this.btnRealtime.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnRealtime.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnRealtime.FlatAppearance.BorderSize = 0;
            this.btnRealtime.FlatStyle = FlatStyle.Flat;
            this.btnRealtime.ForeColor = Color.DimGray;
            this.btnRealtime.Location = new Point(274, 4);
            this.btnRealtime.Name = "btnRealtime";
            this.btnRealtime.Size = new Size(21, 21);
            this.btnRealtime.TabIndex = 193;
            this.btnRealtime.Tag = "2";
            this.btnRealtime.UseVisualStyleBackColor = false;
            this.btnRealtime.Click += new EventHandler(this.btnRealTime_Click);
            // 
            // lblRealTime
            // 
            this.lblRealTime.BackColor = Color.White;
            this.lblRealTime.BorderStyle = BorderStyle.FixedSingle;
            this.lblRealTime.Font = new Font("Arial", 10F);
            this.lblRealTime.ForeColor = Color.DimGray;
            this.lblRealTime.Location = new Point(190, 2);
            this.lblRealTime.Name = "lblRealTime";
            this.lblRealTime.Padding = new Padding(0, 0, 20, 0);
            this.lblRealTime.Size = new Size(107, 25);
            this.lblRealTime.TabIndex = 192;
            this.lblRealTime.Text = "_RealTime";
            this.lblRealTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlThreshold
            // 
            this.pnlThreshold.BackColor = Color.Transparent;
            this.pnlThreshold.Controls.Add(this.lblThreshold1);
            this.pnlThreshold.Controls.Add(this.nudThreshold2);
            this.pnlThreshold.Controls.Add(this.nudThreshold1);
            this.pnlThreshold.Controls.Add(this.lblThreshold3);
            this.pnlThreshold.Controls.Add(this.lblThreshold2);
            this.pnlThreshold.Controls.Add(this.lblThreshold4);
            this.pnlThreshold.Controls.Add(this.nudThreshold3);
            this.pnlThreshold.Controls.Add(this.nudThreshold4);
            this.pnlThreshold.Controls.Add(this.nudThreshold5);
            this.pnlThreshold.Controls.Add(this.lblThreshold5);
            this.pnlThreshold.Location = new Point(3, 882);
            this.pnlThreshold.Margin = new Padding(3, 0, 3, 0);
            this.pnlThreshold.Name = "pnlThreshold";
            this.pnlThreshold.Size = new Size(318, 162);
            this.pnlThreshold.TabIndex = 203;
            this.pnlThreshold.Visible = false;
            // 
            // pnlLogicSwap
            // 
            this.pnlLogicSwap.Anchor = AnchorStyles.Left;
            this.pnlLogicSwap.BackColor = Color.Transparent;
            this.pnlLogicSwap.Controls.Add(this.pcbLogicSwap);
            this.pnlLogicSwap.Controls.Add(this.lblLogicSwap);
            this.pnlLogicSwap.Location = new Point(459, 600);
            this.pnlLogicSwap.Margin = new Padding(3, 0, 3, 0);
            this.pnlLogicSwap.Name = "pnlLogicSwap";
            this.pnlLogicSwap.Size = new Size(340, 40);
            this.pnlLogicSwap.TabIndex = 209;
            this.pnlLogicSwap.Visible = false;
            // 
            // pcbLogicSwap
            // 
            this.pcbLogicSwap.Image = global::PanelAnchise.Properties.Resources.Alert;
            this.pcbLogicSwap.Location = new Point(13, 2);
            this.pcbLogicSwap.Name = "pcbLogicSwap";
            this.pcbLogicSwap.Size = new Size(35, 35);
            this.pcbLogicSwap.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbLogicSwap.TabIndex = 125;
            this.pcbLogicSwap.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlIn);
            this.pnlMain.Controls.Add(this.btnLogicSwap);
            this.pnlMain.Controls.Add(this.pnlGeneral);
            this.pnlMain.Controls.Add(this.pnlLogicSwap);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.YellowGreen;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1073, 656);
            this.pnlMain.TabIndex = 167;
            // 
            // pnlIn
            // 
            this.pnlIn.AutoScroll = true;
            this.pnlIn.Controls.Add(this.pnlInputTitle);
            this.pnlIn.Controls.Add(this.pnlInputGroups);
            this.pnlIn.Controls.Add(this.pnlMode);
            this.pnlIn.Controls.Add(this.pnlPreactiveMode);
            this.pnlIn.Controls.Add(this.pnlOnActionID);
            this.pnlIn.Controls.Add(this.pnlOffActionID);
            this.pnlIn.Controls.Add(this.pnlFilterTitle);
            this.pnlIn.Controls.Add(this.pnlFilter);
            this.pnlIn.Controls.Add(this.pnlSensTitle);
            this.pnlIn.Controls.Add(this.pnlMoreInfo);
            this.pnlIn.Controls.Add(this.pnlSens);
            this.pnlIn.Controls.Add(this.pnlFollow);
            this.pnlIn.Controls.Add(this.pnlSens2);
            this.pnlIn.Controls.Add(this.pnlOptTitle);
            this.pnlIn.Controls.Add(this.pnlUnlatching);
            this.pnlIn.Controls.Add(this.pnlNoSupervision);
            this.pnlIn.Controls.Add(this.pnlEvaluateAlert);
            this.pnlIn.Controls.Add(this.pnlAlertToSupervise);
            this.pnlIn.Controls.Add(this.pnlIngressoNC);
            this.pnlIn.Controls.Add(this.pnlEWSensitivity);
            this.pnlIn.Controls.Add(this.pnlEW2Sensitivity);
            this.pnlIn.Controls.Add(this.pnlOutTitle);
            this.pnlIn.Controls.Add(this.pnlRepeatitionOutput);
            this.pnlIn.Controls.Add(this.pnlOutputGroups);
            this.pnlIn.Controls.Add(this.pnlOutputType);
            this.pnlIn.Controls.Add(this.pnlSigForStdby);
            this.pnlIn.Controls.Add(this.pnlSigForEW);
            this.pnlIn.Controls.Add(this.pnlSigForPreal);
            this.pnlIn.Controls.Add(this.pnlSigForAll);
            this.pnlIn.Controls.Add(this.pnlSounderTitle);
            this.pnlIn.Controls.Add(this.pnlSounderPlus);
            this.pnlIn.Controls.Add(this.pnlOutadvTitle);
            this.pnlIn.Controls.Add(this.pnlListActivation);
            this.pnlIn.Controls.Add(this.pnlOutDisableMode);
            this.pnlIn.Controls.Add(this.pnlDelay);
            this.pnlIn.Controls.Add(this.pnlTacitabile);
            this.pnlIn.Controls.Add(this.pnlOutputLatched);
            this.pnlIn.Controls.Add(this.pnlOutNoSupervision);
            this.pnlIn.Controls.Add(this.pnlInverted);
            this.pnlIn.Controls.Add(this.pnlOutIgnoreReset);
            this.pnlIn.Controls.Add(this.pnlLogOutActivation);
            this.pnlIn.Controls.Add(this.pnlEndurance);
            this.pnlIn.Controls.Add(this.pnlDimming);
            this.pnlIn.Controls.Add(this.panel1);
            this.pnlIn.Controls.Add(this.pnlAudioZone);
            this.pnlIn.ForeColor = Color.DimGray;
            this.pnlIn.Location = new Point(336, 3);
            this.pnlIn.Margin = new Padding(0);
            this.pnlIn.Name = "pnlIn";
            this.pnlIn.Size = new Size(341, 585);
            this.pnlIn.TabIndex = 210;
            // 
            // pnlInputTitle
            // 
            this.pnlInputTitle.Controls.Add(this.lblInput);
            this.pnlInputTitle.Controls.Add(this.pbInput);
            this.pnlInputTitle.Location = new Point(3, 3);
            this.pnlInputTitle.Name = "pnlInputTitle";
            this.pnlInputTitle.Size = new Size(318, 35);
            this.pnlInputTitle.TabIndex = 200;
            // 
            // lblInput
            // 
            this.lblInput.Anchor = AnchorStyles.Top;
            this.lblInput.AutoSize = true;
            this.lblInput.Cursor = Cursors.Hand;
            this.lblInput.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblInput.ForeColor = Color.YellowGreen;
            this.lblInput.Location = new Point(3, 7);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new Size(52, 18);
            this.lblInput.TabIndex = 14;
            this.lblInput.Tag = "0";
            this.lblInput.Text = "_Input";
            this.lblInput.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbInput
            // 
            this.pbInput.Image = global::PanelAnchise.Properties.Resources.splitter__settings_green;
            this.pbInput.Location = new Point(13, 7);
            this.pbInput.Margin = new Padding(3, 0, 3, 0);
            this.pbInput.Name = "pbInput";
            this.pbInput.Size = new Size(305, 20);
            this.pbInput.TabIndex = 195;
            this.pbInput.TabStop = false;
            // 
            // pnlInputGroups
            // 
            this.pnlInputGroups.BackColor = Color.Transparent;
            this.pnlInputGroups.Controls.Add(this.lblInputGroups);
            this.pnlInputGroups.Controls.Add(this.btnViewInG);
            this.pnlInputGroups.Controls.Add(this.btnGroupIn);
            this.pnlInputGroups.Controls.Add(this.txtInputGroups);
            this.pnlInputGroups.Location = new Point(3, 41);
            this.pnlInputGroups.Margin = new Padding(3, 0, 3, 0);
            this.pnlInputGroups.Name = "pnlInputGroups";
            this.pnlInputGroups.Size = new Size(318, 32);
            this.pnlInputGroups.TabIndex = 201;
            // 
            // btnViewInG
            // 
            this.btnViewInG.BackColor = Color.YellowGreen;
            this.btnViewInG.FlatAppearance.BorderSize = 0;
            this.btnViewInG.FlatStyle = FlatStyle.Flat;
            this.btnViewInG.ForeColor = Color.DimGray;
            this.btnViewInG.ImageIndex = 0;
            this.btnViewInG.ImageList = this.imageList1;
            this.btnViewInG.Location = new Point(175, 6);
            this.btnViewInG.Name = "btnViewInG";
            this.btnViewInG.Size = new Size(24, 24);
            this.btnViewInG.TabIndex = 163;
            this.btnViewInG.Tag = "2";
            this.btnViewInG.UseVisualStyleBackColor = false;
            this.btnViewInG.Visible = false;
            this.btnViewInG.Click += new EventHandler(this.btnViewInG_Click);
            // 
            // btnGroupIn
            // 
            this.btnGroupIn.BackColor = Color.YellowGreen;
            this.btnGroupIn.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupIn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnGroupIn.FlatAppearance.BorderSize = 0;
            this.btnGroupIn.FlatStyle = FlatStyle.Flat;
            this.btnGroupIn.ForeColor = Color.Crimson;
            this.btnGroupIn.Location = new Point(292, 8);
            this.btnGroupIn.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupIn.Name = "btnGroupIn";
            this.btnGroupIn.Size = new Size(20, 20);
            this.btnGroupIn.TabIndex = 93;
            this.btnGroupIn.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupIn.UseVisualStyleBackColor = false;
            this.btnGroupIn.Click += new EventHandler(this.btnGroupIn_Click);
            // 
            // pnlMode
            // 
            this.pnlMode.BackColor = Color.Transparent;
            this.pnlMode.Controls.Add(this.lblMode);
            this.pnlMode.Controls.Add(this.cmbMode);
            this.pnlMode.Location = new Point(3, 73);
            this.pnlMode.Margin = new Padding(3, 0, 3, 0);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new Size(318, 32);
            this.pnlMode.TabIndex = 202;
            // 
            // pnlPreactiveMode
            // 
            this.pnlPreactiveMode.BackColor = Color.Transparent;
            this.pnlPreactiveMode.Controls.Add(this.lblPreactiveMode);
            this.pnlPreactiveMode.Controls.Add(this.cmbPreactiveMode);
            this.pnlPreactiveMode.Location = new Point(3, 105);
            this.pnlPreactiveMode.Margin = new Padding(3, 0, 3, 0);
            this.pnlPreactiveMode.Name = "pnlPreactiveMode";
            this.pnlPreactiveMode.Size = new Size(318, 32);
            this.pnlPreactiveMode.TabIndex = 203;
            this.pnlPreactiveMode.Visible = false;
            // 
            // pnlOnActionID
            // 
            this.pnlOnActionID.BackColor = Color.Transparent;
            this.pnlOnActionID.Controls.Add(this.lblOnActionID);
            this.pnlOnActionID.Controls.Add(this.cmbOnActionID);
            this.pnlOnActionID.Controls.Add(this.btnOnActionID);
            this.pnlOnActionID.Location = new Point(3, 137);
            this.pnlOnActionID.Margin = new Padding(3, 0, 3, 0);
            this.pnlOnActionID.Name = "pnlOnActionID";
            this.pnlOnActionID.Size = new Size(318, 32);
            this.pnlOnActionID.TabIndex = 204;
            this.pnlOnActionID.Visible = false;
            // 
            // btnOnActionID
            // 
            this.btnOnActionID.BackColor = Color.YellowGreen;
            this.btnOnActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnOnActionID.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOnActionID.FlatAppearance.BorderSize = 0;
            this.btnOnActionID.FlatStyle = FlatStyle.Flat;
            this.btnOnActionID.ForeColor = Color.White;
            this.btnOnActionID.Location = new Point(292, 4);
            this.btnOnActionID.Margin = new Padding(3, 4, 3, 4);
            this.btnOnActionID.Name = "btnOnActionID";
            this.btnOnActionID.Size = new Size(24, 24);
            this.btnOnActionID.TabIndex = 94;
            this.btnOnActionID.TextAlign = ContentAlignment.BottomCenter;
            this.btnOnActionID.UseVisualStyleBackColor = false;
            this.btnOnActionID.Click += new EventHandler(this.btnActionID_Click);
            // 
            // pnlOffActionID
            // 
            this.pnlOffActionID.BackColor = Color.Transparent;
            this.pnlOffActionID.Controls.Add(this.lblOffActionID);
            this.pnlOffActionID.Controls.Add(this.cmbOffActionID);
            this.pnlOffActionID.Controls.Add(this.btnOffActionID);
            this.pnlOffActionID.Location = new Point(3, 169);
            this.pnlOffActionID.Margin = new Padding(3, 0, 3, 0);
            this.pnlOffActionID.Name = "pnlOffActionID";
            this.pnlOffActionID.Size = new Size(318, 32);
            this.pnlOffActionID.TabIndex = 205;
            // 
            // btnOffActionID
            // 
            this.btnOffActionID.BackColor = Color.YellowGreen;
            this.btnOffActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnOffActionID.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOffActionID.FlatAppearance.BorderSize = 0;
            this.btnOffActionID.FlatStyle = FlatStyle.Flat;
            this.btnOffActionID.ForeColor = Color.White;
            this.btnOffActionID.Location = new Point(292, 4);
            this.btnOffActionID.Margin = new Padding(3, 4, 3, 4);
            this.btnOffActionID.Name = "btnOffActionID";
            this.btnOffActionID.Size = new Size(24, 24);
            this.btnOffActionID.TabIndex = 97;
            this.btnOffActionID.TextAlign = ContentAlignment.BottomCenter;
            this.btnOffActionID.UseVisualStyleBackColor = false;
            this.btnOffActionID.Click += new EventHandler(this.btnOffActionID_Click);
            // 
            // pnlFilterTitle
            // 
            this.pnlFilterTitle.Controls.Add(this.lblFilter);
            this.pnlFilterTitle.Controls.Add(this.btnFilterView);
            this.pnlFilterTitle.Controls.Add(this.pbFilter);
            this.pnlFilterTitle.Location = new Point(3, 204);
            this.pnlFilterTitle.Name = "pnlFilterTitle";
            this.pnlFilterTitle.Size = new Size(318, 35);
            this.pnlFilterTitle.TabIndex = 210;
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = AnchorStyles.Top;
            this.lblFilter.AutoSize = true;
            this.lblFilter.Cursor = Cursors.Hand;
            this.lblFilter.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblFilter.ForeColor = Color.YellowGreen;
            this.lblFilter.Location = new Point(61, 8);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new Size(53, 18);
            this.lblFilter.TabIndex = 14;
            this.lblFilter.Tag = "0";
            this.lblFilter.Text = "_Filter";
            this.lblFilter.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnFilterView
            // 
            this.btnFilterView.BackColor = Color.Transparent;
            this.btnFilterView.BackgroundImage = ((Image)(resources.GetObject("btnFilterView.BackgroundImage")));
            this.btnFilterView.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnFilterView.Cursor = Cursors.Hand;
            this.btnFilterView.FlatAppearance.BorderSize = 0;
            this.btnFilterView.FlatStyle = FlatStyle.Flat;
            this.btnFilterView.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnFilterView.ForeColor = Color.White;
            this.btnFilterView.ImageIndex = 4;
            this.btnFilterView.Location = new Point(25, 7);
            this.btnFilterView.Margin = new Padding(0);
            this.btnFilterView.Name = "btnFilterView";
            this.btnFilterView.Size = new Size(20, 20);
            this.btnFilterView.TabIndex = 194;
            this.btnFilterView.Tag = "_filter";
            this.btnFilterView.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnFilterView.UseVisualStyleBackColor = false;
            this.btnFilterView.Click += new EventHandler(this.btnAdvancedView1_Click);
            // 
            // pbFilter
            // 
            this.pbFilter.Image = ((Image)(resources.GetObject("pbFilter.Image")));
            this.pbFilter.Location = new Point(27, 7);
            this.pbFilter.Margin = new Padding(3, 0, 3, 0);
            this.pbFilter.Name = "pbFilter";
            this.pbFilter.Size = new Size(291, 20);
            this.pbFilter.TabIndex = 195;
            this.pbFilter.TabStop = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = Color.Transparent;
            this.pnlFilter.Controls.Add(this.lblVericationOffTime);
            this.pnlFilter.Controls.Add(this.lblVericationChekTime);
            this.pnlFilter.Controls.Add(this.nudVericationOffTime);
            this.pnlFilter.Controls.Add(this.ckbUseVerify);
            this.pnlFilter.Controls.Add(this.nudVericationChekTime);
            this.pnlFilter.Controls.Add(this.lblFilterTime);
            this.pnlFilter.Controls.Add(this.ckbPostResetFiltered);
            this.pnlFilter.Controls.Add(this.nudFilterTime);
            this.pnlFilter.Controls.Add(this.lblUseVerify);
            this.pnlFilter.Controls.Add(this.ckbNoFiltro);
            this.pnlFilter.Controls.Add(this.ckbFiltered);
            this.pnlFilter.Controls.Add(this.lblPostResetFiltered);
            this.pnlFilter.Controls.Add(this.lblFiltered);
            this.pnlFilter.Controls.Add(this.lblNoFiltro);
            this.pnlFilter.Location = new Point(3, 242);
            this.pnlFilter.Margin = new Padding(3, 0, 3, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(318, 184);
            this.pnlFilter.TabIndex = 211;
            this.pnlFilter.Visible = false;
            // 
            // pnlSensTitle
            // 
            this.pnlSensTitle.Controls.Add(this.lblSens);
            this.pnlSensTitle.Controls.Add(this.btnSensView);
            this.pnlSensTitle.Controls.Add(this.pbSens);
            this.pnlSensTitle.Location = new Point(3, 429);
            this.pnlSensTitle.Name = "pnlSensTitle";
            this.pnlSensTitle.Size = new Size(318, 35);
            this.pnlSensTitle.TabIndex = 220;
            // 
            // lblSens
            // 
            this.lblSens.Anchor = AnchorStyles.Top;
            this.lblSens.AutoSize = true;
            this.lblSens.Cursor = Cursors.Hand;
            this.lblSens.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblSens.ForeColor = Color.YellowGreen;
            this.lblSens.Location = new Point(61, 8);
            this.lblSens.Name = "lblSens";
            this.lblSens.Size = new Size(90, 18);
            this.lblSens.TabIndex = 14;
            this.lblSens.Tag = "0";
            this.lblSens.Text = "_Sensibilità";
            this.lblSens.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSensView
            // 
            this.btnSensView.BackColor = Color.Transparent;
            this.btnSensView.BackgroundImage = ((Image)(resources.GetObject("btnSensView.BackgroundImage")));
            this.btnSensView.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSensView.Cursor = Cursors.Hand;
            this.btnSensView.FlatAppearance.BorderSize = 0;
            this.btnSensView.FlatStyle = FlatStyle.Flat;
            this.btnSensView.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSensView.ForeColor = Color.White;
            this.btnSensView.ImageIndex = 4;
            this.btnSensView.Location = new Point(25, 7);
            this.btnSensView.Margin = new Padding(0);
            this.btnSensView.Name = "btnSensView";
            this.btnSensView.Size = new Size(20, 20);
            this.btnSensView.TabIndex = 194;
            this.btnSensView.Tag = "_sens";
            this.btnSensView.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSensView.UseVisualStyleBackColor = false;
            this.btnSensView.Click += new EventHandler(this.btnAdvancedView1_Click);
            // 
            // pbSens
            // 
            this.pbSens.Image = ((Image)(resources.GetObject("pbSens.Image")));
            this.pbSens.Location = new Point(27, 7);
            this.pbSens.Margin = new Padding(3, 0, 3, 0);
            this.pbSens.Name = "pbSens";
            this.pbSens.Size = new Size(291, 20);
            this.pbSens.TabIndex = 195;
            this.pbSens.TabStop = false;
            // 
            // pnlMoreInfo
            // 
            this.pnlMoreInfo.BackColor = Color.Transparent;
            this.pnlMoreInfo.Controls.Add(this.cmbMoreInfo);
            this.pnlMoreInfo.Controls.Add(this.lblMoreInfo);
            this.pnlMoreInfo.Location = new Point(3, 467);
            this.pnlMoreInfo.Margin = new Padding(3, 0, 3, 0);
            this.pnlMoreInfo.Name = "pnlMoreInfo";
            this.pnlMoreInfo.Size = new Size(318, 32);
            this.pnlMoreInfo.TabIndex = 221;
            this.pnlMoreInfo.Visible = false;
            // 
            // pnlFollow
            // 
            this.pnlFollow.Controls.Add(this.pictureBox4);
            this.pnlFollow.Controls.Add(this.cmbTimerIdx);
            this.pnlFollow.Controls.Add(this.ckbFollowTimer);
            this.pnlFollow.Controls.Add(this.lblFollowTimer);
            this.pnlFollow.Controls.Add(this.ckbFollowGuarded);
            this.pnlFollow.Controls.Add(this.lblFollowGuarded);
            this.pnlFollow.Controls.Add(this.pnlFollowSplitter);
            this.pnlFollow.Location = new Point(3, 614);
            this.pnlFollow.Name = "pnlFollow";
            this.pnlFollow.Size = new Size(318, 96);
            this.pnlFollow.TabIndex = 223;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new Point(28, 0);
            this.pictureBox4.Margin = new Padding(30, 0, 3, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(290, 20);
            this.pictureBox4.TabIndex = 224;
            this.pictureBox4.TabStop = false;
            // 
            // pnlFollowSplitter
            // 
            this.pnlFollowSplitter.Image = ((Image)(resources.GetObject("pnlFollowSplitter.Image")));
            this.pnlFollowSplitter.Location = new Point(28, 73);
            this.pnlFollowSplitter.Margin = new Padding(30, 0, 3, 0);
            this.pnlFollowSplitter.Name = "pnlFollowSplitter";
            this.pnlFollowSplitter.Size = new Size(290, 20);
            this.pnlFollowSplitter.TabIndex = 223;
            this.pnlFollowSplitter.TabStop = false;
            // 
            // pnlSens2
            // 
            this.pnlSens2.Controls.Add(this.lblSmokeSens2);
            this.pnlSens2.Controls.Add(this.cmbModeSens2);
            this.pnlSens2.Controls.Add(this.cmbHeatSens2);
            this.pnlSens2.Controls.Add(this.cmbSmokeSens2);
            this.pnlSens2.Controls.Add(this.lblModeSens2);
            this.pnlSens2.Controls.Add(this.lblHeatSens2);
            this.pnlSens2.Location = new Point(3, 716);
            this.pnlSens2.Name = "pnlSens2";
            this.pnlSens2.Size = new Size(318, 106);
            this.pnlSens2.TabIndex = 224;
            // 
            // pnlOptTitle
            // 
            this.pnlOptTitle.Controls.Add(this.lblOpt);
            this.pnlOptTitle.Controls.Add(this.btnOptView);
            this.pnlOptTitle.Controls.Add(this.pbSuper);
            this.pnlOptTitle.Location = new Point(3, 828);
            this.pnlOptTitle.Name = "pnlOptTitle";
            this.pnlOptTitle.Size = new Size(318, 35);
            this.pnlOptTitle.TabIndex = 230;
            // 
            // lblOpt
            // 
            this.lblOpt.Anchor = AnchorStyles.Top;
            this.lblOpt.AutoSize = true;
            this.lblOpt.Cursor = Cursors.Hand;
            this.lblOpt.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblOpt.ForeColor = Color.YellowGreen;
            this.lblOpt.Location = new Point(61, 8);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new Size(71, 18);
            this.lblOpt.TabIndex = 14;
            this.lblOpt.Tag = "0";
            this.lblOpt.Text = "_Opzioni";
            this.lblOpt.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOptView
            // 
            this.btnOptView.BackColor = Color.Transparent;
            this.btnOptView.BackgroundImage = ((Image)(resources.GetObject("btnOptView.BackgroundImage")));
            this.btnOptView.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnOptView.Cursor = Cursors.Hand;
            this.btnOptView.FlatAppearance.BorderSize = 0;
            this.btnOptView.FlatStyle = FlatStyle.Flat;
            this.btnOptView.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOptView.ForeColor = Color.White;
            this.btnOptView.ImageIndex = 4;
            this.btnOptView.Location = new Point(25, 7);
            this.btnOptView.Margin = new Padding(0);
            this.btnOptView.Name = "btnOptView";
            this.btnOptView.Size = new Size(20, 20);
            this.btnOptView.TabIndex = 194;
            this.btnOptView.Tag = "_opt";
            this.btnOptView.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOptView.UseVisualStyleBackColor = false;
            this.btnOptView.Click += new EventHandler(this.btnAdvancedView1_Click);
            // 
            // pbSuper
            // 
            this.pbSuper.Image = ((Image)(resources.GetObject("pbSuper.Image")));
            this.pbSuper.Location = new Point(27, 7);
            this.pbSuper.Margin = new Padding(3, 0, 3, 0);
            this.pbSuper.Name = "pbSuper";
            this.pbSuper.Size = new Size(291, 20);
            this.pbSuper.TabIndex = 195;
            this.pbSuper.TabStop = false;
            // 
            // pnlUnlatching
            // 
            this.pnlUnlatching.BackColor = Color.Transparent;
            this.pnlUnlatching.Controls.Add(this.lblUnlatching);
            this.pnlUnlatching.Controls.Add(this.ckbUnlatching);
            this.pnlUnlatching.Location = new Point(3, 866);
            this.pnlUnlatching.Margin = new Padding(3, 0, 3, 0);
            this.pnlUnlatching.Name = "pnlUnlatching";
            this.pnlUnlatching.Size = new Size(318, 32);
            this.pnlUnlatching.TabIndex = 231;
            this.pnlUnlatching.Visible = false;
            // 
            // pnlNoSupervision
            // 
            this.pnlNoSupervision.BackColor = Color.Transparent;
            this.pnlNoSupervision.Controls.Add(this.lblNoSupervision);
            this.pnlNoSupervision.Controls.Add(this.ckbNoSupervision);
            this.pnlNoSupervision.Location = new Point(3, 898);
            this.pnlNoSupervision.Margin = new Padding(3, 0, 3, 0);
            this.pnlNoSupervision.Name = "pnlNoSupervision";
            this.pnlNoSupervision.Size = new Size(318, 32);
            this.pnlNoSupervision.TabIndex = 232;
            this.pnlNoSupervision.Visible = false;
            // 
            // pnlEvaluateAlert
            // 
            this.pnlEvaluateAlert.BackColor = Color.Transparent;
            this.pnlEvaluateAlert.Controls.Add(this.ckbEvaluateAlert);
            this.pnlEvaluateAlert.Controls.Add(this.lblEvaluateAlert);
            this.pnlEvaluateAlert.Location = new Point(3, 930);
            this.pnlEvaluateAlert.Margin = new Padding(3, 0, 3, 0);
            this.pnlEvaluateAlert.Name = "pnlEvaluateAlert";
            this.pnlEvaluateAlert.Size = new Size(318, 32);
            this.pnlEvaluateAlert.TabIndex = 234;
            this.pnlEvaluateAlert.Visible = false;
            // 
            // pnlAlertToSupervise
            // 
            this.pnlAlertToSupervise.BackColor = Color.Transparent;
            this.pnlAlertToSupervise.Controls.Add(this.ckbAlertToSupervise);
            this.pnlAlertToSupervise.Controls.Add(this.lblAlertToSupervise);
            this.pnlAlertToSupervise.Location = new Point(3, 962);
            this.pnlAlertToSupervise.Margin = new Padding(3, 0, 3, 0);
            this.pnlAlertToSupervise.Name = "pnlAlertToSupervise";
            this.pnlAlertToSupervise.Size = new Size(318, 32);
            this.pnlAlertToSupervise.TabIndex = 272;
            this.pnlAlertToSupervise.Visible = false;
            // 
            // ckbAlertToSupervise
            // 
            this.ckbAlertToSupervise.BackColor = Color.White;
            this.ckbAlertToSupervise.Location = new Point(27, 7);
            this.ckbAlertToSupervise.Name = "ckbAlertToSupervise";
            this.ckbAlertToSupervise.Size = new Size(53, 16);
            this.ckbAlertToSupervise.Style = MetroColorStyle.Lime;
            this.ckbAlertToSupervise.TabIndex = 40;
            this.ckbAlertToSupervise.Text = "Off";
            this.ckbAlertToSupervise.UseCustomBackColor = true;
            this.ckbAlertToSupervise.UseSelectable = true;
            this.ckbAlertToSupervise.CheckedChanged += new EventHandler(this.ckbEvaluateAlert_CheckedChanged);
            // 
            // lblAlertToSupervise
            // 
            this.lblAlertToSupervise.Font = new Font("Arial", 9F);
            this.lblAlertToSupervise.ForeColor = Color.DimGray;
            this.lblAlertToSupervise.Location = new Point(86, 1);
            this.lblAlertToSupervise.Name = "lblAlertToSupervise";
            this.lblAlertToSupervise.Size = new Size(219, 30);
            this.lblAlertToSupervise.TabIndex = 64;
            this.lblAlertToSupervise.Text = "_AlertToSupervise";
            this.lblAlertToSupervise.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlIngressoNC
            // 
            this.pnlIngressoNC.BackColor = Color.Transparent;
            this.pnlIngressoNC.Controls.Add(this.ckbIngressoNC);
            this.pnlIngressoNC.Controls.Add(this.lblIngressoNC);
            this.pnlIngressoNC.Location = new Point(3, 994);
            this.pnlIngressoNC.Margin = new Padding(3, 0, 3, 0);
            this.pnlIngressoNC.Name = "pnlIngressoNC";
            this.pnlIngressoNC.Size = new Size(318, 32);
            this.pnlIngressoNC.TabIndex = 273;
            this.pnlIngressoNC.Visible = false;
            // 
            // ckbIngressoNC
            // 
            this.ckbIngressoNC.BackColor = Color.White;
            this.ckbIngressoNC.Location = new Point(27, 7);
            this.ckbIngressoNC.Name = "ckbIngressoNC";
            this.ckbIngressoNC.Size = new Size(53, 16);
            this.ckbIngressoNC.Style = MetroColorStyle.Lime;
            this.ckbIngressoNC.TabIndex = 40;
            this.ckbIngressoNC.Text = "Off";
            this.ckbIngressoNC.UseCustomBackColor = true;
            this.ckbIngressoNC.UseSelectable = true;
            // 
            // lblIngressoNC
            // 
            this.lblIngressoNC.Font = new Font("Arial", 9F);
            this.lblIngressoNC.ForeColor = Color.DimGray;
            this.lblIngressoNC.Location = new Point(86, 1);
            this.lblIngressoNC.Name = "lblIngressoNC";
            this.lblIngressoNC.Size = new Size(219, 30);
            this.lblIngressoNC.TabIndex = 64;
            this.lblIngressoNC.Text = "_Ingresso N.C.";
            this.lblIngressoNC.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlEWSensitivity
            // 
            this.pnlEWSensitivity.BackColor = Color.Transparent;
            this.pnlEWSensitivity.Controls.Add(this.lblEWSensitivity);
            this.pnlEWSensitivity.Controls.Add(this.nudEWSensitivity);
            this.pnlEWSensitivity.Controls.Add(this.lblUmEw1);
            this.pnlEWSensitivity.Location = new Point(3, 1026);
            this.pnlEWSensitivity.Margin = new Padding(3, 0, 3, 0);
            this.pnlEWSensitivity.Name = "pnlEWSensitivity";
            this.pnlEWSensitivity.Size = new Size(318, 32);
            this.pnlEWSensitivity.TabIndex = 235;
            this.pnlEWSensitivity.Visible = false;
            // 
            // pnlEW2Sensitivity
            // 
            this.pnlEW2Sensitivity.BackColor = Color.Transparent;
            this.pnlEW2Sensitivity.Controls.Add(this.nudEW2Sensitivity);
            this.pnlEW2Sensitivity.Controls.Add(this.lblEW2Sensitivity);
            this.pnlEW2Sensitivity.Controls.Add(this.lblUmEw2);
            this.pnlEW2Sensitivity.Location = new Point(3, 1058);
            this.pnlEW2Sensitivity.Margin = new Padding(3, 0, 3, 0);
            this.pnlEW2Sensitivity.Name = "pnlEW2Sensitivity";
            this.pnlEW2Sensitivity.Size = new Size(318, 32);
            this.pnlEW2Sensitivity.TabIndex = 236;
            this.pnlEW2Sensitivity.Visible = false;
            // 
            // pnlOutTitle
            // 
            this.pnlOutTitle.Controls.Add(this.lblOutput);
            this.pnlOutTitle.Controls.Add(this.pictureBox1);
            this.pnlOutTitle.Location = new Point(3, 1093);
            this.pnlOutTitle.Name = "pnlOutTitle";
            this.pnlOutTitle.Size = new Size(318, 35);
            this.pnlOutTitle.TabIndex = 240;
            // 
            // lblOutput
            // 
            this.lblOutput.Anchor = AnchorStyles.Top;
            this.lblOutput.AutoSize = true;
            this.lblOutput.Cursor = Cursors.Hand;
            this.lblOutput.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblOutput.ForeColor = Color.Crimson;
            this.lblOutput.Location = new Point(4, 7);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new Size(62, 18);
            this.lblOutput.TabIndex = 14;
            this.lblOutput.Tag = "0";
            this.lblOutput.Text = "_output";
            this.lblOutput.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox1.Location = new Point(6, 7);
            this.pictureBox1.Margin = new Padding(3, 0, 3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(312, 20);
            this.pictureBox1.TabIndex = 195;
            this.pictureBox1.TabStop = false;
            // 
            // pnlRepeatitionOutput
            // 
            this.pnlRepeatitionOutput.BackColor = Color.Transparent;
            this.pnlRepeatitionOutput.Controls.Add(this.lblRepeatitionOutput);
            this.pnlRepeatitionOutput.Controls.Add(this.ckbRepeatitionOutput);
            this.pnlRepeatitionOutput.Location = new Point(3, 1131);
            this.pnlRepeatitionOutput.Margin = new Padding(3, 0, 3, 0);
            this.pnlRepeatitionOutput.Name = "pnlRepeatitionOutput";
            this.pnlRepeatitionOutput.Size = new Size(318, 32);
            this.pnlRepeatitionOutput.TabIndex = 241;
            // 
            // pnlOutputGroups
            // 
            this.pnlOutputGroups.BackColor = Color.Transparent;
            this.pnlOutputGroups.Controls.Add(this.btnGroupOut);
            this.pnlOutputGroups.Controls.Add(this.txtOutputGroups);
            this.pnlOutputGroups.Controls.Add(this.btnViewOutG);
            this.pnlOutputGroups.Controls.Add(this.lblOutputGroups);
            this.pnlOutputGroups.Location = new Point(3, 1163);
            this.pnlOutputGroups.Margin = new Padding(3, 0, 3, 0);
            this.pnlOutputGroups.Name = "pnlOutputGroups";
            this.pnlOutputGroups.Size = new Size(318, 32);
            this.pnlOutputGroups.TabIndex = 242;
            // 
            // btnGroupOut
            // 
            this.btnGroupOut.BackColor = Color.Crimson;
            this.btnGroupOut.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnGroupOut.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnGroupOut.FlatAppearance.BorderSize = 0;
            this.btnGroupOut.FlatStyle = FlatStyle.Flat;
            this.btnGroupOut.ForeColor = Color.White;
            this.btnGroupOut.Location = new Point(292, 5);
            this.btnGroupOut.Margin = new Padding(3, 4, 3, 4);
            this.btnGroupOut.Name = "btnGroupOut";
            this.btnGroupOut.Size = new Size(20, 20);
            this.btnGroupOut.TabIndex = 102;
            this.btnGroupOut.TextAlign = ContentAlignment.BottomCenter;
            this.btnGroupOut.UseVisualStyleBackColor = false;
            this.btnGroupOut.Click += new EventHandler(this.metroButton1_Click);
            // 
            // btnViewOutG
            // 
            this.btnViewOutG.BackColor = Color.Crimson;
            this.btnViewOutG.FlatAppearance.BorderSize = 0;
            this.btnViewOutG.FlatStyle = FlatStyle.Flat;
            this.btnViewOutG.ForeColor = Color.White;
            this.btnViewOutG.ImageIndex = 0;
            this.btnViewOutG.ImageList = this.imageList1;
            this.btnViewOutG.Location = new Point(180, 3);
            this.btnViewOutG.Name = "btnViewOutG";
            this.btnViewOutG.Size = new Size(24, 24);
            this.btnViewOutG.TabIndex = 162;
            this.btnViewOutG.Tag = "2";
            this.btnViewOutG.UseVisualStyleBackColor = false;
            this.btnViewOutG.Visible = false;
            this.btnViewOutG.Click += new EventHandler(this.btnViewOutG_Click);
            // 
            // pnlOutputType
            // 
            this.pnlOutputType.BackColor = Color.Transparent;
            this.pnlOutputType.Controls.Add(this.lblOutputType);
            this.pnlOutputType.Controls.Add(this.cmbOutputType);
            this.pnlOutputType.Location = new Point(3, 1195);
            this.pnlOutputType.Margin = new Padding(3, 0, 3, 0);
            this.pnlOutputType.Name = "pnlOutputType";
            this.pnlOutputType.Size = new Size(318, 32);
            this.pnlOutputType.TabIndex = 243;
            // 
            // pnlSigForStdby
            // 
            this.pnlSigForStdby.BackColor = Color.Transparent;
            this.pnlSigForStdby.Controls.Add(this.cmbSigForStdby);
            this.pnlSigForStdby.Controls.Add(this.lblPlusLatching);
            this.pnlSigForStdby.Controls.Add(this.lblSigForStdby);
            this.pnlSigForStdby.Location = new Point(3, 1227);
            this.pnlSigForStdby.Margin = new Padding(3, 0, 3, 0);
            this.pnlSigForStdby.Name = "pnlSigForStdby";
            this.pnlSigForStdby.Size = new Size(318, 32);
            this.pnlSigForStdby.TabIndex = 244;
            // 
            // pnlSigForEW
            // 
            this.pnlSigForEW.BackColor = Color.Transparent;
            this.pnlSigForEW.Controls.Add(this.cmbSigForEW);
            this.pnlSigForEW.Controls.Add(this.ckbEW);
            this.pnlSigForEW.Controls.Add(this.lblSigForEW);
            this.pnlSigForEW.Location = new Point(3, 1259);
            this.pnlSigForEW.Margin = new Padding(3, 0, 3, 0);
            this.pnlSigForEW.Name = "pnlSigForEW";
            this.pnlSigForEW.Size = new Size(318, 32);
            this.pnlSigForEW.TabIndex = 245;
            // 
            // pnlSigForPreal
            // 
            this.pnlSigForPreal.BackColor = Color.Transparent;
            this.pnlSigForPreal.Controls.Add(this.ckbPreA);
            this.pnlSigForPreal.Controls.Add(this.cmbSigForPreal);
            this.pnlSigForPreal.Controls.Add(this.lblSigForPreal);
            this.pnlSigForPreal.Location = new Point(3, 1291);
            this.pnlSigForPreal.Margin = new Padding(3, 0, 3, 0);
            this.pnlSigForPreal.Name = "pnlSigForPreal";
            this.pnlSigForPreal.Size = new Size(318, 32);
            this.pnlSigForPreal.TabIndex = 246;
            // 
            // pnlSigForAll
            // 
            this.pnlSigForAll.BackColor = Color.Transparent;
            this.pnlSigForAll.Controls.Add(this.ckbA);
            this.pnlSigForAll.Controls.Add(this.lblSigForAll);
            this.pnlSigForAll.Controls.Add(this.cmbSigForAll);
            this.pnlSigForAll.Location = new Point(3, 1323);
            this.pnlSigForAll.Margin = new Padding(3, 0, 3, 0);
            this.pnlSigForAll.Name = "pnlSigForAll";
            this.pnlSigForAll.Size = new Size(318, 32);
            this.pnlSigForAll.TabIndex = 247;
            // 
            // pnlSounderTitle
            // 
            this.pnlSounderTitle.Controls.Add(this.lblSounder);
            this.pnlSounderTitle.Controls.Add(this.btnSounder);
            this.pnlSounderTitle.Controls.Add(this.pictureBox3);
            this.pnlSounderTitle.Location = new Point(3, 1358);
            this.pnlSounderTitle.Name = "pnlSounderTitle";
            this.pnlSounderTitle.Size = new Size(318, 35);
            this.pnlSounderTitle.TabIndex = 250;
            // 
            // lblSounder
            // 
            this.lblSounder.Anchor = AnchorStyles.Top;
            this.lblSounder.AutoSize = true;
            this.lblSounder.Cursor = Cursors.Hand;
            this.lblSounder.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblSounder.ForeColor = Color.Crimson;
            this.lblSounder.Location = new Point(61, 8);
            this.lblSounder.Name = "lblSounder";
            this.lblSounder.Size = new Size(77, 18);
            this.lblSounder.TabIndex = 14;
            this.lblSounder.Tag = "0";
            this.lblSounder.Text = "_Sounder";
            this.lblSounder.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSounder
            // 
            this.btnSounder.BackColor = Color.Transparent;
            this.btnSounder.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnSounder.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSounder.Cursor = Cursors.Hand;
            this.btnSounder.FlatAppearance.BorderSize = 0;
            this.btnSounder.FlatStyle = FlatStyle.Flat;
            this.btnSounder.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSounder.ForeColor = Color.White;
            this.btnSounder.ImageIndex = 4;
            this.btnSounder.Location = new Point(25, 7);
            this.btnSounder.Margin = new Padding(0);
            this.btnSounder.Name = "btnSounder";
            this.btnSounder.Size = new Size(20, 20);
            this.btnSounder.TabIndex = 194;
            this.btnSounder.Tag = "_sounder";
            this.btnSounder.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSounder.UseVisualStyleBackColor = false;
            this.btnSounder.Click += new EventHandler(this.btnAdvancedView1_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox3.Location = new Point(27, 7);
            this.pictureBox3.Margin = new Padding(3, 0, 3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(291, 20);
            this.pictureBox3.TabIndex = 195;
            this.pictureBox3.TabStop = false;
            // 
            // pnlOutadvTitle
            // 
            this.pnlOutadvTitle.Controls.Add(this.lblOutadv);
            this.pnlOutadvTitle.Controls.Add(this.btnOutadv);
            this.pnlOutadvTitle.Controls.Add(this.pictureBox2);
            this.pnlOutadvTitle.Location = new Point(3, 1534);
            this.pnlOutadvTitle.Name = "pnlOutadvTitle";
            this.pnlOutadvTitle.Size = new Size(318, 35);
            this.pnlOutadvTitle.TabIndex = 260;
            // 
            // lblOutadv
            // 
            this.lblOutadv.Anchor = AnchorStyles.Top;
            this.lblOutadv.AutoSize = true;
            this.lblOutadv.Cursor = Cursors.Hand;
            this.lblOutadv.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblOutadv.ForeColor = Color.Crimson;
            this.lblOutadv.Location = new Point(61, 8);
            this.lblOutadv.Name = "lblOutadv";
            this.lblOutadv.Size = new Size(71, 18);
            this.lblOutadv.TabIndex = 14;
            this.lblOutadv.Tag = "0";
            this.lblOutadv.Text = "_Opzioni";
            this.lblOutadv.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOutadv
            // 
            this.btnOutadv.BackColor = Color.Transparent;
            this.btnOutadv.BackgroundImage = global::PanelAnchise.Properties.Resources.splitter__settings_closed;
            this.btnOutadv.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnOutadv.Cursor = Cursors.Hand;
            this.btnOutadv.FlatAppearance.BorderSize = 0;
            this.btnOutadv.FlatStyle = FlatStyle.Flat;
            this.btnOutadv.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOutadv.ForeColor = Color.White;
            this.btnOutadv.ImageIndex = 4;
            this.btnOutadv.Location = new Point(25, 7);
            this.btnOutadv.Margin = new Padding(0);
            this.btnOutadv.Name = "btnOutadv";
            this.btnOutadv.Size = new Size(20, 20);
            this.btnOutadv.TabIndex = 194;
            this.btnOutadv.Tag = "_outadv";
            this.btnOutadv.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnOutadv.UseVisualStyleBackColor = false;
            this.btnOutadv.Click += new EventHandler(this.btnAdvancedView1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.splitter__settings;
            this.pictureBox2.Location = new Point(27, 7);
            this.pictureBox2.Margin = new Padding(3, 0, 3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(291, 20);
            this.pictureBox2.TabIndex = 195;
            this.pictureBox2.TabStop = false;
            // 
            // pnlListActivation
            // 
            this.pnlListActivation.BackColor = Color.Transparent;
            this.pnlListActivation.Controls.Add(this.btnListActivation);
            this.pnlListActivation.Controls.Add(this.lblListActivation);
            this.pnlListActivation.Location = new Point(3, 1572);
            this.pnlListActivation.Margin = new Padding(3, 0, 3, 0);
            this.pnlListActivation.Name = "pnlListActivation";
            this.pnlListActivation.Size = new Size(318, 32);
            this.pnlListActivation.TabIndex = 261;
            this.pnlListActivation.Visible = false;
            // 
            // btnListActivation
            // 
            this.btnListActivation.BackColor = Color.Crimson;
            this.btnListActivation.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnListActivation.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnListActivation.FlatAppearance.BorderSize = 0;
            this.btnListActivation.FlatStyle = FlatStyle.Flat;
            this.btnListActivation.ForeColor = Color.White;
            this.btnListActivation.Location = new Point(175, 4);
            this.btnListActivation.Margin = new Padding(3, 4, 3, 4);
            this.btnListActivation.Name = "btnListActivation";
            this.btnListActivation.Size = new Size(24, 24);
            this.btnListActivation.TabIndex = 165;
            this.btnListActivation.TextAlign = ContentAlignment.BottomCenter;
            this.btnListActivation.UseVisualStyleBackColor = false;
            this.btnListActivation.Click += new EventHandler(this.btnListActivation_Click);
            // 
            // pnlOutDisableMode
            // 
            this.pnlOutDisableMode.BackColor = Color.Transparent;
            this.pnlOutDisableMode.Controls.Add(this.cmbOutDisableMode);
            this.pnlOutDisableMode.Controls.Add(this.lblOutDisableMode);
            this.pnlOutDisableMode.Location = new Point(3, 1604);
            this.pnlOutDisableMode.Margin = new Padding(3, 0, 3, 0);
            this.pnlOutDisableMode.Name = "pnlOutDisableMode";
            this.pnlOutDisableMode.Size = new Size(318, 32);
            this.pnlOutDisableMode.TabIndex = 262;
            this.pnlOutDisableMode.Visible = false;
            // 
            // pnlDelay
            // 
            this.pnlDelay.BackColor = Color.Transparent;
            this.pnlDelay.Controls.Add(this.lblDelay);
            this.pnlDelay.Controls.Add(this.nudDelay);
            this.pnlDelay.Location = new Point(3, 1636);
            this.pnlDelay.Margin = new Padding(3, 0, 3, 0);
            this.pnlDelay.Name = "pnlDelay";
            this.pnlDelay.Size = new Size(318, 32);
            this.pnlDelay.TabIndex = 263;
            this.pnlDelay.Visible = false;
            // 
            // pnlTacitabile
            // 
            this.pnlTacitabile.BackColor = Color.Transparent;
            this.pnlTacitabile.Controls.Add(this.lblTacitabile);
            this.pnlTacitabile.Controls.Add(this.ckbTacitabile);
            this.pnlTacitabile.Location = new Point(3, 1668);
            this.pnlTacitabile.Margin = new Padding(3, 0, 3, 0);
            this.pnlTacitabile.Name = "pnlTacitabile";
            this.pnlTacitabile.Size = new Size(318, 32);
            this.pnlTacitabile.TabIndex = 264;
            this.pnlTacitabile.Visible = false;
            // 
            // pnlOutputLatched
            // 
            this.pnlOutputLatched.BackColor = Color.Transparent;
            this.pnlOutputLatched.Controls.Add(this.ckbOutputLatched);
            this.pnlOutputLatched.Controls.Add(this.lblOutputLatched);
            this.pnlOutputLatched.Location = new Point(3, 1700);
            this.pnlOutputLatched.Margin = new Padding(3, 0, 3, 0);
            this.pnlOutputLatched.Name = "pnlOutputLatched";
            this.pnlOutputLatched.Size = new Size(318, 32);
            this.pnlOutputLatched.TabIndex = 265;
            this.pnlOutputLatched.Visible = false;
            // 
            // pnlOutNoSupervision
            // 
            this.pnlOutNoSupervision.BackColor = Color.Transparent;
            this.pnlOutNoSupervision.Controls.Add(this.lblOutNoSupervision);
            this.pnlOutNoSupervision.Controls.Add(this.ckbOutNoSupervision);
            this.pnlOutNoSupervision.Location = new Point(3, 1732);
            this.pnlOutNoSupervision.Margin = new Padding(3, 0, 3, 0);
            this.pnlOutNoSupervision.Name = "pnlOutNoSupervision";
            this.pnlOutNoSupervision.Size = new Size(318, 32);
            this.pnlOutNoSupervision.TabIndex = 266;
            this.pnlOutNoSupervision.Visible = false;
            // 
            // pnlInverted
            // 
            this.pnlInverted.BackColor = Color.Transparent;
            this.pnlInverted.Controls.Add(this.ckbInverted);
            this.pnlInverted.Controls.Add(this.lblInverted);
            this.pnlInverted.Location = new Point(3, 1764);
            this.pnlInverted.Margin = new Padding(3, 0, 3, 0);
            this.pnlInverted.Name = "pnlInverted";
            this.pnlInverted.Size = new Size(318, 32);
            this.pnlInverted.TabIndex = 267;
            this.pnlInverted.Visible = false;
            // 
            // pnlOutIgnoreReset
            // 
            this.pnlOutIgnoreReset.BackColor = Color.Transparent;
            this.pnlOutIgnoreReset.Controls.Add(this.ckbOutIgnoreReset);
            this.pnlOutIgnoreReset.Controls.Add(this.lblOutIgnoreReset);
            this.pnlOutIgnoreReset.Location = new Point(3, 1796);
            this.pnlOutIgnoreReset.Margin = new Padding(3, 0, 3, 0);
            this.pnlOutIgnoreReset.Name = "pnlOutIgnoreReset";
            this.pnlOutIgnoreReset.Size = new Size(318, 32);
            this.pnlOutIgnoreReset.TabIndex = 268;
            this.pnlOutIgnoreReset.Visible = false;
            // 
            // pnlLogOutActivation
            // 
            this.pnlLogOutActivation.BackColor = Color.Transparent;
            this.pnlLogOutActivation.Controls.Add(this.ckbLogOutActivation);
            this.pnlLogOutActivation.Controls.Add(this.lblLogOutActivation);
            this.pnlLogOutActivation.Location = new Point(3, 1828);
            this.pnlLogOutActivation.Margin = new Padding(3, 0, 3, 0);
            this.pnlLogOutActivation.Name = "pnlLogOutActivation";
            this.pnlLogOutActivation.Size = new Size(318, 32);
            this.pnlLogOutActivation.TabIndex = 269;
            this.pnlLogOutActivation.Visible = false;
            // 
            // pnlEndurance
            // 
            this.pnlEndurance.BackColor = Color.Transparent;
            this.pnlEndurance.Controls.Add(this.ckbImpulsiva);
            this.pnlEndurance.Controls.Add(this.lblEndurance);
            this.pnlEndurance.Controls.Add(this.nudEndurance);
            this.pnlEndurance.Controls.Add(this.lblImpulsiva);
            this.pnlEndurance.Location = new Point(3, 1860);
            this.pnlEndurance.Margin = new Padding(3, 0, 3, 0);
            this.pnlEndurance.Name = "pnlEndurance";
            this.pnlEndurance.Size = new Size(318, 56);
            this.pnlEndurance.TabIndex = 270;
            this.pnlEndurance.Visible = false;
            // 
            // ckbImpulsiva
            // 
            this.ckbImpulsiva.BackColor = Color.White;
            this.ckbImpulsiva.Location = new Point(42, 8);
            this.ckbImpulsiva.Name = "ckbImpulsiva";
            this.ckbImpulsiva.Size = new Size(53, 16);
            this.ckbImpulsiva.Style = MetroColorStyle.Custom;
            this.ckbImpulsiva.TabIndex = 164;
            this.ckbImpulsiva.Text = "Off";
            this.ckbImpulsiva.UseCustomBackColor = true;
            this.ckbImpulsiva.UseSelectable = true;
            this.ckbImpulsiva.CheckedChanged += new EventHandler(this.ckbImpulsiva_CheckedChanged);
            // 
            // lblImpulsiva
            // 
            this.lblImpulsiva.Font = new Font("Arial", 9F);
            this.lblImpulsiva.ForeColor = Color.DimGray;
            this.lblImpulsiva.Location = new Point(101, 1);
            this.lblImpulsiva.Name = "lblImpulsiva";
            this.lblImpulsiva.Size = new Size(213, 30);
            this.lblImpulsiva.TabIndex = 165;
            this.lblImpulsiva.Text = "_NotSynchronized";
            this.lblImpulsiva.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlDimming
            // 
            this.pnlDimming.BackColor = Color.Transparent;
            this.pnlDimming.Controls.Add(this.lblNonFireFault);
            this.pnlDimming.Controls.Add(this.ckbNonFireFault);
            this.pnlDimming.Controls.Add(this.tcbDimming);
            this.pnlDimming.Controls.Add(this.nudDimming);
            this.pnlDimming.Controls.Add(this.lblDimming);
            this.pnlDimming.Location = new Point(3, 1916);
            this.pnlDimming.Margin = new Padding(3, 0, 3, 0);
            this.pnlDimming.Name = "pnlDimming";
            this.pnlDimming.Size = new Size(318, 102);
            this.pnlDimming.TabIndex = 271;
            this.pnlDimming.Visible = false;
            // 
            // lblNonFireFault
            // 
            this.lblNonFireFault.Font = new Font("Arial", 9F);
            this.lblNonFireFault.ForeColor = Color.DimGray;
            this.lblNonFireFault.Location = new Point(101, 69);
            this.lblNonFireFault.Name = "lblNonFireFault";
            this.lblNonFireFault.Size = new Size(213, 30);
            this.lblNonFireFault.TabIndex = 266;
            this.lblNonFireFault.Text = "_NonFireFault";
            this.lblNonFireFault.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckbNonFireFault
            // 
            this.ckbNonFireFault.BackColor = Color.White;
            this.ckbNonFireFault.Location = new Point(42, 76);
            this.ckbNonFireFault.Name = "ckbNonFireFault";
            this.ckbNonFireFault.Size = new Size(53, 16);
            this.ckbNonFireFault.Style = MetroColorStyle.Custom;
            this.ckbNonFireFault.TabIndex = 265;
            this.ckbNonFireFault.Text = "Off";
            this.ckbNonFireFault.UseCustomBackColor = true;
            this.ckbNonFireFault.UseSelectable = true;
            this.ckbNonFireFault.CheckedChanged += new EventHandler(this.ckbNonFireFault_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Location = new Point(3, 2018);
            this.panel1.Margin = new Padding(3, 0, 3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(318, 46);
            this.panel1.TabIndex = 222;
            this.panel1.Visible = false;
            // 
            // pnlAudioZone
            // 
            this.pnlAudioZone.BackColor = Color.Transparent;
            this.pnlAudioZone.Controls.Add(this.cmbAudioZone);
            this.pnlAudioZone.Controls.Add(this.lblAudioZone);
            this.pnlAudioZone.Location = new Point(3, 2064);
            this.pnlAudioZone.Margin = new Padding(3, 0, 3, 0);
            this.pnlAudioZone.Name = "pnlAudioZone";
            this.pnlAudioZone.Size = new Size(318, 32);
            this.pnlAudioZone.TabIndex = 273;
            this.pnlAudioZone.Visible = false;
            // 
            // cmbAudioZone
            // 
            this.cmbAudioZone.BackColor = Color.White;
            this.cmbAudioZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAudioZone.Font = new Font("Arial", 9F);
            this.cmbAudioZone.ForeColor = Color.DimGray;
            this.cmbAudioZone.FormattingEnabled = true;
            this.cmbAudioZone.Items.AddRange(new object[] { "Individuale <0>", "Individuale e per tipo <1>", "Solo per Tipo" });
            this.cmbAudioZone.Location = new Point(175, 5);
            this.cmbAudioZone.Name = "cmbAudioZone";
            this.cmbAudioZone.Size = new Size(139, 23);
            this.cmbAudioZone.TabIndex = 104;
            this.cmbAudioZone.SelectionChangeCommitted += new EventHandler(this.cmbAudioZone_SelectionChangeCommitted);
            // 
            // lblAudioZone
            // 
            this.lblAudioZone.Font = new Font("Arial", 9F);
            this.lblAudioZone.ForeColor = Color.DimGray;
            this.lblAudioZone.Location = new Point(24, 1);
            this.lblAudioZone.Name = "lblAudioZone";
            this.lblAudioZone.Size = new Size(145, 30);
            this.lblAudioZone.TabIndex = 105;
            this.lblAudioZone.Text = "_AudioZone";
            this.lblAudioZone.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnLogicSwap
            // 
            this.btnLogicSwap.Anchor = AnchorStyles.Left;
            this.btnLogicSwap.BackColor = Color.Crimson;
            this.btnLogicSwap.BackgroundImage = global::PanelAnchise.Properties.Resources.button_address;
            this.btnLogicSwap.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnLogicSwap.FlatStyle = FlatStyle.Flat;
            this.btnLogicSwap.ForeColor = Color.White;
            this.btnLogicSwap.Location = new Point(388, 600);
            this.btnLogicSwap.Name = "btnLogicSwap";
            this.btnLogicSwap.Size = new Size(40, 40);
            this.btnLogicSwap.TabIndex = 123;
            this.btnLogicSwap.UseVisualStyleBackColor = false;
            this.btnLogicSwap.Click += new EventHandler(this.btnLogicSwap_Click);
            // 
            // ucCommonLinePrg
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCommonLinePrg";
            this.Size = new Size(1073, 656);
            ((ISupportInitialize)(this.nudThreshold5)).EndInit();
            ((ISupportInitialize)(this.nudThreshold4)).EndInit();
            ((ISupportInitialize)(this.nudThreshold3)).EndInit();
            ((ISupportInitialize)(this.nudThreshold2)).EndInit();
            ((ISupportInitialize)(this.nudThreshold1)).EndInit();
            ((ISupportInitialize)(this.nudVericationOffTime)).EndInit();
            ((ISupportInitialize)(this.nudVericationChekTime)).EndInit();
            ((ISupportInitialize)(this.nudFilterTime)).EndInit();
            ((ISupportInitialize)(this.nudEW2Sensitivity)).EndInit();
            ((ISupportInitialize)(this.nudEWSensitivity)).EndInit();
            this.pnlSens.ResumeLayout(false);
            this.pnlSounderPlus.ResumeLayout(false);
            ((ISupportInitialize)(this.nudDimming)).EndInit();
            ((ISupportInitialize)(this.tcbDimming)).EndInit();
            ((ISupportInitialize)(this.nudDelay)).EndInit();
            ((ISupportInitialize)(this.nudEndurance)).EndInit();
            this.pnlGeneral.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((ISupportInitialize)(this.splitterSettingsLoop1)).EndInit();
            this.pnlType.ResumeLayout(false);
            this.pnlZona.ResumeLayout(false);
            this.pnlZona.PerformLayout();
            this.pnlMimic.ResumeLayout(false);
            this.pnlLedBlink.ResumeLayout(false);
            this.pnlSplitterADV.ResumeLayout(false);
            this.pnlSplitterADV.PerformLayout();
            ((ISupportInitialize)(this.splitter1)).EndInit();
            this.pnlUndisabledByZone.ResumeLayout(false);
            this.pnlRemoteBlink.ResumeLayout(false);
            this.pnlNoIncRemoteNum.ResumeLayout(false);
            this.pnlLedAutoDrived.ResumeLayout(false);
            this.pnlNoSupervisionMimic.ResumeLayout(false);
            this.pnlConfirm.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox8)).EndInit();
            ((ISupportInitialize)(this.pnlSplitterSoglie)).EndInit();
            this.pnlSoglie.ResumeLayout(false);
            this.pnlThreshold.ResumeLayout(false);
            this.pnlThreshold.PerformLayout();
            this.pnlLogicSwap.ResumeLayout(false);
            ((ISupportInitialize)(this.pcbLogicSwap)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlIn.ResumeLayout(false);
            this.pnlInputTitle.ResumeLayout(false);
            this.pnlInputTitle.PerformLayout();
            ((ISupportInitialize)(this.pbInput)).EndInit();
            this.pnlInputGroups.ResumeLayout(false);
            this.pnlInputGroups.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlPreactiveMode.ResumeLayout(false);
            this.pnlOnActionID.ResumeLayout(false);
            this.pnlOffActionID.ResumeLayout(false);
            this.pnlFilterTitle.ResumeLayout(false);
            this.pnlFilterTitle.PerformLayout();
            ((ISupportInitialize)(this.pbFilter)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlSensTitle.ResumeLayout(false);
            this.pnlSensTitle.PerformLayout();
            ((ISupportInitialize)(this.pbSens)).EndInit();
            this.pnlMoreInfo.ResumeLayout(false);
            this.pnlFollow.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pnlFollowSplitter)).EndInit();
            this.pnlSens2.ResumeLayout(false);
            this.pnlOptTitle.ResumeLayout(false);
            this.pnlOptTitle.PerformLayout();
            ((ISupportInitialize)(this.pbSuper)).EndInit();
            this.pnlUnlatching.ResumeLayout(false);
            this.pnlNoSupervision.ResumeLayout(false);
            this.pnlEvaluateAlert.ResumeLayout(false);
            this.pnlAlertToSupervise.ResumeLayout(false);
            this.pnlIngressoNC.ResumeLayout(false);
            this.pnlEWSensitivity.ResumeLayout(false);
            this.pnlEWSensitivity.PerformLayout();
            this.pnlEW2Sensitivity.ResumeLayout(false);
            this.pnlEW2Sensitivity.PerformLayout();
            this.pnlOutTitle.ResumeLayout(false);
            this.pnlOutTitle.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlRepeatitionOutput.ResumeLayout(false);
            this.pnlOutputGroups.ResumeLayout(false);
            this.pnlOutputGroups.PerformLayout();
            this.pnlOutputType.ResumeLayout(false);
            this.pnlSigForStdby.ResumeLayout(false);
            this.pnlSigForEW.ResumeLayout(false);
            this.pnlSigForEW.PerformLayout();
            this.pnlSigForPreal.ResumeLayout(false);
            this.pnlSigForPreal.PerformLayout();
            this.pnlSigForAll.ResumeLayout(false);
            this.pnlSigForAll.PerformLayout();
            this.pnlSounderTitle.ResumeLayout(false);
            this.pnlSounderTitle.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlOutadvTitle.ResumeLayout(false);
            this.pnlOutadvTitle.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlListActivation.ResumeLayout(false);
            this.pnlOutDisableMode.ResumeLayout(false);
            this.pnlDelay.ResumeLayout(false);
            this.pnlTacitabile.ResumeLayout(false);
            this.pnlOutputLatched.ResumeLayout(false);
            this.pnlOutNoSupervision.ResumeLayout(false);
            this.pnlInverted.ResumeLayout(false);
            this.pnlOutIgnoreReset.ResumeLayout(false);
            this.pnlLogOutActivation.ResumeLayout(false);
            this.pnlEndurance.ResumeLayout(false);
            this.pnlDimming.ResumeLayout(false);
            this.pnlDimming.PerformLayout();
            this.pnlAudioZone.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
