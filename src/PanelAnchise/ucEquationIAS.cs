/*
 * Edits the logic equations of one panel node in the shared RAM image, using _A[0] as the
 * LanCluster index and _A[1] as the Nodo index. The constructor sets up the labels, styles and
 * operand buttons first. It then decides from the node model and its firmware structure versions
 * whether 64 or 256 equations exist, and sizes the equation byte buffer and the per-equation
 * modified flags from that count. Combo fillers turn node tables into index/description lists, and
 * the constants below define the type codes, token kinds and operator codes of equation elements.
 * When the handle is destroyed, or the ParentForm_FormClosing handler runs, the row last shown is
 * written back and to_pstfixTotale runs, but only if a row was shown and AggiornaStruttura is
 * true.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Drawing.Imaging;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Linq.Expressions;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise.Properties;

namespace PanelAnchise
{
    public partial class ucEquationIAS : UserControl
    {
        /// <summary>
        /// Builds the editor for one node. Main must already carry _DatiGlobali, because the string
        /// lookups in ImpostaLingua and setGraphics read their tables from it.
        /// </summary>
        public ucEquationIAS(ref FormMain Main,
                             ref Tag_RAM_Globale Ram_Globale,
                             int[] A)
        {
            //Chiamata richiesta dalla finestra di progettazione.
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            // _DatiGlobali has to be taken from Main before ImpostaLingua and setGraphics, which
            // pass its StringheGlobali to every CercaStringa call. Those calls and
            // ControllaModuliPresenti do not use max_eq, so they can run before it is decided.
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            setGraphics();
            ControllaModuliPresenti();
            max_eq = 256;
            // Any model string other than exactly "PRAESIDIA", including "PRAESIDIA-ULTRA", gets
            // 64 equations. Only PRAESIDIA keeps 256, and only when its firmware passes the
            // version check below.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") max_eq = 64;
            else
            {
                // The non-short-circuit | evaluates all four version fields, and any one below its
                // threshold drops the count to 64. For example, versions 4, 4, 4 and 4 still give
                // 64, because RtMapVersion needs at least 5. Versions 4, 4, 4 and 5 keep 256.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 4 |
                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion < 4 |
                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion < 4 |
                   _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion < 5)
                {
                    max_eq = 64;
                }
            }

            // The buffer holds max_eq fixed-size records back to back. With 64 equations it is 64
            // × EQUATIONSTRUCT_SIZE bytes, and the record for row n starts at n ×
            // SingleEquation_SIZE.
            SingleEquation_SIZE = EQUATIONSTRUCT_SIZE;
            EquationPrg_SIZE = Convert.ToUInt32(SingleEquation_SIZE * max_eq);

            // These replace the one-byte placeholder and the 256-flag default declared with the
            // fields, so both arrays match max_eq from here on.
            EquationPrg = new byte[EquationPrg_SIZE];
            EquationModify = new bool[max_eq];
        }

        /// <summary>
        /// Enables, hides, restyles or retags operand buttons according to which boards are
        /// enrolled on the node. PRAESIDIA and PRAESIDIA-ULTRA take the second branch, and every
        /// other model takes the first.
        /// </summary>
        private void ControllaModuliPresenti()
        {
            // c is the number of loops scanned per loop board. It is 2 unless bit 2 of the panel
            // Model is set, in which case only loop 0 is read.
            int c = 2;
            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA"))
            {
                //Loop
                btn16IO.Visible = false;

                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2)) c = 1;

                bool f = false;
                // Scans 8 loop boards, up to c loops each and devices 0 to 240 per loop. The first
                // enrolled device found stops all three loops through the chained breaks. Boards
                // whose flag is not 1 are skipped entirely.
                for(int i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (int l = 0; l < c ; l++)
                        {
                            for (int ic = 0; ic < 241; ic++)
                            {
                                // A device counts as present when bit 4 of its Enrolled byte is
                                // set, not when the byte equals 1 as for boards.
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[l].Device[ic].CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    f = true; break;
                                }
                            }
                            if (f) { break; }
                        }
                    }
                    if (f) { break; }
                }
                btnPunti.Enabled = f;

                f = false;
                for (int i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true; break;
                    }
                }
                btnNac.Enabled = f;

                f = false;
                // On these models the external/extinguish button depends only on bit 1 of the
                // panel Model, not on an enrolled board.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                {
                    f = true;
                }

                btnExt.Enabled = f;

                f = false;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Enrolled != 0)
                {
                    f = true;
                }
                // On these models btn16IO is reused as the dialer button. It gets image 6 and the
                // "DIALER" tag, and it is shown and enabled only when DialerCompact.Enrolled is
                // non-zero, which overrides the hiding done at the top of this branch.
                btn16IO.BackgroundImage = imgButton.Images[6];
                btn16IO.Enabled = f;
                btn16IO.Visible = f;
                btn16IO.Tag = "DIALER";
            }
            else
            {
                // btnPunti is reused as the periodic-signals button, with image 7 and tag
                // "PERIODT".
                bool f = false;
                //Punti Periodici
                btnPunti.BackgroundImage = imgButton.Images[7];
                btnPunti.Enabled = f;
                btnPunti.Visible = f;
                btnPunti.Tag = "PERIODT";

                //Punti Periodici
                f = true;
                // These two assignments override the false values set just above, so on these
                // models the periodic button always ends up visible and enabled.
                btnPunti.Visible = f;
                btnPunti.Enabled = f;

                f = false;
                // btnNac follows the NAC modules. The IFAMFFT scan further down decides btnFFT.
                for (int i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true; break;
                    }
                }
                btnNac.Enabled = f;

                f = false;
                // The 16-IO button is enabled when any of the 4 IOModule16 boards has its enrolled
                // flag equal to 1.
                for (int i = 0; i < 4; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true; break;
                    }
                }
                btn16IO.Enabled = f;

                //Dialer
                f = false;
                // On these models btnExt is reused as the dialer button, taking the same image 6
                // and "DIALER" tag that btn16IO gets on the other models.
                btnExt.BackgroundImage = imgButton.Images[6];
                btnExt.Enabled = f;
                btnExt.Tag = "DIALER";
                
                f = false;
                // Here any non-zero enrolled value counts, unlike the == 1 test used for the
                // module boards.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled != 0)
                {
                    f = true;
                }
                btnExt.Enabled = f;

                f = false;
                // Sixteen IFAMFFT modules are scanned. If any one of them is enrolled, btnFFT is
                // enabled.
                for (int i = 0; i < 16; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        f = true; break;
                    }
                }
                btnFFT.Enabled = f;
            }
        }

        /// <summary>
        /// Applies the default colours to the main containers and the list, and the primary style
        /// to btnShow, btnCheck and btnClear. It also sets tooltips for five buttons from string
        /// section 300, entries 115 to 119.
        /// </summary>
        private void setGraphics()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(lswEquation);

            // gestione pulsanti
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnShow);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCheck);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);

            // tooltip
            this.ttMenuButton.SetToolTip(this.btnShow, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 115, true));
            this.ttMenuButton.SetToolTip(this.btnCheck, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 116, true));
            this.ttMenuButton.SetToolTip(this.btnClear, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 117, true));
            this.ttMenuButton.SetToolTip(this.btnAdd, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 118, true));
            this.ttMenuButton.SetToolTip(this.btnDel, StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 119, true));

            // Refresh repaints at once, and Invalidate queues a further repaint after the
            // restyling.
            this.Refresh();
            this.Invalidate();
        }

        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Holds two indices, [0] for the LanCluster and [1] for the Nodo. Every RAM lookup in this
        /// control depends on it.
        /// </summary>
        public int[] _A;

        private Panel pnlMain;
        private FlowLayoutPanel flpTitle;
        private Button btnShow;
        private PictureBox sp01;
        private Button btnCheck;
        private Button btnClear;
        private Panel pnlLeft;
        private FlowLayoutPanel pnlEquation;
        private Panel pnlLabel;
        private Button btnEditName;
        private TextBox txtDescrizione;
        private PictureBox pictureBox3;
        private Panel pnlAlert;
        private PictureBox pictureBox2;
        private ListView lswEquation;
        private Label lblSustainTime;
        private Label lblValidationTime;
        private TextBox txtSustainTime;
        private TextBox txtValidationTime;
        private Panel pnlOperatori;
        private Button btn2;
        private Button btn3;
        private Button btn4;
        private Button btn10;
        private Button btn5;
        private Button btn6;
        private Button btn11;
        private Button btn7;
        private Button btn9;
        private Button btn8;
        private Button btn12;
        private Button btn1;
        private Button btn0;
        private Panel pnlOperandi;
        private Button btnZone;
        private Button btnGruppi;
        private Button btn16IO;
        private Button btnExt;
        private Button btnNac;
        private Button btnPunti;
        private Button btnNumber;
        private Button btnPanel;
        private Button btnTimers;
        private Button btnEquation;
        private ComboBox cmbNum;
        private ComboBox cmbCommonLine;
        private ImageList imgButton;
        private RichTextBox txtEquation;
        private Label lblValore;
        private ComboBox cmbValore;
        private TextBox txtNum;
        private Panel panel3;
        private ComboBox cmbActionID_OFF;
        private ComboBox cmbActionID_ON;
        private Label lblActionID_OFF;
        private Label lblEffetto;
        private ComboBox cmbStatusGroup;
        private Label lblGroup;
        private TextBox txtInputGroups;
        private Label lblActionID_ON;
        private Label lblToGroup;
        private ImageList imageList1;
        private PictureBox pictureBox4;
        private Button btnAdd;
        private Button btnDel;
        private Button btnStopActionID;
        private Button btnStartActionID;
        private Button btnViewInG;
        private Button btnGroupIn;
        private Label lblObject;
        private ToolTip ttMenuButton;
        private ImageList imageList2;
        private Label lblN;
        private Button btnFFT;

        /// <summary>
        /// Stays at 256 unless the constructor lowers it to 64. It bounds RiempiComboEquation and
        /// the sizes of both equation arrays.
        /// </summary>
        public int max_eq = 256;

        /// <summary>
        /// These sizes and EquationPrg are placeholders until the constructor recomputes them from
        /// max_eq.
        /// </summary>
        public ushort SingleEquation_SIZE = 1;
        public uint EquationPrg_SIZE = 1;

        private byte[] EquationPrg = new byte[1];

        /// <summary>
        /// When false, the handle-destroyed write-back is skipped, so edits to the row last shown
        /// are not stored and to_pstfixTotale does not run.
        /// </summary>
        public bool AggiornaStruttura = true;

        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// One modified flag per equation. The constructor reallocates it to max_eq entries.
        /// </summary>
        private bool[] EquationModify = new bool[256];

        //Alberi Struttura

        //Struttura elemento
        public const byte EQU_TYPE_OPERATOR = 255;

        //Gruppo
        public const byte EQU_TYPE_GROUP = 0;

        //Timer RTC
        public const byte EQU_TYPE_TIMER = 241;

        //Valore in Memoria
        public const byte EQU_TYPE_NUMBER = 242;

        //Panel signalling
        public const byte EQU_TYPE_PANEL_SIGNAL = 240;
        /// <summary>
        /// These sub-codes go with EQU_TYPE_PANEL_SIGNAL, 0 to 12, and name which panel state is
        /// read. They overlap numerically with other code groups, so their meaning depends on the
        /// element type.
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
        public const byte EQU_TYPE_PAN_SIG_EVAC = 9;
        public const byte EQU_TYPE_PAN_SIG_ALERT = 10;
        public const byte EQU_TYPE_PAN_SIG_STAFF_ALERT = 11;
        public const byte EQU_TYPE_PAN_SIG_DISABLEMENTS = 12;

        //Segnalazioni Periodiche
        public const byte EQU_TYPE_PERIODIC_TIMER = 246;

        //Equazione
        public const byte EQU_TYPE_EQUATION = 243;

        //Comando Estinguente
        public const byte EQU_TYPE_EXTINGUISH_SIGNAL = 244;

        //Dialler
        public const byte EQU_TYPE_DIALLER_SIGNAL = 245;

        //Stato Dialler
        public const byte DIAL_SIG_ACTIVE = 0;
        /// <summary>
        /// These dialler states 0 to 2 are sub-codes used with EQU_TYPE_DIALLER_SIGNAL.
        /// </summary>
        public const byte DIAL_SIG_FAULT = 1;
        public const byte DIAL_SIG_DISABLED = 2;

        //FFT
        public const byte EQU_TYPE_FFT_CALLING = 64;
        /// <summary>
        /// The FFT codes 64 and 65 sit outside the zone (16) and point (32 to 36) ranges.
        /// </summary>
        public const byte EQU_TYPE_FFT_TALKING = 65;

        //Zone
        public const byte EQU_TYPE_ZONE = 16;

        //Punto
        public const byte EQU_TYPE_POINT = 32;
        /// <summary>
        /// EQU_TYPE_POINT_ACTIVE has the same value, 32, as EQU_TYPE_POINT, so a point with the
        /// base type code reads as its active state. Codes 33 to 36 select the other point states.
        /// </summary>
        public const byte EQU_TYPE_POINT_ACTIVE = 32;
        public const byte EQU_TYPE_POINT_PRE_ACTIVE = 33;
        public const byte EQU_TYPE_POINT_ALERT = 34;
        public const byte EQU_TYPE_POINT_DISABLE = 35;
        public const byte EQU_TYPE_POINT_FAULT = 36;

        //Tipo di Token
        public const byte TOK_OPERAND = 0;
        /// <summary>
        /// Token kinds separate operands from operators. Their values, 0 and 1, coincide with
        /// OP_RPAREN and OP_LPAREN, so the kind must be known before a code is read.
        /// </summary>
        public const byte TOK_OPERATOR = 1;

        /// <summary>
        /// Each OP_ value is an index into Operatori and oplist. For example, OP_AND = 10 maps to
        /// "AND" and to oplist value 2.
        /// </summary>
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
        public const byte OP_XOR = 2;

        public const byte OP_RPAREN = 0;
        public const byte OP_LPAREN = 1;

        /// <summary>
        /// 99 lies outside the valid range 0 to 12, so it can mark an unrecognised operator without
        /// clashing with a real index.
        /// </summary>
        public const byte OP_BAD = 99;

        /// <summary>
        /// The order must stay aligned with the OP_ constants: index 0 is ")", 2 is "XOR" and 12 is
        /// "NOT". Reordering it would change the text shown for each code.
        /// </summary>
        private string[] Operatori = { ")",
                                     "(",
                                     "XOR",
                                     "+",
                                     ">",
                                     "<",
                                     ">=",
                                     "<=",
                                     "!=",
                                     "=",
                                     "AND",
                                     "OR",
                                     "NOT"};

        /// <summary>
        /// One byte per operator, in the same order as Operatori. The parentheses map to 8 and 7,
        /// XOR to 6, "+" to 5, the four comparisons to 4, "!=" and "=" to 3, AND to 2, OR to 1 and
        /// NOT to 0.
        /// </summary>
        private byte[] oplist = { 7,
                                8,
                                6,
                                5,
                                4,
                                4,
                                4,
                                4,
                                3,
                                3,
                                2,
                                1,
                                0,
                                };

        /// <summary>
        /// -1 means no equation row has been loaded into the form yet, so the write-back handlers
        /// skip the store.
        /// </summary>
        public int oldRow = -1;

        /// <summary>
        /// A parameterless entry point that runs the same write-back without calling the base
        /// handler.
        /// </summary>
        public void OnHandleDestroyed()
        {
            if (oldRow >= 0)
            {
                if (AggiornaStruttura)
                {
                    // Convert.ToByte throws OverflowException above 255. Rows stay within 0 to 255
                    // because max_eq is at most 256. FormToStructEquation runs first, so the row
                    // being left is stored before to_pstfixTotale is called.
                    FormToStructEquation(Convert.ToByte(oldRow));
                    to_pstfixTotale();
                }
            }
        }

        /// <summary>
        /// Writes back the last row before the base handler runs, while the form controls still
        /// hold their values.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (oldRow >= 0)
            {
                if (AggiornaStruttura)
                {
                    FormToStructEquation(Convert.ToByte(oldRow));
                    to_pstfixTotale();
                }
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// An event-handler shaped variant. It does the same write-back and then forwards e to the
        /// base OnHandleDestroyed.
        /// </summary>
        protected void OnHandleDestroyed(object sender, EventArgs e)
        {
            if (oldRow >= 0)
            {
                if (AggiornaStruttura)
                {
                    FormToStructEquation(Convert.ToByte(oldRow));
                    to_pstfixTotale();
                }
            }
            base.OnHandleDestroyed(e);
        }

        #region Combo
        /// <summary>
        /// The combo fillers share one pattern. Each builds a one-table DataSet with string columns
        /// Indice and Descrizione and binds it with ValueMember Indice, so SelectedValue is the row
        /// index as a string. The ComboBox is passed by ref, but only its properties are set.
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb)
        {
            //Riempi Combo Gruppi
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndexColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn DescizioneColumn = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndexColumn);
            ds.Tables[0].Columns.Add(DescizioneColumn);
            object[] myrow = new object[2];
            // Lists the fixed 240 IAS groups, indices 0 to 239, using each group's Label.
            for (int i = 0; i < 240; i++)
            {
                myrow = new object[2];
                myrow[0] = i;
                myrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[i].Label;
                ds.Tables[0].Rows.Add(myrow);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiComboTimer(ref ComboBox cb)
        {
            //Riempi Combo Timer
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndexColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn DescizioneColumn = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndexColumn);
            ds.Tables[0].Columns.Add(DescizioneColumn);
            object[] myrow = new object[2];
            // Lists the fixed 32 IAS timers.
            for (int i = 0; i < 32; i++)
            {
                myrow = new object[2];
                myrow[0] = i;
                myrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS[i].Label;
                ds.Tables[0].Rows.Add(myrow);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiComboFestive(ref ComboBox cb)
        {
            //Riempi Combo Festività
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndexColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn DescizioneColumn = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndexColumn);
            ds.Tables[0].Columns.Add(DescizioneColumn);
            object[] myrow = new object[2];
            // Lists the fixed 15 festivity entries.
            for (int i = 0; i < 15; i++)
            {
                myrow = new object[2];
                myrow[0] = i;
                myrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[i].Label;
                ds.Tables[0].Rows.Add(myrow);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiComboZona(ref ComboBox cb)
        {
            //Riempi Combo Zone
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndexColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn DescizioneColumn = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndexColumn);
            ds.Tables[0].Columns.Add(DescizioneColumn);
            object[] myrow = new object[2];
            // The row count follows SystemZonesNum, so a node with zero zones gets an empty list,
            // and AudioZone must hold at least that many entries.
            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum; i++)
            {
                myrow = new object[2];
                myrow[0] = i;
                myrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;
                ds.Tables[0].Rows.Add(myrow);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiComboEquation(ref ComboBox cb)
        {
            //Riempi Combo Equazioni
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndexColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn DescizioneColumn = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndexColumn);
            ds.Tables[0].Columns.Add(DescizioneColumn);
            object[] myrow = new object[2];
            // Uses max_eq, so only the 64 or 256 equations this node supports are offered.
            for (int i = 0; i < max_eq; i++)
            {
                myrow = new object[2];
                myrow[0] = i;
                myrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].Label;
                ds.Tables[0].Rows.Add(myrow);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Metodi
        /// <summary>
        /// The one-argument call resolves to the override above, so closing the parent form runs
        /// the write-back and then the base handle-destroyed handler.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Labels are filled from string section 206, entries 106 and 112 to 122.
        /// </summary>
        private void ImpostaLingua()
        {
            lblValore.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 106, true);
            lblEffetto.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 112, true);
            lblGroup.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 113, true);
            lblToGroup.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 114, true);
            lblActionID_ON.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 115, true);
            lblActionID_OFF.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 116, true);

            // Clearing first keeps the four group states from being added again on a repeat call.
            // Item indices 0 to 3 follow string entries 117 to 120 in order.
            cmbStatusGroup.Items.Clear();
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 117, true));
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 118, true));
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 119, true));
            cmbStatusGroup.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 120, true));

            lblValidationTime.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 121, true);
            lblSustainTime.Text = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 122, true);
        }
        #endregion
    }
}
