using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        public FormMain _Main;
        public int[] _A;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        private IContainer components = null;
        private Panel pnlLabel;
        private Panel pnlType;
        private Panel pnlTerminalCommands;
        private PictureBox splitterSettingsLoop1;
        private Button btnEditLabel1;
        public FlowLayoutPanel pnlGeneral;
        private Panel pnlMain;
        private ToolTip ttMenuButton;
        public FlowLayoutPanel pnlIn;
        private Panel pnlInputTitle;
        private Label lblInput;
        private PictureBox pbInput;
        private Panel pnlMode;
        private Panel pnlPreactiveMode;
        private Panel pnlInputGroups;
        private Panel pnlOnActionID;
        private Panel pnlOffActionID;
        private Panel pnlFilterTitle;
        private Label lblFilter;
        private PictureBox pbFilter;
        private Button btnFilterView;
        private Panel pnlFilter;
        private Panel pnlEvaluateAlert;
        private Panel pnlOptTitle;
        private Label lblOpt;
        private PictureBox pbSuper;
        private Button btnOptView;
        private Panel pnlNoSupervision;
        private Panel pnlUnlatching;
        private Panel pnlOutTitle;
        private Label lblOutput;
        private PictureBox pictureBox1;
        private Panel pnlRepeatitionOutput;
        private Panel pnlOutputGroups;
        private Panel pnlSigForStdby;
        private Panel pnlSigForEW;
        private Panel pnlOutadvTitle;
        private Label lblOutadv;
        private PictureBox pictureBox2;
        private Button btnOutadv;
        private Panel pnlSigForPreal;
        private Panel pnlSigForAll;
        private Panel pnlTacitabile;
        private Panel pnlLogOutActivation;
        private Panel pnlInverted;
        private Panel pnlEndurance;
        private Panel pnlOutDisableMode;
        private Panel pnlDelay;
        private Panel pnlListActivation;
        private Panel pnlSoglie;
        private Panel pnlOutputLatched;
        private Panel pnlAlertToSupervise;
        private Panel pnlAudioZone;
        private ComboBox cmbAudioZone;
        private Label lblAudioZone;
        private PictureBox pcbL1;
        private PictureBox pcbL2;
        private PictureBox pcbL4;
        private PictureBox pcbL3;
        private Panel pnlTime;
        private NumericUpDown nudResetTime;
        private Label lblSec3;
        private Label lblResetTime;
        private PictureBox pictureBox3;
        private NumericUpDown nudPreAlarmTime;
        private NumericUpDown nudRecognizeTime;
        private Label lblSec2;
        private Label lblRecognizeTime;
        private Label lblSec1;
        private Label lblPreAlarmTime;
        private Panel pnlGasOption;
        private Label lblGasOption;
        private Button btnGasAdv;
        private PictureBox pictureBox4;
        private Panel pnlShortAsActive;
        private Label lblShortAsActive;
        private Panel pnlDetectMissing;
        private Label lblDetectMissing;
        private Panel pnlDetectCallPoint;
        private Label lblDetectCallPoint;
        private Panel pnlSwapAlarm;
        private Label lblSwapAlarm;
        private Panel pnlCorrelationTypeB;
        private Label lblCorrelationTypeB;
        private Panel pnlIntermittenze;
        private Button btnIntermittenze;
        private Label lblIntermittenze;
        private Panel pnlUnlatchingPrealarm;
        private Panel pnlGas;
        private PictureBox pcbT1;
        private PictureBox pcbT2;
        private PictureBox pcbT4;
        private PictureBox pcbT3;
        private PictureBox pcbI1;
        private PictureBox pcbI2;
        private PictureBox pcbA1;
        private PictureBox pcbR1;
        private Label lblIO1;
        private Label lblIO2;
        private Label lblAux;
        private Label lblRele;
        public Panel pnlMainBoard;
        public Panel pnlExp;
        private PictureBox pcbExT5;
        private PictureBox pcbExT6;
        private PictureBox pcbExL1;
        private PictureBox pcbExL8;
        private PictureBox pcbExI;
        private PictureBox pcbExL6;
        private PictureBox pcbExL7;
        private PictureBox pcbExT1;
        private PictureBox pcbExT2;
        private PictureBox pcbExT4;
        private PictureBox pcbExT3;
        private PictureBox pcbExL2;
        private PictureBox pcbExL3;
        private PictureBox pcbExL5;
        private PictureBox pcbExL4;
        private Label lblStandardOxygen;
        private Panel pnlResetMonitor;
        private Label lblResetMonitor;
        private Panel pnlZoneStatus;
        private Label lblFromZone;
        private Button btnZoneStatus;
        private PictureBox pictureBox5;
        private Panel pnlTermianlStatus;
        private Label lblFromTerminal;
        private Button btnTermianlStatus;
        private PictureBox pictureBox6;
        private Panel pnlPanelStatus;
        private Label lblFromPanel;
        private Button btnPanelStatus;
        private PictureBox pictureBox7;
        private Panel pnlCmdMode;
        private Label lblCmdMode;
        private ComboBox cmbCmdMode;
        private Label lblTerminalCommands;
        private ComboBox cmbTerminalCommands;
        private FlowLayoutPanel pnlSignalMask;
        private MetroFramework.Controls.MetroToggle ckbAlarm;
        private Label lblAlarm;
        private MetroFramework.Controls.MetroToggle ckbPreAlarm;
        private Label lblPreAlarm;
        private MetroFramework.Controls.MetroToggle ckbFaultDialler;
        private Label lblFaultDialler;
        private MetroFramework.Controls.MetroToggle ckbReleSignal;
        private Label lblReleSignal;
        private ComboBox cmbUnit;
        private Label lblUnit;
        private Label lblMaxValue;
        private NumericUpDown nudMaxValue;
        private Label lblMinValue;
        private NumericUpDown nudMinValue;
        private Panel pnlTerminalOutput;
        private Label lblFromOutput;
        private Button btnTerminalOutput;
        private PictureBox pictureBox8;
        private Label lblT4;
        private Label lblT3;
        private Label lblT2;
        private Label lblT1;
        private Label lblL4;
        private Label lblL3;
        private Label lblL2;
        private Label lblL1;
        private Label lblExT6;
        private Label lblExT5;
        private Label lblExL8;
        private Label lblExL7;
        private Label lblExL6;
        private Label lblExL5;
        private Label lblExT4;
        private Label lblExT3;
        private Label lblExT2;
        private Label lblExT1;
        private Label lblExL4;
        private Label lblExL3;
        private Label lblExL2;
        private Label lblExL1;
        private Label lblExIO;
        private Panel pnlNoPullUp;
        private Label lblNoPullUp;
        private Panel pnlSignalAlarm;
        private Panel pnlSignalPreAlarm;
        private Panel pnlSignalRele;
        private Panel pnlSignalFaultDialler;
        private Panel pnlSignalEarlyWarning;
        private Label lblEarlyWarning;
        private Panel pnlSignalFault;
        private Label lblFault;
        private Panel pnlSignalDisabled;
        private Label lblDisabled;
        private Panel pnlSignalDay;
        private Label lblDay;
        private Panel pnlSignalMonitor;
        private Label lblMonitor;
        private Panel pnlSignalSupervision;
        private Label lblSupervision;
        private Panel pnlSignalGasAlarm;
        private Label lblGasAlarm;
        private Panel pnlSignalMains;
        private Label lblMains;
        private Panel pnlSignalSounder;
        private Label lblSounder;
        private Panel pnlSignalDialler;
        private Label lblDialler;
        private Button btnRealtime;
        private Label lblRealTime;
        private Panel pnlSplitterSoglie;
        private Panel pnlOutNoSupervision;
        private Label lblOutNoSupervision;
        private MetroFramework.Controls.MetroToggle ckbOutNoSupervision;
        private Panel pnlGasScale;
        private Label lblGasScale;
        private RadioButton rdbNoGasScale;
        private Label lblNoGasScale;
        private RadioButton ckbGasScale;
        private Button btnBosec;
        public ComboBox cmbType;
        private Label lblType;
        public TextBox txtLabel;
        private TextBox txtInputGroups;
        private TextBox txtOutputGroups;
        private Label lblMode;
        private Label lblInputGroups;
        private Label lblOutputGroups;
        private Label lblSigForStdby;
        private Label lblSigForEW;
        private Label lblSigForPreal;
        private Label lblSigForAll;
        private Label lblOnActionID;
        private Label lblPreactiveMode;
        private Label lblUnlatching;
        private Label lblEvaluateAlert;
        private Label lblTacitabile;
        private Label lblLogOutActivation;
        private Label lblPostResetFiltered;
        private Label lblFiltered;
        private Label lblUseVerify;
        private Label lblNoSupervision;
        private Label lblInverted;
        private Label lblEndurance;
        private Label lblDelay;
        private Label lblFilterTime;
        private Label lblVericationOffTime;
        private Label lblVericationChekTime;
        private Label lblRepeatitionOutput;
        private Label lblOutDisableMode;
        private Label lblOffActionID;
        private Label lblNoFiltro;
        private Button btnViewOutG;
        private ImageList imageList1;
        private Button btnViewInG;
        private Label lblListActivation;
        private Button btnListActivation;
        private Label lblOutputLatched;
        private Label lblImpulsiva;
        private Label lblAlertToSupervise;
        private Label lblUnlatchingPrealarm;
        private ucSoglieTerminali uc_soglie;

        private ComboBox cmbMode;

        private ComboBox cmbSigForAll;

        private ComboBox cmbSigForPreal;

        private ComboBox cmbSigForEW;

        private ComboBox cmbSigForStdby;

        private ComboBox cmbPreactiveMode;

        private Button btnGroupIn;

        private Button btnGroupOut;

        private ComboBox cmbOutDisableMode;

        private Button btnOnActionID;

        private ComboBox cmbOnActionID;

        private ComboBox cmbOffActionID;

        private Button btnOffActionID;

        private MetroFramework.Controls.MetroRadioButton ckbFiltered;

        private MetroFramework.Controls.MetroRadioButton ckbPostResetFiltered;

        private MetroFramework.Controls.MetroRadioButton ckbUseVerify;

        private MetroFramework.Controls.MetroRadioButton ckbNoFiltro;

        private NumericUpDown nudVericationOffTime;

        private NumericUpDown nudVericationChekTime;

        private NumericUpDown nudFilterTime;

        private NumericUpDown nudDelay;

        private NumericUpDown nudEndurance;

        private MetroFramework.Controls.MetroToggle ckbUnlatching;

        private MetroFramework.Controls.MetroToggle ckbEvaluateAlert;

        private MetroFramework.Controls.MetroToggle ckbTacitabile;

        private MetroFramework.Controls.MetroToggle ckbLogOutActivation;

        private MetroFramework.Controls.MetroToggle ckbInverted;

        private MetroFramework.Controls.MetroToggle ckbNoSupervision;

        private MetroFramework.Controls.MetroToggle ckbRepeatitionOutput;

        private MetroFramework.Controls.MetroToggle ckbOutputLatched;

        private MetroFramework.Controls.MetroToggle ckbImpulsiva;

        private MetroFramework.Controls.MetroToggle ckbAlertToSupervise;

        private MetroFramework.Controls.MetroToggle ckbStandardOxygen;

        private MetroFramework.Controls.MetroToggle ckbResetMonitor;

        private MetroFramework.Controls.MetroToggle ckbShortAsActive;

        private MetroFramework.Controls.MetroToggle ckbDetectMissing;

        private MetroFramework.Controls.MetroToggle ckbDetectCallPoint;

        private MetroFramework.Controls.MetroToggle ckbSwapAlarm;

        private MetroFramework.Controls.MetroToggle ckbCorrelationTypeB;

        private MetroFramework.Controls.MetroToggle ckbUnlatchingPrealarm;

        private MetroFramework.Controls.MetroToggle ckbNoPullUp;

        private MetroFramework.Controls.MetroToggle ckbEarlyWarning;

        private MetroFramework.Controls.MetroToggle ckbFault;

        private MetroFramework.Controls.MetroToggle ckbDisabled;

        private MetroFramework.Controls.MetroToggle ckbDay;

        private MetroFramework.Controls.MetroToggle ckbMonitor;

        private MetroFramework.Controls.MetroToggle ckbSupervision;

        private MetroFramework.Controls.MetroToggle ckbGasAlarm;

        private MetroFramework.Controls.MetroToggle ckbMains;

        private MetroFramework.Controls.MetroToggle ckbSounder;

        private MetroFramework.Controls.MetroToggle ckbDialler;

        public bool flagChangeLogico = false;
        public int _tipoCline = 0;


        public event EventHandler onUpdateLogico = (c, e) => { };

        public event EventHandler onClearSelected = (c, e) => { };

        public event EventHandler onChangeApolloType = (c, e) => { };

        public globaldatatype _DatiGlobali = new globaldatatype();
        public int indiceCommonline = -1;

        public int indiceExp = -1;
        public int MultiProgram = 0;
        public int tipo = 0;
        public bool NoLoad = false;
        public List<int> list = new List<int>();
        private bool isCompact = false;
        private bool isExtCompact = false;
        public bool is_input_device = false;
        public bool is_output_device = false;
        private Color selected_color = Color.Khaki;
        public bool AggiornaStruttura = true;
        public bool resetToggle = false;
        private bool LoadT = false;
        public bool NowInPPm = false;

        public ucTerminaliPrg(int[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int tipoCline, FormMain Main, bool inSingleLine = true)
        {
            try
            {
                _Main = Main;
                MultiProgram = _Main.MultiProgram;
                _A = A;
                _Ram_Globale = Ram_Globale;
                _DatiGlobali = DatiGlobali;
                _tipoCline = tipoCline;
                indiceCommonline = _A[5];
                isCompact = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA";
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    isCompact = false;
                isExtCompact = isCompact && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);
                InitializeComponent();
                if (indiceCommonline >= 11)// extention card
                {
                    pnlExp.Visible = true;
                    pnlMainBoard.Visible = false;
                    pnlExp.BringToFront();
                    if (indiceCommonline <= 25 && indiceCommonline >= 11)
                        indiceExp = 0;
                    else if (indiceCommonline >= 26 && indiceCommonline <= 40)
                        indiceExp = 1;
                    else if (indiceCommonline >= 41 && indiceCommonline <= 55)
                        indiceExp = 2;
                    else if (indiceCommonline >= 56 && indiceCommonline <= 70)
                        indiceExp = 3;
                    if (indiceCommonline == 11)
                        pcbExL1.BackColor = Color.Crimson;
                    else if (indiceCommonline == 26)
                        pcbExL1.BackColor = Color.Crimson;
                    else if (indiceCommonline == 41)
                        pcbExL1.BackColor = Color.Crimson;
                    else if (indiceCommonline == 56)
                        pcbExL1.BackColor = Color.Crimson;
                    else if (indiceCommonline > 11 && indiceCommonline <= 25)
                        FindSelectTerminal(indiceCommonline);
                    else if (indiceCommonline > 26 && indiceCommonline <= 40)
                        FindSelectTerminal(indiceCommonline);
                    else if (indiceCommonline > 41 && indiceCommonline <= 55)
                        FindSelectTerminal(indiceCommonline);
                    else if (indiceCommonline > 56 && indiceCommonline <= 70)
                        FindSelectTerminal(indiceCommonline);
                }
                else // main card
                {
                    pnlExp.Visible = false;
                    pnlMainBoard.Visible = true;
                    if (indiceCommonline <= 3 && indiceCommonline >= 0)
                    {
                        pcbL1.Visible = true;
                        pcbL2.Visible = true;
                        pcbL3.Visible = true;
                        pcbL4.Visible = true;
                        pcbT1.Visible = false;
                        pcbT2.Visible = false;
                        pcbT3.Visible = false;
                        pcbT4.Visible = false;
                        pcbI1.Visible = false;
                        pcbI2.Visible = false;
                        pcbR1.Visible = false;
                        pcbA1.Visible = false;
                        lblIO1.Visible = false;
                        lblIO2.Visible = false;
                        lblAux.Visible = false;
                        lblRele.Visible = false;
                        if (indiceCommonline == 0)
                            pcbL1.BackColor = Color.Crimson;
                        else if (indiceCommonline == 1)
                            pcbL2.BackColor = Color.Crimson;
                        else if (indiceCommonline == 2)
                            pcbL3.BackColor = Color.Crimson;
                        else if (indiceCommonline == 3)
                            pcbL4.BackColor = Color.Crimson;
                        lblT1.Visible = false;
                        lblT2.Visible = false;
                        lblT3.Visible = false;
                        lblT4.Visible = false;
                    }
                    else if (indiceCommonline >= 4 && indiceCommonline <= 7)
                    {
                        pcbL1.Visible = false;
                        pcbL2.Visible = false;
                        pcbL3.Visible = false;
                        pcbL4.Visible = false;
                        pcbT1.Visible = true;
                        pcbT2.Visible = true;
                        pcbT3.Visible = true;
                        pcbT4.Visible = true;
                        pcbI1.Visible = false;
                        pcbI2.Visible = false;
                        pcbR1.Visible = false;
                        pcbA1.Visible = false;
                        lblIO1.Visible = false;
                        lblIO2.Visible = false;
                        lblAux.Visible = false;
                        lblRele.Visible = false;
                        lblL1.Visible = false;
                        lblL2.Visible = false;
                        lblL3.Visible = false;
                        lblL4.Visible = false;
                        if (indiceCommonline == 4)
                            pcbT1.BackColor = Color.Crimson;
                        else if (indiceCommonline == 5)
                            pcbT2.BackColor = Color.Crimson;
                        else if (indiceCommonline == 6)
                            pcbT3.BackColor = Color.Crimson;
                        else if (indiceCommonline == 7)
                            pcbT4.BackColor = Color.Crimson;
                    }
                    else if (indiceCommonline >= 8 && indiceCommonline <= 10)
                    {
                        pcbL1.Visible = false;
                        pcbL2.Visible = false;
                        pcbL3.Visible = false;
                        pcbL4.Visible = false;
                        pcbT1.Visible = false;
                        pcbT2.Visible = false;
                        pcbT3.Visible = false;
                        pcbT4.Visible = false;
                        pcbI1.Visible = true;
                        pcbI2.Visible = true;
                        pcbR1.Visible = true;
                        pcbA1.Visible = true;
                        lblIO1.Visible = true;
                        lblIO2.Visible = true;
                        lblAux.Visible = true;
                        lblRele.Visible = true;
                        lblT1.Visible = false;
                        lblT2.Visible = false;
                        lblT3.Visible = false;
                        lblT4.Visible = false;
                        lblL1.Visible = false;
                        lblL2.Visible = false;
                        lblL3.Visible = false;
                        lblL4.Visible = false;
                        if (indiceCommonline == 8)
                            pcbI1.BackColor = Color.Crimson;
                        if (indiceCommonline == 9)
                            pcbI2.BackColor = Color.Crimson;
                        if (indiceCommonline == 10)
                            pcbA1.BackColor = Color.Crimson;
                    }
                    else if (indiceCommonline < 0)
                    {
                        pcbL1.Visible = false;
                        pcbL2.Visible = false;
                        pcbL3.Visible = false;
                        pcbL4.Visible = false;
                        pcbT1.Visible = false;
                        pcbT2.Visible = false;
                        pcbT3.Visible = false;
                        pcbT4.Visible = false;
                        pcbI1.Visible = true;
                        pcbI2.Visible = true;
                        pcbR1.Visible = true;
                        pcbA1.Visible = true;
                        lblIO1.Visible = true;
                        lblIO2.Visible = true;
                        lblAux.Visible = true;
                        lblRele.Visible = true;
                        lblT1.Visible = false;
                        lblT2.Visible = false;
                        lblT3.Visible = false;
                        lblT4.Visible = false;
                        lblL1.Visible = false;
                        lblL2.Visible = false;
                        lblL3.Visible = false;
                        lblL4.Visible = false;
                        pcbI1.BackColor = Color.Crimson;
                        indiceCommonline = 8;
                        _A[5] = indiceCommonline;
                    }
                }
                SetComboType();
                ImpostaLingua();
                ImpostaGrafica();
                RiempiAzione(ref cmbOnActionID);
                RiempiAzione(ref cmbOffActionID);
                RiempiComboUnit(ref cmbUnit);
                RiempiComboSegnaliNac(ref cmbSigForStdby);
                RiempiComboSegnaliNac(ref cmbSigForEW);
                RiempiComboSegnaliNac(ref cmbSigForPreal);
                RiempiComboSegnaliNac(ref cmbSigForAll);
                RiempiComboPreactiveMode(ref cmbPreactiveMode);
                RiempiComboAudioZone(ref cmbAudioZone);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " Error Load!");
            }
        }

        public void FindSelectTerminal(int index)
        {
            try
            {
                int value = 0;
                if (index > 11 && index <= 25)
                    value = index - 11;
                else if (index >= 26 && index <= 40)
                    value = index - 26;
                else if (index >= 41 && index <= 55)
                    value = index - 41;
                else if (index >= 56 && index <= 70)
                    value = index - 56;
                foreach (object cntrl in pnlExp.Controls)
                {
                    if (cntrl is PictureBox)
                    {
                        PictureBox pictureBox = (PictureBox)cntrl;
                        if (pictureBox.Tag.ToString() == value.ToString())
                        {
                            pictureBox.BackColor = Color.Crimson;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void RiempiComboPreactiveMode(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(indice);
            ds.Tables[0].Columns.Add(descrizione);
            object[] row_c = { 0, StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 194, true) };
            ds.Tables[0].Rows.Add(row_c);
            row_c = new object[2] { 1, StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 195, true) };
            ds.Tables[0].Rows.Add(row_c);
            row_c = new object[2] { 2, StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 196, true) };
            ds.Tables[0].Rows.Add(row_c);
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }
    }
}
