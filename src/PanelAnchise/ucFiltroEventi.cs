/*
 * Edits event-acceptance filters in the global RAM structure through four checkbox grids for
 * clusters, panels, zones and events, where each row stands for one bit of a mask. tipoFiltro
 * picks the target: one of five node filters, the LedModule's single printer filter, or one of
 * five repeater filters, with currentFilter choosing among the five. StrctToForm loads the masks
 * into the grids and FormToStruct writes them back; a filter button saves the old filter before
 * loading the new one, and handle destruction saves again while AggiornaStruttura is true. Grid
 * clicks toggle a hidden value cell and an image cell, then CheckSelected recomputes the selection
 * flags that decide which grids are visible and how the filter buttons are drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    public class ucFiltroEventi : UserControl
    {
        #region "Variabili"

        public int _slot = 0;

        /// <summary>
        /// Main form; it supplies _DatiGlobali and is passed by reference to FormEventPriority.
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Global RAM image whose filter masks are read by StrctToForm and isFreeFilter and written
        /// by FormToStruct and ResetFilter.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Path into _Ram_Globale: _A[0] indexes LanCluster, _A[1] Nodo and _A[2] LedModule, and
        /// that LedModule's Arbitraggio decides whether zone labels come from Zone or AudioZone.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// When true, OnHandleDestroyed saves the grids into the filter being edited; set it false
        /// to leave the structure untouched.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// Source of the localized strings; the constructor replaces this instance with the main
        /// form's one.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Index 0..4 of the filter shown in the grids; UpdateFilterIcon handles only these five
        /// values and printer mode ignores it.
        /// </summary>
        public byte currentFilter = 0;

        /// <summary>
        /// 0 edits Nodo.FilterAcceptEvent[currentFilter], 1 the LedModule's PrinterFilter, 2
        /// Repeater[IndexRepeater].FilterAcceptEvent[currentFilter]; any other value makes
        /// StrctToForm and FormToStruct do nothing.
        /// </summary>
        public byte tipoFiltro = 0;

        /// <summary>
        /// Repeater slot used when tipoFiltro is 2, also handed on to FormEventPriority.
        /// </summary>
        public int IndexRepeater = 0;

        /// <summary>
        /// True when at least one cluster row is checked; it sets the select-all image and shows
        /// the panel grid.
        /// </summary>
        private bool isClusterSelected = false;

        /// <summary>
        /// True when at least one panel row is checked; together with isClusterSelected it shows
        /// the zone grid.
        /// </summary>
        private bool isPanelSelected = false;

        /// <summary>
        /// True when at least one zone row is checked; used only for the zone select-all image and
        /// toggle.
        /// </summary>
        private bool isZoneSelected = false;

        /// <summary>
        /// True when at least one event row is checked; used for the event select-all image and
        /// toggle.
        /// </summary>
        private bool isEventSelected = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Image 0 is the empty box and image 1 the checked box, so code picks an image by
        /// converting a bool to 0 or 1.
        /// </summary>
        private ImageList imgButton;

        private Panel pnlMain;

        private Panel pnlHolidays;

        private Panel pnlFill;

        /// <summary>
        /// After RiempiGrid every grid has five columns in this order: number, description, hidden
        /// value, hidden index and the clickable check image, and the rest of the code reads them
        /// by position.
        /// </summary>
        public DataGridView dgEventi;

        public DataGridView dgZone;

        public DataGridView dgPanel;

        public DataGridView dgCluster;

        private Panel pnlLeft;

        private TableLayoutPanel tableLayoutPanel1;

        private Button btnFilter1;

        private Button btnFilter2;

        private Button btnFilter3;

        private Button btnFilter4;

        private Panel pnlLogoAlert;

        private FlowLayoutPanel flpTitle;

        private Button btnEvenPriority;

        private Button btnClean;

        private Label lblInfo;

        private Panel pnlLogoArrow_1;

        private Button btnFilter5;

        private Panel pnlLogoArrow_2;

        private Panel pnlLogoDisplay;

        private FlowLayoutPanel flowLayoutPanel1;

        private Panel pnlCluster;

        private Panel titleCluster;

        private Panel pnlPanel;

        private Panel pnlTitlePanel;

        private Panel pnlZone;

        private Panel pnlTitleZone;

        private Panel pnlEvents;

        private Panel pnlTitleEvents;

        private Label lblSelectAllCluster;

        private Button btnSelectAllCluster;

        private Label lblSelectAllPanel;

        private Button btnSelectAllPanel;

        private Button btnSelectAllZone;

        private Button btnSelectAllEvent;

        private Label lblSelectAllZone;

        private Label lblSelectAllEvent;

        private ToolTip ttMenuButton;

        #endregion

        /// <summary>
        /// Stores the references and applies texts and styles; the grids stay empty until the Load
        /// event runs StrctToForm.
        /// </summary>
        public ucFiltroEventi(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, byte _tipoFiltro)
        {
            InitializeComponent();

            _Main = Main;

            _Ram_Globale = Ram_Globale;

            // Must come before ImpostaLingua, which looks its strings up in this object.
            _DatiGlobali = _Main._DatiGlobali;

            _A = A;

            tipoFiltro = _tipoFiltro;

            ImpostaLingua();

            ImpostaGrafica();
        }


        #region "Imposta pannello"

        /// <summary>
        /// Applies the shared theme to panels, buttons and grids, then sets the row template's
        /// selection colours so that rows RiempiGrid adds later highlight with the light secondary
        /// colour and dark text.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);

            AnchiseGraphics.SetDefaultColor(flpTitle);

            AnchiseGraphics.SetDefaultColor(pnlLeft);

            AnchiseGraphics.SetDefaultColor(pnlFill);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClean);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEvenPriority);

            AnchiseGraphics.SetDefaultTable(dgCluster, false, false);

            AnchiseGraphics.SetDefaultTable(dgEventi, false, false);

            AnchiseGraphics.SetDefaultTable(dgPanel, false, false);

            AnchiseGraphics.SetDefaultTable(dgZone, false, false);

            dgCluster.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;

            dgEventi.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;

            dgPanel.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;

            dgZone.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;

            dgCluster.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;

            dgEventi.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;

            dgPanel.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;

            dgZone.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;

            Refresh();

            Invalidate();
        }

        /// <summary>
        /// Fills labels and tooltips from the string table by section and id; the four select-all
        /// labels share one entry, and the clean button's tooltip comes from another section.
        /// </summary>
        private void ImpostaLingua()
        {
            lblInfo.Text = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 101, true);

            lblSelectAllPanel.Text = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 106, true);

            lblSelectAllCluster.Text = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 106, true);

            lblSelectAllZone.Text = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 106, true);

            lblSelectAllEvent.Text = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 106, true);

            ttMenuButton.SetToolTip(btnEvenPriority, StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 107, true));

            ttMenuButton.SetToolTip(btnClean, StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 119, true));
        }

        private void ucFiltroEventi_Load(object sender, EventArgs e)
        {
            // The printer filter is a single filter, so the bar of five filter buttons is hidden.
            if (tipoFiltro == 1) { pnlLeft.Visible = false; } // stampante

            StrctToForm();

            // RiempiGrid has raised the flag of any grid with a checked row, and the panel and
            // zone grids are shown or hidden from those flags.
            SetPanelVisibility();

            // isFreeFilter is true only when the stored filter has an event, a cluster and a panel
            // enabled; such buttons get filter_un_selected and the rest filter_empty.
            btnFilter1.BackgroundImage = isFreeFilter(0) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

            btnFilter2.BackgroundImage = isFreeFilter(1) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

            btnFilter3.BackgroundImage = isFreeFilter(2) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

            btnFilter4.BackgroundImage = isFreeFilter(3) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

            btnFilter5.BackgroundImage = isFreeFilter(4) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

            // Runs last so the current filter's button replaces the image just set for it above.
            UpdateFilterIcon();
        }

        /// <summary>
        /// Marks the current filter's button as filter_selected when the grids have at least one
        /// checked cluster, panel and event, and as filter_empty_selected otherwise; zones do not
        /// count.
        /// </summary>
        private void UpdateFilterIcon()
        {
            Button b = null;

            // A currentFilter outside 0..4 leaves b null, and the assignment at the end then
            // throws.
            switch (currentFilter)
            {
                case 0:
                    b = btnFilter1;

                    break;

                case 1:
                    b = btnFilter2;

                    break;

                case 2:
                    b = btnFilter3;

                    break;

                case 3:
                    b = btnFilter4;

                    break;

                case 4:
                    b = btnFilter5;

                    break;
            }

            b.BackgroundImage = CountSelectedOnGrid(dgCluster) > 0 && CountSelectedOnGrid(dgPanel) > 0 && CountSelectedOnGrid(dgEventi) > 0 ? Properties.Resources.filter_selected : Properties.Resources.filter_empty_selected;
        }
        /// <summary>
        /// Recomputes all four flags from scratch, because RiempiGrid only ever raises them; each
        /// loop stops at the first checked row.
        /// </summary>
        private void CheckSelected()
        {
            isClusterSelected = false;

            isPanelSelected = false;

            isZoneSelected = false;

            isEventSelected = false;

            foreach (DataGridViewRow r in dgCluster.Rows)
            {
                try
                {
                    if (Convert.ToBoolean(r.Cells[2].Value))
                    {
                        isClusterSelected = true;

                        // A checked cluster can change which labels the panel grid shows, so they
                        // are refreshed here.
                        UpdatePanelLabel();

                        break;
                    }
                }
                catch (Exception er) { logger.Error(er.Message); }
            }

            foreach (DataGridViewRow r in dgPanel.Rows)
            {
                if (Convert.ToBoolean(r.Cells[2].Value))
                {
                    isPanelSelected = true;

                    // Zone labels depend on a single checked cluster and panel, so they are
                    // refreshed once any panel is checked.
                    UpdateZoneLabel();

                    break;
                }
            }

            foreach (DataGridViewRow r in dgZone.Rows)
            {
                try
                {
                    if (Convert.ToBoolean(r.Cells[2].Value))
                    {
                        isZoneSelected = true;

                        break;
                    }
                }
                catch (Exception er) { logger.Error(er.Message); }
            }

            foreach (DataGridViewRow r in dgEventi.Rows)
            {
                try
                {
                    if (Convert.ToBoolean(r.Cells[2].Value))
                    {
                        isEventSelected = true;

                        break;
                    }
                }
                catch (Exception er) { logger.Error(er.Message); }
            }

            // Convert.ToInt32 of the flag picks image 0 (empty) or 1 (checked) from imgButton.
            btnSelectAllCluster.ImageIndex = Convert.ToInt32(isClusterSelected);

            btnSelectAllPanel.ImageIndex = Convert.ToInt32(isPanelSelected);

            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);

            btnSelectAllEvent.ImageIndex = Convert.ToInt32(isEventSelected);

            SetPanelVisibility();
        }

        /// <summary>
        /// Relabels the 48 panel rows: with exactly one cluster checked and the node present, a row
        /// shows the node's panel label, otherwise the generic prefix plus its two-digit number.
        /// For example, with three clusters checked clusterN is 3, so row 4 reads prefix + "05". A
        /// failing row is logged and the loop goes on.
        /// </summary>
        private void UpdatePanelLabel()
        {
            int clusterN = CountSelectedOnGrid(dgCluster);

            int indiceCluster = IndexSelectedOnGrid(dgCluster);

            // Nodes are numbered 1..48 and sit in rows 0..47, hence the i - 1.
            for (int i = 1; i < 49; i++)
            {
                try
                {
                    // indiceCluster comes from the cluster grid's hidden index column, which holds
                    // the LanCluster position 0..19.
                    if (clusterN == 1 && indiceCluster != -1 && _Ram_Globale.LanCluster[indiceCluster].Nodo[i].IsPresente)
                    {
                        dgPanel.Rows[i - 1].Cells[1].Value = _Ram_Globale.LanCluster[indiceCluster].Nodo[i].Panel.Label;
                    }
                    else
                    {
                        dgPanel.Rows[i - 1].Cells[1].Value = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 102, true) + i.ToString("00");
                    }
                }
                catch (Exception er) { logger.Error(er.Message); }
            }
        }

        /// <summary>
        /// Relabels the 1000 zone rows. With one cluster and one panel checked and the node
        /// present, each row takes the Zone label, or the AudioZone label when Arbitraggio is
        /// non-zero; with the node absent the labels stay as they are; otherwise row i reads the
        /// generic prefix plus i + 1 in three digits, so row 41 reads prefix + "042".
        /// </summary>
        private void UpdateZoneLabel()
        {
            int clusterN = CountSelectedOnGrid(dgCluster);

            int indiceCluster = IndexSelectedOnGrid(dgCluster);

            int panelN = CountSelectedOnGrid(dgPanel);

            int indicePanel = IndexSelectedOnGrid(dgPanel);

            // Rows 0..999 are addressed directly, so the zone grid must already hold the 1000 rows
            // RiempiGrid builds.
            for (int i = 0; i < 1000; i++)
            {
                if (clusterN == 1 && indiceCluster != -1 && panelN == 1 && indicePanel != -1 )
                {
                    if (_Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].IsPresente)
                    {
                        // The choice between Zone and AudioZone depends on the LedModule being
                        // edited, given by _A, not on the checked cluster and panel.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].Arbitraggio == 0)
                            dgZone.Rows[i].Cells[1].Value = _Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].Zone[i].Label;
                        else
                            dgZone.Rows[i].Cells[1].Value = _Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].AudioZone[i].Label;
                    }
                }
                else
                {
                    dgZone.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 104, true) + (i + 1).ToString("000");
                }
            }
        }

        /// <summary>
        /// Counts rows whose hidden value converts to true. The cell may hold the strings
        /// "True"/"False" from RiempiGrid and dgGenerics_CellClick or the bools from
        /// btnSelectAll_Click, and Convert.ToBoolean accepts both. An exception stops the count,
        /// which is returned as it stands.
        /// </summary>
        private int CountSelectedOnGrid(DataGridView dg)
        {
            int selectedItem = 0;

            try
            {
                foreach (DataGridViewRow r in dg.Rows)

                    if (Convert.ToBoolean(r.Cells[2].Value))

                        selectedItem += 1;
            }
            catch (Exception er) { logger.Error(er.Message); }

            return selectedItem;
        }

        /// <summary>
        /// Returns the hidden index of the first checked row, or -1 when none is checked or a
        /// conversion fails; callers use it only when CountSelectedOnGrid returned 1. Clusters hold
        /// 0..19 and panels 1..48.
        /// </summary>
        private int IndexSelectedOnGrid(DataGridView dg)
        {
            try
            {
                foreach (DataGridViewRow r in dg.Rows)

                    if (Convert.ToBoolean(r.Cells[2].Value))

                        return Convert.ToInt32(r.Cells[3].Value);
            }
            catch (Exception er) { logger.Error(er.Message); }

            return -1;
        }

        /// <summary>
        /// The grids form a drill-down: panels appear once a cluster is checked and zones once both
        /// a cluster and a panel are checked; events stay visible.
        /// </summary>
        private void SetPanelVisibility()
        {
            pnlPanel.Visible = isClusterSelected;

            pnlZone.Visible = isClusterSelected && isPanelSelected;
        }

        #endregion
        #region "Imposta Dati dalla struttura"

        /// <summary>
        /// Writes defaults into the filters that tipoFiltro picks, as FormToStruct does: all five
        /// display filters, the printer filter or all five filters of the repeater. Filter 0 (and
        /// the printer filter) has every bit set (0xFF), filters 1..4 are cleared. Whole bytes are
        /// written, so rows that share a byte write the same value again. For example, zone rows
        /// 0..7 all write byte 0.
        /// </summary>
        private void ResetFilter(string type = "_all")
        {
            for (int indLoop = 0; indLoop < (tipoFiltro == 1 ? 1 : 5); indLoop++)
            {
                // Any tipoFiltro other than 1 or 2 resets the node's own filter list.
                AnchiseGeneral.T_FilterAcceptEvent filtro = tipoFiltro == 1 ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].PrinterFilter : tipoFiltro == 2 ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].FilterAcceptEvent[indLoop] : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[indLoop];

                if (type == "_all" || type == "_eventi")
                {
                    for (int i = 0; i < dgEventi.RowCount; i++)
                    {
                        // Event rows exist only for present events, so the event number comes from
                        // the hidden index column and not from the row position.
                        byte number = Convert.ToByte(dgEventi.Rows[i].Cells[3].Value);

                        byte indexb = Convert.ToByte(number / 8);

                        filtro.MskEvent[indexb] = indLoop != 0 ? Convert.ToByte(0x00) : Convert.ToByte(0xFF);
                    }
                }

                if (type == "_all" || type == "_zone")
                {
                    for (int i = 0; i < dgZone.RowCount; i++)
                    {
                        byte indexb = Convert.ToByte(i / 8);

                        filtro.MskZone[indexb] = indLoop != 0 ? Convert.ToByte(0x00) : Convert.ToByte(0xFF);
                    }
                }

                if (type == "_all" || type == "_cluster")
                {
                    for (int i = 0; i < dgCluster.RowCount; i++)
                    {
                        byte indexb = Convert.ToByte(i / 8);

                        filtro.MskCluster[indexb] = indLoop != 0 ? Convert.ToByte(0x00) : Convert.ToByte(0xFF);
                    }
                }


                if (type == "_all" || type == "_panel")
                {
                    for (int i = 0; i < dgPanel.RowCount; i++)
                    {
                        // Panel numbers run 1..48, so the bit position is the number minus 1.
                        byte indexa = Convert.ToByte(Convert.ToByte(dgPanel.Rows[i].Cells[3].Value) - 1);

                        byte indexb = Convert.ToByte(indexa / 8);

                        filtro.MskPanel[indexb] = indLoop != 0 ? Convert.ToByte(0x00) : Convert.ToByte(0xFF);
                    }
                }
            }
        }

        /// <summary>
        /// Writes every grid into the filter being edited. It must run before currentFilter
        /// changes, as btnFilter_Click does, or the edits land in the newly chosen filter.
        /// </summary>
        public void FormToStruct()
        {
            switch (tipoFiltro)
            {
                case 0:

                    GridToStruct(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[currentFilter]);

                    break;

                case 1:

                    GridToStruct(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].PrinterFilter);

                    break;

                case 2:

                    GridToStruct(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].FilterAcceptEvent[currentFilter]);

                    break;
            }
        }

        /// <summary>
        /// Returns true only when the node filter FilterAcceptEvent[filter] has a bit set in each
        /// of three masks: an event present in LanCluster[0].Eventi, one of the 20 clusters and one
        /// of the 48 panels. Each loop adds 1 and breaks at its first hit, so empty ranges from 0
        /// to 3 and "&gt; 2" requires all three. Zones are not checked, and this mask is read
        /// whatever tipoFiltro is.
        /// </summary>
        public bool isFreeFilter(int filter)
        {
            int empty = 0;

            for (int i = 0; i < 255; i++)
            {
                if (_Ram_Globale.LanCluster[0].Eventi[i])
                {
                    byte indexb = 0;

                    indexb = Convert.ToByte(i / 8);

                    // i - indexb * 8 is i mod 8, so event 13 tests byte 1, bit 5.
                    bool Selected = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[filter].MskEvent[indexb], Convert.ToByte(i - indexb * 8));

                    if (Selected)
                    {
                        empty += 1;

                        break;
                    }
                }
            }

            for (int i = 0; i < 20; i++)
            {
                byte indexb = 0;

                indexb = Convert.ToByte(i / 8);

                bool Selected = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[filter].MskCluster[indexb], Convert.ToByte(i - indexb * 8));

                if (Selected)
                {
                    empty += 1;

                    break;
                }
            }

            for (int i = 1; i < 49; i++)
            {
                byte indexb = 0;

                // Panel p maps to bit p - 1, so panel 9 tests byte 1, bit 0.
                indexb = Convert.ToByte(Convert.ToByte((i - 1) / 8));

                bool Selected = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[filter].MskPanel[indexb], Convert.ToByte(Convert.ToByte(i - 1) - indexb * 8));

                if (Selected)
                {
                    empty += 1;

                    break;
                }
            }

            return empty > 2;
        }

        /// <summary>
        /// Fills the four grids from the filter picked by tipoFiltro and currentFilter. The cluster
        /// grid is filled before the panel grid, so panel labels read the new cluster selection;
        /// the zone grid is filled before both and reads them as they were when this call began.
        /// </summary>
        public void StrctToForm()
        {
            if (tipoFiltro == 0)
            {
                RiempiGrid(ref dgEventi, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[currentFilter], "_eventi");

                RiempiGrid(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[currentFilter], "_zone");

                RiempiGrid(ref dgCluster, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[currentFilter], "_cluster");

                RiempiGrid(ref dgPanel, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FilterAcceptEvent[currentFilter], "_panel");
            }
            else if (tipoFiltro == 1)
            {
                RiempiGrid(ref dgEventi, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].PrinterFilter, "_eventi");

                RiempiGrid(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].PrinterFilter, "_zone");

                RiempiGrid(ref dgCluster, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].PrinterFilter, "_cluster");

                RiempiGrid(ref dgPanel, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].PrinterFilter, "_panel");

                // The event priority button is hidden for the printer filter.
                btnEvenPriority.Visible = false;
            }
            else if (tipoFiltro == 2)
            {
                RiempiGrid(ref dgEventi, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].FilterAcceptEvent[currentFilter], "_eventi");

                RiempiGrid(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].FilterAcceptEvent[currentFilter], "_zone");

                RiempiGrid(ref dgCluster, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].FilterAcceptEvent[currentFilter], "_cluster");

                RiempiGrid(ref dgPanel, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].FilterAcceptEvent[currentFilter], "_panel");
            }
        }


        /// <summary>
        /// Sets or clears one bit per grid row from its hidden value, so only bits that have a row
        /// change; bits of events missing from Eventi keep their old value. type can limit the
        /// write to one grid, and FormToStruct always writes all four.
        /// </summary>
        private void GridToStruct(AnchiseGeneral.T_FilterAcceptEvent FilterAcceptEvent, string type = "_all")
        {
            if (type == "_all" || type == "_eventi")
            {
                for (int i = 0; i < dgEventi.RowCount; i++)
                {
                    // The bit number comes from the hidden index column because event rows are
                    // sparse.
                    byte number = Convert.ToByte(dgEventi.Rows[i].Cells[3].Value);

                    byte indexb = Convert.ToByte(number / 8);

                    FilterAcceptEvent.MskEvent[indexb] = AnchiseFunction.SetBit(FilterAcceptEvent.MskEvent[indexb], Convert.ToByte(number - indexb * 8), Convert.ToBoolean(dgEventi.Rows[i].Cells[2].Value));
                }
            }

            if (type == "_all" || type == "_zone")
            {
                for (int i = 0; i < dgZone.RowCount; i++)
                {
                    // Zone and cluster grids have one row per index, so the row number is the bit
                    // number; zone 999 goes to byte 124, bit 7.
                    byte indexb = Convert.ToByte(i / 8);

                    FilterAcceptEvent.MskZone[indexb] = AnchiseFunction.SetBit(FilterAcceptEvent.MskZone[indexb], Convert.ToByte(i - indexb * 8), Convert.ToBoolean(dgZone.Rows[i].Cells[2].Value));
                }
            }

            if (type == "_all" || type == "_cluster")
            {
                for (int i = 0; i < dgCluster.RowCount; i++)
                {
                    byte indexb = Convert.ToByte(i / 8);

                    FilterAcceptEvent.MskCluster[indexb] = AnchiseFunction.SetBit(FilterAcceptEvent.MskCluster[indexb], Convert.ToByte(i - indexb * 8), Convert.ToBoolean(dgCluster.Rows[i].Cells[2].Value));
                }
            }

            if (type == "_all" || type == "_panel")
            {
                for (int i = 0; i < dgPanel.RowCount; i++)
                {
                    // Panel rows hold 1..48 in the index column, so panel 1 maps to byte 0, bit 0.
                    byte indexa = Convert.ToByte(Convert.ToByte(dgPanel.Rows[i].Cells[3].Value) -1);

                    byte indexb = Convert.ToByte(indexa / 8);

                    FilterAcceptEvent.MskPanel[indexb] = AnchiseFunction.SetBit(FilterAcceptEvent.MskPanel[indexb], Convert.ToByte(indexa - indexb * 8), Convert.ToBoolean(dgPanel.Rows[i].Cells[2].Value));
                }
            }
        }


        /// <summary>
        /// Rebuilds one grid: it collects the rows in a DataTable, then recreates the columns and
        /// copies each value as a string, so the hidden value cell holds "True" or "False". Any
        /// failure is logged and leaves the grid as far as it got.
        /// </summary>
        private void RiempiGrid(ref DataGridView dg, AnchiseGeneral.T_FilterAcceptEvent FilterAcceptEvent, string type)
        {
            try
            {
                // The counts are read before this grid is cleared, so they reflect the grids as
                // they stood when the call started.
                int clusterN = CountSelectedOnGrid(dgCluster);

                int indiceCluster = IndexSelectedOnGrid(dgCluster);

                int panelN = CountSelectedOnGrid(dgPanel);

                int indicePanel = IndexSelectedOnGrid(dgPanel);

                DataSet ds = new DataSet();

                ds.Tables.Add();

                DataColumn col0 = new DataColumn("N", Type.GetType("System.String"));

                DataColumn col1 = new DataColumn("Descrizione", Type.GetType("System.String"));

                DataColumn col2 = new DataColumn("val", Type.GetType("System.Boolean"));

                DataColumn col3 = new DataColumn("indice", Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(col0);

                ds.Tables[0].Columns.Add(col1);

                ds.Tables[0].Columns.Add(col2);

                ds.Tables[0].Columns.Add(col3);

                switch (type)
                {
                    case "_eventi":

                        // Only events flagged in LanCluster[0].Eventi get a row, so row positions
                        // and event numbers differ.
                        for (int i = 0; i < 255; i++)
                        {
                            if (_Ram_Globale.LanCluster[0].Eventi[i])
                            {
                                object[] row = { (i + 1).ToString("000"), "", false, i };

                                // Descriptions come from section 200: i below 99 uses id 101 + i,
                                // i equal to 99 uses 199, and i from 100 uses 501 + i, so event
                                // 100 reads id 601.
                                if (i < 99) row[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i, true);
                                else if (i >= 100) row[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i, true);
                                else if (i == 99) row[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i, true);

                                byte indexb = 0;

                                indexb = Convert.ToByte(i / 8);

                                row[2] = AnchiseFunction.IsBitSet(FilterAcceptEvent.MskEvent[indexb], Convert.ToByte(i - indexb * 8));

                                ds.Tables[0].Rows.Add(row);
                            }
                        }

                        break;

                    case "_cluster":

                        // All 20 clusters always get a row, labelled from LanCluster[i].Label.
                        for (int i = 0; i < 20; i++)
                        {
                            object[] row = { (i + 1).ToString("000")
                                            ,_Ram_Globale.LanCluster[i].Label
                                            ,false
                                            ,i };

                            byte indexb = 0;

                            indexb = Convert.ToByte(i / 8);

                            row[2] = AnchiseFunction.IsBitSet(FilterAcceptEvent.MskCluster[indexb], Convert.ToByte(i - indexb * 8));

                            ds.Tables[0].Rows.Add(row);
                        }

                        break;

                    case "_panel":

                        // Panels are numbered 1..48; a row shows the node's panel label only when
                        // exactly one cluster is checked and that node is present.
                        for (int i = 1; i < 49; i++)
                        {
                            object[] row = { (i).ToString("000")
                                            ,StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 102, true) + i.ToString("00")
                                            ,false
                                            ,i};

                            if (clusterN == 1 && indiceCluster != -1)
                            {
                                if (_Ram_Globale.LanCluster[indiceCluster].Nodo[i].IsPresente)
                                {
                                    row[1] = _Ram_Globale.LanCluster[indiceCluster].Nodo[i].Panel.Label;
                                }
                            }

                            byte indexb = 0;

                            indexb = Convert.ToByte(Convert.ToByte(i - 1) / 8);

                            row[2] = AnchiseFunction.IsBitSet(FilterAcceptEvent.MskPanel[indexb], Convert.ToByte(Convert.ToByte(i - 1) - indexb * 8));

                            // Replaces the index with its string form; the copy into the grid
                            // turns every value into a string anyway.
                            row[3] = i.ToString();

                            ds.Tables[0].Rows.Add(row);
                        }

                        break;

                    case "_zone":

                        // Both branches use the same MskZone bits; they differ only in taking
                        // labels from Zone or from AudioZone.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].Arbitraggio == 0)
                        {
                            for (int i = 0; i < 1000; i++)
                            {
                                object[] row = { (i + 1).ToString("000")
                                            ,StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 104, true) + (i + 1).ToString("000")
                                            ,false
                                            ,i };

                                if (clusterN == 1 && indiceCluster != -1 && panelN == 1 && indicePanel != -1 )
                                {
                                    if (_Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].IsPresente)
                                    {
                                        row[1] = _Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].Zone[i].Label;
                                    }
                                }

                                byte indexb = 0;

                                indexb = Convert.ToByte(i / 8);

                                row[2] = AnchiseFunction.IsBitSet(FilterAcceptEvent.MskZone[indexb], Convert.ToByte(i - indexb * 8));

                                row[3] = i;

                                ds.Tables[0].Rows.Add(row);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 1000; i++)
                            {
                                object[] row = { (i + 1).ToString("000")
                                            ,StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali, 104, true) + (i + 1).ToString("000")
                                            ,false
                                            ,i };

                                if (clusterN == 1 && indiceCluster != -1 && panelN == 1 && indicePanel != -1 )
                                {
                                    if (_Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].IsPresente)
                                    {
                                        row[1] = _Ram_Globale.LanCluster[indiceCluster].Nodo[indicePanel].AudioZone[i].Label;
                                    }
                                }

                                byte indexb = 0;

                                indexb = Convert.ToByte(i / 8);

                                row[2] = AnchiseFunction.IsBitSet(FilterAcceptEvent.MskZone[indexb], Convert.ToByte(i - indexb * 8));

                                row[3] = i;

                                ds.Tables[0].Rows.Add(row);
                            }
                        }


                        break;
                }

                // Columns are recreated on every fill; index 2 is the hidden value, 3 the hidden
                // index and 4 the image, matching the positions other methods read.
                dg.Columns.Clear();

                dg.Columns.Add("N", "N");

                dg.Columns.Add("Descrizione", "Descrizione");

                DataGridViewCheckBoxColumn _checkRow = new DataGridViewCheckBoxColumn();

                dg.Columns.Add(_checkRow);

                _checkRow.TrueValue = true;

                _checkRow.FalseValue = false;

                _checkRow.ThreeState = false;

                dg.Columns.Add("indice", "indice");

                DataGridViewImageColumn _cbImg = new DataGridViewImageColumn();

                _cbImg.HeaderText = "";

                _cbImg.Width = 30;

                // New rows start with the empty image; rows whose bit is set switch to image 1
                // below.
                _cbImg.Image = imgButton.Images[0];

                dg.Columns.Add(_cbImg);

                dg.Columns[0].Width = 35;

                dg.Columns[1].Width = 140;

                dg.Columns[2].Width = 25;

                dg.Columns[4].Width = 30;

                dg.Columns[0].ReadOnly = true;

                dg.Columns[1].ReadOnly = true;

                dg.Columns[4].ReadOnly = true;

                dg.Columns[3].Visible = false;

                dg.Columns[2].Visible = false;

                // The value cell gets the string form of the bool, which the rest of the code
                // reads back through Convert.ToBoolean.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();

                    dg.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();

                    dg.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();

                    dg.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();

                    dg.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();

                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][2].ToString()))
                    {
                        DataGridViewImageCell img = (DataGridViewImageCell)dg.Rows[i].Cells[4];

                        img.Value = imgButton.Images[1];

                        // Flags are only raised here, never cleared, so a grid with no checked
                        // rows keeps its earlier flag until CheckSelected recomputes it.
                        switch (type)
                        {
                            case "_eventi":
                                isEventSelected = true;
                                btnSelectAllEvent.ImageIndex = Convert.ToInt32(isEventSelected);
                                break;

                            case "_cluster":
                                isClusterSelected = true;
                                btnSelectAllCluster.ImageIndex = Convert.ToInt32(isClusterSelected);
                                break;

                            case "_panel":
                                isPanelSelected = true;
                                btnSelectAllPanel.ImageIndex = Convert.ToInt32(isPanelSelected);
                                break;

                            case "_zone":
                                isZoneSelected = true;
                                btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);
                                break;
                        }
                    }
                }

                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 107, true);

                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 108, true);

                dg.ClearSelection();
            }
            catch (Exception er) { logger.Error(er.Message); }
        }

        #endregion

        #region "Eventi"

        /// <summary>
        /// Handles CellClick and CellDoubleClick of all four grids. A click on the image column of
        /// a data row flips the hidden value and swaps the image; every click then recomputes the
        /// flags and the current filter's icon. Nothing reaches the structure until FormToStruct
        /// runs.
        /// </summary>
        private void dgGenerics_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var dg = (DataGridView)sender;

            // RowIndex -1 is the header row, which has no value to toggle.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool v = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[2].Value.ToString());

                v = !v;

                if (v)

                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1];

                else

                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];


                dg.Rows[e.RowIndex].Cells[2].Value = v.ToString();
            }

            CheckSelected();

            UpdateFilterIcon();
        }

        /// <summary>
        /// Opens the event priority dialog modally for the same node and repeater; the grids are
        /// not saved into the structure first.
        /// </summary>
        private void btnEventPriority_Click(object sender, EventArgs e)
        {
            FormEventPriority F = new FormEventPriority(ref _Main, ref _Ram_Globale, _A);

            F.IndexRepeater = IndexRepeater;

            F.ShowDialog();
        }

        /// <summary>
        /// The button's Tag "0".."4" is the filter index. Order matters: the grids are saved into
        /// the old filter, currentFilter changes, the new filter is loaded and the flags
        /// recomputed; then all five buttons are redrawn from the stored masks and the clicked one
        /// is marked as current.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            try
            {
                var b = (Button)sender;

                var newFilter = Convert.ToByte(b.Tag);

                FormToStruct();

                currentFilter = newFilter;

                StrctToForm();

                CheckSelected();

                btnFilter1.BackgroundImage = isFreeFilter(0) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

                btnFilter2.BackgroundImage = isFreeFilter(1) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

                btnFilter3.BackgroundImage = isFreeFilter(2) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

                btnFilter4.BackgroundImage = isFreeFilter(3) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

                btnFilter5.BackgroundImage = isFreeFilter(4) ? Properties.Resources.filter_un_selected : Properties.Resources.filter_empty;

                b.BackgroundImage = isFreeFilter(currentFilter) ? Properties.Resources.filter_selected : Properties.Resources.filter_empty_selected;
            }
            catch (Exception er) { logger.Error(er.Message); }
        }

        private void ucFiltroEventi_Resize(object sender, EventArgs e)
        {
            int dimPnl = pnlFill.Size.Height - 25; //impostato a 25 il valore è corretto a 20 non arriva in fondo alla pagina

            pnlEvents.Height = dimPnl;

            pnlCluster.Height = dimPnl;

            pnlPanel.Height = dimPnl;

            pnlZone.Height = dimPnl;
        }

        /// <summary>
        /// The Tag names the grid ("_cluster", "_panel", "_zone" or "_event"). The flag is inverted
        /// rather than set, so a grid with some rows checked is cleared in one click. Each value
        /// cell gets the bool itself, and labels and visibility are refreshed afterwards.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                var b = (Button)sender;

                var tag = b.Tag.ToString();

                switch (tag)
                {
                    case "_cluster":

                        isClusterSelected = !isClusterSelected;

                        b.ImageIndex = Convert.ToInt32(isClusterSelected);

                        for (int i = 0; i < dgCluster.RowCount; i++)
                        {
                            dgCluster.Rows[i].Cells[2].Value = isClusterSelected;

                            bool v = Convert.ToBoolean(dgCluster.Rows[i].Cells[2].Value.ToString());

                            if (v)

                                dgCluster.Rows[i].Cells[4].Value = imgButton.Images[1];

                            else

                                dgCluster.Rows[i].Cells[4].Value = imgButton.Images[0];
                        }

                        break;

                    case "_panel":

                        isPanelSelected = !isPanelSelected;

                        b.ImageIndex = Convert.ToInt32(isPanelSelected);

                        for (int i = 0; i < dgPanel.RowCount; i++)
                        {
                            dgPanel.Rows[i].Cells[2].Value = isPanelSelected;

                            bool v = Convert.ToBoolean(dgPanel.Rows[i].Cells[2].Value.ToString());

                            if (v)

                                dgPanel.Rows[i].Cells[4].Value = imgButton.Images[1];

                            else

                                dgPanel.Rows[i].Cells[4].Value = imgButton.Images[0];
                        }

                        break;

                    case "_zone":

                        isZoneSelected = !isZoneSelected;

                        b.ImageIndex = Convert.ToInt32(isZoneSelected);

                        for (int i = 0; i < dgZone.RowCount; i++)
                        {
                            dgZone.Rows[i].Cells[2].Value = isZoneSelected;

                            bool v = Convert.ToBoolean(dgZone.Rows[i].Cells[2].Value.ToString());

                            if (v)

                                dgZone.Rows[i].Cells[4].Value = imgButton.Images[1];

                            else

                                dgZone.Rows[i].Cells[4].Value = imgButton.Images[0];
                        }

                        break;

                    case "_event":

                        isEventSelected = !isEventSelected;

                        b.ImageIndex = Convert.ToInt32(isEventSelected);

                        for (int i = 0; i < dgEventi.RowCount; i++)
                        {
                            dgEventi.Rows[i].Cells[2].Value = isEventSelected;

                            bool v = Convert.ToBoolean(dgEventi.Rows[i].Cells[2].Value.ToString());

                            if (v)

                                dgEventi.Rows[i].Cells[4].Value = imgButton.Images[1];

                            else

                                dgEventi.Rows[i].Cells[4].Value = imgButton.Images[0];
                        }

                        break;
                }

                // With every cluster checked the count is 20, not 1, so panel and zone labels fall
                // back to the generic names.
                UpdatePanelLabel();

                UpdateZoneLabel();

                SetPanelVisibility();
            }
            catch (Exception er) { logger.Error(er.Message); }
        }

        #endregion

        /// <summary>
        /// Saves the edits when the handle goes away, unless AggiornaStruttura was cleared.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura) FormToStruct();

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same save as handle destruction when the parent form closes.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }


        /// <summary>
        /// Resets the filters being edited (all five of the node or repeater, or the printer
        /// filter), then reloads the grids and flags from the reset masks.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            // In node mode the reset sets filter 0 to all ones and clears filters 1..4, so with
            // currentFilter 2 the grids reload all unchecked, and with currentFilter 0 every row
            // comes back checked.
            ResetFilter("_all");

            StrctToForm();

            // RiempiGrid cannot lower the flags, so CheckSelected is needed to hide the panel and
            // zone grids when the reset cleared them.
            CheckSelected();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it wires the CellClick and CellDoubleClick of all four grids to
        /// dgGenerics_CellClick, tags the select-all buttons with their grid names and the filter
        /// buttons with "0" to "4", and starts the panel and zone grids hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFiltroEventi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlHolidays = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCluster = new System.Windows.Forms.Panel();
            this.dgCluster = new System.Windows.Forms.DataGridView();
            this.titleCluster = new System.Windows.Forms.Panel();
            this.lblSelectAllCluster = new System.Windows.Forms.Label();
            this.btnSelectAllCluster = new System.Windows.Forms.Button();
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.dgPanel = new System.Windows.Forms.DataGridView();
            this.pnlTitlePanel = new System.Windows.Forms.Panel();
            this.lblSelectAllPanel = new System.Windows.Forms.Label();
            this.btnSelectAllPanel = new System.Windows.Forms.Button();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.pnlTitleZone = new System.Windows.Forms.Panel();
            this.lblSelectAllZone = new System.Windows.Forms.Label();
            this.btnSelectAllZone = new System.Windows.Forms.Button();
            this.pnlEvents = new System.Windows.Forms.Panel();
            this.dgEventi = new System.Windows.Forms.DataGridView();
            this.pnlTitleEvents = new System.Windows.Forms.Panel();
            this.lblSelectAllEvent = new System.Windows.Forms.Label();
            this.btnSelectAllEvent = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFilter5 = new System.Windows.Forms.Button();
            this.pnlLogoArrow_1 = new System.Windows.Forms.Panel();
            this.btnFilter1 = new System.Windows.Forms.Button();
            this.btnFilter2 = new System.Windows.Forms.Button();
            this.btnFilter3 = new System.Windows.Forms.Button();
            this.btnFilter4 = new System.Windows.Forms.Button();
            this.pnlLogoAlert = new System.Windows.Forms.Panel();
            this.pnlLogoArrow_2 = new System.Windows.Forms.Panel();
            this.pnlLogoDisplay = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEvenPriority = new System.Windows.Forms.Button();
            this.btnClean = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlHolidays.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlCluster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).BeginInit();
            this.titleCluster.SuspendLayout();
            this.pnlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPanel)).BeginInit();
            this.pnlTitlePanel.SuspendLayout();
            this.pnlZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlTitleZone.SuspendLayout();
            this.pnlEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).BeginInit();
            this.pnlTitleEvents.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlHolidays);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(925, 522);
            this.pnlMain.TabIndex = 22;
            // 
            // pnlHolidays
            // 
            this.pnlHolidays.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHolidays.Controls.Add(this.pnlFill);
            this.pnlHolidays.Controls.Add(this.pnlLeft);
            this.pnlHolidays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHolidays.Location = new System.Drawing.Point(0, 54);
            this.pnlHolidays.Name = "pnlHolidays";
            this.pnlHolidays.Size = new System.Drawing.Size(925, 468);
            this.pnlHolidays.TabIndex = 142;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.flowLayoutPanel1);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 87);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(925, 381);
            this.pnlFill.TabIndex = 172;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.pnlCluster);
            this.flowLayoutPanel1.Controls.Add(this.pnlPanel);
            this.flowLayoutPanel1.Controls.Add(this.pnlZone);
            this.flowLayoutPanel1.Controls.Add(this.pnlEvents);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(925, 381);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // pnlCluster
            // 
            this.pnlCluster.Controls.Add(this.dgCluster);
            this.pnlCluster.Controls.Add(this.titleCluster);
            this.pnlCluster.Location = new System.Drawing.Point(3, 3);
            this.pnlCluster.Name = "pnlCluster";
            this.pnlCluster.Size = new System.Drawing.Size(225, 372);
            this.pnlCluster.TabIndex = 21;
            // 
            // dgCluster
            // 
            this.dgCluster.AllowUserToAddRows = false;
            this.dgCluster.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgCluster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCluster.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCluster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCluster.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgCluster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCluster.EnableHeadersVisualStyles = false;
            this.dgCluster.GridColor = System.Drawing.Color.DimGray;
            this.dgCluster.Location = new System.Drawing.Point(0, 40);
            this.dgCluster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgCluster.MultiSelect = false;
            this.dgCluster.Name = "dgCluster";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCluster.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgCluster.RowHeadersVisible = false;
            this.dgCluster.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgCluster.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgCluster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCluster.Size = new System.Drawing.Size(225, 332);
            this.dgCluster.TabIndex = 19;
            this.dgCluster.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            this.dgCluster.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            // 
            // titleCluster
            // 
            this.titleCluster.BackColor = System.Drawing.Color.WhiteSmoke;
            this.titleCluster.Controls.Add(this.lblSelectAllCluster);
            this.titleCluster.Controls.Add(this.btnSelectAllCluster);
            this.titleCluster.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleCluster.Location = new System.Drawing.Point(0, 0);
            this.titleCluster.Name = "titleCluster";
            this.titleCluster.Size = new System.Drawing.Size(225, 40);
            this.titleCluster.TabIndex = 21;
            // 
            // lblSelectAllCluster
            // 
            this.lblSelectAllCluster.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelectAllCluster.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllCluster.Location = new System.Drawing.Point(3, 13);
            this.lblSelectAllCluster.Name = "lblSelectAllCluster";
            this.lblSelectAllCluster.Size = new System.Drawing.Size(169, 18);
            this.lblSelectAllCluster.TabIndex = 177;
            this.lblSelectAllCluster.Text = "_SelectAll";
            this.lblSelectAllCluster.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllCluster
            // 
            this.btnSelectAllCluster.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAllCluster.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllCluster.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllCluster.FlatAppearance.BorderSize = 0;
            this.btnSelectAllCluster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllCluster.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllCluster.ImageIndex = 0;
            this.btnSelectAllCluster.ImageList = this.imgButton;
            this.btnSelectAllCluster.Location = new System.Drawing.Point(172, 3);
            this.btnSelectAllCluster.Name = "btnSelectAllCluster";
            this.btnSelectAllCluster.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllCluster.TabIndex = 176;
            this.btnSelectAllCluster.Tag = "_cluster";
            this.btnSelectAllCluster.UseVisualStyleBackColor = false;
            this.btnSelectAllCluster.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // pnlPanel
            // 
            this.pnlPanel.Controls.Add(this.dgPanel);
            this.pnlPanel.Controls.Add(this.pnlTitlePanel);
            this.pnlPanel.Location = new System.Drawing.Point(234, 3);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(225, 372);
            this.pnlPanel.TabIndex = 22;
            this.pnlPanel.Visible = false;
            // 
            // dgPanel
            // 
            this.dgPanel.AllowUserToAddRows = false;
            this.dgPanel.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPanel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgPanel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPanel.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPanel.EnableHeadersVisualStyles = false;
            this.dgPanel.GridColor = System.Drawing.Color.DimGray;
            this.dgPanel.Location = new System.Drawing.Point(0, 40);
            this.dgPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgPanel.MultiSelect = false;
            this.dgPanel.Name = "dgPanel";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPanel.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgPanel.RowHeadersVisible = false;
            this.dgPanel.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.dgPanel.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgPanel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPanel.Size = new System.Drawing.Size(225, 332);
            this.dgPanel.TabIndex = 19;
            this.dgPanel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            this.dgPanel.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            // 
            // pnlTitlePanel
            // 
            this.pnlTitlePanel.Controls.Add(this.lblSelectAllPanel);
            this.pnlTitlePanel.Controls.Add(this.btnSelectAllPanel);
            this.pnlTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.pnlTitlePanel.Name = "pnlTitlePanel";
            this.pnlTitlePanel.Size = new System.Drawing.Size(225, 40);
            this.pnlTitlePanel.TabIndex = 21;
            // 
            // lblSelectAllPanel
            // 
            this.lblSelectAllPanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelectAllPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllPanel.Location = new System.Drawing.Point(3, 13);
            this.lblSelectAllPanel.Name = "lblSelectAllPanel";
            this.lblSelectAllPanel.Size = new System.Drawing.Size(169, 18);
            this.lblSelectAllPanel.TabIndex = 178;
            this.lblSelectAllPanel.Text = "_SelectAll";
            this.lblSelectAllPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllPanel
            // 
            this.btnSelectAllPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAllPanel.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllPanel.FlatAppearance.BorderSize = 0;
            this.btnSelectAllPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllPanel.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllPanel.ImageIndex = 0;
            this.btnSelectAllPanel.ImageList = this.imgButton;
            this.btnSelectAllPanel.Location = new System.Drawing.Point(173, 2);
            this.btnSelectAllPanel.Name = "btnSelectAllPanel";
            this.btnSelectAllPanel.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllPanel.TabIndex = 177;
            this.btnSelectAllPanel.Tag = "_panel";
            this.btnSelectAllPanel.UseVisualStyleBackColor = false;
            this.btnSelectAllPanel.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // pnlZone
            // 
            this.pnlZone.Controls.Add(this.dgZone);
            this.pnlZone.Controls.Add(this.pnlTitleZone);
            this.pnlZone.Location = new System.Drawing.Point(465, 3);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new System.Drawing.Size(225, 372);
            this.pnlZone.TabIndex = 23;
            this.pnlZone.Visible = false;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.DimGray;
            this.dgZone.Location = new System.Drawing.Point(0, 40);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            this.dgZone.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgZone.Size = new System.Drawing.Size(225, 332);
            this.dgZone.TabIndex = 18;
            this.dgZone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            this.dgZone.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            // 
            // pnlTitleZone
            // 
            this.pnlTitleZone.Controls.Add(this.lblSelectAllZone);
            this.pnlTitleZone.Controls.Add(this.btnSelectAllZone);
            this.pnlTitleZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleZone.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleZone.Name = "pnlTitleZone";
            this.pnlTitleZone.Size = new System.Drawing.Size(225, 40);
            this.pnlTitleZone.TabIndex = 21;
            // 
            // lblSelectAllZone
            // 
            this.lblSelectAllZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelectAllZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllZone.Location = new System.Drawing.Point(3, 13);
            this.lblSelectAllZone.Name = "lblSelectAllZone";
            this.lblSelectAllZone.Size = new System.Drawing.Size(170, 18);
            this.lblSelectAllZone.TabIndex = 179;
            this.lblSelectAllZone.Text = "_SelectAll";
            this.lblSelectAllZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllZone
            // 
            this.btnSelectAllZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllZone.FlatAppearance.BorderSize = 0;
            this.btnSelectAllZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllZone.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllZone.ImageIndex = 0;
            this.btnSelectAllZone.ImageList = this.imgButton;
            this.btnSelectAllZone.Location = new System.Drawing.Point(172, 3);
            this.btnSelectAllZone.Name = "btnSelectAllZone";
            this.btnSelectAllZone.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllZone.TabIndex = 178;
            this.btnSelectAllZone.Tag = "_zone";
            this.btnSelectAllZone.UseVisualStyleBackColor = false;
            this.btnSelectAllZone.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // pnlEvents
            // 
            this.pnlEvents.Controls.Add(this.dgEventi);
            this.pnlEvents.Controls.Add(this.pnlTitleEvents);
            this.pnlEvents.Location = new System.Drawing.Point(696, 3);
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new System.Drawing.Size(225, 372);
            this.pnlEvents.TabIndex = 23;
            // 
            // dgEventi
            // 
            this.dgEventi.AllowUserToAddRows = false;
            this.dgEventi.AllowUserToDeleteRows = false;
            this.dgEventi.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgEventi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEventi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgEventi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgEventi.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgEventi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEventi.EnableHeadersVisualStyles = false;
            this.dgEventi.GridColor = System.Drawing.Color.DimGray;
            this.dgEventi.Location = new System.Drawing.Point(0, 40);
            this.dgEventi.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgEventi.MultiSelect = false;
            this.dgEventi.Name = "dgEventi";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEventi.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgEventi.RowHeadersVisible = false;
            this.dgEventi.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            this.dgEventi.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgEventi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEventi.Size = new System.Drawing.Size(225, 332);
            this.dgEventi.TabIndex = 17;
            this.dgEventi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            this.dgEventi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGenerics_CellClick);
            // 
            // pnlTitleEvents
            // 
            this.pnlTitleEvents.Controls.Add(this.lblSelectAllEvent);
            this.pnlTitleEvents.Controls.Add(this.btnSelectAllEvent);
            this.pnlTitleEvents.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleEvents.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleEvents.Name = "pnlTitleEvents";
            this.pnlTitleEvents.Size = new System.Drawing.Size(225, 40);
            this.pnlTitleEvents.TabIndex = 21;
            // 
            // lblSelectAllEvent
            // 
            this.lblSelectAllEvent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelectAllEvent.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllEvent.Location = new System.Drawing.Point(3, 13);
            this.lblSelectAllEvent.Name = "lblSelectAllEvent";
            this.lblSelectAllEvent.Size = new System.Drawing.Size(156, 18);
            this.lblSelectAllEvent.TabIndex = 179;
            this.lblSelectAllEvent.Text = "_SelectAll";
            this.lblSelectAllEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllEvent
            // 
            this.btnSelectAllEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAllEvent.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllEvent.FlatAppearance.BorderSize = 0;
            this.btnSelectAllEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllEvent.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllEvent.ImageIndex = 0;
            this.btnSelectAllEvent.ImageList = this.imgButton;
            this.btnSelectAllEvent.Location = new System.Drawing.Point(172, 2);
            this.btnSelectAllEvent.Name = "btnSelectAllEvent";
            this.btnSelectAllEvent.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllEvent.TabIndex = 178;
            this.btnSelectAllEvent.Tag = "_event";
            this.btnSelectAllEvent.UseVisualStyleBackColor = false;
            this.btnSelectAllEvent.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.tableLayoutPanel1);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(925, 87);
            this.pnlLeft.TabIndex = 144;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.btnFilter5, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlLogoArrow_1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFilter1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFilter2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFilter3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFilter4, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlLogoAlert, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlLogoArrow_2, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlLogoDisplay, 8, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(905, 64);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnFilter5
            // 
            this.btnFilter5.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter5.BackgroundImage = Properties.Resources.filter_un_selected;
            this.btnFilter5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFilter5.FlatAppearance.BorderSize = 0;
            this.btnFilter5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFilter5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnFilter5.Location = new System.Drawing.Point(642, 3);
            this.btnFilter5.Name = "btnFilter5";
            this.btnFilter5.Size = new System.Drawing.Size(120, 58);
            this.btnFilter5.TabIndex = 183;
            this.btnFilter5.Tag = "4";
            this.btnFilter5.UseVisualStyleBackColor = false;
            this.btnFilter5.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // pnlLogoArrow_1
            // 
            this.pnlLogoArrow_1.BackgroundImage = Properties.Resources.filter_arrow;
            this.pnlLogoArrow_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogoArrow_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogoArrow_1.Location = new System.Drawing.Point(93, 3);
            this.pnlLogoArrow_1.Name = "pnlLogoArrow_1";
            this.pnlLogoArrow_1.Size = new System.Drawing.Size(39, 58);
            this.pnlLogoArrow_1.TabIndex = 182;
            // 
            // btnFilter1
            // 
            this.btnFilter1.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter1.BackgroundImage = Properties.Resources.filter_selected;
            this.btnFilter1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFilter1.FlatAppearance.BorderSize = 0;
            this.btnFilter1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFilter1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnFilter1.Location = new System.Drawing.Point(138, 3);
            this.btnFilter1.Name = "btnFilter1";
            this.btnFilter1.Size = new System.Drawing.Size(120, 58);
            this.btnFilter1.TabIndex = 176;
            this.btnFilter1.Tag = "0";
            this.btnFilter1.UseVisualStyleBackColor = false;
            this.btnFilter1.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnFilter2
            // 
            this.btnFilter2.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter2.BackgroundImage = Properties.Resources.filter_un_selected;
            this.btnFilter2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFilter2.FlatAppearance.BorderSize = 0;
            this.btnFilter2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFilter2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnFilter2.Location = new System.Drawing.Point(264, 3);
            this.btnFilter2.Name = "btnFilter2";
            this.btnFilter2.Size = new System.Drawing.Size(120, 58);
            this.btnFilter2.TabIndex = 177;
            this.btnFilter2.Tag = "1";
            this.btnFilter2.UseVisualStyleBackColor = false;
            this.btnFilter2.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnFilter3
            // 
            this.btnFilter3.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter3.BackgroundImage = Properties.Resources.filter_un_selected;
            this.btnFilter3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFilter3.FlatAppearance.BorderSize = 0;
            this.btnFilter3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFilter3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnFilter3.Location = new System.Drawing.Point(390, 3);
            this.btnFilter3.Name = "btnFilter3";
            this.btnFilter3.Size = new System.Drawing.Size(120, 58);
            this.btnFilter3.TabIndex = 178;
            this.btnFilter3.Tag = "2";
            this.btnFilter3.UseVisualStyleBackColor = false;
            this.btnFilter3.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnFilter4
            // 
            this.btnFilter4.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter4.BackgroundImage = Properties.Resources.filter_un_selected;
            this.btnFilter4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFilter4.FlatAppearance.BorderSize = 0;
            this.btnFilter4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFilter4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnFilter4.Location = new System.Drawing.Point(516, 3);
            this.btnFilter4.Name = "btnFilter4";
            this.btnFilter4.Size = new System.Drawing.Size(120, 58);
            this.btnFilter4.TabIndex = 179;
            this.btnFilter4.Tag = "3";
            this.btnFilter4.UseVisualStyleBackColor = false;
            this.btnFilter4.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // pnlLogoAlert
            // 
            this.pnlLogoAlert.BackgroundImage = Properties.Resources.filter_alert;
            this.pnlLogoAlert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogoAlert.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLogoAlert.Location = new System.Drawing.Point(13, 3);
            this.pnlLogoAlert.Name = "pnlLogoAlert";
            this.pnlLogoAlert.Size = new System.Drawing.Size(74, 58);
            this.pnlLogoAlert.TabIndex = 180;
            // 
            // pnlLogoArrow_2
            // 
            this.pnlLogoArrow_2.BackgroundImage = Properties.Resources.filter_arrow;
            this.pnlLogoArrow_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogoArrow_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogoArrow_2.Location = new System.Drawing.Point(768, 3);
            this.pnlLogoArrow_2.Name = "pnlLogoArrow_2";
            this.pnlLogoArrow_2.Size = new System.Drawing.Size(39, 58);
            this.pnlLogoArrow_2.TabIndex = 184;
            // 
            // pnlLogoDisplay
            // 
            this.pnlLogoDisplay.BackgroundImage = Properties.Resources.filter_display;
            this.pnlLogoDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogoDisplay.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLogoDisplay.Location = new System.Drawing.Point(813, 3);
            this.pnlLogoDisplay.Name = "pnlLogoDisplay";
            this.pnlLogoDisplay.Size = new System.Drawing.Size(75, 58);
            this.pnlLogoDisplay.TabIndex = 185;
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnEvenPriority);
            this.flpTitle.Controls.Add(this.btnClean);
            this.flpTitle.Controls.Add(this.lblInfo);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(925, 54);
            this.flpTitle.TabIndex = 212;
            // 
            // btnEvenPriority
            // 
            this.btnEvenPriority.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEvenPriority.BackColor = System.Drawing.Color.Crimson;
            this.btnEvenPriority.BackgroundImage = Properties.Resources.button_stack;
            this.btnEvenPriority.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEvenPriority.FlatAppearance.BorderSize = 0;
            this.btnEvenPriority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvenPriority.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEvenPriority.ForeColor = System.Drawing.Color.White;
            this.btnEvenPriority.Location = new System.Drawing.Point(8, 8);
            this.btnEvenPriority.Name = "btnEvenPriority";
            this.btnEvenPriority.Size = new System.Drawing.Size(40, 40);
            this.btnEvenPriority.TabIndex = 174;
            this.btnEvenPriority.UseVisualStyleBackColor = false;
            this.btnEvenPriority.Click += new System.EventHandler(this.btnEventPriority_Click);
            // 
            // btnClean
            // 
            this.btnClean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClean.BackColor = System.Drawing.Color.Crimson;
            this.btnClean.BackgroundImage = Properties.Resources.button_clear;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClean.FlatAppearance.BorderSize = 0;
            this.btnClean.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClean.ForeColor = System.Drawing.Color.White;
            this.btnClean.Location = new System.Drawing.Point(54, 8);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(40, 40);
            this.btnClean.TabIndex = 175;
            this.btnClean.UseVisualStyleBackColor = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblInfo.Location = new System.Drawing.Point(100, 5);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(133, 18);
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = "_Ricevi Eventi da:";
            this.lblInfo.Visible = false;
            // 
            // ucFiltroEventi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucFiltroEventi";
            this.Size = new System.Drawing.Size(925, 522);
            this.Load += new System.EventHandler(this.ucFiltroEventi_Load);
            this.Resize += new System.EventHandler(this.ucFiltroEventi_Resize);
            this.pnlMain.ResumeLayout(false);
            this.pnlHolidays.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlCluster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).EndInit();
            this.titleCluster.ResumeLayout(false);
            this.pnlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPanel)).EndInit();
            this.pnlTitlePanel.ResumeLayout(false);
            this.pnlZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlTitleZone.ResumeLayout(false);
            this.pnlEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).EndInit();
            this.pnlTitleEvents.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            this.flpTitle.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
