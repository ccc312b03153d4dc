/*
 * A Windows Forms control that shows one node's hardware: up to four cabinet panels, each with
 * eight board buttons, status labels and pictures and two case buttons, plus a row of fourteen
 * repeater buttons. The constructor copies the cluster and node indexes, styles the labels,
 * collects the board and repeater buttons into arrays by name and sets the context-menu texts. The
 * arrays must be filled before Load runs, because Load walks them. Load then checks demo mode,
 * locks editing outside it, fills the form from the global RAM, marks the backup CPU case, and
 * hides and resizes the cabinets.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
public partial class ucPanel : UserControl
{
    public FormMain _Main;
    public Tag_RAM_Globale _Ram_Globale;
    /// <summary>
    /// Private copy of the caller's indexes: _A[0] selects the LanCluster entry and _A[1] selects
    /// the Nodo entry inside it.
    /// </summary>
    public int[] _A;
    public Panel pnlCabinet0;
    public Panel pnlCabinet1;
    public Panel pnlCabinet2;
    public Panel pnlCabinet3;
    private Label lblStato8_0;
    private Label lblStato7_0;
    private Label lblStato6_0;
    private Label lblStato5_0;
    private Label lblStato4_0;
    private Label lblStato3_0;
    private Label lblStato2_0;
    private Label lblStato1_0;
    private PictureBox pcbStato8_0;
    private PictureBox pcbStato6_0;
    private PictureBox pcbStato5_0;
    private PictureBox pcbStato4_0;
    private PictureBox pcbStato3_0;
    private PictureBox pcbStato2_0;
    private PictureBox pcbStato1_0;
    private Button btnBord7_0;
    private Button btnBord6_0;
    private Button btnBord4_0;
    private Button btnBord3_0;
    private Button btnBord8_0;
    private Button btnBord5_0;
    private Button btnBord2_0;
    private Button btnBord1_0;
    private Button btnDownCase_0;
    private Button btnUpCase_0;

    private Label lblStato8_1;
    private Label lblStato7_1;
    private Label lblStato6_1;
    private Label lblStato5_1;
    private Label lblStato4_1;
    private Label lblStato3_1;
    private Label lblStato2_1;
    private Label lblStato1_1;
    private PictureBox pcbStato8_1;
    private PictureBox pcbStato7_1;
    private PictureBox pcbStato6_1;
    private PictureBox pcbStato5_1;
    private PictureBox pcbStato4_1;
    private PictureBox pcbStato3_1;
    private PictureBox pcbStato2_1;
    private PictureBox pcbStato1_1;
    private Button btnBord7_1;
    private Button btnBord6_1;
    private Button btnBord4_1;
    private Button btnBord3_1;
    private Button btnBord8_1;
    private Button btnBord5_1;
    private Button btnBord2_1;
    private Button btnBord1_1;
    private Button btnDownCase_1;
    private Button btnUpCase_1;

    private Label lblStato8_2;
    private Label lblStato7_2;
    private Label lblStato6_2;
    private Label lblStato5_2;
    private Label lblStato4_2;
    private Label lblStato3_2;
    private Label lblStato2_2;
    private Label lblStato1_2;
    private PictureBox pcbStato8_2;
    private PictureBox pcbStato7_2;
    private PictureBox pcbStato6_2;
    private PictureBox pcbStato5_2;
    private PictureBox pcbStato4_2;
    private PictureBox pcbStato3_2;
    private PictureBox pcbStato2_2;
    private PictureBox pcbStato1_2;
    private Button btnBord7_2;
    private Button btnBord6_2;
    private Button btnBord4_2;
    private Button btnBord3_2;
    private Button btnBord8_2;
    private Button btnBord5_2;
    private Button btnBord2_2;
    private Button btnBord1_2;
    private Button btnDownCase_2;
    private Button btnUpCase_2;

    private Label lblStato8_3;
    private Label lblStato7_3;
    private Label lblStato6_3;
    private Label lblStato5_3;
    private Label lblStato4_3;
    private Label lblStato3_3;
    private Label lblStato2_3;
    private Label lblStato1_3;
    private PictureBox pcbStato8_3;
    private PictureBox pcbStato7_3;
    private PictureBox pcbStato6_3;
    private PictureBox pcbStato5_3;
    private PictureBox pcbStato4_3;
    private PictureBox pcbStato3_3;
    private PictureBox pcbStato2_3;
    private PictureBox pcbStato1_3;
    private Button btnBord7_3;
    private Button btnBord6_3;
    private Button btnBord4_3;
    private Button btnBord3_3;
    private Button btnBord8_3;
    private Button btnBord5_3;
    private Button btnBord2_3;
    private Button btnBord1_3;
    private Button btnDownCase_3;
    private Button btnUpCase_3;

    private ImageList imgBoard;
    public ImageList imgCase;
    private PictureBox pcbCab0;
    private PictureBox pcbCab1;
    private PictureBox pcbCab2;
    private PictureBox pcbCab3;
    private FlowLayoutPanel panelRepeater;
    public Button btnRepeater1;
    public Button btnRepeater2;
    public Button btnRepeater3;
    public Button btnRepeater4;
    public Button btnRepeater5;
    public Button btnRepeater6;
    public Button btnRepeater7;
    public Button btnRepeater8;
    public Button btnRepeater9;
    public Button btnRepeater10;
    public Button btnRepeater11;
    public Button btnRepeater12;
    public Button btnRepeater13;
    public Button btnRepeater14;

    /// <summary>
    /// Filled by fillControlsList so that entry i holds btnRepeater(i+1).
    /// </summary>
    public Button[] RepeaterList = new Button[14];
    /// <summary>
    /// Entry i holds the board button for slot (i % 8) + 1 of cabinet i / 8, so 8 slots times 4
    /// cabinets gives 32 entries.
    /// </summary>
    public Button[] ExpressModuleList = new Button[32];
    public Button[] CabinetList = new Button[8];
    public Button addCabinet1;
    public Button addCabinet2;
    public Button addCabinet3;
    /// <summary>
    /// Starts true and is replaced in Load by the value AnchiseFunction.isDemoMode returns.
    /// </summary>
    public bool isDemoMode = true;
    private ContextMenuStrip contextMenuExpressModule;
    private System.Windows.Forms.ToolStripMenuItem tsmModuleApri;
    private System.Windows.Forms.ToolStripMenuItem tsmModuleCambia;
    private System.Windows.Forms.ToolStripMenuItem tsmModuleElimina;
    private ContextMenuStrip contextMenuRepeater;
    private System.Windows.Forms.ToolStripMenuItem tsmRepeaterApri;
    private System.Windows.Forms.ToolStripMenuItem tsmRepeaterElimina;
    public Button btnAddRepeater;
    private PictureBox pcbStato7_0;

    public bool AggiornaStruttura = true;
    private Button btnPSU100_0;
    private Button btnPSU100_1;
    private Button btnPSU100_2;
    private Button btnPSU100_3;


    /// <summary>
    /// One flag per cabinet 0..3. Load sets the flag of the backup CPU's cabinet, and cabinets 1..3
    /// whose flag is still false are hidden.
    /// </summary>
    public bool[] IsFull = new bool[4];


    public ucPanel(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
    {
        InitializeComponent();

        _Main = Main;
        _Ram_Globale = Ram_Globale;
        // Copying the values means later changes to the caller's array do not move this panel to
        // another cluster or node.
        _A = new int[A.Length];
        for (int i = 0; i < A.Length; i++)
            _A[i] = A[i];

        IsFull[0] = false;
        IsFull[1] = false;
        IsFull[2] = false;
        IsFull[3] = false;
        // Both calls look up controls by name and need InitializeComponent to have created them
        // first.
        ImpostaGrafica();
        fillControlsList();

        // The module and repeater menus share the same two global strings, ids 195 and 111.
        tsmModuleApri.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 195, true);
        tsmModuleElimina.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 111, true);
        tsmRepeaterApri.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 195, true);
        tsmRepeaterElimina.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 111, true);
    }

    private void ucPanel_Load(object sender, EventArgs e)
    {
        // All repeater buttons start hidden, whatever the mode.
        foreach (var control in RepeaterList)
            control.Visible = false;

        isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, _A[0], _A[1], 0);
        if (!isDemoMode)
        {
            foreach (var control in RepeaterList)
                if (control.Tag.ToString() == "0")
                    control.Visible = false;

            // Removing the context menu takes away the open, change and delete actions for every
            // board button outside demo mode.
            foreach (var control in ExpressModuleList)
            {
                control.ContextMenuStrip = null;
            }

            // Outside demo mode the buttons that add cabinets or repeaters are hidden, so the
            // layout cannot be edited.
            addCabinet1.Visible = false;
            addCabinet2.Visible = false;
            addCabinet3.Visible = false;
            btnAddRepeater.Visible = false;
        }

        // The general structure is written first and then each cabinet, so the backup CPU handling
        // below is applied last on its case button.
        StructToForm();

        for (byte cab = 0; cab < 4; cab++)
        {
            structToformCabinet(cab);
        }

        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente)
        {
            byte cabBck = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet;

            // Marking the backup CPU's cabinet keeps its panel visible in the loop below. The
            // cabinet number must be 0..3 or this index throws.
            IsFull[cabBck] = true;
            // Slot 0 uses the upper case button and slot 1 the lower one. Any other slot leaves
            // both buttons unchanged.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot == 0)
            {
                Button BtnC = (Button)this.Controls.Find("btnUpCase_" + cabBck.ToString(), true)[0];
                // Image 6 is used when WriteProgram is set, image 5 otherwise.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram)
                    BtnC.Image = imgCase.Images[6];
                else
                    BtnC.Image = imgCase.Images[5];

                // The AccessibleName tags this case button as the one holding the backup CPU.
                BtnC.AccessibleName = "CPUBCK";
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot == 1)
            {
                Button BtnC = (Button)this.Controls.Find("btnDownCase_" + cabBck.ToString(), true)[0];
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram)
                    BtnC.Image = imgCase.Images[6];
                else
                    BtnC.Image = imgCase.Images[5];

                BtnC.AccessibleName = "CPUBCK";
            }
        }

        // Cabinet 0 is never hidden. Because the loop runs upward, the height follows the highest
        // full cabinet: with cabinets 1 and 2 full, i=1 sets 740, i=2 sets 1110, and i=3 hides
        // pnlCabinet3.
        for (int i = 1; i < 4; i++)
        {
            if (!IsFull[i])
            {
                Panel p = (Panel)this.Controls.Find("pnlCabinet" + i.ToString(), true)[0];
                p.Visible = false;
            }
            else
            {
                // A full cabinet hides its own add button and, in demo mode, shows the next one,
                // so only the add button after the last full cabinet stays on.
                Button b = (Button)this.Controls.Find("addCabinet" + i.ToString(), true)[0];
                if (i < 3)
                {
                    Button b1 = (Button)this.Controls.Find("addCabinet" + (i + 1).ToString(), true)[0];
                    b1.Visible = isDemoMode;
                }
                b.Visible = false;
                this.Height = 370 * (i + 1);
                this.Visible = true;
            }
        }
    }

    /// <summary>
    /// Applies the default colors to the whole control, then the default text style to the labels
    /// placed directly in each of the four cabinet panels. Labels nested deeper are not reached. It
    /// ends with a repaint.
    /// </summary>
    public void ImpostaGrafica()
    {
        AnchiseGraphics.SetDefaultColor(this);
        foreach (Control ctl in pnlCabinet0.Controls)
            if (ctl is Label)
                AnchiseGraphics.SetDefaultTextStyle(ctl);
        foreach (Control ctl in pnlCabinet1.Controls)
            if (ctl is Label)
                AnchiseGraphics.SetDefaultTextStyle(ctl);
        foreach (Control ctl in pnlCabinet2.Controls)
            if (ctl is Label)
                AnchiseGraphics.SetDefaultTextStyle(ctl);
        foreach (Control ctl in pnlCabinet3.Controls)
            if (ctl is Label)
                AnchiseGraphics.SetDefaultTextStyle(ctl);

        this.Refresh();
        this.Invalidate();
    }

    /// <summary>
    /// Controls.Find searches all nested controls. If a name is absent, indexing [0] on the empty
    /// result throws IndexOutOfRangeException, and the cast throws if the match is not a Button.
    /// </summary>
    private void fillControlsList()
    {
        //Tutti i controlli espansi
        for (int i = 0; i < RepeaterList.Length; i++)
        {
            RepeaterList[i] = (Button)this.Controls.Find("btnRepeater" + (i + 1).ToString(), true)[0];
        }

        //Tutti i controlli dei moduli
        for (int i = 0; i < ExpressModuleList.Length; i++)
        {
            // For example, i = 11 gives slot 11 % 8 + 1 = 4 and cabinet 11 / 8 = 1, which is
            // btnBord4_1.
            string ctrlName = "btnBord" + ((i % 8) + 1).ToString() + "_" + (i / 8).ToString();
            ExpressModuleList[i] = (Button)this.Controls.Find(ctrlName, true)[0];
        }
    }
}
}
