using System;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise {
    public partial class ucCommonLinePrg : System.Windows.Forms.UserControl {
        public FormMain _Main;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public Tag_RAM_Globale _Ram_Globale;

        #region Proprietà

        public int indiceCommonline = -1;
        public int MultiProgram = 0;
        public int tipo = 0;
        public bool flagChangeLogico = false;
        public int _tipoCline = 0;

        #endregion

        public System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();

        #region Var Aviso sfondo evidenziato
        System.Drawing.Color selected_color = System.Drawing.Color.Khaki;

        #endregion var Aviso sfondo evidenziato

        #region Logica Struttura Tra Form E Controllo
        AnchiseGeneral.T_CommonLinePrg _MyCommnArrivo = new AnchiseGeneral.T_CommonLinePrg();
        AnchiseGeneral.T_LoopDevPrg _MyLoopDevArrivo = new AnchiseGeneral.T_LoopDevPrg();
        #endregion

        #region Event

        public event EventHandler onUpdateLogico = new EventHandler((c, e) => { });
        public event EventHandler onClearSelected = new EventHandler((c, e) => { });


        public event EventHandler onChangeApolloType = new EventHandler((c, e) => { });

        #endregion


        public bool NoLoad = false;
        public ucCommonLinePrg(int[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale,
            globaldatatype DatiGlobali, int tipoCline, FormMain Main, bool inSingleLine = true) {
            try {
                _Main = Main;
                MultiProgram = _Main.MultiProgram;
                _A = A;
                _Ram_Globale = Ram_Globale;
                _DatiGlobali = DatiGlobali;
                _tipoCline = tipoCline;
                isCompact = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") isCompact = false;
                isExtCompact = (isCompact && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1));

                InitializeComponent();
                ImpostaLingua();
                ImpostaGrafica();

                RiempiComboZona(ref cmbZona);
                RiempiComboPreactiveMode(ref cmbPreactiveMode);
                RiempicmbOutDisableMode(ref cmbOutDisableMode);

                uc_soglie = new ucSoglie();
                pnlSoglie.Controls.Add(uc_soglie);
                pnlSoglie.Refresh();

                RiempiComboAudioZone(ref cmbAudioZone);

            } catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message + " Error Load!");
            }
        }
        #region Controlli e Variabile Privata

        private ucSoglie uc_soglie;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbZona;
        private System.Windows.Forms.Label lblZona;
        public System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.TextBox txtInputGroups;
        private System.Windows.Forms.TextBox txtOutputGroups;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblInputGroups;
        private System.Windows.Forms.Label lblOutputGroups;
        private MetroFramework.Controls.MetroToggle ckbUnlatching;
        private MetroFramework.Controls.MetroToggle ckbEvaluateAlert;
        private MetroFramework.Controls.MetroToggle ckbUndisabledByZone;
        private MetroFramework.Controls.MetroToggle ckbTacitabile;
        private MetroFramework.Controls.MetroToggle ckbLogOutActivation;
        private System.Windows.Forms.Label lblSigForStdby;
        private System.Windows.Forms.Label lblSigForEW;
        private System.Windows.Forms.Label lblSigForPreal;
        private System.Windows.Forms.Label lblSigForAll;
        private System.Windows.Forms.Label lblOnActionID;
        private System.Windows.Forms.Label lblOutputType;
        private MetroFramework.Controls.MetroToggle ckbInverted;
        private MetroFramework.Controls.MetroToggle ckbOutIgnoreReset;
        private MetroFramework.Controls.MetroToggle ckbOutNoSupervision;
        private MetroFramework.Controls.MetroToggle ckbNoSupervision;
        private System.Windows.Forms.Label lblPreactiveMode;
        private System.Windows.Forms.Label lblUnlatching;
        private System.Windows.Forms.Label lblEvaluateAlert;
        private System.Windows.Forms.Label lblUndisabledByZone;
        private System.Windows.Forms.Label lblTacitabile;
        private System.Windows.Forms.Label lblLogOutActivation;
        private System.Windows.Forms.Label lblPostResetFiltered;
        private System.Windows.Forms.Label lblFiltered;
        private System.Windows.Forms.Label lblUseVerify;
        private System.Windows.Forms.Label lblNoSupervision;
        private System.Windows.Forms.Label lblOutIgnoreReset;
        private System.Windows.Forms.Label lblInverted;
        private System.Windows.Forms.Label lblOutNoSupervision;
        private System.Windows.Forms.Label lblEWSensitivity;
        private System.Windows.Forms.Label lblEW2Sensitivity;
        private System.Windows.Forms.Label lblEndurance;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.Label lblFilterTime;
        private System.Windows.Forms.Label lblVericationOffTime;
        private System.Windows.Forms.Label lblVericationChekTime;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.ComboBox cmbOutputType;
        private MetroFramework.Controls.MetroToggle ckbRepeatitionOutput;
        private System.Windows.Forms.Label lblRepeatitionOutput;
        private System.Windows.Forms.ComboBox cmbSigForAll;
        private System.Windows.Forms.ComboBox cmbSigForPreal;
        private System.Windows.Forms.ComboBox cmbSigForEW;
        private System.Windows.Forms.ComboBox cmbSigForStdby;
        private System.Windows.Forms.ComboBox cmbPreactiveMode;
        private System.Windows.Forms.Button btnGroupIn;
        private System.Windows.Forms.Button btnGroupOut;
        private System.Windows.Forms.ComboBox cmbOutDisableMode;
        private System.Windows.Forms.Label lblOutDisableMode;
        private System.Windows.Forms.Button btnOnActionID;
        private System.Windows.Forms.ComboBox cmbOnActionID;
        private System.Windows.Forms.ComboBox cmbOffActionID;
        private System.Windows.Forms.Button btnOffActionID;
        private System.Windows.Forms.Label lblOffActionID;
        private System.Windows.Forms.Label lblUmEw2;
        private System.Windows.Forms.Label lblUmEw1;
        private System.Windows.Forms.Panel pnlSens;
        private System.Windows.Forms.ComboBox cmbHeatSens;
        public System.Windows.Forms.ComboBox cmbSmokeSens;
        private System.Windows.Forms.ComboBox cmbModeSens;
        private System.Windows.Forms.Label lblModeSens2;
        private System.Windows.Forms.Label lblHeatSens2;
        private System.Windows.Forms.Label lblSmokeSens2;
        private System.Windows.Forms.Label lblModeSens;
        private System.Windows.Forms.Label lblHeatSens;
        private System.Windows.Forms.Label lblSmokeSens;
        private System.Windows.Forms.ComboBox cmbModeSens2;
        private System.Windows.Forms.ComboBox cmbHeatSens2;
        private System.Windows.Forms.ComboBox cmbSmokeSens2;
        private MetroFramework.Controls.MetroToggle ckbFollowGuarded;
        private System.Windows.Forms.Label lblFollowGuarded;
        private System.Windows.Forms.ComboBox cmbTimerIdx;
        private MetroFramework.Controls.MetroToggle ckbFollowTimer;
        private System.Windows.Forms.Label lblFollowTimer;
        private MetroFramework.Controls.MetroToggle ckbLedBlink;
        private System.Windows.Forms.Label lblLedBlink;
        private MetroFramework.Controls.MetroToggle ckbNoIncRemoteNum;
        private System.Windows.Forms.Label lblNoIncRemoteNum;
        private MetroFramework.Controls.MetroToggle ckbRemoteBlink;
        private System.Windows.Forms.Label lblRemoteBlink;
        private MetroFramework.Controls.MetroToggle ckbLedAutoDrived;
        private System.Windows.Forms.Label lblLedAutoDrived;
        private MetroFramework.Controls.MetroRadioButton ckbFiltered;
        private MetroFramework.Controls.MetroRadioButton ckbPostResetFiltered;
        private MetroFramework.Controls.MetroRadioButton ckbUseVerify;
        private System.Windows.Forms.Label lblMoreInfo;
        private System.Windows.Forms.ComboBox cmbMoreInfo;
        private System.Windows.Forms.Label lblNoFiltro;
        private MetroFramework.Controls.MetroRadioButton ckbNoFiltro;
        private System.Windows.Forms.NumericUpDown nudEW2Sensitivity;
        private System.Windows.Forms.NumericUpDown nudEWSensitivity;
        private System.Windows.Forms.NumericUpDown nudVericationOffTime;
        private System.Windows.Forms.NumericUpDown nudVericationChekTime;
        private System.Windows.Forms.NumericUpDown nudFilterTime;
        private System.Windows.Forms.NumericUpDown nudDelay;
        private System.Windows.Forms.NumericUpDown nudEndurance;
        private System.Windows.Forms.NumericUpDown nudThreshold5;
        private System.Windows.Forms.Label lblThreshold5;
        private System.Windows.Forms.NumericUpDown nudThreshold4;
        private System.Windows.Forms.NumericUpDown nudThreshold3;
        private System.Windows.Forms.Label lblThreshold4;
        private System.Windows.Forms.Label lblThreshold3;
        private System.Windows.Forms.NumericUpDown nudThreshold2;
        private System.Windows.Forms.NumericUpDown nudThreshold1;
        private System.Windows.Forms.Label lblThreshold2;
        private System.Windows.Forms.Label lblThreshold1;
        private System.Windows.Forms.Button btnViewOutG;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnViewInG;
        private System.Windows.Forms.Label lblListActivation;
        private System.Windows.Forms.Button btnListActivation;
        public System.Windows.Forms.Button btnLogicSwap;
        private System.Windows.Forms.PictureBox pcbLogicSwap;
        private System.Windows.Forms.Label lblLogicSwap;
        private System.Windows.Forms.NumericUpDown nudDimming;
        private System.Windows.Forms.TrackBar tcbDimming;
        private System.Windows.Forms.Label lblDimming;
        private System.Windows.Forms.Panel pnlSounderPlus;
        private MetroFramework.Controls.MetroToggle ckbNotSynchronized;
        private System.Windows.Forms.Label lblNotSynchronized;
        private MetroFramework.Controls.MetroToggle ckbIndicateSilenced;
        private System.Windows.Forms.Label lblIndicateSilenced;
        private MetroFramework.Controls.MetroToggle ckbLowLight;
        private System.Windows.Forms.Label lblLowLight;
        private MetroFramework.Controls.MetroToggle ckbLowVolume;
        private System.Windows.Forms.Label lblLowVolume;
        private MetroFramework.Controls.MetroToggle ckbOutputLatched;
        private System.Windows.Forms.Label lblOutputLatched;
        private System.Windows.Forms.Label lblPlusLatching;
        private System.Windows.Forms.CheckBox ckbA;
        private System.Windows.Forms.CheckBox ckbPreA;
        private System.Windows.Forms.CheckBox ckbEW;
        private System.Windows.Forms.Button btnMimic;
        private System.Windows.Forms.ComboBox cmbMimic;
        private System.Windows.Forms.Label lblMimic;
        private System.Windows.Forms.Label lblNoSupervisionMimic;
        private MetroFramework.Controls.MetroToggle ckbNoSupervisionMimic;

        #endregion

        #region Panel

        private System.Windows.Forms.Button btnZone;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.Panel pnlZona;
        private System.Windows.Forms.Panel pnlUndisabledByZone;
        private System.Windows.Forms.Panel pnlLedBlink;
        private System.Windows.Forms.Panel pnlRemoteBlink;
        private System.Windows.Forms.Panel pnlNoIncRemoteNum;
        private System.Windows.Forms.Panel pnlLedAutoDrived;
        private System.Windows.Forms.Panel pnlThreshold;
        private System.Windows.Forms.Panel pnlNoSupervisionMimic;
        private System.Windows.Forms.Panel pnlSplitterADV;
        private System.Windows.Forms.Label lblAdvancedView1;
        private System.Windows.Forms.PictureBox splitter1;
        private System.Windows.Forms.Button btnAdvancedView1;
        private System.Windows.Forms.PictureBox splitterSettingsLoop1;
        private System.Windows.Forms.Button btnEditLabel1;
        private System.Windows.Forms.Panel pnlMimic;
        public System.Windows.Forms.Panel pnlLogicSwap;
        public System.Windows.Forms.FlowLayoutPanel pnlGeneral;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolTip ttMenuButton;
        public System.Windows.Forms.FlowLayoutPanel pnlIn;
        private System.Windows.Forms.Panel pnlInputTitle;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.PictureBox pbInput;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.Panel pnlPreactiveMode;
        private System.Windows.Forms.Panel pnlInputGroups;
        private System.Windows.Forms.Panel pnlOnActionID;
        private System.Windows.Forms.Panel pnlOffActionID;
        private System.Windows.Forms.Panel pnlFilterTitle;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.PictureBox pbFilter;
        private System.Windows.Forms.Button btnFilterView;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlEvaluateAlert;
        private System.Windows.Forms.Panel pnlEWSensitivity;
        private System.Windows.Forms.Panel pnlEW2Sensitivity;
        private System.Windows.Forms.Panel pnlOptTitle;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.PictureBox pbSuper;
        private System.Windows.Forms.Button btnOptView;
        private System.Windows.Forms.Panel pnlNoSupervision;
        private System.Windows.Forms.Panel pnlUnlatching;
        private System.Windows.Forms.Panel pnlSensTitle;
        private System.Windows.Forms.Label lblSens;
        private System.Windows.Forms.PictureBox pbSens;
        private System.Windows.Forms.Button btnSensView;
        private System.Windows.Forms.Panel pnlMoreInfo;
        private System.Windows.Forms.Panel pnlSens2;
        private System.Windows.Forms.Panel pnlOutTitle;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlRepeatitionOutput;
        private System.Windows.Forms.Panel pnlOutputGroups;
        private System.Windows.Forms.Panel pnlOutputType;
        private System.Windows.Forms.Panel pnlSigForStdby;
        private System.Windows.Forms.Panel pnlSigForEW;
        private System.Windows.Forms.Panel pnlOutadvTitle;
        private System.Windows.Forms.Label lblOutadv;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnOutadv;
        private System.Windows.Forms.Panel pnlSigForPreal;
        private System.Windows.Forms.Panel pnlSigForAll;
        private System.Windows.Forms.Panel pnlTacitabile;
        private System.Windows.Forms.Panel pnlLogOutActivation;
        private System.Windows.Forms.Panel pnlOutIgnoreReset;
        private System.Windows.Forms.Panel pnlInverted;
        private System.Windows.Forms.Panel pnlOutNoSupervision;
        private System.Windows.Forms.Panel pnlEndurance;
        private System.Windows.Forms.Panel pnlOutDisableMode;
        private System.Windows.Forms.Panel pnlDelay;
        private System.Windows.Forms.Panel pnlListActivation;
        private System.Windows.Forms.Panel pnlDimming;
        private System.Windows.Forms.Panel pnlFollow;
        private MetroFramework.Controls.MetroToggle ckbImpulsiva;
        private System.Windows.Forms.Label lblImpulsiva;
        private System.Windows.Forms.Panel pnlSounderTitle;
        private System.Windows.Forms.Label lblSounder;
        private System.Windows.Forms.Button btnSounder;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel pnlConfirm;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pnlFollowSplitter;
        private System.Windows.Forms.PictureBox pnlSplitterSoglie;
        private System.Windows.Forms.Panel pnlSoglie;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnRealtime;
        private System.Windows.Forms.Label lblRealTime;
        private System.Windows.Forms.Panel pnlOutputLatched;
        private System.Windows.Forms.Label lblSAI;
        private System.Windows.Forms.Panel pnlAlertToSupervise;
        private MetroFramework.Controls.MetroToggle ckbAlertToSupervise;
        private System.Windows.Forms.Label lblAlertToSupervise;
        private System.Windows.Forms.Panel pnlAudioZone;
        private System.Windows.Forms.ComboBox cmbAudioZone;
        private System.Windows.Forms.Label lblAudioZone;
        private System.Windows.Forms.Panel pnlIngressoNC;
        private MetroFramework.Controls.MetroToggle ckbIngressoNC;
        private System.Windows.Forms.Label lblIngressoNC;
        private System.Windows.Forms.Label lblNonFireFault;
        private MetroFramework.Controls.MetroToggle ckbNonFireFault;

        #endregion

        #region Flag Stato Form/Wait/Close
        public bool is_input_device = false;
        public bool is_output_device = false;
        #endregion Flag Stato Form/Wait/Close

        #region check stato visibile

        bool isCompact = false;
        bool isExtCompact = false;

        private bool adv_visible = false;
        private bool filter_visible = false;
        private bool sens_visible = false;
        private bool opt_visible = false;
        private bool outadv_visible = false;
        private bool sounder_visible = false;
        #endregion check stato visibile

        #region flag modifica preciso
        private bool marged_output_device = false;
        private bool marged_input_device = false;
        private bool marged_Label = false;
        private bool marged_itterSettingsLoop1 = false;
        private bool marged_Type = false;
        private bool marged_Zona = false;
        private bool marged_Mimic = false;
        private bool marged_LedBlink = false;
        private bool marged_SplitterADV = false;
        private bool marged_UndisabledByZone = false;
        private bool marged_RemoteBlink = false;
        private bool marged_NoIncRemoteNum = false;
        private bool marged_LedAutoDrived = false;
        private bool marged_NoSupervisionMimic = false;
        private bool marged_Threshold = false;
        private bool marged_InputTitle = false;
        private bool marged_Mode = false;
        private bool marged_PreactiveMode = false;
        private bool marged_OnActionID = false;
        private bool marged_OffActionID = false;
        private bool marged_InputGroups = false;
        private bool marged_FilterTitle = false;
        private bool marged_Filter = false;
        private bool marged_FilterTime = false;
        private bool marged_VericationChekTime = false;
        private bool marged_VericationOffTime = false;
        private bool marged_EvaluateAlert = false;
        private bool marged_EWSensitivity = false;
        private bool marged_EW2Sensitivity = false;
        private bool marged_SuperTitle = false;
        private bool marged_NoSupervision = false;
        private bool marged_Unlatching = false;
        private bool marged_SensTitle = false;
        private bool marged_MoreInfo = false;
        private bool marged_Sens = false;
        private bool marged_Sens2 = false;
        private bool marged_IngressoNC = false;
        private bool marged_OutTitle = false;
        private bool marged_RepeatitionOutput = false;
        private bool marged_OutputGroups = false;
        private bool marged_OutputType = false;
        private bool marged_SigForStdby = false;
        private bool marged_SigForEW = false;
        private bool marged_SigForPreal = false;
        private bool marged_SigForAll = false;
        private bool marged_TitleSounder = false;
        private bool marged_SounderPlus = false;
        private bool marged_OutadvTitle = false;
        private bool marged_ListActivation = false;
        private bool marged_OutDisableMode = false;
        private bool marged_Delay = false;
        private bool marged_Tacitabile = false;
        private bool marged_OutputLatched = false;
        private bool marged_Endurance = false;
        private bool marged_LogOutActivation = false;
        private bool marged_OutIgnoreReset = false;
        private bool marged_Inverted = false;
        private bool marged_OutNoSupervision = false;
        private bool marged_Dimming = false;
        private bool marge_AudioZone = false;

        #endregion flag modifica preciso


        #region Creazione/Scomparsa campi

        private bool inStructToForm = false;


        #endregion Creazione/Scomparsa campi

        #region Clean Up

        private System.ComponentModel.IContainer components = null;


        #endregion Clean Up

        #region Grafica
        private void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(pnlMain);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZone);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLogicSwap);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewOutG);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLabel1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMimic);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRealtime);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnApplyAll);

            this.Refresh();
            this.Invalidate();
        }
        #endregion
    }
}
