/*
 * Hosts a four-page checklist form, one panel per page (panel1 to panel4), each holding check
 * boxes and text boxes for notes, dates and a verification group. The constructor builds the
 * controls, then stores the shared `_Ram_Globale`, `_DatiGlobali` and `_A` and uses them to set
 * the icon, colours and button tooltips. On Load the form shows only page one, sizes and places
 * itself from the primary screen, and, when `index` is above zero, reads a record from an Access
 * .mdb file into `_Ram_Globale` before calling `StructToForm`. Finally it makes the date and
 * verification-group boxes on pages two to four read-only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using MetroFramework.Controls;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace PanelAnchise
{
    public partial class FormA1 : Form
    {
        /// <summary>
        /// Shared state passed in by the caller; the form reads its `Icona` and
        /// `Soluzione.NOME_FILE`, and passes it by ref to the database load on Load.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// The instance created here is replaced by the constructor argument, so the form works on
        /// the caller's `globaldatatype`; its `StringheGlobali` supplies the tooltip texts.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// When `index` is above zero, Load passes `_A[0]` and `_A[1]` to the database load, so the
        /// array then needs at least two elements.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Read in `FormA1_Load`, so it must be set after construction and before the form is
        /// shown. Zero skips the database read entirely; any positive value is passed on as the
        /// record selector.
        /// </summary>
        public int index = 0;
        public bool LoadDB = false;

        /// <summary>
        /// Page one controls: site data, document list, yes/no pairs, inspection type and an
        /// editable date and verification group.
        /// </summary>
        private Panel panel1;
        private TextBox txtGruppoVerificaFunz4;
        private TextBox txtGruppoVerificaFunz3;
        private TextBox txtGruppoVerificaFunz2;
        private TextBox txtGruppoVerificaFunz1;
        private TextBox txtGruppoVerificaNome4;
        private TextBox txtGruppoVerificaNome3;
        private TextBox txtGruppoVerificaNome2;
        private TextBox txtGruppoVerificaNome1;
        private TextBox txtDataIntervento;
        private TextBox txtNote1;
        private TextBox txtNomeDoc6;
        private TextBox txtNomeDoc5;
        private TextBox txtNomeDoc4;
        private TextBox txtNomeDoc3;
        private TextBox txtNomeDoc2;
        private TextBox txtNomeDoc1;
        private TextBox txtCommUbicazione;
        private TextBox txtCommIndirizzo;
        private TextBox txtCommRag;
        private CheckBox ckbInfoCommNo;
        private CheckBox ckbSoluzioneDiffNo;
        private CheckBox ckbDifformitaNo;
        private CheckBox ckbInfoCommSi;
        private CheckBox ckbSoluzioneDiffSi;
        private CheckBox ckbDifformitaSi;
        private CheckBox ckbDoc6;
        private CheckBox ckbDoc5;
        private CheckBox ckbDoc4;
        private CheckBox ckbDoc3;
        private CheckBox ckbDoc2;
        private CheckBox ckbDoc1;
        private CheckBox ckbEstinzione;
        private CheckBox ckbRischio;
        private CheckBox ckbIndustriale;
        private CheckBox ckbCivile;
        private CheckBox ckbAsd;
        private CheckBox ckbIndirizzata;
        private CheckBox ckbCollettiva;
        private CheckBox ckbAllegati;
        private CheckBox ckbPaginaA3;
        private CheckBox ckbPaginaA2;
        private CheckBox ckbTipoVerifica2;
        private CheckBox ckbTipoVerifica1;
        private CheckBox ckbPaginaA4;
        /// <summary>
        /// Page two controls; its date and verification-group boxes are made read-only on Load.
        /// </summary>
        private Panel panel2;
        private TextBox txt2GruppoVerificaFunz4;
        private TextBox txt2GruppoVerificaFunz3;
        private TextBox txt2GruppoVerificaFunz2;
        private TextBox txt2GruppoVerificaFunz1;
        private TextBox txt2GruppoVerificaNome4;
        private TextBox txt2GruppoVerificaNome3;
        private TextBox txt2GruppoVerificaNome2;
        private TextBox txt2GruppoVerificaNome1;
        private TextBox txtDataIntervento2;
        private TextBox txtNote2;
        private CheckBox ckbA2_1Check9;
        private CheckBox ckbA2_1Check16;
        private CheckBox ckbA2_1Check18;
        private CheckBox ckbA2_1Check15;
        private CheckBox ckbA2_1Check14;
        private CheckBox ckbA2_1Check13;
        private CheckBox ckbA2Check7;
        private CheckBox ckbA2Check6;
        private CheckBox ckbA2Check17;
        private CheckBox ckbA2Check5;
        private CheckBox ckbA2Check3;
        private CheckBox ckbA2Check4;
        private CheckBox ckbA2Check10;
        private CheckBox ckbA2Check16;
        private CheckBox ckbA2Check15;
        private CheckBox ckbA2Check14;
        private CheckBox ckbA2Check13;
        private CheckBox ckbA2Check12;
        private CheckBox ckbA2Check11;
        private CheckBox ckbA2Check9;
        private CheckBox ckbA2_1Check7;
        private CheckBox ckbA2_1Check6;
        private CheckBox ckbA2_1Check5;
        private CheckBox ckbA2_1Check4;
        private CheckBox ckbA2Check8;
        private CheckBox ckbA2Check1;
        private CheckBox ckbA2Check2;
        private CheckBox ckbA2_1Check8;
        private TextBox txtA2NoteAzioni18;
        private TextBox txtA2NoteAzioni17;
        private TextBox txtA2NoteAzioni16;
        private TextBox txtA2NoteAzioni15;
        private TextBox txtA2NoteAzioni14;
        private TextBox txtA2NoteAzioni13;
        private TextBox txtA2NoteAzioni12;
        private TextBox txtA2NoteAzioni11;
        private TextBox txtA2NoteAzioni10;
        private TextBox txtA2NoteAzioni9;
        private TextBox txtA2NoteAzioni8;
        private TextBox txtA2NoteAzioni7;
        private TextBox txtA2NoteAzioni6;
        private TextBox txtA2NoteAzioni5;
        private TextBox txtA2NoteAzioni4;
        private TextBox txtA2NoteAzioni3;
        private TextBox txtA2NoteAzioni2;
        private TextBox txtA2NoteAzioni1;
        private CheckBox ckbA2Check18;
        /// <summary>
        /// Page three controls; its date and verification-group boxes are likewise made read-only
        /// on Load.
        /// </summary>
        private Panel panel3;
        private TextBox txtA3NoteAzioni16;
        private TextBox txtA3NoteAzioni15;
        private TextBox txtA3NoteAzioni13;
        private TextBox txtA3NoteAzioni12;
        private TextBox txtA3NoteAzioni17;
        private TextBox txtA3NoteAzioni11;
        private TextBox txtA3NoteAzioni10;
        private TextBox txtA3NoteAzioni9;
        private TextBox txtA3NoteAzioni5;
        private TextBox txtA3NoteAzioni3;
        private TextBox txtA3NoteAzioni2;
        private TextBox txtA3NoteAzioni1;
        private CheckBox ckbA3Check1;
        private CheckBox ckbA3Check2;
        private CheckBox ckbA3_1Check1;
        private TextBox txt3GruppoVerificaFunz4;
        private TextBox txt3GruppoVerificaFunz3;
        private TextBox txt3GruppoVerificaFunz2;
        private TextBox txt3GruppoVerificaFunz1;
        private TextBox txt3GruppoVerificaNome4;
        private TextBox txt3GruppoVerificaNome3;
        private TextBox txt3GruppoVerificaNome2;
        private TextBox txt3GruppoVerificaNome1;
        private TextBox txtDataIntervento3;
        private TextBox txtNote3;
        private CheckBox ckbA3_1Check6;
        private CheckBox ckbA3_1Check13;
        private CheckBox ckbA3_1Check14;
        private CheckBox ckbA3_1Check12;
        private CheckBox ckbA3_1Check8;
        private CheckBox ckbA3_1Check7;
        private CheckBox ckbA3Check7;
        private CheckBox ckbA3Check6;
        private CheckBox ckbA3Check16;
        private CheckBox ckbA3Check5;
        private CheckBox ckbA3Check3;
        private CheckBox ckbA3Check4;
        private CheckBox ckbA3Check10;
        private CheckBox ckbA3Check15;
        private CheckBox ckbA3Check14;
        private CheckBox ckbA3Check12;
        private CheckBox ckbA3Check17;
        private CheckBox ckbA3Check11;
        private CheckBox ckbA3Check9;
        private CheckBox ckbA3Check13;
        private CheckBox ckbA3Check8;
        private TextBox txtA3NoteAzioni4;
        /// <summary>
        /// Page four controls, following the same pattern as pages two and three.
        /// </summary>
        private Panel panel4;
        private TextBox txtA4NoteAzioni2;
        private TextBox txtA4NoteAzioni12;
        private TextBox txtA4NoteAzioni11;
        private TextBox txtA4NoteAzioni10;
        private TextBox txtA4NoteAzioni9;
        private TextBox txtA4NoteAzioni8;
        private TextBox txtA4NoteAzioni7;
        private TextBox txtA4NoteAzioni3;
        private TextBox txtA4NoteAzioni4;
        private TextBox txtA4NoteAzioni1;
        private CheckBox ckbA4AsdTime3;
        private CheckBox ckbA4Check1;
        private CheckBox ckbA4AsdTime2;
        private TextBox txt4GruppoVerificaFunz4;
        private TextBox txt4GruppoVerificaFunz3;
        private TextBox txt4GruppoVerificaFunz2;
        private TextBox txt4GruppoVerificaFunz1;
        private TextBox txt4GruppoVerificaNome4;
        private TextBox txt4GruppoVerificaNome3;
        private TextBox txt4GruppoVerificaNome2;
        private TextBox txt4GruppoVerificaNome1;
        private TextBox txtDataIntervento4;
        private TextBox txtNote4;
        private CheckBox ckbA4AsdTime1;
        private CheckBox ckbA4_1Check8;
        private CheckBox ckbA4_1Check10;
        private CheckBox ckbA4_1Check7;
        private CheckBox ckbA4_1Check6;
        private CheckBox ckbA4_1Check5;
        private CheckBox ckbA4Check6;
        private CheckBox ckbA4Check5;
        private CheckBox ckbA4Check15;
        private CheckBox ckbA4Check4;
        private CheckBox ckbA4Check2;
        private CheckBox ckbA4Check3;
        private CheckBox ckbA4Check9;
        private CheckBox ckbA4Check14;
        private CheckBox ckbA4Check13;
        private CheckBox ckbA4Check11;
        private CheckBox ckbA4_1Check12;
        private CheckBox ckbA4Check10;
        private CheckBox ckbA4Check8;
        private CheckBox ckbA4Check12;
        private CheckBox ckbA4Check7;
        private CheckBox ckbA4_1Check14;
        private CheckBox ckbA4_1Check13;
        /// <summary>
        /// Toolbar buttons; `ImpostaGrafica` styles the first four and `ImpostaLingua` gives
        /// tooltips to these five.
        /// </summary>
        private Button btnSave;
        private Button btnPrint;
        private Button btnForw;
        private Button btnBack;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flpDoc;
        private Button btnExit;
        private Panel mainPanel;
        private ToolTip ttMenuButton;
        /// <summary>
        /// Designer container for components such as `ttMenuButton`.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // user32 has no ReleaseCapture under Mono (EntryPointNotFoundException on every click): the form lets the
        // mouse go itself; Mono answers the SendMessage below without moving the window.
        public bool ReleaseCapture() { Capture = false; return true; }
        /// <summary>
        /// Win32 `SendMessage`, declared for posting window messages to this form's handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Win32 codes: a non-client left-button-down message and the caption hit-test value.
        /// Together these make the system treat a click as a press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;
        /// <summary>
        /// Win32 hit-test message code and the client-area hit-test result.
        /// </summary>
        const int WM_NCHITTEST = 132;
        const int HT_CLIENT = 1;
        /// <summary>
        /// `InitializeComponent` must run first because the later steps touch controls. The three
        /// fields must be stored before `ImpostaGrafica` and `ImpostaLingua`, since the icon and
        /// tooltip lookups read them.
        /// </summary>
        public FormA1(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int[] A)
        {
            InitializeComponent();

            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _A = A;
            Icon = _Ram_Globale.Icona;
            ImpostaGrafica();
            ImpostaLingua();
        }

        /// <summary>
        /// Applies the shared default colours to the form, the main panel and four buttons.
        /// `Invalidate` followed by `Refresh` forces an immediate repaint, so the new colours show
        /// without waiting for the next paint cycle.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(mainPanel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSave);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBack);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnForw);
            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Looks up each tooltip in `_DatiGlobali.StringheGlobali` through
        /// `StringheFunct.CercaStringa`, using the same first key (236) and a different second key
        /// (100 to 104) per button. The texts therefore follow whatever string table the caller
        /// supplied.
        /// </summary>
        private void ImpostaLingua()
        {

            ttMenuButton.SetToolTip(btnBack, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 101, true));
            ttMenuButton.SetToolTip(btnForw, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 100, true));
            ttMenuButton.SetToolTip(btnSave, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 103, true));
            ttMenuButton.SetToolTip(btnExit, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 104, true));
            ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 102, true));
        }

        /// <summary>
        /// Runs once when the form is first shown; every step sits inside one try block.
        /// </summary>
        private void FormA1_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts on page one; the other panels stay hidden until navigation shows them.
                panel1.Visible = true;
                panel2.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;

                // Places the window a quarter of the way across the primary screen and 20 units
                // from the top. For example, a width of 1920 gives X = 480, and a height of 1080
                // gives a form height of 972 (90%).
                int NewPosX = (int)(System.Windows.SystemParameters.PrimaryScreenWidth * 0.25);
                Location = new Point(NewPosX, 20);

                this.Height = (int)(System.Windows.SystemParameters.PrimaryScreenHeight * 0.9);
                // A zero `index` means nothing is read, so `StructToForm` works from
                // `_Ram_Globale` exactly as the caller passed it.
                if (index > 0)
                {
                    OleDbConnection myConnection = new OleDbConnection();
                    string fn = "";
                    // A solution file name, when present, selects `<startup
                    // folder>\Data\<name>.mdb`. For example, "Plant1" gives `...\Data\Plant1.mdb`.
                    // Otherwise the default path from `AnchiseGeneral.PathDataDB` is used.
                    if (!string.IsNullOrEmpty(_Ram_Globale.Soluzione.NOME_FILE))
                    {
                        fn = Application.StartupPath + @"\Data\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";
                    }
                    else
                        fn = AnchiseGeneral.PathDataDB();
                    // The load runs only when opening succeeds, so a failed open leaves
                    // `_Ram_Globale` unchanged and the form shows its current contents.
                    if (Database.ApriChiudiConnessione(ref myConnection, "", "", fn, true))
                    {
                        // Fills `_Ram_Globale` in place (passed by ref) from the record selected
                        // by `_A[0]`, `_A[1]` and `index`. It must run before `StructToForm`,
                        // which follows.
                        Database.LoadLISTACONTROLLOINIZIALE(ref _Ram_Globale, _A[0], _A[1], index, myConnection);
                    }
                    // Called whether or not the open succeeded; `OleDbConnection.Close` does not
                    // throw on a connection that is not open.
                    myConnection.Close();
                }

                // Called for both new and loaded records, after any database read, so the controls
                // reflect the latest `_Ram_Globale`.
                StructToForm();

                // Only page one keeps an editable date and verification group. Pages two to four
                // become read-only, so their values can only come from `StructToForm` or code, not
                // from typing.
                txtDataIntervento2.ReadOnly = true;
                txtDataIntervento3.ReadOnly = true;
                txtDataIntervento4.ReadOnly = true;


                txt2GruppoVerificaNome1.ReadOnly = true;
                txt2GruppoVerificaNome2.ReadOnly = true;
                txt2GruppoVerificaNome3.ReadOnly = true;
                txt2GruppoVerificaNome4.ReadOnly = true;

                txt2GruppoVerificaFunz1.ReadOnly = true;
                txt2GruppoVerificaFunz2.ReadOnly = true;
                txt2GruppoVerificaFunz3.ReadOnly = true;
                txt2GruppoVerificaFunz4.ReadOnly = true;

                txt3GruppoVerificaNome1.ReadOnly = true;
                txt3GruppoVerificaNome2.ReadOnly = true;
                txt3GruppoVerificaNome3.ReadOnly = true;
                txt3GruppoVerificaNome4.ReadOnly = true;

                txt3GruppoVerificaFunz1.ReadOnly = true;
                txt3GruppoVerificaFunz2.ReadOnly = true;
                txt3GruppoVerificaFunz3.ReadOnly = true;
                txt3GruppoVerificaFunz4.ReadOnly = true;

                txt4GruppoVerificaNome1.ReadOnly = true;
                txt4GruppoVerificaNome2.ReadOnly = true;
                txt4GruppoVerificaNome3.ReadOnly = true;
                txt4GruppoVerificaNome4.ReadOnly = true;

                txt4GruppoVerificaFunz1.ReadOnly = true;
                txt4GruppoVerificaFunz2.ReadOnly = true;
                txt4GruppoVerificaFunz3.ReadOnly = true;
                txt4GruppoVerificaFunz4.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged by message only and the rest of Load is skipped. The
                // form still opens, possibly with controls unfilled or left editable.
                logger.Error(ex.Message);
            }


        }
    }
}
