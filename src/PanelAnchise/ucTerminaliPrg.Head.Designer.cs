using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucTerminaliPrg
    {
        /// <summary>
        /// Head of the designer code: creates every control of the screen, suspends their layout,
        /// sets up the rows that InitializeComponentPart2..4 leave out (label, type, mode, the input
        /// and output rows with their labels, toggles, combos and numeric fields, the group image
        /// list), then runs the three parts, the last of which resumes the layout. uc_soglie starts
        /// as an empty, hidden threshold editor, so that Soglie_ToStruct (run by StructToForm and
        /// FormToStruct for every line, a line not used included) has one to read before a used line
        /// is shown; SetUcSoglie_ThresholdToForm replaces it with the editor of the chosen line.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.pnlType = new System.Windows.Forms.Panel();
            this.pnlTerminalCommands = new System.Windows.Forms.Panel();
            this.splitterSettingsLoop1 = new System.Windows.Forms.PictureBox();
            this.btnEditLabel1 = new System.Windows.Forms.Button();
            this.pnlGeneral = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pnlIn = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlInputTitle = new System.Windows.Forms.Panel();
            this.lblInput = new System.Windows.Forms.Label();
            this.pbInput = new System.Windows.Forms.PictureBox();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.pnlPreactiveMode = new System.Windows.Forms.Panel();
            this.pnlInputGroups = new System.Windows.Forms.Panel();
            this.pnlOnActionID = new System.Windows.Forms.Panel();
            this.pnlOffActionID = new System.Windows.Forms.Panel();
            this.pnlFilterTitle = new System.Windows.Forms.Panel();
            this.lblFilter = new System.Windows.Forms.Label();
            this.pbFilter = new System.Windows.Forms.PictureBox();
            this.btnFilterView = new System.Windows.Forms.Button();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.pnlEvaluateAlert = new System.Windows.Forms.Panel();
            this.pnlOptTitle = new System.Windows.Forms.Panel();
            this.lblOpt = new System.Windows.Forms.Label();
            this.pbSuper = new System.Windows.Forms.PictureBox();
            this.btnOptView = new System.Windows.Forms.Button();
            this.pnlNoSupervision = new System.Windows.Forms.Panel();
            this.pnlUnlatching = new System.Windows.Forms.Panel();
            this.pnlOutTitle = new System.Windows.Forms.Panel();
            this.lblOutput = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlRepeatitionOutput = new System.Windows.Forms.Panel();
            this.pnlOutputGroups = new System.Windows.Forms.Panel();
            this.pnlSigForStdby = new System.Windows.Forms.Panel();
            this.pnlSigForEW = new System.Windows.Forms.Panel();
            this.pnlOutadvTitle = new System.Windows.Forms.Panel();
            this.lblOutadv = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnOutadv = new System.Windows.Forms.Button();
            this.pnlSigForPreal = new System.Windows.Forms.Panel();
            this.pnlSigForAll = new System.Windows.Forms.Panel();
            this.pnlTacitabile = new System.Windows.Forms.Panel();
            this.pnlLogOutActivation = new System.Windows.Forms.Panel();
            this.pnlInverted = new System.Windows.Forms.Panel();
            this.pnlEndurance = new System.Windows.Forms.Panel();
            this.pnlOutDisableMode = new System.Windows.Forms.Panel();
            this.pnlDelay = new System.Windows.Forms.Panel();
            this.pnlListActivation = new System.Windows.Forms.Panel();
            this.pnlSoglie = new System.Windows.Forms.Panel();
            this.pnlOutputLatched = new System.Windows.Forms.Panel();
            this.pnlAlertToSupervise = new System.Windows.Forms.Panel();
            this.pnlAudioZone = new System.Windows.Forms.Panel();
            this.cmbAudioZone = new System.Windows.Forms.ComboBox();
            this.lblAudioZone = new System.Windows.Forms.Label();
            this.pcbL1 = new System.Windows.Forms.PictureBox();
            this.pcbL2 = new System.Windows.Forms.PictureBox();
            this.pcbL4 = new System.Windows.Forms.PictureBox();
            this.pcbL3 = new System.Windows.Forms.PictureBox();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.nudResetTime = new System.Windows.Forms.NumericUpDown();
            this.lblSec3 = new System.Windows.Forms.Label();
            this.lblResetTime = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.nudPreAlarmTime = new System.Windows.Forms.NumericUpDown();
            this.nudRecognizeTime = new System.Windows.Forms.NumericUpDown();
            this.lblSec2 = new System.Windows.Forms.Label();
            this.lblRecognizeTime = new System.Windows.Forms.Label();
            this.lblSec1 = new System.Windows.Forms.Label();
            this.lblPreAlarmTime = new System.Windows.Forms.Label();
            this.pnlGasOption = new System.Windows.Forms.Panel();
            this.lblGasOption = new System.Windows.Forms.Label();
            this.btnGasAdv = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnlShortAsActive = new System.Windows.Forms.Panel();
            this.lblShortAsActive = new System.Windows.Forms.Label();
            this.pnlDetectMissing = new System.Windows.Forms.Panel();
            this.lblDetectMissing = new System.Windows.Forms.Label();
            this.pnlDetectCallPoint = new System.Windows.Forms.Panel();
            this.lblDetectCallPoint = new System.Windows.Forms.Label();
            this.pnlSwapAlarm = new System.Windows.Forms.Panel();
            this.lblSwapAlarm = new System.Windows.Forms.Label();
            this.pnlCorrelationTypeB = new System.Windows.Forms.Panel();
            this.lblCorrelationTypeB = new System.Windows.Forms.Label();
            this.pnlIntermittenze = new System.Windows.Forms.Panel();
            this.btnIntermittenze = new System.Windows.Forms.Button();
            this.lblIntermittenze = new System.Windows.Forms.Label();
            this.pnlUnlatchingPrealarm = new System.Windows.Forms.Panel();
            this.pnlGas = new System.Windows.Forms.Panel();
            this.pcbT1 = new System.Windows.Forms.PictureBox();
            this.pcbT2 = new System.Windows.Forms.PictureBox();
            this.pcbT4 = new System.Windows.Forms.PictureBox();
            this.pcbT3 = new System.Windows.Forms.PictureBox();
            this.pcbI1 = new System.Windows.Forms.PictureBox();
            this.pcbI2 = new System.Windows.Forms.PictureBox();
            this.pcbA1 = new System.Windows.Forms.PictureBox();
            this.pcbR1 = new System.Windows.Forms.PictureBox();
            this.lblIO1 = new System.Windows.Forms.Label();
            this.lblIO2 = new System.Windows.Forms.Label();
            this.lblAux = new System.Windows.Forms.Label();
            this.lblRele = new System.Windows.Forms.Label();
            this.pnlMainBoard = new System.Windows.Forms.Panel();
            this.pnlExp = new System.Windows.Forms.Panel();
            this.pcbExT5 = new System.Windows.Forms.PictureBox();
            this.pcbExT6 = new System.Windows.Forms.PictureBox();
            this.pcbExL1 = new System.Windows.Forms.PictureBox();
            this.pcbExL8 = new System.Windows.Forms.PictureBox();
            this.pcbExI = new System.Windows.Forms.PictureBox();
            this.pcbExL6 = new System.Windows.Forms.PictureBox();
            this.pcbExL7 = new System.Windows.Forms.PictureBox();
            this.pcbExT1 = new System.Windows.Forms.PictureBox();
            this.pcbExT2 = new System.Windows.Forms.PictureBox();
            this.pcbExT4 = new System.Windows.Forms.PictureBox();
            this.pcbExT3 = new System.Windows.Forms.PictureBox();
            this.pcbExL2 = new System.Windows.Forms.PictureBox();
            this.pcbExL3 = new System.Windows.Forms.PictureBox();
            this.pcbExL5 = new System.Windows.Forms.PictureBox();
            this.pcbExL4 = new System.Windows.Forms.PictureBox();
            this.lblStandardOxygen = new System.Windows.Forms.Label();
            this.pnlResetMonitor = new System.Windows.Forms.Panel();
            this.lblResetMonitor = new System.Windows.Forms.Label();
            this.pnlZoneStatus = new System.Windows.Forms.Panel();
            this.lblFromZone = new System.Windows.Forms.Label();
            this.btnZoneStatus = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pnlTermianlStatus = new System.Windows.Forms.Panel();
            this.lblFromTerminal = new System.Windows.Forms.Label();
            this.btnTermianlStatus = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pnlPanelStatus = new System.Windows.Forms.Panel();
            this.lblFromPanel = new System.Windows.Forms.Label();
            this.btnPanelStatus = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pnlCmdMode = new System.Windows.Forms.Panel();
            this.lblCmdMode = new System.Windows.Forms.Label();
            this.cmbCmdMode = new System.Windows.Forms.ComboBox();
            this.lblTerminalCommands = new System.Windows.Forms.Label();
            this.cmbTerminalCommands = new System.Windows.Forms.ComboBox();
            this.pnlSignalMask = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbAlarm = new MetroFramework.Controls.MetroToggle();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.ckbPreAlarm = new MetroFramework.Controls.MetroToggle();
            this.lblPreAlarm = new System.Windows.Forms.Label();
            this.ckbFaultDialler = new MetroFramework.Controls.MetroToggle();
            this.lblFaultDialler = new System.Windows.Forms.Label();
            this.ckbReleSignal = new MetroFramework.Controls.MetroToggle();
            this.lblReleSignal = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.nudMaxValue = new System.Windows.Forms.NumericUpDown();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.nudMinValue = new System.Windows.Forms.NumericUpDown();
            this.pnlTerminalOutput = new System.Windows.Forms.Panel();
            this.lblFromOutput = new System.Windows.Forms.Label();
            this.btnTerminalOutput = new System.Windows.Forms.Button();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblT4 = new System.Windows.Forms.Label();
            this.lblT3 = new System.Windows.Forms.Label();
            this.lblT2 = new System.Windows.Forms.Label();
            this.lblT1 = new System.Windows.Forms.Label();
            this.lblL4 = new System.Windows.Forms.Label();
            this.lblL3 = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblExT6 = new System.Windows.Forms.Label();
            this.lblExT5 = new System.Windows.Forms.Label();
            this.lblExL8 = new System.Windows.Forms.Label();
            this.lblExL7 = new System.Windows.Forms.Label();
            this.lblExL6 = new System.Windows.Forms.Label();
            this.lblExL5 = new System.Windows.Forms.Label();
            this.lblExT4 = new System.Windows.Forms.Label();
            this.lblExT3 = new System.Windows.Forms.Label();
            this.lblExT2 = new System.Windows.Forms.Label();
            this.lblExT1 = new System.Windows.Forms.Label();
            this.lblExL4 = new System.Windows.Forms.Label();
            this.lblExL3 = new System.Windows.Forms.Label();
            this.lblExL2 = new System.Windows.Forms.Label();
            this.lblExL1 = new System.Windows.Forms.Label();
            this.lblExIO = new System.Windows.Forms.Label();
            this.pnlNoPullUp = new System.Windows.Forms.Panel();
            this.lblNoPullUp = new System.Windows.Forms.Label();
            this.pnlSignalAlarm = new System.Windows.Forms.Panel();
            this.pnlSignalPreAlarm = new System.Windows.Forms.Panel();
            this.pnlSignalRele = new System.Windows.Forms.Panel();
            this.pnlSignalFaultDialler = new System.Windows.Forms.Panel();
            this.pnlSignalEarlyWarning = new System.Windows.Forms.Panel();
            this.lblEarlyWarning = new System.Windows.Forms.Label();
            this.pnlSignalFault = new System.Windows.Forms.Panel();
            this.lblFault = new System.Windows.Forms.Label();
            this.pnlSignalDisabled = new System.Windows.Forms.Panel();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.pnlSignalDay = new System.Windows.Forms.Panel();
            this.lblDay = new System.Windows.Forms.Label();
            this.pnlSignalMonitor = new System.Windows.Forms.Panel();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.pnlSignalSupervision = new System.Windows.Forms.Panel();
            this.lblSupervision = new System.Windows.Forms.Label();
            this.pnlSignalGasAlarm = new System.Windows.Forms.Panel();
            this.lblGasAlarm = new System.Windows.Forms.Label();
            this.pnlSignalMains = new System.Windows.Forms.Panel();
            this.lblMains = new System.Windows.Forms.Label();
            this.pnlSignalSounder = new System.Windows.Forms.Panel();
            this.lblSounder = new System.Windows.Forms.Label();
            this.pnlSignalDialler = new System.Windows.Forms.Panel();
            this.lblDialler = new System.Windows.Forms.Label();
            this.btnRealtime = new System.Windows.Forms.Button();
            this.lblRealTime = new System.Windows.Forms.Label();
            this.pnlSplitterSoglie = new System.Windows.Forms.Panel();
            this.pnlOutNoSupervision = new System.Windows.Forms.Panel();
            this.lblOutNoSupervision = new System.Windows.Forms.Label();
            this.ckbOutNoSupervision = new MetroFramework.Controls.MetroToggle();
            this.pnlGasScale = new System.Windows.Forms.Panel();
            this.lblGasScale = new System.Windows.Forms.Label();
            this.rdbNoGasScale = new System.Windows.Forms.RadioButton();
            this.lblNoGasScale = new System.Windows.Forms.Label();
            this.ckbGasScale = new System.Windows.Forms.RadioButton();
            this.btnBosec = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.txtInputGroups = new System.Windows.Forms.TextBox();
            this.txtOutputGroups = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblInputGroups = new System.Windows.Forms.Label();
            this.lblOutputGroups = new System.Windows.Forms.Label();
            this.lblSigForStdby = new System.Windows.Forms.Label();
            this.lblSigForEW = new System.Windows.Forms.Label();
            this.lblSigForPreal = new System.Windows.Forms.Label();
            this.lblSigForAll = new System.Windows.Forms.Label();
            this.lblOnActionID = new System.Windows.Forms.Label();
            this.lblPreactiveMode = new System.Windows.Forms.Label();
            this.lblUnlatching = new System.Windows.Forms.Label();
            this.lblEvaluateAlert = new System.Windows.Forms.Label();
            this.lblTacitabile = new System.Windows.Forms.Label();
            this.lblLogOutActivation = new System.Windows.Forms.Label();
            this.lblPostResetFiltered = new System.Windows.Forms.Label();
            this.lblFiltered = new System.Windows.Forms.Label();
            this.lblUseVerify = new System.Windows.Forms.Label();
            this.lblNoSupervision = new System.Windows.Forms.Label();
            this.lblInverted = new System.Windows.Forms.Label();
            this.lblEndurance = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.lblFilterTime = new System.Windows.Forms.Label();
            this.lblVericationOffTime = new System.Windows.Forms.Label();
            this.lblVericationChekTime = new System.Windows.Forms.Label();
            this.lblRepeatitionOutput = new System.Windows.Forms.Label();
            this.lblOutDisableMode = new System.Windows.Forms.Label();
            this.lblOffActionID = new System.Windows.Forms.Label();
            this.lblNoFiltro = new System.Windows.Forms.Label();
            this.btnViewOutG = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnViewInG = new System.Windows.Forms.Button();
            this.lblListActivation = new System.Windows.Forms.Label();
            this.btnListActivation = new System.Windows.Forms.Button();
            this.lblOutputLatched = new System.Windows.Forms.Label();
            this.lblImpulsiva = new System.Windows.Forms.Label();
            this.lblAlertToSupervise = new System.Windows.Forms.Label();
            this.lblUnlatchingPrealarm = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.cmbSigForAll = new System.Windows.Forms.ComboBox();
            this.cmbSigForPreal = new System.Windows.Forms.ComboBox();
            this.cmbSigForEW = new System.Windows.Forms.ComboBox();
            this.cmbSigForStdby = new System.Windows.Forms.ComboBox();
            this.cmbPreactiveMode = new System.Windows.Forms.ComboBox();
            this.btnGroupIn = new System.Windows.Forms.Button();
            this.btnGroupOut = new System.Windows.Forms.Button();
            this.cmbOutDisableMode = new System.Windows.Forms.ComboBox();
            this.btnOnActionID = new System.Windows.Forms.Button();
            this.cmbOnActionID = new System.Windows.Forms.ComboBox();
            this.cmbOffActionID = new System.Windows.Forms.ComboBox();
            this.btnOffActionID = new System.Windows.Forms.Button();
            this.ckbFiltered = new MetroFramework.Controls.MetroRadioButton();
            this.ckbPostResetFiltered = new MetroFramework.Controls.MetroRadioButton();
            this.ckbUseVerify = new MetroFramework.Controls.MetroRadioButton();
            this.ckbNoFiltro = new MetroFramework.Controls.MetroRadioButton();
            this.nudVericationOffTime = new System.Windows.Forms.NumericUpDown();
            this.nudVericationChekTime = new System.Windows.Forms.NumericUpDown();
            this.nudFilterTime = new System.Windows.Forms.NumericUpDown();
            this.nudDelay = new System.Windows.Forms.NumericUpDown();
            this.nudEndurance = new System.Windows.Forms.NumericUpDown();
            this.ckbUnlatching = new MetroFramework.Controls.MetroToggle();
            this.ckbEvaluateAlert = new MetroFramework.Controls.MetroToggle();
            this.ckbTacitabile = new MetroFramework.Controls.MetroToggle();
            this.ckbLogOutActivation = new MetroFramework.Controls.MetroToggle();
            this.ckbInverted = new MetroFramework.Controls.MetroToggle();
            this.ckbNoSupervision = new MetroFramework.Controls.MetroToggle();
            this.ckbRepeatitionOutput = new MetroFramework.Controls.MetroToggle();
            this.ckbOutputLatched = new MetroFramework.Controls.MetroToggle();
            this.ckbImpulsiva = new MetroFramework.Controls.MetroToggle();
            this.ckbAlertToSupervise = new MetroFramework.Controls.MetroToggle();
            this.ckbStandardOxygen = new MetroFramework.Controls.MetroToggle();
            this.ckbResetMonitor = new MetroFramework.Controls.MetroToggle();
            this.ckbShortAsActive = new MetroFramework.Controls.MetroToggle();
            this.ckbDetectMissing = new MetroFramework.Controls.MetroToggle();
            this.ckbDetectCallPoint = new MetroFramework.Controls.MetroToggle();
            this.ckbSwapAlarm = new MetroFramework.Controls.MetroToggle();
            this.ckbCorrelationTypeB = new MetroFramework.Controls.MetroToggle();
            this.ckbUnlatchingPrealarm = new MetroFramework.Controls.MetroToggle();
            this.ckbNoPullUp = new MetroFramework.Controls.MetroToggle();
            this.ckbEarlyWarning = new MetroFramework.Controls.MetroToggle();
            this.ckbFault = new MetroFramework.Controls.MetroToggle();
            this.ckbDisabled = new MetroFramework.Controls.MetroToggle();
            this.ckbDay = new MetroFramework.Controls.MetroToggle();
            this.ckbMonitor = new MetroFramework.Controls.MetroToggle();
            this.ckbSupervision = new MetroFramework.Controls.MetroToggle();
            this.ckbGasAlarm = new MetroFramework.Controls.MetroToggle();
            this.ckbMains = new MetroFramework.Controls.MetroToggle();
            this.ckbSounder = new MetroFramework.Controls.MetroToggle();
            this.ckbDialler = new MetroFramework.Controls.MetroToggle();
            AnchiseGeneral.T_ThresholdType[] soglieVuote = new AnchiseGeneral.T_ThresholdType[3];
            this.uc_soglie = new ucSoglieTerminali(0, false, ref soglieVuote, _DatiGlobali);
            ((System.ComponentModel.ISupportInitialize)(this.nudVericationOffTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVericationChekTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndurance)).BeginInit();
            this.pnlGeneral.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterSettingsLoop1)).BeginInit();
            this.pnlType.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlCmdMode.SuspendLayout();
            this.pnlTerminalCommands.SuspendLayout();
            this.pnlZoneStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnlTermianlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnlTerminalOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.pnlPanelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnlSignalMask.SuspendLayout();
            this.pnlSignalAlarm.SuspendLayout();
            this.pnlSignalPreAlarm.SuspendLayout();
            this.pnlSignalRele.SuspendLayout();
            this.pnlSignalFaultDialler.SuspendLayout();
            this.pnlSignalEarlyWarning.SuspendLayout();
            this.pnlSignalFault.SuspendLayout();
            this.pnlSignalDisabled.SuspendLayout();
            this.pnlSignalDay.SuspendLayout();
            this.pnlSignalMonitor.SuspendLayout();
            this.pnlSignalSupervision.SuspendLayout();
            this.pnlSignalGasAlarm.SuspendLayout();
            this.pnlSignalMains.SuspendLayout();
            this.pnlSignalSounder.SuspendLayout();
            this.pnlSignalDialler.SuspendLayout();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudResetTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreAlarmTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecognizeTime)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlSplitterSoglie.SuspendLayout();
            this.pnlGasScale.SuspendLayout();
            this.pnlIn.SuspendLayout();
            this.pnlInputTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput)).BeginInit();
            this.pnlInputGroups.SuspendLayout();
            this.pnlPreactiveMode.SuspendLayout();
            this.pnlOnActionID.SuspendLayout();
            this.pnlOffActionID.SuspendLayout();
            this.pnlFilterTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilter)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.pnlOptTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSuper)).BeginInit();
            this.pnlUnlatching.SuspendLayout();
            this.pnlUnlatchingPrealarm.SuspendLayout();
            this.pnlNoSupervision.SuspendLayout();
            this.pnlEvaluateAlert.SuspendLayout();
            this.pnlAlertToSupervise.SuspendLayout();
            this.pnlShortAsActive.SuspendLayout();
            this.pnlDetectMissing.SuspendLayout();
            this.pnlDetectCallPoint.SuspendLayout();
            this.pnlSwapAlarm.SuspendLayout();
            this.pnlCorrelationTypeB.SuspendLayout();
            this.pnlResetMonitor.SuspendLayout();
            this.pnlGasOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlGas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).BeginInit();
            this.pnlOutTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlRepeatitionOutput.SuspendLayout();
            this.pnlOutputGroups.SuspendLayout();
            this.pnlSigForStdby.SuspendLayout();
            this.pnlSigForEW.SuspendLayout();
            this.pnlSigForPreal.SuspendLayout();
            this.pnlSigForAll.SuspendLayout();
            this.pnlOutadvTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlListActivation.SuspendLayout();
            this.pnlOutDisableMode.SuspendLayout();
            this.pnlDelay.SuspendLayout();
            this.pnlTacitabile.SuspendLayout();
            this.pnlOutputLatched.SuspendLayout();
            this.pnlInverted.SuspendLayout();
            this.pnlLogOutActivation.SuspendLayout();
            this.pnlOutNoSupervision.SuspendLayout();
            this.pnlNoPullUp.SuspendLayout();
            this.pnlEndurance.SuspendLayout();
            this.pnlAudioZone.SuspendLayout();
            this.pnlIntermittenze.SuspendLayout();
            this.pnlMainBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbL3)).BeginInit();
            this.pnlExp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbExL4)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1: group icons of btnViewInG / btnViewOutG (no group, one, more than one)
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(24, 24);
            this.imageList1.Images.AddRange(new Image[] { Properties.Resources.group_no_select, Properties.Resources.group_select_1, Properties.Resources.group_select_multi });
            // 
            // uc_soglie
            // 
            this.uc_soglie.Visible = false;
            this.pnlSoglie.Controls.Add(this.uc_soglie);
            // 
            // pnlLabel, pnlType, pnlMode
            // 
            this.txtLabel.BackColor = Color.White;
            this.txtLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txtLabel.Font = new Font("Arial", 11F);
            this.txtLabel.ForeColor = Color.DimGray;
            this.txtLabel.Location = new Point(27, 4);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(245, 24);
            Etichetta(this.lblType, "lblType", "_Type", 12, 4, 133, 25, ContentAlignment.MiddleRight);
            this.lblType.Font = new Font("Arial", 11F);
            Tendina(this.cmbType, "cmbType", 151, 4, 151);
            this.cmbType.Font = new Font("Arial", 11F);
            this.cmbType.SelectionChangeCommitted += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            Etichetta(this.lblMode, "lblMode", "_Mode", 3, 1, 140, 30, ContentAlignment.MiddleRight);
            Tendina(this.cmbMode, "cmbMode", 143, 4, 173);
            this.cmbMode.SelectionChangeCommitted += new System.EventHandler(this.cmbMode_SelectionChangeCommitted);
            // 
            // input rows
            // 
            Etichetta(this.lblInputGroups, "lblInputGroups", "_InputGroups", 3, 1, 140, 30, ContentAlignment.MiddleRight);
            Gruppi(this.txtInputGroups, "txtInputGroups", 170, 5);
            Etichetta(this.lblPreactiveMode, "lblPreactiveMode", "_PreactiveMode", 3, 1, 140, 30, ContentAlignment.MiddleRight);
            Tendina(this.cmbPreactiveMode, "cmbPreactiveMode", 143, 4, 173);
            Etichetta(this.lblOnActionID, "lblOnActionID", "_OnActionID", 3, 1, 140, 30, ContentAlignment.MiddleRight);
            Tendina(this.cmbOnActionID, "cmbOnActionID", 143, 4, 149);
            Etichetta(this.lblOffActionID, "lblOffActionID", "_OffActionID", 3, 1, 140, 30, ContentAlignment.MiddleRight);
            Tendina(this.cmbOffActionID, "cmbOffActionID", 143, 4, 149);
            // 
            // pnlFilter: one choice among no filter, filtered, filtered after reset, verify
            // 
            Opzione(this.ckbNoFiltro, "ckbNoFiltro", 43, 5);
            this.ckbNoFiltro.Checked = true;
            Etichetta(this.lblNoFiltro, "lblNoFiltro", "_No Filtro", 62, 4, 133, 17, ContentAlignment.MiddleLeft);
            Opzione(this.ckbFiltered, "ckbFiltered", 43, 25);
            Etichetta(this.lblFiltered, "lblFiltered", "_Filtered", 62, 24, 100, 17, ContentAlignment.MiddleLeft);
            Opzione(this.ckbPostResetFiltered, "ckbPostResetFiltered", 167, 25);
            Etichetta(this.lblPostResetFiltered, "lblPostResetFiltered", "_PostResetFiltered", 182, 24, 133, 17, ContentAlignment.MiddleLeft);
            Numerico(this.nudFilterTime, "nudFilterTime", 62, 46, 255);
            Etichetta(this.lblFilterTime, "lblFilterTime", "_FilterTime", 120, 43, 164, 30, ContentAlignment.MiddleLeft);
            Opzione(this.ckbUseVerify, "ckbUseVerify", 43, 89);
            Etichetta(this.lblUseVerify, "lblUseVerify", "_UseVerify", 62, 88, 172, 17, ContentAlignment.MiddleLeft);
            Numerico(this.nudVericationChekTime, "nudVericationChekTime", 62, 112, 65535);
            Etichetta(this.lblVericationChekTime, "lblVericationChekTime", "_VericationChekTime", 120, 109, 164, 30, ContentAlignment.MiddleLeft);
            Numerico(this.nudVericationOffTime, "nudVericationOffTime", 62, 148, 255);
            Etichetta(this.lblVericationOffTime, "lblVericationOffTime", "_VericationOffTime", 120, 145, 164, 30, ContentAlignment.MiddleLeft);
            // 
            // option rows
            // 
            Interruttore(this.ckbUnlatching, "ckbUnlatching", 27, 7, MetroFramework.MetroColorStyle.Lime);
            Etichetta(this.lblUnlatching, "lblUnlatching", "_Unlatching", 86, 1, 219, 30, ContentAlignment.MiddleLeft);
            Interruttore(this.ckbNoSupervision, "ckbNoSupervision", 27, 7, MetroFramework.MetroColorStyle.Lime);
            Etichetta(this.lblNoSupervision, "lblNoSupervision", "_NoSupervision", 86, 1, 219, 30, ContentAlignment.MiddleLeft);
            Interruttore(this.ckbEvaluateAlert, "ckbEvaluateAlert", 27, 7, MetroFramework.MetroColorStyle.Lime);
            Etichetta(this.lblEvaluateAlert, "lblEvaluateAlert", "_EvaluateAlert", 86, 1, 219, 30, ContentAlignment.MiddleLeft);
            // 
            // output rows
            // 
            Etichetta(this.lblOutputGroups, "lblOutputGroups", "_OutputGroups", 3, 1, 170, 30, ContentAlignment.MiddleRight);
            Gruppi(this.txtOutputGroups, "txtOutputGroups", 175, 3);
            Etichetta(this.lblSigForStdby, "lblSigForStdby", "_SigForStdby", 28, 1, 170, 30, ContentAlignment.MiddleLeft);
            Etichetta(this.lblSigForEW, "lblSigForEW", "_SigForEW", 28, 1, 170, 30, ContentAlignment.MiddleLeft);
            Etichetta(this.lblSigForPreal, "lblSigForPreal", "_SigForPreal", 28, 1, 170, 30, ContentAlignment.MiddleLeft);
            Etichetta(this.lblSigForAll, "lblSigForAll", "_SigForAll", 28, 1, 170, 30, ContentAlignment.MiddleLeft);
            Tendina(this.cmbSigForEW, "cmbSigForEW", 203, 5, 111);
            Tendina(this.cmbSigForPreal, "cmbSigForPreal", 203, 5, 111);
            Tendina(this.cmbSigForAll, "cmbSigForAll", 203, 5, 111);
            this.cmbSigForEW.Font = this.cmbSigForPreal.Font = this.cmbSigForAll.Font = new Font("Arial", 9F);
            Etichetta(this.lblListActivation, "lblListActivation", "_List of Activation", 24, 1, 185, 30, ContentAlignment.MiddleRight);
            Etichetta(this.lblOutDisableMode, "lblOutDisableMode", "_OutDisableMode", 24, 1, 145, 30, ContentAlignment.MiddleRight);
            Tendina(this.cmbOutDisableMode, "cmbOutDisableMode", 175, 5, 139);
            this.cmbOutDisableMode.Font = new Font("Arial", 9F);
            this.cmbOutDisableMode.Items.AddRange(new object[] { "Individuale <0>", "Individuale e per tipo <1>", "Solo per Tipo" });
            Etichetta(this.lblDelay, "lblDelay", "_Delay", 24, 1, 145, 30, ContentAlignment.MiddleRight);
            Numerico(this.nudDelay, "nudDelay", 175, 5, 65535);
            Interruttore(this.ckbTacitabile, "ckbTacitabile", 42, 8, MetroFramework.MetroColorStyle.Yellow);
            Etichetta(this.lblTacitabile, "lblTacitabile", "_Tacitabile", 101, 1, 213, 30, ContentAlignment.MiddleLeft);
            Interruttore(this.ckbOutputLatched, "ckbOutputLatched", 42, 8, MetroFramework.MetroColorStyle.Yellow);
            Etichetta(this.lblOutputLatched, "lblOutputLatched", "_OutputLatched", 101, 1, 213, 30, ContentAlignment.MiddleLeft);
            Interruttore(this.ckbInverted, "ckbInverted", 42, 8, MetroFramework.MetroColorStyle.Yellow);
            Etichetta(this.lblInverted, "lblInverted", "_Inverted", 101, 1, 213, 30, ContentAlignment.MiddleLeft);
            Interruttore(this.ckbLogOutActivation, "ckbLogOutActivation", 42, 8, MetroFramework.MetroColorStyle.Yellow);
            Etichetta(this.lblLogOutActivation, "lblLogOutActivation", "_LogOutActivation", 101, 1, 213, 30, ContentAlignment.MiddleLeft);
            Etichetta(this.lblEndurance, "lblEndurance", "_Endurance", 32, 30, 119, 20, ContentAlignment.MiddleRight);
            Numerico(this.nudEndurance, "nudEndurance", 157, 30, 65535);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        private static void Etichetta(Label l, string nome, string testo, int x, int y, int w, int h, ContentAlignment allinea)
        {
            l.Font = new Font("Arial", 9F);
            l.ForeColor = Color.DimGray;
            l.Location = new Point(x, y);
            l.Name = nome;
            l.Size = new Size(w, h);
            l.Text = testo;
            l.TextAlign = allinea;
        }

        private static void Tendina(ComboBox c, string nome, int x, int y, int w)
        {
            c.BackColor = Color.White;
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Font = new Font("Arial", 10F);
            c.ForeColor = Color.DimGray;
            c.FormattingEnabled = true;
            c.Location = new Point(x, y);
            c.Name = nome;
            c.Size = new Size(w, 24);
        }

        private static void Gruppi(TextBox t, string nome, int x, int y)
        {
            t.BackColor = Color.White;
            t.BorderStyle = BorderStyle.FixedSingle;
            t.Enabled = false;
            t.Font = new Font("Arial", 11F);
            t.ForeColor = Color.Black;
            t.Location = new Point(x, y);
            t.Name = nome;
            t.Size = new Size(111, 24);
        }

        private static void Interruttore(MetroFramework.Controls.MetroToggle t, string nome, int x, int y, MetroFramework.MetroColorStyle stile)
        {
            t.BackColor = Color.White;
            t.Location = new Point(x, y);
            t.Name = nome;
            t.Size = new Size(53, 16);
            t.Style = stile;
            t.Text = "Off";
            t.UseCustomBackColor = true;
            t.UseSelectable = true;
        }

        private static void Opzione(MetroFramework.Controls.MetroRadioButton r, string nome, int x, int y)
        {
            r.BackColor = Color.Transparent;
            r.Location = new Point(x, y);
            r.Name = nome;
            r.Size = new Size(16, 15);
            r.Style = MetroFramework.MetroColorStyle.Lime;
            r.UseCustomForeColor = true;
            r.UseSelectable = true;
        }

        private static void Numerico(NumericUpDown n, string nome, int x, int y, int massimo)
        {
            n.Font = new Font("Arial", 9F);
            n.ForeColor = Color.DimGray;
            n.Location = new Point(x, y);
            n.Maximum = massimo;
            n.Name = nome;
            n.Size = new Size(54, 22);
        }
    }
}
