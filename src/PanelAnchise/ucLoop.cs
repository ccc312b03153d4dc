/*
 * Shows the devices of one loop, taken from the shared global RAM structure, either as a grid
 * (dgDevice) or as a map control, next to a settings panel for the current selection. The
 * constructor stores the shared references and applies captions, demo mode, styling and the legend
 * mask; ucLoop_Load then creates the map and common-line child controls, wires their events back
 * into this control, moves their panels into its own layout, fills the table and shows the buttons
 * that suit the loop's Type. Every loop lookup here walks LanCluster, Nodo, LoopModulePrg and
 * LoopPrg using _A[0], _A[1], _A[3] and _A[4]. updateOnChange is held false while the table is
 * filled or the selection is reset in code, and set true afterwards. CreateVirtualPoint writes new
 * device records straight into that structure at a caller-supplied index and moves the index
 * forward when it writes more than one record.
 */
using static PanelAnchise.AnchiseGeneral;
using Microsoft.Win32;
using NLog;
using onvif.services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static PanelAnchise.ucLoop;
using static PanelAnchise.ucLoopMap;

namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {
        public bool AggiornaStruttura = true;
        public FormMain _Main;
        /// <summary>
        /// Set from the constructor's ref parameter; ucLoop_Load reads the loop Type through it,
        /// CreateVirtualPoint writes device records through it, and it is handed by ref to the map
        /// and common-line controls.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// The instance created here is replaced in the constructor by _Main._DatiGlobali, whose
        /// StringheGlobali table feeds every CercaStringa caption lookup in this control.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Index path into the global structure: elements 0 and 1 select the cluster and node,
        /// elements 3 and 4 select the loop module and the loop in every lookup shown here.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// True shows dgDevice and hides panelMainSx (the map host); SelezionaTutti only touches
        /// grid selection while this is true.
        /// </summary>
        public bool isInTableViewMode = true;
        /// <summary>
        /// Starts false, so nothing counts as a user change until ucLoop_Load finishes filling the
        /// table and sets it true.
        /// </summary>
        public bool updateOnChange = false;
        /// <summary>
        /// Computed once in the constructor; SetModeView uses it to decide whether Add and Delete
        /// are visible.
        /// </summary>
        bool isDemoMode = false;
        public int MultiProgram = 0;
        /// <summary>
        /// When true, DisplaySettings calls switchOffRealtime before changing any panel.
        /// </summary>
        public bool isInRealTimeMode = false;
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        public AnchiseComm _Comm;
        /// <summary>
        /// Bit mask for the legend: bit k (0 to 7) shows pnlBit(k+1) and lblBit(k+1). The default
        /// 0b0011_1111 is 63, which sets bits 0 to 5, so items 1 to 6 are visible and items 7 and 8
        /// are hidden.
        /// </summary>
        public byte legend = 0b0011_1111;
        /// <summary>
        /// Per-device flags with 241 entries, the same size as _appoggioLoop; the constructor sets
        /// every entry of both arrays to false.
        /// </summary>
        public bool[] Output = new bool[241];
        public bool[] Led = new bool[241];
        public bool onLoad = true;
        /// <summary>
        /// Created in ucLoop_Load, not in the constructor, so SelezionaTutti needs Load to have run
        /// before it is called.
        /// </summary>
        private ucLoopMap loop_map;
        /// <summary>
        /// Also created in ucLoop_Load; DisplaySettings reads its panels and logic-swap button, so
        /// it too needs Load to have run first.
        /// </summary>
        private ucCommonLinePrg comm_line;
        public int oldRow = -1;
        public bool flagChangeLogico = false;
        public int IndiceColonna = 0;
        public int[,] IndColonna = new int[49, 16];
        public int IndiceColonnaAggiorna = 0;
        public int[,] IndColonnaAggiorna = new int[49, 16];
        public List<int> Figli = new List<int>();
        public List<int> figliPrimoGrado = new List<int>();
        public List<int> Figli0XFF = new List<int>();
        public List<int> FigliDiFigli = new List<int>();
        public List<int> primoGrado = new List<int>();
        public List<int> figliDelfratello = new List<int>();
        public ucLoopMap.centrali[] AggiornaGrigliaLoops;
        public ucLoopMap.centrali[] CentraliGrigliaLoops;
        public uint AddresVarius = 0;
        string filenameLoop = "";
        int pageIndex = 0;
        public AnchiseGeneral.T_LoopDevPrg[] _appoggioLoop = new AnchiseGeneral.T_LoopDevPrg[241];

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panelMainSx;
        private System.Windows.Forms.Panel pnlLoopSettings;
        public System.Windows.Forms.DataGridView dgDevice;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip tsmMenu;
        private System.Windows.Forms.ToolStripMenuItem tsMultiprogramma;
        private System.Windows.Forms.ToolStripMenuItem tsLED;
        private System.Windows.Forms.ToolStripMenuItem tsOUTPUT;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnLabelImport;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Button btnLabelExport;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOpenMultiprogram;
        private System.Windows.Forms.Button btnChangeModeView;
        private System.Windows.Forms.Button btnRealtime;
        private System.Windows.Forms.Panel pnlMultipleSelected;
        public System.Windows.Forms.Panel pnlLegend;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.PictureBox pbLogoLegend;
        private System.Windows.Forms.FlowLayoutPanel flpLegend;
        private System.Windows.Forms.Panel pnlLBit1;
        private System.Windows.Forms.Panel pnlBit1;
        private System.Windows.Forms.Label lblBit1;
        private System.Windows.Forms.Panel pnlLBit2;
        private System.Windows.Forms.Label lblBit2;
        private System.Windows.Forms.Panel pnlBit2;
        private System.Windows.Forms.Panel pnlLBit3;
        private System.Windows.Forms.Panel pnlBit3;
        private System.Windows.Forms.Label lblBit3;
        private System.Windows.Forms.Panel pnlLBit4;
        private System.Windows.Forms.Panel pnlBit4;
        private System.Windows.Forms.Label lblBit4;
        private System.Windows.Forms.Panel pnlLBit5;
        private System.Windows.Forms.Panel pnlBit5;
        private System.Windows.Forms.Label lblBit5;
        private System.Windows.Forms.Panel pnlLBit6;
        private System.Windows.Forms.Panel pnlBit6;
        private System.Windows.Forms.Label lblBit6;
        private System.Windows.Forms.Panel pnlLBit7;
        private System.Windows.Forms.Panel pnlBit7;
        private System.Windows.Forms.Label lblBit7;
        private System.Windows.Forms.Panel pnlLBit8;
        private System.Windows.Forms.Label lblBit8;
        private System.Windows.Forms.Panel pnlBit8;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.Label lblPointCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblMultiTitle;
        private System.Windows.Forms.Panel pnlNoSelect;
        private System.Windows.Forms.Label lblSelectPoint;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.FlowLayoutPanel flpRight;
        private System.Windows.Forms.Button btnUpdate;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Button btnAggiorna;
        private System.Windows.Forms.ImageList imgLoopOrder;
        private System.Windows.Forms.PictureBox pcbSpace;
        private System.Windows.Forms.Button btnCheckLoop;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        private System.Windows.Forms.ImageList imgLST_Inim_H_Remote;
        private System.Windows.Forms.Label lblCheckLoop;
        private System.Windows.Forms.ImageList NoImg;
        private System.Windows.Forms.Button btnReaddressApp;
        private System.Windows.Forms.Button btnExportJson;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;

        /// <summary>
        /// Binds the Win32 BitBlt bit-block transfer from gdi32, which copies a rectangle of pixels
        /// from a source device context to a destination one, with dwRop choosing the raster
        /// operation.
        /// </summary>
        [DllImport("gdi32")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Main and Ram_Globale arrive by ref and are stored in fields. The order is needed: the
        /// controls must exist before captions and styles are set, and _DatiGlobali must come from
        /// _Main before ImpostaLingua reads its string table.
        /// </summary>
        public ucLoop(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Creates the child controls; every later step in this constructor writes to them.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Must run before ImpostaLingua, because each caption lookup reads
            // _DatiGlobali.StringheGlobali.
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            // Decided from the cluster and node indexes alone; SetModeView reads the result later
            // to show or hide Add and Delete.
            isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, _A[0], _A[1], 0);
            ImpostaGrafica();
            // Applies the default mask, so legend items 1 to 6 start visible and items 7 and 8
            // start hidden.
            SetVisibilitaLegend(legend);
            for (int c = 0; c < Output.Length; c++)
            {
                Output[c] = false;
                Led[c] = false;
            }
        }

        /// <summary>
        /// Builds the parts that depend on the shared data: the map control, the common-line
        /// settings control and their event wiring. It then fills the grid and chooses which tool
        /// buttons to show from the loop's Type.
        /// </summary>
        private void ucLoop_Load(object sender, EventArgs e)
        {
            loop_map = new ucLoopMap(ref _Main, ref _Ram_Globale, _A);
            loop_map.Dock = DockStyle.Fill;
            loop_map.Refresh();
            // A point selected on the map goes through the same pointMap_SelectionChanged handler
            // that this control uses for its own selection logic.
            loop_map.onSelectedPoint += (send, args) => { pointMap_SelectionChanged(send, args); };

            // The common-line control gets the same index path, RAM structure and global data as
            // this control, so both edit the same loop records.
            comm_line = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main, true);
            // Copies the flag's current value when the control is created; because bool is a value
            // type, later changes to this.flagChangeLogico are not passed on.
            comm_line.flagChangeLogico = flagChangeLogico;
            comm_line.onUpdateLogico += (send, args) => { AggiornaLogico(); };
            // Clearing the selection from the common-line control empties the grid selection and
            // shows the "no selection" layout through DisplaySettings(0). updateOnChange is held
            // false meanwhile so the reset is not treated as a user edit.
            comm_line.onClearSelected += (send, args) =>
            {
                updateOnChange = false;
                SelezionaTutti(false);
                DisplaySettings(0);
                updateOnChange = true;
            };
            // When the common-line control reports a type change, Add and Delete are shown even if
            // demo mode hid them.
            comm_line.onChangeApolloType += (send, args) => { AbilitaAggiungi(); };

            // Moves the common-line control's panels into this control's layout: its general panel
            // fills pnlLoopSettings and its input panel goes into flpRight.
            pnlLoopSettings.Controls.Add(comm_line.pnlGeneral);
            flpRight.Controls.Add(comm_line.pnlIn);
            comm_line.pnlGeneral.Dock = DockStyle.Fill;

            // The check-loop button, its label and the spacer are taken out and the logic-swap
            // controls are added, so that for Type 4 loops the three can be added back after them.
            // A FlowLayoutPanel lays out controls in collection order, so this places them at the
            // end of the title row.
            flpTitle.Controls.Remove(btnCheckLoop);
            flpTitle.Controls.Remove(lblCheckLoop);
            flpTitle.Controls.Remove(pcbSpace);
            flpTitle.Controls.Add(comm_line.btnLogicSwap);
            flpTitle.Controls.Add(comm_line.pnlLogicSwap);

            flpRight.Refresh();
            comm_line.Refresh();
            panelMainSx.Controls.Add(loop_map);

            // The table is filled and the view mode applied with updateOnChange false, so the rows
            // added in code do not trigger change handling.
            updateOnChange = false;
            RiempiTableLoop();
            SetModeView();
            updateOnChange = true;

            // Type 4 loops get the check-loop, readdress, JSON export and logic-swap controls;
            // other types hide them.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
            {
                // CheckOrderLoop gets the button by ref and its bool result decides whether the
                // button is shown; the label follows the button.
                btnCheckLoop.Visible = CheckOrderLoop(ref btnCheckLoop);
                lblCheckLoop.Visible = btnCheckLoop.Visible;
                flpTitle.Controls.Add(pcbSpace);
                flpTitle.Controls.Add(btnCheckLoop);
                flpTitle.Controls.Add(lblCheckLoop);

                btnReaddressApp.Visible = true; //ricollocazione applicazioni
                btnExportJson.Visible = true;
                comm_line.btnLogicSwap.Visible = true;
            }
            else
            {
                btnCheckLoop.Visible = false;
                btnAggiorna.Visible = false;
                btnUpdate.Visible = false;
                lblCheckLoop.Visible = false;
                btnReaddressApp.Visible = false;
                btnExportJson.Visible = false;
                comm_line.pnlLogicSwap.Visible = false;
                comm_line.btnLogicSwap.Visible = false;
                // Type 3 loops keep the logic-swap button visible even though its panel was hidden
                // just above.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 3) comm_line.btnLogicSwap.Visible = true;
            }
        }

        /// <summary>
        /// Overrides the demo-mode choice made in SetModeView; the next SetModeView call resets
        /// both buttons to isDemoMode.
        /// </summary>
        public void AbilitaAggiungi()
        {
            btnAdd.Visible = true;
            btnDelete.Visible = true;
        }

        /// <summary>
        /// Applies the shared colour scheme to pnlMain, the default grid style to dgDevice and the
        /// primary button style to eight buttons, then repaints so the new styles show at once.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dgDevice, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChangeModeView);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOpenMultiprogram);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRealtime);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLabelImport);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLabelExport);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDelete);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Each caption comes from CercaStringa with a pair of numbers and the global string table.
        /// SetModeView later replaces lblSelectPoint's text again depending on whether the grid has
        /// rows.
        /// </summary>
        public void ImpostaLingua()
        {
            lblBit1.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 115, true);
            lblBit2.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 116, true);
            lblBit3.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 117, true);
            lblBit4.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 118, true);
            lblBit5.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 119, true);
            lblBit6.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 120, true);
            lblMultiTitle.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 102, true);
            lblCount.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 103, true);
            lblLegend.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 106, true);
            lblSelectPoint.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 104, true);
            tsMultiprogramma.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 113, true);
            tsLED.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 104, true);
            tsOUTPUT.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 103, true);
            lblSelectPoint.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 113, true);
            ttMenuButton.SetToolTip(btnChangeModeView, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 106, true));
            ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 165, true));
            ttMenuButton.SetToolTip(btnOpenMultiprogram, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 113, true));
            ttMenuButton.SetToolTip(btnRealtime, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 163, true));
            ttMenuButton.SetToolTip(btnLabelImport, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 179, true));
            ttMenuButton.SetToolTip(btnLabelExport, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 180, true));
            ttMenuButton.SetToolTip(btnAdd, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 107, true));
            ttMenuButton.SetToolTip(btnDelete, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 111, true));
            ttMenuButton.SetToolTip(btnUpdate, StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 142, true));
            ttMenuButton.SetToolTip(btnAggiorna, StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 141, true));
            ttMenuButton.SetToolTip(btnReaddressApp, StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 110, true));
            ttMenuButton.SetToolTip(btnExportJson, StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 111, true));
        }

        /// <summary>
        /// The parameter shadows the field of the same name. Each bit sets the visibility of one
        /// legend colour panel and its label together; for example, 0b0000_0101 shows items 1 and 3
        /// and hides the other six.
        /// </summary>
        private void SetVisibilitaLegend(Byte legend)
        {
            pnlBit1.Visible = AnchiseFunction.IsBitSet(legend, 0);
            lblBit1.Visible = AnchiseFunction.IsBitSet(legend, 0);
            pnlBit2.Visible = AnchiseFunction.IsBitSet(legend, 1);
            lblBit2.Visible = AnchiseFunction.IsBitSet(legend, 1);
            pnlBit3.Visible = AnchiseFunction.IsBitSet(legend, 2);
            lblBit3.Visible = AnchiseFunction.IsBitSet(legend, 2);
            pnlBit4.Visible = AnchiseFunction.IsBitSet(legend, 3);
            lblBit4.Visible = AnchiseFunction.IsBitSet(legend, 3);
            pnlBit5.Visible = AnchiseFunction.IsBitSet(legend, 4);
            lblBit5.Visible = AnchiseFunction.IsBitSet(legend, 4);
            pnlBit6.Visible = AnchiseFunction.IsBitSet(legend, 5);
            lblBit6.Visible = AnchiseFunction.IsBitSet(legend, 5);
            pnlBit7.Visible = AnchiseFunction.IsBitSet(legend, 6);
            lblBit7.Visible = AnchiseFunction.IsBitSet(legend, 6);
            pnlBit8.Visible = AnchiseFunction.IsBitSet(legend, 7);
            lblBit8.Visible = AnchiseFunction.IsBitSet(legend, 7);
        }

        /// <summary>
        /// Reads the first cell of the given row and parses it as an int, so a cell holding "12"
        /// gives 12. Any failure returns -1: an index out of range, a null cell value (ToString
        /// then throws) or text that is not a number, such as an empty string.
        /// </summary>
        private int GetAddress(int index)
        {
            try
            {
                return Convert.ToInt32(dgDevice.Rows[index].Cells[0].Value.ToString());
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Label backgrounds on the map are cleared in both view modes, but grid selection changes
        /// only in table mode; in map mode passing true only clears the map labels.
        /// </summary>
        private void SelezionaTutti(bool selected)
        {
            loop_map.ClearLabelBack();
            if (isInTableViewMode)
            {
                if (selected) dgDevice.SelectAll();
                else dgDevice.ClearSelection();
            }
        }

        /// <summary>
        /// Shows dgDevice or the map panel, never both, and swaps the mode button's image: the tree
        /// image while the table is shown, the table image while the map is shown.
        /// </summary>
        public void SetModeView()
        {
            btnAdd.Visible = isDemoMode;
            btnDelete.Visible = isDemoMode;
            dgDevice.Visible = isInTableViewMode;
            panelMainSx.Visible = !isInTableViewMode;
            btnChangeModeView.BackgroundImage = !isInTableViewMode ? Properties.Resources.button_table_view : Properties.Resources.button_tree;
            // An empty grid gets a different prompt, and the arrow that points at the grid is
            // shown only when at least one row exists.
            lblSelectPoint.Text = dgDevice.RowCount > 0 ? StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 104, true) : StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 105, true);
            pbArrow.Visible = dgDevice.RowCount > 0;
        }

        /// <summary>
        /// The sign of count picks the layout. Zero shows pnlNoSelect and disables logic swap, a
        /// positive count shows the settings and input panels, and a negative count shows
        /// pnlMultipleSelected. Realtime mode is switched off first whatever the count is.
        /// </summary>
        public void DisplaySettings(int count)
        {
            if (isInRealTimeMode)
                switchOffRealtime();
            // Zero hides comm_line.pnlIn but leaves flpRight as it was; for example,
            // DisplaySettings(0) from the clear-selection event ends with only pnlNoSelect
            // showing.
            if (count == 0)
            {
                pnlLoopSettings.Visible = false;
                comm_line.pnlIn.Visible = false;
                pnlMultipleSelected.Visible = false;
                pnlLegend.Visible = false;
                pnlNoSelect.Visible = true;
                comm_line.btnLogicSwap.Enabled = false;
            }
            else if (count > 0)
            {
                // Only the positive branch sets flpRight visible. The negative branch leaves
                // flpRight and comm_line.pnlIn in their earlier state.
                flpRight.Visible = true;
                pnlLoopSettings.Visible = true;
                comm_line.pnlIn.Visible = true;
                pnlMultipleSelected.Visible = false;
                pnlLegend.Visible = false;
                pnlNoSelect.Visible = false;
                comm_line.btnLogicSwap.Enabled = true;
            }
            else
            {
                comm_line.btnLogicSwap.Enabled = false;
                pnlLoopSettings.Visible = false;
                pnlMultipleSelected.Visible = true;
                pnlLegend.Visible = false;
                pnlNoSelect.Visible = false;
            }
        }

        /// <summary>
        /// tipo dispositivo a etichetta
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public string TipoToStringaInim(byte tipo)
        {
            // The string id is 100 plus the type byte within the same table, so tipo 5 looks up id
            // 105.
            string StringaTipo = "";
            StringaTipo = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + tipo, true);
            return StringaTipo;
        }

        /// <summary>
        /// Writes a new device at Device[i] of the current loop only when bit 4 of that device's
        /// Enrolled flags is clear; if the bit is already set, nothing changes and i stays as it
        /// was. Because i is passed by ref, a type 15 on a Type 4 loop leaves the caller's i on the
        /// last of the four records written.
        /// </summary>
        private void CreateVirtualPoint(byte type, byte father, ref int i)
        {
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
            {
                // Bit 4 is set on a copy of the current flags byte; this byte is written here and
                // reused below so that the extra type 15 records carry the same flags.
                byte b_enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4, true);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = b_enrolled;
                // The raw type is stored first; on Type 4 loops, types 16, 17 and 18 are then
                // replaced by a stored Type plus a MoreInfo value.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = Convert.ToByte(type);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                {
                    // Remap table traced from the code: 16 is stored as Type 1 with MoreInfo 1, 17
                    // as Type 12 with MoreInfo 16, and 18 as Type 14 with MoreInfo 4. Labels below
                    // still use the original type argument, not the remapped value.
                    if (type == 16)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 1;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 1;
                    }
                    if (type == 17)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 12;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 16;
                    }
                    if (type == 18)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 14;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 4;
                    }
                }
                // The father argument is stored first; on Type 3 loops it is then replaced with
                // 0xFF unless the stored Type is 32 or 33.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = father;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 3)
                {
                    // Type 3 loops take the label from string table 249, and every other loop type
                    // from table 110. Both use id 100 plus type, so type 18 looks up id 118.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                    // On a Type 3 loop no remap has happened, so the stored Type compared here
                    // equals the type argument.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type != 32 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type != 33)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = 0xFF;
                    }
                }
                else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                // ExtendedDataIndex is set to 255 and Disegnato to false for the new record; each
                // of the three extra type 15 records gets the same two values below.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].ExtendedDataIndex = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato = false;
                // This call comes after Type, Father and Label are written. In the type 15 branch
                // that follows, the lead record's Type and MoreInfo are set after the call, so
                // those values are the ones that remain.
                AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                {
                    // Type 15 on a Type 4 loop turns Device[i] and the next three records into a
                    // chain of four, each with Type 8, MoreInfo 0 and IsMultiModule 1. Starting at
                    // i = 10, records 10 to 13 are written, record 11's Father is 10, 12's is 11
                    // and 13's is 12, record 10 keeps the father argument, and the caller's i ends
                    // at 13.
                    if (type == 15)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 8;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule = 1;
                        // Moves to the next record, and so also moves the caller's index, because
                        // i is a ref parameter.
                        i++;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 8;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 0;
                        // The following records do not go through the bit 4 check; they are given
                        // the lead record's flags byte directly.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = b_enrolled;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule = 1;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = Convert.ToByte(i - 1);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].ExtendedDataIndex = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato = false;
                        // Each following record takes its label from table 110 with id 100 plus
                        // type, which is id 115 here, and is then initialised for the loop Type
                        // after all its fields are written.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                        AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                        i++;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 8;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = b_enrolled;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule = 1;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = Convert.ToByte(i - 1);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].ExtendedDataIndex = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                        AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                        i++;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = 8;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = b_enrolled;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule = 1;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = Convert.ToByte(i - 1);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].ExtendedDataIndex = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + Convert.ToByte(type), true);
                        AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                    }
                }
            }
        }
    }
}
