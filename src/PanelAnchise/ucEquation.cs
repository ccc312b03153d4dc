/*
 * A Windows Forms control for editing the equations of one panel node. It reads every setting from
 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]. The constructor loads the localized texts and styles
 * and enables the operand buttons that match the node's model and enrolled modules. It then sets
 * the equation count max_eq to 256 or 64 and sizes the byte buffers from that count. The
 * RiempiCombo methods bind combo boxes to DataTables built from the node's label arrays. When the
 * handle is destroyed, and both oldRow and AggiornaStruttura allow it, FormToStructEquation runs
 * for oldRow and then to_pstfixTotale.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEquation : UserControl
    {
        


        #region Variabili Globali

        /// <summary>
        /// Owning form; the constructor copies its _DatiGlobali, which supplies the string tables
        /// that ImpostaLingua and setGraphics read.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Global RAM image. Every lookup in this control indexes it as
        /// LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// The constructor replaces this array with the caller's array. Only elements 0 (cluster)
        /// and 1 (node) are read in this control.
        /// </summary>
        public int[] _A = new int[17];

        /// <summary>
        /// Number of editable equations. The constructor keeps 256 only for PRAESIDIA or
        /// PRAESIDIA-ULTRA panels with recent enough firmware and sets 64 otherwise. It bounds
        /// RiempiComboEquation and the sizes of EquationPrg and EquationModify.
        /// </summary>
        public int max_eq = 256;

        /// <summary>
        /// Byte size of one equation record, copied from AnchiseGeneral.EQUATIONSTRUCT_SIZE in the
        /// constructor.
        /// </summary>
        public ushort SingleEquation_SIZE = 1;

        /// <summary>
        /// Total buffer size, SingleEquation_SIZE * max_eq. For example, with a record size of 40
        /// and 64 equations it is 2560 bytes.
        /// </summary>
        public uint EquationPrg_SIZE = 1;

        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// Reallocated in the constructor to EquationPrg_SIZE bytes, so it holds one record per
        /// equation.
        /// </summary>
        private byte[] EquationPrg = new byte[1];

        /// <summary>
        /// When false, none of the three OnHandleDestroyed variants write the current row back.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// One flag per equation, reallocated in the constructor to max_eq entries.
        /// </summary>
        private bool[] EquationModify = new bool[256];

        /// <summary>
        /// Index of the equation row being edited; -1 means none. Write-back runs only when it is
        /// &gt;= 0. Convert.ToByte accepts at most 255, which covers indices 0..255 for max_eq up
        /// to 256.
        /// </summary>
        public int oldRow = -1;

        #region Variabili per encodifica dei simboli
        /// <summary>
        /// Operator symbols indexed by the OP_ codes below. For example, index 0 is ")"
        /// (OP_RPAREN), 3 is "+" (OP_PLUS) and 12 is "NOT" (OP_NOT).
        /// </summary>
        private String[] Operatori = new String[] {")", "(", "XOR", "+", ">", "<", ">=", "<=", "!=", "=",
                                                                  "AND", "OR", "NOT"};

        /// <summary>
        /// Value per operator, parallel to Operatori and indexed by OP_ code. For example,
        /// OP_LPAREN (1) maps to 8, OP_AND (10) to 2 and OP_NOT (12) to 0. The four comparisons
        /// OP_GT..OP_LTE share 4, and OP_NEQ and OP_EQU share 3.
        /// </summary>
        private byte[] oplist = new byte[13] { 7, 8, 6, 5, 4, 4, 4, 4, 3, 3, 2, 1, 0 };

        /// <summary>
        /// Operand type codes. Several share a value: EQU_TYPE_GROUP and
        /// EQU_TYPE_PAN_SIG_SILENCE_ALARM are both 0, and EQU_TYPE_POINT equals
        /// EQU_TYPE_POINT_ACTIVE (32). A code's meaning therefore depends on where it is read.
        /// </summary>
        public const byte EQU_TYPE_OPERATOR = 255;
        public const byte EQU_TYPE_GROUP = 0;
        public const byte EQU_TYPE_COUNTER = 247;
        //EQUATION_TYPE
        public const byte EQU_TYPE_TIMER = 241;
        public const byte EQU_TYPE_NUMBER = 242;
        public const byte EQU_TYPE_PANEL_SIGNAL = 240;
        /// <summary>
        /// Sub-codes 0..8 for the panel signal operand (EQU_TYPE_PANEL_SIGNAL).
        /// </summary>
        public const byte EQU_TYPE_PAN_SIG_SILENCE_ALARM = 0;
        public const byte EQU_TYPE_PAN_SIG_SILENCE_FAULT = 1;
        public const byte EQU_TYPE_PAN_SIG_SILENCE = 2;
        public const byte EQU_TYPE_PAN_SIG_FESTIVE = 3;
        public const byte EQU_TYPE_PAN_SIG_DAY_NIGHT = 4;
        public const byte EQU_TYPE_PAN_SIG_ALARM = 5;
        public const byte EQU_TYPE_PAN_SIG_FAULT = 6;
        public const byte EQU_TYPE_PAN_SIG_NO_MAIN = 7;
        public const byte EQU_TYPE_PAN_SIG_SUPERVISORY = 8;
        public const byte EQU_TYPE_EQUATION = 243;
        public const byte EQU_TYPE_EXTINGUISH_SIGNAL = 244;
        public const byte EQU_TYPE_DIALLER_SIGNAL = 245;
        /// <summary>
        /// Sub-codes 0..2 for the dialler signal operand (EQU_TYPE_DIALLER_SIGNAL).
        /// </summary>
        public const byte DIAL_SIG_ACTIVE = 0;
        public const byte DIAL_SIG_FAULT = 1;
        public const byte DIAL_SIG_DISABLED = 2;
        public const byte EQU_TYPE_ZONE = 16;
        /// <summary>
        /// Point codes run 32..36. The point base is the same value as the active state.
        /// </summary>
        public const byte EQU_TYPE_POINT = 32;
        public const byte EQU_TYPE_POINT_ACTIVE = 32;
        public const byte EQU_TYPE_POINT_PRE_ACTIVE = 33;
        public const byte EQU_TYPE_POINT_ALERT = 34;
        public const byte EQU_TYPE_POINT_DISABLE = 35;
        public const byte EQU_TYPE_POINT_FAULT = 36;
        /// <summary>
        /// Token kind: 0 for an operand, 1 for an operator.
        /// </summary>
        public const byte TOK_OPERAND = 0;
        public const byte TOK_OPERATOR = 1;
        /// <summary>
        /// Operator codes 0..12, the index into both Operatori and oplist.
        /// </summary>
        public const byte OP_RPAREN = 0;
        public const byte OP_LPAREN = 1;
        public const byte OP_XOR = 2;
        public const byte OP_PLUS = 3;
        public const byte OP_GT = 4;
        public const byte OP_LT = 5;
        public const byte OP_GTE = 6;
        public const byte OP_LTE = 7;
        public const byte OP_NEQ = 8;
        public const byte OP_EQU = 9;
        public const byte OP_AND = 10;
        public const byte OP_OR = 11;
        public const byte OP_NOT = 12;
        /// <summary>
        /// 99 lies outside the 0..12 range of valid operator codes.
        /// </summary>
        public const byte OP_BAD = 99;
        public const byte EQU_TYPE_LOOP_FAULT = 248;


        #endregion

        #endregion

        #region Controlli

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlEquation;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel pnlAlert;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ListView lswEquation;
        private System.Windows.Forms.Label lblSustainTime;
        private System.Windows.Forms.Label lblValidationTime;
        private System.Windows.Forms.TextBox txtSustainTime;
        private System.Windows.Forms.TextBox txtValidationTime;
        private System.Windows.Forms.Panel pnlOperatori;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn10;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btn11;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn12;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Panel pnlOperandi;
        private System.Windows.Forms.Button btnZone;
        private System.Windows.Forms.Button btnGruppi;
        private System.Windows.Forms.Button btn16IO;
        private System.Windows.Forms.Button btnExt;
        private System.Windows.Forms.Button btnNac;
        private System.Windows.Forms.Button btnPunti;
        private System.Windows.Forms.Button btnNumber;
        private System.Windows.Forms.Button btnPanel;
        private System.Windows.Forms.Button btnTimers;
        private System.Windows.Forms.Button btnEquation;
        private System.Windows.Forms.ComboBox cmbNum;
        private System.Windows.Forms.ComboBox cmbCommonLine;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.RichTextBox txtEquation;
        private System.Windows.Forms.Label lblValore;
        private System.Windows.Forms.ComboBox cmbValore;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbActionID_OFF;
        private System.Windows.Forms.ComboBox cmbActionID_ON;
        private System.Windows.Forms.Label lblActionID_OFF;
        private System.Windows.Forms.Label lblEffetto;
        private System.Windows.Forms.ComboBox cmbStatusGroup;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.TextBox txtInputGroups;
        private System.Windows.Forms.Label lblActionID_ON;
        private System.Windows.Forms.Label lblToGroup;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnStopActionID;
        private System.Windows.Forms.Button btnStartActionID;
        private System.Windows.Forms.Button btnViewInG;
        private System.Windows.Forms.Button btnGroupIn;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label lblN;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnCounter;
        private System.Windows.Forms.Label lblAlert;
        private System.Windows.Forms.Button btnLoop;


        #endregion

        /// <summary>
        /// The call order matters. InitializeComponent must create the controls before the helpers
        /// touch them, and _DatiGlobali must be set before ImpostaLingua and setGraphics read its
        /// string tables. The buffers are sized only after max_eq is final.
        /// </summary>
        public ucEquation(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            setGraphics();
            ControllaModuliPresenti();

            // Example: a PRAESIDIA panel with PrgMap, Struct and Cmd versions at 4 but RtMap
            // version 4 gets 64. With RtMap version 5 it keeps 256. Any other model always gets
            // 64.
            this.max_eq = 256;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") this.max_eq = 64;
            else
            {
                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion >= 4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion >= 4) ||
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                {
                    this.max_eq = 64;
                }
            }

            this.SingleEquation_SIZE = AnchiseGeneral.EQUATIONSTRUCT_SIZE;
            // The product is computed as an int and then converted to uint.
            this.EquationPrg_SIZE = Convert.ToUInt32(this.SingleEquation_SIZE * this.max_eq);


            // Allocating here discards the earlier one-byte array. The buffer is a fresh zeroed
            // array of EquationPrg_SIZE bytes.
            this.EquationPrg = new byte[this.EquationPrg_SIZE];

            EquationModify = new bool[this.max_eq];
        }

        /// <summary>
        /// Shows, hides or enables the operand buttons according to the node model and its enrolled
        /// hardware. Each scan uses flag f, and the nested breaks stop at the first enrolled item
        /// found.
        /// </summary>
        private void ControllaModuliPresenti()
        {
            // Loops scanned per loop module. Non-MICRO, non-PRAESIDIA models drop this to 1 when
            // bit 2 of Panel.Model is set.
            int pl_max = 2;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
            {
                bool f = false;
                // On PRAESIDIA-MICRO three buttons are repurposed: btnLoop takes the NAC image
                // with Tag "I/O", btnPunti takes image 8 with Tag "LINE", and btnNac takes image 9
                // with Tag "TERMINALI". Their Enabled state is not changed here.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                {
                    this.btnLoop.Visible = true;
                    this.btnLoop.BackgroundImage = btnNac.BackgroundImage;
                    this.btnLoop.Tag = "I/O";
                    this.btnPunti.Visible = true;
                    this.btnPunti.BackgroundImage = imgButton.Images[8];
                    this.btnPunti.Tag = "LINE";
                    this.btnNac.Visible = true;
                    this.btnNac.BackgroundImage = imgButton.Images[9];
                    this.btnNac.Tag = "TERMINALI";
                }
                else
                {
                    // This hide is overridden further down, where btn16IO becomes the DIALER
                    // button and its visibility follows DialerCompact.Enrolled.
                    this.btn16IO.Visible = false;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2)) pl_max = 1;
                    for (int i = 0; i < 8; i++) //Moduli_Loop
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int j = 0; j < pl_max; j++) //Loops_Presenti
                            {
                                // Scans device slots 0..240 of each enrolled module's loops. A
                                // device counts as present when bit 4 of its CommonLinePrg
                                // Enrolled flags is set.
                                for (int k = 0; k < 241; k++) //Devices
                                {
                                    if ((AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.Enrolled, 4)))
                                    {
                                        f = true;
                                        break;
                                    }
                                }
                                if (f) break;
                            }
                        }
                        if (f) break;
                    }
                    // btnPunti and btnLoop share the same result: both are enabled only if at
                    // least one enrolled device was found.
                    this.btnPunti.Enabled = f;
                    this.btnLoop.Enabled = f;


                    f = false;
                    for (int i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            f = true;
                            break;
                        }
                    }
                    this.btnNac.Enabled = f;
                }



                // Applies to every non-PRAESIDIA model, MICRO included. The extinguish button
                // depends only on bit 1 of Panel.Model.
                f = false;
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                {
                    f = true;
                }
                this.btnExt.Enabled = f;



                f = false;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Enrolled != 0)
                {
                    f = true;
                }
                // btn16IO is reused as the dialler button for these models. It is visible and
                // enabled only when DialerCompact.Enrolled is nonzero.
                this.btn16IO.BackgroundImage = imgButton.Images[6];
                this.btn16IO.Enabled = f;
                this.btn16IO.Visible = f;
                this.btn16IO.Tag = "DIALER";
            }
            else
            {
                // PRAESIDIA and PRAESIDIA-ULTRA branch. It always scans 2 loops per module, then
                // checks 16 NAC modules, 4 IO16 modules and 24 extinguish modules. Each button is
                // enabled if any of its modules is enrolled. btnLoop is left as designed.
                bool f = false;
                for (int i = 0; i < 8; i++) //Moduli_Loop
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (int j = 0; j < 2; j++) //Loops_Presenti
                        {
                            for (int k = 0; k < 241; k++) //Devices
                            {
                                if ((AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.Enrolled, 4)))
                                {
                                    f = true;
                                    break;
                                }
                            }
                            if (f) break;
                        }
                    }
                    if (f) break;
                }
                this.btnPunti.Enabled = f;

                f = false;
                for (int i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true;
                        break;
                    }
                }
                this.btnNac.Enabled = f;

                f = false;
                for (int i = 0; i < 4; i++) //Moduli_IO16
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true;
                        break;
                    }
                }
                this.btn16IO.Enabled = f;

                f = false;
                for (int i = 0; i < 24; i++) //Moduli_Extinguish
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true;
                        break;
                    }
                }
                this.btnExt.Enabled = f;
            }
        }

        /// <summary>
        /// Applies the shared colour and primary-button styles. It sets tooltips from string
        /// section 300, ids 115..119, then repaints.
        /// </summary>
        private void setGraphics()
        {
            // Gestione estetica
            AnchiseGraphics.SetDefaultColor(this.pnlMain);
            AnchiseGraphics.SetDefaultColor(this.flpTitle);
            AnchiseGraphics.SetDefaultColor(this.pnlLeft);
            AnchiseGraphics.SetDefaultColor(this.lswEquation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnShow);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnCheck);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnClear);

            ttMenuButton.SetToolTip(this.btnShow, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 115, true));
            ttMenuButton.SetToolTip(this.btnCheck, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 116, true));
            ttMenuButton.SetToolTip(this.btnClear, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 117, true));
            ttMenuButton.SetToolTip(this.btnAdd, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 118, true));
            ttMenuButton.SetToolTip(this.btnDel, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 119, true));

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Runs the overridden OnHandleDestroyed, so the pending row is written back and the base
        /// handler runs while the form is still closing. If the handle is destroyed later, the
        /// override runs again.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Loads the label texts from string section 206, ids 106..122. cmbStatusGroup is cleared
        /// first and then filled with ids 117..120 in order, so item index 0..3 follows that id
        /// order.
        /// </summary>
        private void ImpostaLingua()
        {
            lblValore.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 106, true);
            lblEffetto.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 112, true);
            lblGroup.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 113, true);
            lblToGroup.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 114, true);
            lblActionID_ON.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 115, true);
            lblActionID_OFF.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 116, true);
            cmbStatusGroup.Items.Clear();
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 117, true));
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 118, true));
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 119, true));
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 120, true));
            lblValidationTime.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 121, true);
            lblSustainTime.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 122, true);
        }

        /// <summary>
        /// Public variant that performs only the write-back, without calling the base handler. It
        /// uses the same guard and the same order as the override: the form goes to the structure
        /// first, then to_pstfixTotale runs.
        /// </summary>
        public void OnHandleDestroyed()
        {
            if (oldRow >= 0)
            {
                if (AggiornaStruttura == true)
                {
                    FormToStructEquation(Convert.ToByte(oldRow));
                    to_pstfixTotale();
                }
            }
        }

        /// <summary>
        /// Saves the edited row before the handle goes away, then lets the base class finish
        /// destruction.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            if (oldRow >= 0)
            {
                if (AggiornaStruttura == true)
                {
                    FormToStructEquation(Convert.ToByte(oldRow));
                    to_pstfixTotale();
                }
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Overload with an event-handler signature. It does the same write-back and then calls
        /// base.OnHandleDestroyed directly, not the override.
        /// </summary>
        protected void OnHandleDestroyed(object sender, EventArgs e)
        {
            if (oldRow >= 0)
            {
                if (AggiornaStruttura == true)
                {
                    FormToStructEquation(Convert.ToByte(oldRow));
                    to_pstfixTotale();
                }
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Binds cb to a new one-table DataSet with string columns Indice and Descrizione, one row
        /// per group 0..999. Example: group 4 gets Indice "4" and text "&lt;label&gt; (5)". The int
        /// index is stored in a string column, so SelectedValue comes back as a string.
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            System.Data.DataColumn colIndice;
            colIndice = new System.Data.DataColumn("Indice");
            colIndice.DataType = System.Type.GetType("System.String");

            System.Data.DataColumn colDescr;
            colDescr = new System.Data.DataColumn("Descrizione");
            colDescr.DataType = System.Type.GetType("System.String");

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescr);

            // Each loop pass overwrites this array with a fresh one, so no row shares storage with
            // another.
            var row = new object[2];
            for (int i = 0; i <= 1000 - 1; i++)
            {
                row = new object[2];
                row[0] = i;
                row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(row);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same binding pattern for timers 0..31, with the shown number one higher than the index.
        /// </summary>
        public void RiempiComboTimer(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            System.Data.DataColumn colIndice;
            colIndice = new System.Data.DataColumn("Indice");
            colIndice.DataType = System.Type.GetType("System.String");

            System.Data.DataColumn colDescr;
            colDescr = new System.Data.DataColumn("Descrizione");
            colDescr.DataType = System.Type.GetType("System.String");

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescr);

            var row = new object[2];
            for (int i = 0; i <= 32 - 1; i++)
            {
                row = new object[2];
                row[0] = i;
                row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(row);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same pattern for festivities 0..14. The text is the bare label, with no number appended.
        /// </summary>
        public void RiempiComboFestive(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            System.Data.DataColumn colIndice;
            colIndice = new System.Data.DataColumn("Indice");
            colIndice.DataType = System.Type.GetType("System.String");

            System.Data.DataColumn colDescr;
            colDescr = new System.Data.DataColumn("Descrizione");
            colDescr.DataType = System.Type.GetType("System.String");

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescr);

            var row = new object[2];
            for (int i = 0; i <= 15 - 1; i++)
            {
                row = new object[2];
                row[0] = i;
                row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[i].Label;
                ds.Tables[0].Rows.Add(row);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Binds zones. Non-MICRO models list zones 0..999 as "&lt;label&gt; (n)". PRAESIDIA-MICRO
        /// lists terminals instead, using Indice values that differ from the terminal position.
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            System.Data.DataColumn colIndice;
            colIndice = new System.Data.DataColumn("Indice");
            colIndice.DataType = System.Type.GetType("System.String");

            System.Data.DataColumn colDescr;
            colDescr = new System.Data.DataColumn("Descrizione");
            colDescr.DataType = System.Type.GetType("System.String");

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescr);

            var row = new object[2];

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
            {
                for (int i = 0; i <= 1000 - 1; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label + " (" + Convert.ToString(i + 1) + ")";
                    ds.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                // MICRO terminals 0..70. Terminals 0..10 are always candidates. Each block of 15
                // above that (11..25, 26..40, 41..55, 56..70) is a candidate only if expansion
                // 0..3 has a nonzero Type. A candidate is listed only when TerminalCfg.type equals
                // 3.
                for (byte i = 0; i <= 71 - 1; i++)
                {
                    bool visualizza = false;
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                    {
                        visualizza = true;
                    }
                    else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                    {
                        visualizza = true;
                    }
                    else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                    {
                        visualizza = true;
                    }
                    else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                    {
                        visualizza = true;
                    }
                    else if (i < 11)
                    {
                        visualizza = true;
                    }
                    if (visualizza == true)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 3)
                        {
                            row = new object[2];
                            row[0] = i;
                            // Above terminal 10 the stored index is one less than the position.
                            // For example, terminal 12 gets Indice 11 and text "<label> 13".
                            // Terminal 11 gets Indice 10, the same as terminal 10.
                            if (i > 10) row[0] = i - 1;
                            row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1);
                            ds.Tables[0].Rows.Add(row);
                        }
                    }
                }
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists equations 0..max_eq-1, so the combo holds 64 or 256 entries depending on what the
        /// constructor decided.
        /// </summary>
        public void RiempiComboEquation(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            System.Data.DataColumn colIndice;
            colIndice = new System.Data.DataColumn("Indice");
            colIndice.DataType = System.Type.GetType("System.String");

            System.Data.DataColumn colDescr;
            colDescr = new System.Data.DataColumn("Descrizione");
            colDescr.DataType = System.Type.GetType("System.String");

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescr);

            var row = new object[2];
            for (int i = 0; i <= this.max_eq - 1; i++)
            {
                row = new object[2];
                row[0] = i;
                row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(row);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
