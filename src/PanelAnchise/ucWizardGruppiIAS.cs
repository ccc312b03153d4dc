/*
 * Edits which inputs and outputs belong to one group of one panel node, working directly on the
 * shared configuration reached through _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]. FilterPoint
 * rebuilds the Ingresso and Uscite lists from the filter state, and RiempiListView or
 * RiempiGridView draws the active list. Each list item's Tag, or the hidden grid column "N°",
 * holds the position of its point in that list. Add, remove and double-click handlers read those
 * positions back, so a point list must not be rebuilt between drawing and reading a selection. On
 * handle destruction the derived group lists are rebuilt and the label and view mode are written
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NLog;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucWizardGruppiIAS : UserControl
    {
        /// <summary>
        /// Shared configuration passed in by the caller. Every read and every group edit in this
        /// control goes through LanCluster[_A[0]].Nodo[_A[1]] of this structure, so changes made
        /// here are seen by the rest of the program without any explicit save step.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Address array received from the caller. In this code _A[0] selects the cluster, _A[1]
        /// the node, _A[9] the group to edit, and _A[2], _A[4] and _A[8] name a point to preselect
        /// on load. listIn_DoubleClick writes into this same array and hands it to _Main.A, so the
        /// caller's array changes too.
        /// </summary>
        public int[] _A;
        public FormMain _Main;
        /// <summary>
        /// Index of the group being edited, taken from _A[9] on load. It indexes both GruppiIAS
        /// (labels) and MyGrupListIAS (member lists). Group 0 is handled as the default group when
        /// outputs are moved in or out, so the code reads and writes it even while another group is
        /// shown.
        /// </summary>
        public int MyGruppo = 0;

        //FILTRO
        private ucModuleFilterIAS moduleFilter;

        //Variabili di stato per i FILTRI
        private string indiceModulo = "";
        /// <summary>
        /// Zone filter as text. An empty string means no zone filter; otherwise it holds the zone
        /// number taken from the combo's "Indice" value and is parsed with Convert.ToUInt16 at each
        /// comparison.
        /// </summary>
        private string filtroZona = "";
        /// <summary>
        /// Selects which kind of point FilterPoint collects: "1" for points found through the
        /// module filter, "2" for equations, "4" for the single entry with tipo 100.
        /// btnLoadPoint_Click sets it together with inOut.
        /// </summary>
        private string filtroOggetto = "1";
        /// <summary>
        /// Device class filter read by IsPuntoInOut; an empty string turns the class test off
        /// there.
        /// </summary>
        private string filtroType = "";
        /// <summary>
        /// First visible grid row saved before the grid is refilled, so the user's scroll position
        /// can be put back after adding or removing points.
        /// </summary>
        private int scrollingRowIndex = 0;
        /// <summary>
        /// "_list" shows lsvPoint and "_grid" shows dgZone. It is read from GridList on load and
        /// written back to GridList when the handle is destroyed.
        /// </summary>
        private string modeView = "_list";  // _list / _grid
        /// <summary>
        /// "_in" works on Ingresso and GroupIN, "_out" on Uscite and GroupOUT. Every add, remove
        /// and select path branches on this value.
        /// </summary>
        private string inOut = "_in";    // _in / _out
        /// <summary>
        /// Points shown in input view. Positions in this list are the keys stored in list Tags and
        /// in grid column "N°", so it is only valid to index it with those keys until FilterPoint
        /// runs again.
        /// </summary>
        private List<IngressoUscite> Ingresso = new List<IngressoUscite>();
        /// <summary>
        /// Points shown in output view, indexed the same way as Ingresso. FilterPoint can add the
        /// same point object to both lists when IsPuntoInOut reports it as input and output.
        /// </summary>
        private List<IngressoUscite> Uscite = new List<IngressoUscite>();
        /// <summary>
        /// Total members of the current group, inputs plus outputs, regardless of the active
        /// filters.
        /// </summary>
        private int group_count = 0;
        /// <summary>
        /// True when the node's model string is neither of the two full-model strings tested in the
        /// constructor. It switches FilterPoint to the compact evacuation data.
        /// </summary>
        private bool isCompact = false;
        private bool isExtCompact = false;

        //LOGGER
        static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stores the references, derives the model flags, hosts a module filter control inside
        /// pnlModuleFilter and hooks its AggiornaView event so any filter change rebuilds and
        /// redraws the points. Nothing here is wrapped in a try, so _A[0] and _A[1] must address an
        /// existing cluster and node or construction throws.
        /// </summary>
        public ucWizardGruppiIAS(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            _DatiGlobali = _Main._DatiGlobali;

            // Any model string other than the two listed makes the node compact; for example an
            // empty MODELLO also counts as compact.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") isCompact = true;

            // The extended flag needs both conditions; a full-model node never gets it, whatever
            // bit 1 of Panel.Model holds.
            isExtCompact = isCompact && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);

            // The filter is created with the "_group" context and its checkbox panel flpModule is
            // read directly by FilterPoint, so it must exist before any filtering runs.
            moduleFilter = new ucModuleFilterIAS(ref _Main, ref _Ram_Globale, _A, "_group");
            pnlModuleFilter.Controls.Add(moduleFilter);
            moduleFilter.Dock = DockStyle.Fill;
            pnlModuleFilter.Refresh();
            // Every change raised by the module filter refilters with the current zone filter and
            // redraws the active view.
            moduleFilter.AggiornaView += (sender, args) => { AggiornaDaFiltro(); };
            // Theme colors are applied before texts; both run before the control is shown, so Load
            // only has to fill data.
            ImpostaGrafica();
            ImpostaLingua();
        }

        /// <summary>
        /// Whole setup runs inside one try with an empty catch, so any failure, such as an index
        /// out of range in the configuration, stops the remaining steps silently and leaves the
        /// control partly filled. Order matters: the view mode and group must be set before points
        /// are added, filtered or drawn.
        /// </summary>
        private void ucWizardGruppi_Load(object sender, EventArgs e)
        {
            try
            {
                // OnOff 0 opens the input view; any other value opens the output view.
                // OnHandleDestroyed resets OnOff to 0.
                inOut = (_Main.OnOff == 0) ? "_in" : "_out";

                // Only the text "1" selects the grid; any other GridList value, including empty,
                // selects the list.
                modeView = _Main._Ram_Globale.GridList == "1" ? "_grid" : "_list";

                lsvPoint.Visible = modeView == "_list";
                dgZone.Visible = modeView == "_grid";

                // The group index must be set before the label lookup and before
                // AggiungiIngressoUscitaSingolo, which writes into MyGrupListIAS[MyGruppo].
                MyGruppo = _A[9];
                lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[MyGruppo].Label;

                // The label box is editable only for groups above 1; for groups 0 and 1 it is
                // shown but disabled. OnHandleDestroyed still copies its text back in every case.
                if (MyGruppo > 1)
                {
                    lblLabel.Enabled = true;
                }
                else lblLabel.Enabled = false;

                // A pending single point left in _Main.pubCommnLine is added once. Setting the
                // flag to -1 afterwards keeps a later Load from adding the same point again.
                if (_Main.AggiungiIngressoUscitaSingolo == 1)
                {
                    AggiungiIngressoUscitaSingolo();
                    _Main.AggiungiIngressoUscitaSingolo = -1;
                }

                // Fills the zone combo before any filtering so its first row, the "all" entry,
                // matches the empty zone filter.
                RiempiComboZona(ref cmbZona);

                // Marks the input load button as the active one, matching the initial
                // filtroOggetto of "1".
                btnLoadIn.BackColor = AnchiseGraphics.praesidia_btn_color_OK;

                // The module and device panels of the filter are built here; FilterPoint iterates
                // their checkboxes, so it must run after this.
                moduleFilter.UpdateModulePanel();

                moduleFilter.UpdateDevicePanel(0);

                // FilterPoint fills Ingresso and Uscite, AggiornaView draws them with fresh
                // position keys, and UpdateZoneCount refreshes the member total.
                FilterPoint(filtroZona);
                AggiornaView();
                UpdateZoneCount();

                // Builds {cluster, panel, modulo, loop, punto} from _A[0], _A[1], _A[2], _A[4] and
                // _A[8], the order SelezionaPunto expects. A value of -1 in the last slot means no
                // point was requested.
                int[] coordinate = { _A[0], _A[1], _A[2], _A[4], _A[8] };

                if (coordinate[4] > -1)
                {
                    SelezionaPunto(coordinate);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Replaces the designer placeholder texts with strings from the global string table, each
        /// found by a pair of numeric keys. btnFilter and btnFilterByZone deliberately receive the
        /// same tooltip text.
        /// </summary>
        private void ImpostaLingua()
        {
            lblIn.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 100, true);
            lblOut.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 101, true);
            lblLegend.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 106, true);

            //Toolip
            ttMenuButton.SetToolTip(btnLoadEquation, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true));
            ttMenuButton.SetToolTip(btnLoadButtonDisplay, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true));
            ttMenuButton.SetToolTip(btnLoadOut, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 152, true));
            ttMenuButton.SetToolTip(btnLoadIn, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 151, true));
            ttMenuButton.SetToolTip(btnFilter, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 113, true));
            ttMenuButton.SetToolTip(btnFilterByZone, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 113, true));
            ttMenuButton.SetToolTip(btnSelectAll, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 103, true));
            ttMenuButton.SetToolTip(btnInvertiSelezione, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 105, true));
            ttMenuButton.SetToolTip(btnChangeModeView, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 106, true));
            ttMenuButton.SetToolTip(btnAttivation, StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 105, true));
            ttMenuButton.SetToolTip(btnFind, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 121, true));
            btnAddToGroup.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 107, true);
            btnRemoveFromGroup.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 108, true);
            btnClearGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 136, true);
            lblCount.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 114, true);
        }

        /// <summary>
        /// Applies theme colors from AnchiseGraphics to the panels, table, list and every toolbar
        /// button. The count badge uses swapped colors: lblCount is light text on the secondary
        /// color and lblPointCount the reverse, so the number sits beside its caption as a tab.
        /// </summary>
        private void ImpostaGrafica()
        {
            //assegno agli oggetti la giusta colorazione standard in base al tema
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dgZone, false, false);
            AnchiseGraphics.SetDefaultPanelColor(lsvPoint);

            //assegno agli oggetti la giusta colorazione in base al caso
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChangeModeView);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFilter);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadEquation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadIn);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSelectAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnInvertiSelezione);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFilter);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadEquation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadIn);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSelectAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnInvertiSelezione);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAttivation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFind);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadButtonDisplay);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadOut);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFilterByZone);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClearFilterZone);

            lblCount.BackColor = AnchiseGraphics.praesidia_color_secondary;
            lblCount.ForeColor = AnchiseGraphics.praesidia_bk_color_light;

            lblPointCount.ForeColor = AnchiseGraphics.praesidia_color_secondary;
            lblPointCount.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            // Refresh repaints at once and Invalidate queues another paint, so the new colors show
            // even before the control is first laid out.
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Refilters first so the lists match the current filters, then shows exactly one of the
        /// two views and redraws it. Select-all and invert buttons are only shown in grid mode. The
        /// mode button gets button_table_view while in list mode and button_multiprogram while in
        /// grid mode.
        /// </summary>
        private void SetModeView()
        {
            FilterPoint(filtroZona);

            if (modeView == "_list")
            {
                lsvPoint.Visible = true;
                dgZone.Visible = false;
              
                btnSelectAll.Visible = false;
                btnInvertiSelezione.Visible = false;
                AggiornaView();
                btnChangeModeView.BackgroundImage = PanelAnchise.Properties.Resources.button_table_view;
            }
            else
            {
                btnSelectAll.Visible = true;
                btnInvertiSelezione.Visible = true;
                lsvPoint.Visible = false;
                dgZone.Visible = true;
                AggiornaView();
                btnChangeModeView.BackgroundImage = PanelAnchise.Properties.Resources.button_multiprogram;
            }
        }

        /// <summary>
        /// Counts all members of the group, not only the ones visible under the filters.
        /// ToString("000") pads to three digits: 7 becomes "007", 42 becomes "042", and 1234 stays
        /// "1234".
        /// </summary>
        private void UpdateZoneCount()
        {
            group_count = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN.Count + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT.Count;
            lblPointCount.Text = group_count.ToString("000");
        }

        /// <summary>
        /// Opens a point finder dialog that writes its result into the coordinate array passed by
        /// reference. After the dialog closes, coordinate[4] above -1 means a point was chosen;
        /// only the first five slots are read. A warning box appears when SelezionaPunto cannot
        /// find the point in the current list.
        /// </summary>
        public void CercaPunto()
        {
            int[] coordinate = { -1, -1, -1, -1, -1, -1 };
            FormContenitore MyForm = new FormContenitore(ref _Main, ref _Ram_Globale, _A, ref coordinate);
            MyForm._DatiGlobali = _DatiGlobali;
            MyForm.ShowDialog();

            if (coordinate[4] > -1)
            {
                if (!SelezionaPunto(coordinate)) MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 155, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Classifies one point: -1 for not enrolled or filtered out, 0 input only, 1 output only,
        /// 2 both. The point must have bit 4 of Flags.Enrolled set. The input test accepts classes
        /// 1, 2, 4, 6 or line types 11 and 14; the output test accepts classes 1, 3, 4, 5 or line
        /// type 13. Example: a class 1 point of type 0 inside the filters first gets 0, then the
        /// output test turns it into 2; a class 3 point gets 1.
        /// </summary>
        public int IsPuntoInOut(byte cluster, byte panel, byte modulo, byte loop, byte punto)
        {
            int ifpInOut = -1;

            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Flags.Enrolled, 4)) // Punto ENROLLED
            {
                byte classe = 0;
                classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto], _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Type);

                if (classe == 1 || classe == 2 || classe == 4 || classe == 6 ||
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 11 ||
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 14)
                {
                    // The same three filters gate both tests: zone, module index and class. An
                    // empty string disables each filter, so with all three empty every enrolled
                    // point that passes the class test counts.
                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Zona) && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == modulo) && (filtroType == "" || Convert.ToInt32(filtroType) == classe))
                    {
                        ifpInOut = 0;
                    }
                }

                if (classe == 1 || classe == 3 || classe == 4 || classe == 5 ||
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 13)
                {
                    if ((filtroZona == "" || Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Zona) && (indiceModulo == "" || Convert.ToInt32(indiceModulo) == modulo) && (filtroType == "" || Convert.ToInt32(filtroType) == classe))
                    {
                        // A line of type 11 becomes an output only when IsMultiModule is nonzero;
                        // with IsMultiModule 0 it stays an input only and the method returns 0.
                        if (_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type != 11 || _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Flags.IsMultiModule != 0)
                        {
                            // A point already marked as input is promoted to 2 instead of being
                            // overwritten with 1.
                            if (ifpInOut == -1)
                            {
                                ifpInOut = 1;
                            }
                            else ifpInOut = 2;
                        }
                    }
                }
            }
            return ifpInOut;
        }

        /// <summary>
        /// Seleziona il punto nella list view.
        /// </summary>
        /// <param name="coordinate">Coordinate {cluster, panel, modulo, loop, punto}.</param>
        private bool SelezionaPunto(int[] coordinate)
        {
            // Finds the point in Ingresso or Uscite by device type, loop, module and index, then
            // selects the drawn item whose Tag, or row whose column 0, equals that position.
            // Convert.ToByte throws for coordinates outside 0..255, so callers pass -1 only in
            // slots they do not use this way. Selection happens only when the current view matches
            // the list searched, so in output view an input-only point returns false.
            bool result = false;
            int InOut = IsPuntoInOut(Convert.ToByte(coordinate[0]), Convert.ToByte(coordinate[1]), Convert.ToByte(coordinate[2]), Convert.ToByte(coordinate[3]), Convert.ToByte(coordinate[4]));
            if (InOut == 0 || InOut == 2)
            {
                int index = -1;
                int indexPoint = -1;
                // Linear search over the input list; index counts every entry, so indexPoint ends
                // as the list position that RiempiListView stored as the item's Tag.
                foreach (IngressoUscite ingres in Ingresso)
                {
                    index++;
                    if (ingres.tipoDevice == _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type)
                    {
                        if (ingres.loopOnModulo == coordinate[3])
                        {
                            if (ingres.loopModulo == coordinate[2])
                            {
                                if (ingres.indice == coordinate[4])
                                {
                                    indexPoint = index;
                                    break;
                                }
                            }
                        }
                    }
                }
                // The input match is drawn only in input view. In output view nothing is selected
                // here and result stays false, which lets a point classified as both be searched
                // again in Uscite.
                if (indexPoint >= 0)
                {
                    if (inOut == "_in")
                    {
                        if (modeView == "_list")
                        {
                            // All items are deselected first so only the found point ends up
                            // highlighted.
                            foreach (ListViewItem itm in lsvPoint.Items)
                            {
                                itm.Selected = false;
                            }

                            foreach (ListViewItem itm in lsvPoint.Items)
                            {
                                if (Convert.ToInt32(itm.Tag) == indexPoint)
                                {
                                    itm.Selected = true;
                                    lsvPoint.Items[itm.Index].Selected = true;
                                    // Gives the list the focus, so the selection is shown
                                    // highlighted rather than greyed.
                                    lsvPoint.Select();
                                    result = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Grid rows carry the list position as text in hidden column 0, so the
                            // match compares it after conversion to an integer.
                            dgZone.ClearSelection();

                            foreach (DataGridViewRow row in dgZone.Rows)
                            {
                                if (Convert.ToInt32(row.Cells[0].Value) == indexPoint)
                                {
                                    row.Selected = true;
                                    dgZone.Rows[row.Index].Selected = true;

                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The output list is searched for output-only points, and for points that are both
            // when the input search selected nothing, for example a point of class 1 while the
            // output view is active.
            if (InOut == 1 || (InOut == 2 && result == false))
            {
                int index = -1;
                int indexPoint = -1;
                foreach (IngressoUscite ingres in Uscite)
                {
                    index++;
                    if (ingres.tipoDevice == _Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type)
                    {
                        if (ingres.loopOnModulo == coordinate[3])
                        {
                            if (ingres.loopModulo == coordinate[2])
                            {
                                if (ingres.indice == coordinate[4])
                                {
                                    indexPoint = index;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (indexPoint >= 0)
                {
                    if (inOut == "_out")
                    {
                        if (modeView == "_list")
                        {
                            foreach (ListViewItem itm in lsvPoint.Items)
                            {
                                itm.Selected = false;
                            }

                            foreach (ListViewItem itm in lsvPoint.Items)
                            {
                                if (Convert.ToInt32(itm.Tag) == indexPoint)
                                {
                                    itm.Selected = true;
                                    lsvPoint.Items[itm.Index].Selected = true;
                                    lsvPoint.Select();
                                    result = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            dgZone.ClearSelection();

                            foreach (DataGridViewRow row in dgZone.Rows)
                            {
                                if (Convert.ToInt32(row.Cells[0].Value) == indexPoint)
                                {
                                    row.Selected = true;
                                    dgZone.Rows[row.Index].Selected = true;

                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // True only when an item or row was actually selected in the visible view.
            return result;
        }

        /// <summary>
        /// Returns all four load buttons to the secondary color and hides both headings; the caller
        /// then highlights the pressed button and shows the one heading that fits it.
        /// </summary>
        private void ResetLoadButton()
        {
            btnLoadButtonDisplay.BackColor = AnchiseGraphics.praesidia_color_secondary;
            btnLoadEquation.BackColor = AnchiseGraphics.praesidia_color_secondary;
            btnLoadIn.BackColor = AnchiseGraphics.praesidia_color_secondary;
            btnLoadOut.BackColor = AnchiseGraphics.praesidia_color_secondary;

            lblIn.Visible = false;
            lblOut.Visible = false;
        }

        /// <summary>
        /// Collects the indices of all groups, 0 to 239, whose output list holds an entry equal to
        /// elem under T_GroupList_OUT's Equals. The list is cleared first and each group is added
        /// at most once thanks to the break. Example: an output in groups 0 and 5 yields [0, 5];
        /// callers treat a count of exactly one as an output owned by a single group.
        /// </summary>
        private void TrovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 240; i++)
            {
                foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[i].GroupOUT)
                    if (Old.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }
            }
        }

        /// <summary>
        /// Binds the combo to a table with a string "Indice" value column and a "Descrizione"
        /// display column. The first row is the "all" entry with -1; the remaining rows are zones 0
        /// to 999 that IsZoneEmpty reports as used. Example: only zones 3 and 7 in use gives values
        /// "-1", "3", "7". The integers are stored as strings, which is why the change handler
        /// compares with the text "-1".
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            // aggiungo le colonne al datatable
            DataColumn c1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);

            // aggiungo una riga
            object[] o = new object[2];

            o = new object[2];
            o[0] = -1;
            o[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true); //"Tutte"
            ds.Tables[0].Rows.Add(o);

            for (int i = 0; i < 1000; i++)
            {
                if (!AnchiseFunction.IsZoneEmpty(_Ram_Globale, _A, i))
                {
                    o = new object[2];
                    o[0] = i;
                    o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                    ds.Tables[0].Rows.Add(o);
                }
            }

            // DisplayMember and ValueMember are set after DataSource; both refer to column names
            // created above, so renaming a column breaks the combo.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Turns the zone button to the OK color when any row other than the first is committed.
        /// The "-1" row clears the zone filter; any other row stores its zone number as text. Both
        /// the list and the grid are refilled in every case, so the hidden view also matches the
        /// new filter when the user switches mode.
        /// </summary>
        private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btnFilterByZone.BackColor = cmbZona.SelectedIndex != 0 ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_btn_color_primary;

            if (cmbZona.SelectedValue != null)
            {
                if (cmbZona.SelectedValue.ToString() != "-1")
                {
                    filtroZona = cmbZona.SelectedValue.ToString();
                    if (inOut == "_in")
                    {
                        FilterPoint(filtroZona);
                        RiempiListView();
                    }
                    else if (inOut == "_out")
                    {
                        FilterPoint(filtroZona);
                        RiempiListView();
                    }
                }
                else
                {
                    filtroZona = "";
                    if (inOut == "_in")
                    {
                        FilterPoint(filtroZona);
                        RiempiListView();
                    }
                    else if (inOut == "_out")
                    {
                        FilterPoint(filtroZona);
                        RiempiListView();
                    }
                }
            }

            RiempiGridView();
        }
        /// <summary>
        /// Aggiunge ai gruppi tutte le in/out selezionate.
        /// </summary>
        public void AggiungiIngressoUscita() 
        {
            // Adds every selected point of the visible view to the current group. Each selection
            // key, the Tag or column "N°", is mapped back to Ingresso or Uscite, copied into a new
            // group entry with the node index from _A[1], and appended unless an Equals match
            // already exists, so repeated adds leave no duplicates. The view is then refiltered
            // and redrawn so membership icons and row colors update.
            if (inOut == "_in")
            {
                if (modeView == "_list")
                {
                    foreach (ListViewItem itm in lsvPoint.Items)
                    {
                        if (itm.Selected)
                        {
                            // Tag holds the list position as text; it is valid only because no
                            // refilter has happened since the list was drawn.
                            IngressoUscite ie = Ingresso[Convert.ToInt32(itm.Tag)];

                            AnchiseGeneral.T_GroupList_IN NewGroupIN;
                            NewGroupIN = new AnchiseGeneral.T_GroupList_IN();
                            NewGroupIN.A_panel_IN = _A[1];
                            NewGroupIN.A_tipo_IN = ie.tipo;
                            NewGroupIN.Loop_IN = ie.loopOnModulo;
                            NewGroupIN.Modulo_IN = ie.loopModulo;
                            NewGroupIN.indice_IN = ie.indice;
                            NewGroupIN.protocollo_IN = ie.protocollo;
                            NewGroupIN.commontype_IN = ie.tipoDevice;
                            //Verifico se il punto non è gia appartenente al gruppo
                            bool presente = false;
                            foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN)
                                if (Old.Equals(NewGroupIN))
                                {
                                    presente = true;
                                    break;
                                }
                            if (!presente) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN.Add(NewGroupIN);
                        }
                    }

                    FilterPoint(filtroZona);
                    RiempiListView();
                }
                else if (modeView == "_grid")
                {
                    // The first visible row is saved before refilling because rebinding the grid
                    // resets its scroll position.
                    scrollingRowIndex = dgZone.FirstDisplayedScrollingRowIndex;

                    foreach (DataGridViewRow row in dgZone.SelectedRows)
                    {
                        if (inOut == "_in")
                        {
                            IngressoUscite ie = Ingresso[Convert.ToInt32(row.Cells["N°"].Value.ToString())];

                            AnchiseGeneral.T_GroupList_IN NewGroupIN;
                            NewGroupIN = new AnchiseGeneral.T_GroupList_IN();
                            NewGroupIN.A_panel_IN = _A[1];
                            NewGroupIN.A_tipo_IN = ie.tipo;
                            NewGroupIN.Loop_IN = ie.loopOnModulo;
                            NewGroupIN.Modulo_IN = ie.loopModulo;
                            NewGroupIN.indice_IN = ie.indice;
                            NewGroupIN.protocollo_IN = ie.protocollo;
                            NewGroupIN.commontype_IN = ie.tipoDevice;
                            //Verifico se il punto non è gia appartenente al gruppo
                            bool presente = false;
                            if (ie.tipo == 26) ie.tipoDevice = 26;
                            foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN)
                                if (Old.Equals(NewGroupIN))
                                {
                                    presente = true;
                                    break;
                                }
                            if (!presente) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN.Add(NewGroupIN);
                        }
                    }

                    FilterPoint(filtroZona);
                    RiempiGridView();
                    // The selection is cleared after the refill, so newly added rows are shown
                    // with their member color rather than the selection color.
                    dgZone.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
                    dgZone.ClearSelection();
                }
            }
            else if (inOut == "_out")
            {
                if (modeView == "_list")
                {
                    foreach (ListViewItem itm in lsvPoint.Items)
                    {
                        if (itm.Selected)
                        {
                            IngressoUscite ie = Uscite[Convert.ToInt32(itm.Tag)];

                            AnchiseGeneral.T_GroupList_OUT NewGroupOUT;
                            NewGroupOUT = new AnchiseGeneral.T_GroupList_OUT();
                            NewGroupOUT.A_panel_OUT = _A[1];
                            NewGroupOUT.A_tipo_OUT = ie.tipo;
                            NewGroupOUT.Loop_OUT = ie.loopOnModulo;
                            NewGroupOUT.Modulo_OUT = ie.loopModulo;
                            NewGroupOUT.indice_OUT = ie.indice;
                            NewGroupOUT.protocollo_OUT = ie.protocollo;
                            NewGroupOUT.commontype_OUT = ie.tipoDevice;
                            //Verifico se il punto non è gia appartenente al gruppo
                            bool presente = false;
                            List<int> gruppi_out = new List<int>();
                            TrovaGruppiUscitePresente(ref gruppi_out, NewGroupOUT);
                            // An output owned only by group 0 is taken out of it before joining
                            // this group, so it moves out of the default group. Example: groups
                            // [0] removes it from 0 and adds it here; groups [0, 3] leave group 0
                            // untouched; groups [4] leave group 4 untouched. When MyGruppo is 0
                            // itself the entry is removed and then added again at the end.
                            if (gruppi_out.Count == 1) if (gruppi_out[0] == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Remove(NewGroupOUT);
                            foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT)
                                if (Old.Equals(NewGroupOUT))
                                {
                                    presente = true;
                                    break;
                                }
                            if (!presente) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT.Add(NewGroupOUT);
                        }
                    }

                    FilterPoint(filtroZona);
                    RiempiListView();
                }
                else if (modeView == "_grid")
                {
                    scrollingRowIndex = dgZone.FirstDisplayedScrollingRowIndex;

                    foreach (DataGridViewRow row in dgZone.SelectedRows)
                    {
                        if (inOut == "_out")
                        {
                            IngressoUscite ie = Uscite[Convert.ToInt32(row.Cells["N°"].Value.ToString())];

                            AnchiseGeneral.T_GroupList_OUT NewGroupOUT;
                            NewGroupOUT = new AnchiseGeneral.T_GroupList_OUT();
                            NewGroupOUT.A_panel_OUT = _A[1];
                            NewGroupOUT.A_tipo_OUT = ie.tipo;
                            NewGroupOUT.Loop_OUT = ie.loopOnModulo;
                            NewGroupOUT.Modulo_OUT = ie.loopModulo;
                            NewGroupOUT.indice_OUT = ie.indice;
                            NewGroupOUT.protocollo_OUT = ie.protocollo;
                            NewGroupOUT.commontype_OUT = ie.tipoDevice;
                            //Verifico se il punto non è gia appartenente al gruppo
                            bool presente = false;
                            List<int> gruppi_out = new List<int>();
                            TrovaGruppiUscitePresente(ref gruppi_out, NewGroupOUT);
                            // Same move out of the default group as in list mode, applied to each
                            // selected grid row.
                            if (gruppi_out.Count == 1) if (gruppi_out[0] == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Remove(NewGroupOUT);
                            foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT)
                                if (Old.Equals(NewGroupOUT))
                                {
                                    presente = true;
                                    break;
                                }
                            if (!presente) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT.Add(NewGroupOUT);
                        }
                    }

                    FilterPoint(filtroZona);
                    RiempiGridView();
                    // Scroll position is restored after the grid rebinds.
                    dgZone.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
                }
            }
        }
        /// <summary>
        /// Aggiunge il punto selezionato su farm al gruppo commici indicato.
        /// </summary>
        public void AggiungiIngressoUscitaSingolo()
        {
            // Adds the single point held in _Main.pubCommnLine, for example one picked elsewhere
            // before this view opened. An indice of -1 or 255 means no point is pending. The two
            // blocks are exclusive because inOut has one value, and both use the same duplicate
            // check as the multi-point add.
            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255 && inOut == "_in")
            {
                IngressoUscite ie = _Main.pubCommnLine;

                AnchiseGeneral.T_GroupList_IN NewGroupIN;
                NewGroupIN = new AnchiseGeneral.T_GroupList_IN();
                NewGroupIN.A_panel_IN = _A[1];
                NewGroupIN.A_tipo_IN = ie.tipo;
                NewGroupIN.Loop_IN = ie.loopOnModulo;
                NewGroupIN.Modulo_IN = ie.loopModulo;
                NewGroupIN.indice_IN = ie.indice;
                NewGroupIN.protocollo_IN = ie.protocollo;
                NewGroupIN.commontype_IN = ie.tipoDevice;
                //Verifico se il punto non è gia appartenente al gruppo
                bool presente = false;
                foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN)
                    if (Old.Equals(NewGroupIN))
                    {
                        presente = true;
                        break;
                    }
                if (!presente) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN.Add(NewGroupIN);

                FilterPoint(filtroZona);
                RiempiListView();
            }
            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255 && inOut == "_out")
            {
                IngressoUscite ie = _Main.pubCommnLine;

                AnchiseGeneral.T_GroupList_OUT NewGroupOUT;
                NewGroupOUT = new AnchiseGeneral.T_GroupList_OUT();
                NewGroupOUT.A_panel_OUT = _A[1];
                NewGroupOUT.A_tipo_OUT = ie.tipo;
                NewGroupOUT.Loop_OUT = ie.loopOnModulo;
                NewGroupOUT.Modulo_OUT = ie.loopModulo;
                NewGroupOUT.indice_OUT = ie.indice;
                NewGroupOUT.protocollo_OUT = ie.protocollo;
                NewGroupOUT.commontype_OUT = ie.tipoDevice;
                //Verifico se il punto non è gia appartenente al gruppo
                bool presente = false;
                List<int> gruppi_out = new List<int>();
                TrovaGruppiUscitePresente(ref gruppi_out, NewGroupOUT);
                // An output owned only by the default group is moved out of it before being added
                // here, as in AggiungiIngressoUscita.
                if (gruppi_out.Count == 1)
                {
                    if (gruppi_out[0] == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Remove(NewGroupOUT);
                }
                foreach (var Old in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT)
                    if (Old.Equals(NewGroupOUT))
                    {
                        presente = true;
                        break;
                    }
                if (!presente)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT.Add(NewGroupOUT);
                }

                FilterPoint(filtroZona);
                RiempiListView();
            }

        }
        /// <summary>
        /// Elimina ai gruppi tutte le in/out selezionate.
        /// </summary>
        public void EliminaIngressoUscita()
        {
            // Removes every selected point of the visible view from the current group. All
            // selection keys are collected before anything changes, because the final refilter
            // renumbers the lists. For inputs the matching configuration field is reset; for
            // outputs the user may be asked whether outputs owned only by this group go back to
            // group 0. Nothing happens when no item or row is selected.
            List<int> indici = new List<int>();

            if (modeView == "_list")
            {
                foreach (ListViewItem itm in lsvPoint.SelectedItems)
                {
                    indici.Add(Convert.ToInt32(itm.Tag));
                }
            }
            else if (modeView == "_grid")
            {
                foreach (DataGridViewRow row in dgZone.SelectedRows)
                {
                    indici.Add(Convert.ToInt32(row.Cells["N°"].Value.ToString()));
                }
            }

            if (indici.Count == 0) return;

            if (inOut == "_in")
            {
                foreach (int index in indici)
                {
                    AnchiseGeneral.T_GroupList_IN OutdatedGroupIN;
                    OutdatedGroupIN = new AnchiseGeneral.T_GroupList_IN();

                    IngressoUscite ie = Ingresso[index];
                    OutdatedGroupIN.A_panel_IN = _A[1];
                    OutdatedGroupIN.A_tipo_IN = ie.tipo;
                    OutdatedGroupIN.indice_IN = ie.indice;
                    OutdatedGroupIN.Modulo_IN = ie.loopModulo;
                    OutdatedGroupIN.Loop_IN = ie.loopOnModulo;
                    OutdatedGroupIN.protocollo_IN = ie.protocollo;
                    OutdatedGroupIN.commontype_IN = ie.tipoDevice;

                    // The entry's tipo decides which configuration field is reset to 0xffff: 1
                    // loop device, 2 NAC line, 3 relay line, 4 16 I/O line, 5 PSU NAC line only
                    // when the PSU has Arbitraggio 1, 7 equation, 20 to 26 the fields of the
                    // extinguish module's PanelOnly block, 100 the panel evacuation mode. Any
                    // other tipo is only removed from the group list.
                    switch (OutdatedGroupIN.A_tipo_IN)
                    {
                        case 1:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[OutdatedGroupIN.Modulo_IN].LoopPrg[OutdatedGroupIN.Loop_IN].Device[OutdatedGroupIN.indice_IN].CommonLinePrg.InputGroups = 0xffff;
                            break;
                        case 2:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[OutdatedGroupIN.Modulo_IN].NacPrg[OutdatedGroupIN.indice_IN].CommonLinePrg.InputGroups = 0xffff;
                            break;
                        case 3:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[OutdatedGroupIN.Modulo_IN].RelePrg[OutdatedGroupIN.indice_IN].InputGroups = 0xffff;
                            break;
                        case 4:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[OutdatedGroupIN.Modulo_IN].LinePrg[OutdatedGroupIN.indice_IN].InputGroups = 0xffff;
                            break;
                        case 5:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[OutdatedGroupIN.Modulo_IN].Arbitraggio == 1)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[OutdatedGroupIN.Modulo_IN].NacPrg[OutdatedGroupIN.indice_IN].CommonLinePrg.InputGroups = 0xffff;
                            break;
                        case 7:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[OutdatedGroupIN.indice_IN].InputGroups = 0xffff;
                            break;
                        case 20:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByExt = 0xffff;
                            break;
                        case 21:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByPreExt = 0xffff;
                            break;
                        case 22:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByAutoExt = 0xffff;
                            break;
                        case 23:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByManualExt = 0xffff;
                            break;
                        case 24:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByManualStop = 0xffff;
                            break;
                        case 25:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByExternalStop = 0xffff;
                            break;
                        case 26:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupIN.Modulo_IN].PanelOnly.GroupByFault = 0xffff;
                            break;
                        case 100:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 0xffff;
                            break;
                    }

                    // Removal uses the entry's Equals, so the rebuilt entry must match the stored
                    // one in all copied fields to be found.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN.Remove(OutdatedGroupIN);
                }
            }
            else if (inOut == "_out")
            {
                // First pass over the selection only counts outputs that belong to exactly one
                // group; no data changes until the user has answered.
                int trovati = 0;
                foreach (int index in indici)
                {
                    AnchiseGeneral.T_GroupList_OUT OutdatedGroupOUT;
                    OutdatedGroupOUT = new AnchiseGeneral.T_GroupList_OUT();

                    IngressoUscite ie = Uscite[index];
                    OutdatedGroupOUT.A_panel_OUT = _A[1];
                    OutdatedGroupOUT.A_tipo_OUT = ie.tipo;
                    OutdatedGroupOUT.indice_OUT = ie.indice;
                    OutdatedGroupOUT.Modulo_OUT = ie.loopModulo;
                    OutdatedGroupOUT.Loop_OUT = ie.loopOnModulo;
                    OutdatedGroupOUT.protocollo_OUT = ie.protocollo;
                    OutdatedGroupOUT.commontype_OUT = ie.tipoDevice;
                    List<int> gruppi_out = new List<int>();
                    TrovaGruppiUscitePresente(ref gruppi_out, OutdatedGroupOUT);
                    if (gruppi_out.Count == 1)
                    {

                        trovati++;
                    }
                }

                // Stays None when no single-group output was selected, so the second pass then
                // never takes the reassign branch and no dialog is shown.
                DialogResult dialogResult = DialogResult.None;
                if (trovati > 0)
                {
                    // "Verranno riassegnati al gruppo predefinito:"
                    string question = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 100, true);
                    question += Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 101, true);
                    question += Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 102, true);

                    // "Assegna al gruppo predefinito"
                    string optionOne = "1. " +
                                       StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 104, true) +
                                       " " +
                                       _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[0].Label;

                    // "I punti non in uscita saranno comunque assegnati al gruppo predefinito."
                    string optionTwo = "2. " +
                                       StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 103, true);

                    // Shows the question and two numbered options; the second pass treats a
                    // DialogResult of Yes as the choice to reassign to group 0, and any other
                    // result as not reassigning.
                    FormDialogOptions FDG = new FormDialogOptions(question, optionOne, optionTwo, null);
                    FDG.ShowDialog();

                    dialogResult = FDG.DialogResult;
                }

                // Second pass applies the answer. A single-group output with Yes is added to group
                // 0 and its configuration field set to 0; a single-group output without Yes gets
                // 0xffff; an output also held by other groups keeps its field. In every case it is
                // then removed from the current group. Example: an output only in group 5 with Yes
                // ends up in group 0 with OutputGroup 0.
                foreach (int index in indici)
                {
                    AnchiseGeneral.T_GroupList_OUT OutdatedGroupOUT;
                    OutdatedGroupOUT = new AnchiseGeneral.T_GroupList_OUT();

                    IngressoUscite ie = Uscite[index];
                    OutdatedGroupOUT.A_panel_OUT = _A[1];
                    OutdatedGroupOUT.A_tipo_OUT = ie.tipo;
                    OutdatedGroupOUT.indice_OUT = ie.indice;
                    OutdatedGroupOUT.Modulo_OUT = ie.loopModulo;
                    OutdatedGroupOUT.Loop_OUT = ie.loopOnModulo;
                    OutdatedGroupOUT.protocollo_OUT = ie.protocollo;
                    OutdatedGroupOUT.commontype_OUT = ie.tipoDevice;
                    List<int> gruppi_out = new List<int>();
                    TrovaGruppiUscitePresente(ref gruppi_out, OutdatedGroupOUT);
                    // The else below belongs to the inner if, so it runs only for single-group
                    // outputs when the answer was not Yes.
                    if (gruppi_out.Count == 1)
                        if (DialogResult.Yes == dialogResult)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Add(OutdatedGroupOUT);
                            switch (OutdatedGroupOUT.A_tipo_OUT)
                            {
                                case 1:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[OutdatedGroupOUT.Modulo_OUT].LoopPrg[OutdatedGroupOUT.Loop_OUT].
                                        Device[OutdatedGroupOUT.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 2:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[OutdatedGroupOUT.Modulo_OUT].NacPrg[OutdatedGroupOUT.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 3:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[OutdatedGroupOUT.Modulo_OUT].RelePrg[OutdatedGroupOUT.indice_OUT].OutputGroup = 0;
                                    break;
                                case 4:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[OutdatedGroupOUT.Modulo_OUT].LinePrg[OutdatedGroupOUT.indice_OUT].OutputGroup = 0;
                                    break;
                                case 5:
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[OutdatedGroupOUT.Modulo_OUT].Arbitraggio == 1)
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[OutdatedGroupOUT.Modulo_OUT].NacPrg[OutdatedGroupOUT.indice_OUT].CommonLinePrg.InputGroups = 0;
                                    break;
                                case 27:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupOUT.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                    break;
                                case 50:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[OutdatedGroupOUT.indice_OUT].EvacGroups = 0;
                                    break;
                                case 51:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 0;
                                    break;
                            }
                        }
                        else
                        {
                            switch (OutdatedGroupOUT.A_tipo_OUT)
                            {
                                case 1:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[OutdatedGroupOUT.Modulo_OUT].LoopPrg[OutdatedGroupOUT.Loop_OUT].
                                        Device[OutdatedGroupOUT.indice_OUT].CommonLinePrg.OutputGroup = 0xffff;
                                    break;
                                case 2:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[OutdatedGroupOUT.Modulo_OUT].NacPrg[OutdatedGroupOUT.indice_OUT].CommonLinePrg.OutputGroup = 0xffff;
                                    break;
                                case 3:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[OutdatedGroupOUT.Modulo_OUT].RelePrg[OutdatedGroupOUT.indice_OUT].OutputGroup = 0xffff;
                                    break;
                                case 4:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[OutdatedGroupOUT.Modulo_OUT].LinePrg[OutdatedGroupOUT.indice_OUT].OutputGroup = 0xffff;
                                    break;
                                case 5:
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[OutdatedGroupOUT.Modulo_OUT].Arbitraggio == 1)
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[OutdatedGroupOUT.Modulo_OUT].NacPrg[OutdatedGroupOUT.indice_OUT].CommonLinePrg.InputGroups = 0xffff;
                                    break;
                                case 27:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[OutdatedGroupOUT.Modulo_OUT].PanelOnly.GroupToExt = 0xffff;
                                    break;
                                case 50:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[OutdatedGroupOUT.indice_OUT].EvacGroups = 0xFFFF;
                                    break;
                                case 51:
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 0xFFFF;
                                    break;
                            }
                        }
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT.Remove(OutdatedGroupOUT);
                }
            }

            // Refilters and redraws the active view only. In grid mode the last saved scroll row
            // is restored when it is still within the new row count, for example row 12 survives a
            // refill to 30 rows but not to 10.
            FilterPoint(filtroZona);
            if (modeView == "_list")
            {
                RiempiListView();
            }
            else if (modeView == "_grid")
            {
                RiempiGridView();
                if (scrollingRowIndex >= 0 && scrollingRowIndex < dgZone.RowCount)
                    dgZone.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
            }
        }
        /// <summary>
        /// Check/Uncheck all items of List View.
        /// </summary>
        /// <param name="checkUncheck">If set to <c>true</c> All items will be check.</param>
        public void CheckUncheck(bool checkUncheck)
        {
            // Selects or clears every item of the visible view. In list mode the colors are
            // painted by hand as well, so the selected look remains after the list loses focus;
            // grid rows rely on the grid's own selection styling.
            if (modeView == "_list")
            {
                foreach (ListViewItem itm in lsvPoint.Items)
                {
                    itm.Selected = checkUncheck;
                    if (checkUncheck)
                    {
                        itm.BackColor = System.Drawing.Color.DodgerBlue;
                        itm.ForeColor = AnchiseGraphics.praesidia_font_color_light;
                    }
                    else
                    {
                        itm.BackColor = System.Drawing.Color.Transparent;
                        itm.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgZone.Rows)
                {
                    row.Selected = checkUncheck;
                }
            }
        }
        /// <summary>
        /// Invert selection off all items of List View.
        /// </summary>
        public void InvertiSel()
        {
            // Flips each item's selection. Colors are chosen from the state before the flip, so an
            // item that was not selected is painted blue as it becomes selected. Any exception is
            // swallowed and the items processed so far stay changed.
            try
            {
                if (modeView == "_list")
                {
                    foreach (ListViewItem itm in lsvPoint.Items)
                    {
                        if (!itm.Selected)
                        {
                            itm.BackColor = System.Drawing.Color.DodgerBlue;
                            itm.ForeColor = AnchiseGraphics.praesidia_font_color_light;
                        }
                        else
                        {
                            itm.BackColor = System.Drawing.Color.Transparent;
                            itm.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                        }

                        itm.Selected = !itm.Selected;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in dgZone.Rows)
                    {
                        row.Selected = !row.Selected;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Riempi la lista con tutte le in/out per il filtro selezionato.
        /// </summary>
        public void RiempiListView()
        {
            // Redraws the list from Ingresso or Uscite according to inOut. Each item's Tag is its
            // position in that list as text, which every selection handler later uses to find the
            // point again. Items are added with an image index into the device image list, and
            // members of the current group get the member variant of their icon.
            lsvPoint.Clear();
            lsvPoint.Groups.Clear();

            // The image list is reassigned after Clear, so the icon indices below always refer to
            // imgLST_Inim_H.
            lsvPoint.LargeImageList = imgLST_Inim_H;

            int iconaIndex = 0;
            int index = 0;
            //determino se sono in IN o in OUT e riempo la lista con la lista selezionata
            List<IngressoUscite> ListaPunti = new List<IngressoUscite>();
            ListaPunti = inOut == "_in" ? Ingresso : Uscite;
            foreach (IngressoUscite ingres in ListaPunti)
            {
                // Each point is wrapped in its own try, so one point that fails to format is left
                // out and the rest still appear. The index still advances for a failed point, so
                // later Tags stay equal to list positions.
                try
                {
                    // s[0] is the point description and s[3] its address text, both produced by
                    // CreaStringInOutIAS; the grid uses the same array.
                    string[] s = AnchiseFunction.CreaStringInOutIAS(_Ram_Globale, _DatiGlobali, _A, ingres);
                    //Sensori
                    if (ingres.tipo == 1)
                    {
                        if (Convert.ToByte(ingres.protocollo) == 4)//TALMENEX
                        {
                            // For protocol 4 the icon is looked up per device type in
                            // TalmenexDeviceIndex. tipoDevice must be a valid index into that
                            // table.
                            iconaIndex = AnchiseGeneral.InimDeviceIndex[ingres.tipoDevice];
                        }
                        else
                        {
                            // Other protocols choose the icon by device class: 1 sensor icon 0, 5
                            // sounder icon 6, 6 call point icon 3, anything else icon 7.
                            switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(ingres.tipoDevice), Convert.ToByte(ingres.protocollo)))
                            {
                                case 1: iconaIndex = 0; break; //SENSORI
                                case 5: iconaIndex = 6; break; //SIRENA
                                case 6: iconaIndex = 3; break; //MANUALE
                                default: iconaIndex = 7; break;
                            }
                        }

                        //verifico se il dispositivo fa parte del gruppo
                        if (ingres.gruppo == MyGruppo) { iconaIndex += 25; }

                        //aggiungo alla list view
                        lsvPoint.Items.Add(s[0] + " " + s[3], iconaIndex);
                        // Tag equals index, which counts every point including earlier ones that
                        // failed, so it stays equal to the list position.
                        lsvPoint.Items[lsvPoint.Items.Count - 1].Tag = index.ToString();

                        index++;
                        // Loop points are finished here; the switch below is only for the other
                        // tipo values.
                        continue;
                    }

                    //Gruppi logici in input
                    switch (ingres.tipo)
                    {
                        // Icon index by tipo for the remaining kinds, with 7 for unknown values.
                        // Adding 25 for members moves to the second half of the image list, whose
                        // keys are the same images with the "_1" suffix: an extinguish entry with
                        // tipo 22 becomes 18 + 25 = 43.
                        case 2: iconaIndex = 14; break; //nac IN
                        case 3: iconaIndex = 15; break; //rele IN
                        case 4: iconaIndex = 16; break; //IO IN
                        case 5: iconaIndex = 19; break; //ALIM IN
                        case 27: iconaIndex = 18; break; //CONTROLLO SPEGNIMENTO
                        case 50: iconaIndex = 21; break; //EVAQUAZIONE
                        case 51: iconaIndex = 21; break; //EVAQUAZIONE
                        case 20: iconaIndex = 18; break; //PRE-ESTINZIONE
                        case 21: iconaIndex = 18; break; //ESTINZIONE
                        case 22: iconaIndex = 18; break; //ESTINZIONE AUTO
                        case 23: iconaIndex = 18; break; //ESTINZIONE MAN
                        case 24: iconaIndex = 18; break; //STOP MAN.
                        case 25: iconaIndex = 18; break; //STOP EST.
                        case 26: iconaIndex = 18; break; //AVARIA ESTINZIONE
                        case 7: iconaIndex = 17; break; //EQUAZIONI IN
                        case 100: iconaIndex = 20; break; //EVAQUAZIONE GENERALE
                        case 150: iconaIndex = 20; break; //PIÙ ZONE SISTEMA
                        case 151: iconaIndex = 21; break; //PIÙ ZONE IMPIANTO
                        default: iconaIndex = 7; break;
                    }

                    //verifico se il dispositivo fa parte del gruppo
                    if (ingres.gruppo == MyGruppo) { iconaIndex += 25; }

                    //aggiungo alla list view
                    lsvPoint.Items.Add(s[0], iconaIndex);
                    // The text is the description alone; only loop points also show an address.
                    lsvPoint.Items[lsvPoint.Items.Count - 1].Tag = index.ToString();

                    index++;
                }
                catch (Exception) { index++; }
            }
        }

        /// <summary>
        /// Riempi la lista con tutte le in/out per il filtro selezionato.
        /// </summary>
        public void RiempiGridView()
        {
            // Rebuilds the grid from a fresh table of six string columns: hidden position key,
            // description, group membership, loop, zone and physical address. Each known tipo
            // fills a subset: tipo 1 fills all six, 2 to 5 the first five, 7 and 50 key,
            // description, membership and loop, the rest key, description and membership. Member
            // rows are painted green. Any exception is logged and leaves the grid in whatever
            // state it reached.
            try
            {
                // Old columns are dropped so the new DataSource creates them again in table order;
                // the code below addresses columns both by position and by name.
                dgZone.Columns.Clear();

                DataSet ds = new DataSet();
                ds.Tables.Add();

                // aggiungo le colonne al datatable
                DataColumn c1 = new DataColumn("N°", System.Type.GetType("System.String"));
                DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                DataColumn c3 = new DataColumn("Appartiene", System.Type.GetType("System.String"));
                DataColumn c4 = new DataColumn("Logico", System.Type.GetType("System.String"));
                DataColumn c5 = new DataColumn("Zona", System.Type.GetType("System.String"));
                DataColumn c6 = new DataColumn("Fisico", System.Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(c1);
                ds.Tables[0].Columns.Add(c2);
                ds.Tables[0].Columns.Add(c3);
                ds.Tables[0].Columns.Add(c4);
                ds.Tables[0].Columns.Add(c5);
                ds.Tables[0].Columns.Add(c6);

                //determino se sono in IN o in OUT e riempo la lista con la lista selezionata
                List<IngressoUscite> ListaPunti = new List<IngressoUscite>();
                int index = 0;
                ListaPunti = (inOut == "_in") ? Ingresso : Uscite;
                // Only the tipo values handled below get a row. Other tipo values get no row in
                // grid view. They also do not advance index, so positions in column 0 no longer
                // match list positions after them.
                foreach (IngressoUscite ingres in ListaPunti)
                {
                    string[] s = AnchiseFunction.CreaStringInOutIAS(_Ram_Globale, _DatiGlobali, _A, ingres);
                    //Sensori
                    if (ingres.tipo == 1)
                    {
                        object[] o = new object[6];
                        // Members show the group's label; other rows show a fixed text from the
                        // string table, which the coloring loop below compares against.
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else
                            o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        // Column 0 holds the position key that SelezionaPunto,
                        // AggiungiIngressoUscita and EliminaIngressoUscita read back and use to
                        // index Ingresso or Uscite.
                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        o[3] = s[1];            //loop
                        o[4] = s[2];            //zona
                        o[5] = s[3];          //indirizzo 
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 2)
                    {
                        //Gruppi logici in input
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        o[3] = s[1];            //loop
                        o[4] = s[2];            //zona
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 3)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        o[3] = s[1];            //loop
                        o[4] = s[2];            //zona
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 4)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        o[3] = s[1];            //loop
                        o[4] = s[2];            //zona
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 5)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        o[3] = s[1];            //loop
                        o[4] = s[2];            //zona
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 7)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        o[3] = s[1];            //loop
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 100)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 20)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 21)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 22)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 23)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 24)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 25)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 26)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 27)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 50)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto                       
                        o[3] = s[1];            //loop
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 150)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }

                    if (ingres.tipo == 51)
                    {
                        object[] o = new object[6];
                        if (ingres.gruppo == MyGruppo)
                        {
                            o[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[Convert.ToUInt16(MyGruppo)].Label;
                        }
                        else o[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);

                        o[0] = index.ToString();       //il punto in numerico usato internamente questa tabella
                        o[1] = s[0];            //il punto
                        ds.Tables[0].Rows.Add(o);

                        index++;
                    }
                }

                // MultiSelect is switched on here, overriding the designer value, so select-all,
                // invert and multi-row adds work.
                dgZone.DataSource = ds.Tables[0];
                dgZone.MultiSelect = true;
                dgZone.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgZone.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Column 0 is hidden but still holds the position key read by the handlers.
                dgZone.Columns[0].Visible = false;
                dgZone.Columns[0].ReadOnly = true;
                dgZone.AllowUserToDeleteRows = false;
                dgZone.AllowUserToResizeRows = false;

                dgZone.Columns["N°"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dgZone.Columns["Descrizione"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101, true);
                dgZone.Columns["Appartiene"].HeaderText = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true);
                dgZone.Columns["Logico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dgZone.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 102, true);
                dgZone.Columns["Fisico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);

                // A row counts as a member whenever its "Appartiene" text differs from the
                // non-member text; such rows get a green background and light text.
                foreach (DataGridViewRow row in dgZone.Rows)
                {
                    if (StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true) != row.Cells["Appartiene"].Value.ToString())
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Green;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
                    }
                }
            }
            catch (Exception ex) { logger.Error(ex.Message); }
        }

        /// <summary>
        /// Rebuilds Ingresso and Uscite for the current object kind and in/out view, then marks
        /// which points are members of the current group. The parameter is used for the zone
        /// filter; callers pass the field of the same name. Everything runs in one try with an
        /// empty catch, so a failure leaves both lists partly filled and the next draw shows only
        /// what was collected before it.
        /// </summary>
        public void FilterPoint(string filtroZona)
        {
            try
            {
                // Derived once from inOut; branches below add inputs only in "IN" and outputs only
                // in "OUT", with the exceptions noted at each branch.
                string tipo = inOut == "_in" ? "IN" : "OUT";

                Ingresso.Clear();
                Uscite.Clear();
                IngressoUscite readerRow_IO;

                // "1" walks the module filter's checkboxes, "2" lists equations and "4" adds one
                // fixed entry. Any other value leaves both lists empty.
                switch (filtroOggetto)
                {
                    case "1":
                        {
                            //Cicla tra tutti i moduli devices (0) e tutti i moduli logici (1)
                            foreach (Control item in moduleFilter.flpModule.Controls)
                            {
                                // When at least one module is checked, unchecked boxes are
                                // skipped; with none checked every module is scanned. Each Tag
                                // reads "cluster-panel-module", with a fourth part for the loop on
                                // loop modules, and the checkbox ImageIndex chooses which branch
                                // below reads the module.
                                CheckBox FilterButton = (CheckBox)item;

                                //determino il modulo da cercare
                                if (moduleFilter.CountModuleChecked() != 0 && FilterButton.Checked == false) continue;

                                String[] tag = FilterButton.Tag.ToString().Split('-');
                                int modulecluster = Convert.ToInt32(tag[0]);
                                int modulepanel = Convert.ToInt32(tag[1]);
                                int modulemodulo = Convert.ToInt32(tag[2]);

                                //Moduli Neoclassici
                                if (FilterButton.ImageIndex == 0 || FilterButton.ImageIndex == 6)
                                {
                                    // Loop modules: each device up to MAX_NUM_LOOP_DEVICE counts
                                    // if enrolled bit 4 is set and the module has Arbitraggio 1.
                                    // Device class and zone filters are applied, then IsPuntoInOut
                                    // decides whether the same new entry goes to Ingresso, Uscite
                                    // or both; it reapplies the zone, module index and class
                                    // filters.
                                    int moduleloop = Convert.ToInt32(tag[3]);
                                    AnchiseGeneral.T_LoopModulePrg loopModule = _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].LoopModulePrg[modulemodulo];
                                    AnchiseGeneral.T_LoopPrg loopModuleLoop = loopModule.LoopPrg[moduleloop];
                                    for (int z = 0; z < AnchiseGeneral.MAX_NUM_LOOP_DEVICE; z++)
                                    {
                                        if (AnchiseFunction.IsBitSet(loopModuleLoop.Device[z].CommonLinePrg.Flags.Enrolled, 4) && loopModule.Arbitraggio == 1)
                                        {   // enrolled
                                            byte classe = 0;
                                            classe = AnchiseGeneral.DeterminaClasse(loopModuleLoop.Device[z], loopModuleLoop.Type);
                                            // The class filter applies only when at least one
                                            // device box is checked.
                                            if (moduleFilter.CountDeviceChecked() != 0 && !moduleFilter.ClasseChecked(classe)) continue;
                                            if (filtroZona != "" && Convert.ToUInt16(filtroZona) != loopModuleLoop.Device[z].CommonLinePrg.Zona) continue;

                                            readerRow_IO = new IngressoUscite();
                                            readerRow_IO.cabinet = loopModule.BoardCfg.SLot;
                                            readerRow_IO.loopModulo = modulemodulo;
                                            readerRow_IO.loopOnModulo = moduleloop;
                                            readerRow_IO.indice = z;
                                            readerRow_IO.tipo = 1;
                                            readerRow_IO.protocollo = loopModuleLoop.Type;
                                            readerRow_IO.tipoDevice = loopModuleLoop.Device[z].CommonLinePrg.Type;
                                            readerRow_IO.gruppo = -1;

                                            int InOut = IsPuntoInOut(Convert.ToByte(modulecluster), Convert.ToByte(modulepanel), Convert.ToByte(modulemodulo), Convert.ToByte(moduleloop), Convert.ToByte(z));
                                            if (InOut == 0 || InOut == 2)
                                            {
                                                Ingresso.Add(readerRow_IO);
                                            }
                                            if (InOut == 1 || InOut == 2)
                                            {
                                                Uscite.Add(readerRow_IO);
                                            }
                                        }
                                    }
                                }

                                if (FilterButton.ImageIndex == 1 || FilterButton.ImageIndex == 7)
                                {
                                    //trovo il modulo
                                    for (int z = 0; z < 4; z++)
                                    {
                                        AnchiseGeneral.T_NacModulePrg nacModule = _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].NacsModule[modulemodulo];

                                        //gestico modulo arbitrato e filtro zona
                                        if (filtroZona != "" && Convert.ToUInt16(filtroZona) != nacModule.NacPrg[z].CommonLinePrg.Zona && nacModule.Arbitraggio != 0) continue;

                                        readerRow_IO = new IngressoUscite();
                                        readerRow_IO.cabinet = nacModule.BoardCfg.SLot;
                                        readerRow_IO.loopModulo = modulemodulo;
                                        readerRow_IO.loopOnModulo = 0;
                                        readerRow_IO.indice = z;
                                        readerRow_IO.tipo = 2;
                                        readerRow_IO.tipoDevice = nacModule.NacPrg[z].CommonLinePrg.Type;
                                        readerRow_IO.gruppo = -1;
                                        if ((tipo == "IN" && nacModule.NacPrg[z].CommonLinePrg.Type == 5) ||
                                              nacModule.NacPrg[z].CommonLinePrg.Type == 6 ||
                                              nacModule.NacPrg[z].CommonLinePrg.Type == 7)
                                        {
                                            Ingresso.Add(readerRow_IO);
                                        }
                                        else if (tipo == "OUT" && nacModule.NacPrg[z].CommonLinePrg.Type == 1 && (!isExtCompact || (z != 2 & z != 3)))
                                        {
                                            Uscite.Add(readerRow_IO);
                                        }
                                    }
                                }

                                // 16 I/O modules are read from the node in _A[0] and _A[1]. The
                                // type filter skips a line only on a module whose Arbitraggio is
                                // nonzero, the zone filter always applies. Lines of type 1 are
                                // inputs and lines of type 0 are outputs.
                                if (FilterButton.ImageIndex == 2)
                                {
                                    //trovo il modulo
                                    AnchiseGeneral.T_16_IO_ModulePrg IO16Module = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[modulemodulo];

                                    for (int z = 0; z < AnchiseGeneral.MAX_NUM_16_IO_COMMON_LINE; z++)
                                    {
                                        //se il box è barrato e il modulo non è arbitrato, skippo al modulo succ
                                        if (moduleFilter.CountDeviceChecked() != 0 && !moduleFilter.TypeChecked(IO16Module.LinePrg[z].Type.ToString()) && IO16Module.Arbitraggio != 0) continue;

                                        //gestico modulo arbitrato e filtro zona
                                        if (filtroZona != "" && Convert.ToUInt16(filtroZona) != IO16Module.LinePrg[z].Zona) continue;

                                        readerRow_IO = new IngressoUscite();

                                        readerRow_IO.cabinet = IO16Module.BoardCfg.SLot;
                                        readerRow_IO.loopModulo = modulemodulo;
                                        readerRow_IO.loopOnModulo = 0;
                                        readerRow_IO.indice = z;
                                        readerRow_IO.tipo = 4;
                                        readerRow_IO.tipoDevice = IO16Module.LinePrg[z].Type;
                                        readerRow_IO.gruppo = -1;
                                        if (tipo == "IN" && (IO16Module.LinePrg[z].Type == 1)) //INGRESSO
                                        {
                                            Ingresso.Add(readerRow_IO);
                                        }
                                        else if (tipo == "OUT" && (IO16Module.LinePrg[z].Type == 0)) //OUT o MISTO
                                        {
                                            Uscite.Add(readerRow_IO);
                                        }
                                    }
                                }

                                // Relay lines are always outputs. ImageIndex 3 is read only in
                                // output view, ImageIndex 8 in either view.
                                if ((tipo == "OUT" && FilterButton.ImageIndex == 3) || FilterButton.ImageIndex == 8)
                                {
                                    //trovo il modulo
                                    AnchiseGeneral.T_Relay_ModulePrg releModule = _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].RelayModule[modulemodulo];

                                    //se il modulo è barrato e non arbitrato, skippo al modulo succ
                                    if (releModule.BoardCfg.BoardCfg_Flags.Enrolled != 1 && releModule.Arbitraggio != 0) continue;

                                    //ciclo su tutte le linee del relè
                                    int releNum;
                                    // The two full-model strings give four relay lines per module,
                                    // any other model one.
                                    if (_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].MODELLO == "PRAESIDIA-ULTRA") releNum = 4; else releNum = 1;
                                    for (int z = 0; z < releNum; z++)
                                    {
                                        //gestico modulo arbitrato e filtro zona
                                        if (filtroZona != "" && Convert.ToUInt16(filtroZona) != releModule.RelePrg[z].Zona) continue;

                                        readerRow_IO = new IngressoUscite();

                                        readerRow_IO.cabinet = releModule.BoardCfg.SLot;
                                        readerRow_IO.loopModulo = modulemodulo;
                                        readerRow_IO.loopOnModulo = 0;
                                        readerRow_IO.indice = z;
                                        readerRow_IO.tipo = 3;
                                        readerRow_IO.tipoDevice = releModule.RelePrg[z].Type;
                                        readerRow_IO.gruppo = -1;
                                        Uscite.Add(readerRow_IO);
                                    }
                                }

                                // PSU modules add three output lines, only in output view and only
                                // when the module is both enrolled and arbitrated, each line still
                                // subject to the zone filter.
                                if (tipo == "OUT")
                                    if (FilterButton.ImageIndex == 4)
                                    {
                                        //trovo il modulo
                                        AnchiseGeneral.T_PSUModulePrg psuModule = _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].PSUModule[modulemodulo];

                                        //se il modulo è barrato e non arbitrato, skippo al modulo succ
                                        if (psuModule.BoardCfg.BoardCfg_Flags.Enrolled != 0 && psuModule.Arbitraggio != 0)
                                        {
                                            if (psuModule.BoardCfg.BoardCfg_Flags.Enrolled != 0 && psuModule.Arbitraggio != 0)
                                            {
                                                for (int z = 0; z < 3; z++)
                                                {
                                                    //gestico modulo arbitrato e filtro zona
                                                    if (filtroZona != "" && Convert.ToUInt16(filtroZona) != psuModule.NacPrg[z].CommonLinePrg.Zona) continue;

                                                    readerRow_IO = new IngressoUscite();

                                                    readerRow_IO.cabinet = psuModule.BoardCfg.SLot;
                                                    readerRow_IO.loopModulo = modulemodulo;
                                                    readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                                    readerRow_IO.indice = z; //DA QUI NON RISALGO A IND 
                                                    readerRow_IO.tipo = 5;
                                                    readerRow_IO.tipoDevice = psuModule.NacPrg[z].CommonLinePrg.Type;
                                                    readerRow_IO.gruppo = -1;
                                                    Uscite.Add(readerRow_IO);
                                                }
                                            }
                                        }
                                    }

                                // Extinguish entries. In output view one entry with tipo 27 is
                                // added, either from an enrolled extinguish module on the first
                                // model string or, on other models, when bit 1 of Panel.Model is
                                // set. In input view seven entries with tipo 20 to 26 are added
                                // under the same conditions. Those panel-wide entries use 0 for
                                // cabinet, module, loop and index.
                                if (FilterButton.ImageIndex == 5 || FilterButton.ImageIndex == 10)
                                {
                                    if (tipo == "OUT")
                                    {
                                        if (_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].MODELLO == "PRAESIDIA")
                                        {
                                            if (_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].Extinguish[modulemodulo].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                            {
                                                readerRow_IO = new IngressoUscite();

                                                readerRow_IO.cabinet = _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].Extinguish[modulemodulo].BoardCfg.SLot;
                                                readerRow_IO.loopModulo = modulemodulo;
                                                readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                                readerRow_IO.indice = 0; //DA QUI NON RISALGO A IND 
                                                readerRow_IO.tipo = 27;
                                                readerRow_IO.gruppo = -1;
                                                Uscite.Add(readerRow_IO);
                                            }
                                        }
                                        else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].Panel.Model, 1))
                                        {
                                            readerRow_IO = new IngressoUscite();
                                            readerRow_IO.cabinet = 0;
                                            readerRow_IO.loopModulo = 0; //DA QUI NON RISALGO A L0
                                            readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                            readerRow_IO.indice = 0; //DA QUI NON RISALGO A IND 
                                            readerRow_IO.tipo = 27;
                                            readerRow_IO.gruppo = -1;
                                            Uscite.Add(readerRow_IO);
                                        }

                                    }
                                    if (tipo == "IN")
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                                        {
                                            if (_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].Extinguish[modulemodulo].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                                for (int i = 20; i < 27; i++)
                                                {
                                                    readerRow_IO = new IngressoUscite();

                                                    readerRow_IO.cabinet = _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].Extinguish[modulemodulo].BoardCfg.SLot;
                                                    readerRow_IO.loopModulo = modulemodulo;
                                                    readerRow_IO.loopOnModulo = 0;
                                                    readerRow_IO.indice = 0;
                                                    readerRow_IO.tipo = i;
                                                    readerRow_IO.gruppo = -1;
                                                    Ingresso.Add(readerRow_IO);
                                                }
                                        }
                                        else
                                        {
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].Panel.Model, 1))
                                                for (int i = 20; i < 27; i++)
                                                {
                                                    readerRow_IO = new IngressoUscite();

                                                    readerRow_IO.cabinet = 0;
                                                    readerRow_IO.loopModulo = 0;
                                                    readerRow_IO.loopOnModulo = 0;
                                                    readerRow_IO.indice = 0;
                                                    readerRow_IO.tipo = i;
                                                    readerRow_IO.gruppo = -1;
                                                    Ingresso.Add(readerRow_IO);
                                                }
                                        }
                                    }
                                }

                                // Evacuation and system zone outputs, output view only. Full
                                // models add RemoteEvacPrg.ZoneNumber entries of tipo 50 plus one
                                // tipo 51 when the type is not 2 and there is at least one zone;
                                // compact models take the zone count from CCCom instead. System
                                // zones then add tipo 150 entries. Example: 3 evacuation zones,
                                // type 0 and 2 system zones give 50 with indices 0, 1, 2, one 51
                                // and 150 with indices 0 and 1.
                                if (FilterButton.ImageIndex == 9 || FilterButton.ImageIndex == 11)
                                {
                                    if (tipo == "OUT")
                                    {
                                        if (_Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[modulecluster].Nodo[modulepanel].MODELLO == "PRAESIDIA-ULTRA")
                                        {
                                            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber; i++)
                                            {
                                                readerRow_IO = new IngressoUscite();

                                                readerRow_IO.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot;
                                                readerRow_IO.loopModulo = 0;
                                                readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                                readerRow_IO.indice = i; //DA QUI NON RISALGO A IND 
                                                readerRow_IO.tipo = 50;
                                                readerRow_IO.gruppo = -1;
                                                Uscite.Add(readerRow_IO);
                                            }

                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type != 2 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0)
                                            {
                                                readerRow_IO = new IngressoUscite();

                                                readerRow_IO.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot;
                                                readerRow_IO.loopModulo = 0;
                                                readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                                readerRow_IO.indice = 0; //DA QUI NON RISALGO A IND 
                                                readerRow_IO.tipo = 51;
                                                readerRow_IO.gruppo = -1;
                                                Uscite.Add(readerRow_IO);
                                            }
                                        }
                                        else if (isCompact)
                                        {
                                            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber; i++)
                                            {
                                                readerRow_IO = new IngressoUscite();

                                                readerRow_IO.cabinet = 0;
                                                readerRow_IO.loopModulo = 0;
                                                readerRow_IO.loopOnModulo = 0;
                                                readerRow_IO.indice = i;
                                                readerRow_IO.tipo = 50;
                                                readerRow_IO.gruppo = -1;
                                                Uscite.Add(readerRow_IO);
                                            }

                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type != 2 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0)
                                            {
                                                readerRow_IO = new IngressoUscite();

                                                readerRow_IO.cabinet = 0;
                                                readerRow_IO.loopModulo = 0;
                                                readerRow_IO.loopOnModulo = 0;
                                                readerRow_IO.indice = 0;
                                                readerRow_IO.tipo = 51;
                                                readerRow_IO.gruppo = -1;
                                                Uscite.Add(readerRow_IO);
                                            }
                                        }

                                        //aggiungo le zone di sistema come uscite 
                                        for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum; i++)
                                        {
                                            readerRow_IO = new IngressoUscite();

                                            readerRow_IO.cabinet = 0;//DA QUI NON RISALGO A L0          
                                            readerRow_IO.loopModulo = 0; //DA QUI NON RISALGO A L0
                                            readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                            readerRow_IO.indice = i; //DA QUI NON RISALGO A IND 
                                            readerRow_IO.tipo = 150;
                                            readerRow_IO.gruppo = -1;
                                            Uscite.Add(readerRow_IO);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case "2":
                        {
                            // An equation is listed as an input when its first item has itype
                            // other than 255 and ivalue other than 0xFFFF; its index is the
                            // equation number.
                            for (int i = 0; i < AnchiseGeneral.MAX_NUM_EQUATION_AUDIO; i++)
                            {
                                //aggiungo le equazioni come ingressi
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[0].itype != 255 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[0].ivalue != 0xFFFF)
                                {
                                    readerRow_IO = new IngressoUscite();

                                    readerRow_IO.cabinet = 0;//DA QUI NON RISALGO A L0
                                    readerRow_IO.loopModulo = 0; //DA QUI NON RISALGO A L0
                                    readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                                    readerRow_IO.indice = i; //DA QUI NON RISALGO A IND 
                                    readerRow_IO.tipo = 7;
                                    readerRow_IO.gruppo = -1;
                                    Ingresso.Add(readerRow_IO);
                                }
                            }

                            break;
                        }
                    case "4":
                        {
                            // A single input entry with tipo 100 and all addresses 0;
                            // EliminaIngressoUscita maps this tipo to the panel evacuation mode.
                            readerRow_IO = new IngressoUscite();

                            readerRow_IO.cabinet = 0;//DA QUI NON RISALGO A L0
                            readerRow_IO.loopModulo = 0; //DA QUI NON RISALGO A L0
                            readerRow_IO.loopOnModulo = 0; //DA QUI NON RISALGO A L0
                            readerRow_IO.indice = 0; //DA QUI NON RISALGO A IND 
                            readerRow_IO.tipo = 100;
                            readerRow_IO.gruppo = -1;
                            Ingresso.Add(readerRow_IO);

                            break;
                        }
                }

                //verifico per ogni punto se è nel gruppo
                if (tipo == "IN")
                {
                    // Membership test: a point is in the group when an entry matches tipo, index,
                    // module, loop, protocol and device type; the node index is not compared. Each
                    // point starts with gruppo -1, and a match sets it to MyGruppo and stops the
                    // scan.
                    foreach (IngressoUscite ingres in Ingresso)
                    {
                        foreach (var item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupIN)
                        {
                            if (item.A_tipo_IN == ingres.tipo && item.indice_IN == ingres.indice && item.Modulo_IN == ingres.loopModulo && item.Loop_IN == ingres.loopOnModulo && item.protocollo_IN == ingres.protocollo && item.commontype_IN == ingres.tipoDevice)
                            {
                                ingres.gruppo = MyGruppo;
                                break;
                            }
                            else ingres.gruppo = -1;
                        }
                    }
                }
                else
                {
                    foreach (IngressoUscite ingres in Uscite)
                    {
                        foreach (var item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[MyGruppo].GroupOUT)
                        {
                            if (item.A_tipo_OUT == ingres.tipo && item.indice_OUT == ingres.indice && item.Modulo_OUT == ingres.loopModulo && item.Loop_OUT == ingres.loopOnModulo && item.protocollo_OUT == ingres.protocollo && item.commontype_OUT == ingres.tipoDevice)
                            {
                                ingres.gruppo = MyGruppo;
                                break;
                            }
                            else ingres.gruppo = -1;
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The filter button shows the OK color while any type, module or device box is checked,
        /// then the points are rebuilt and redrawn with the current zone filter.
        /// </summary>
        private void AggiornaDaFiltro()
        {
            btnFilter.BackColor = moduleFilter.CountTypeChecked() + moduleFilter.CountModuleChecked() + moduleFilter.CountDeviceChecked() > 0 ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_btn_color_primary;
            FilterPoint(filtroZona);
            AggiornaView();
        }

        /// <summary>
        /// determina le modalità di visualizzazione dei punti
        /// </summary>
        private void AggiornaView()
        {
            // Any mode other than "_grid" draws the list.
            if (modeView == "_grid")
                RiempiGridView();
            else
                RiempiListView();
        }

        //MENU CONTESTUALE 

        //Attivazioni
        private void btnAttivation_Click(object sender, EventArgs e)
        {
            // Hands control to the main form's command switch with the activation command; no
            // group data is changed here.
            _Main.switchComandMenu("_Activation", null, null);
        }

        //Trova punto nella TreeView e aggiunge alla ListView
        private void btnFind_Click(object sender, EventArgs e)
        {
            CercaPunto();
        }

        //Cambia modalità di visualizzazione
        private void btnChangeModeView_Click(object sender, EventArgs e)
        {
            // Flips between the two modes and lets SetModeView refilter and show the matching
            // view.
            modeView = modeView == "_list" ? "_grid" : "_list";
            SetModeView();
        }

        //Gestico la visualizzazione dei punti in in/out
        private void btnLoadPoint_Click(object sender, EventArgs e)
        {
            // One handler serves the four load buttons; the button's Tag picks the object kind and
            // in/out view. The zone filter is kept across switches, and the points are rebuilt and
            // redrawn afterwards. Equations and fixed entries always open in input view. Failures
            // are logged.
            try
            {
                var BoxFiltra = (Button)sender;
                ResetLoadButton();
                BoxFiltra.BackColor = AnchiseGraphics.praesidia_btn_color_OK;

                string btnFiltro = BoxFiltra.Tag.ToString();
                switch (btnFiltro)
                {
                    case "_LOAD_IN":
                        lblIn.Visible = true;
                        pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_IN;
                        filtroOggetto = "1";
                        inOut = "_in";
                        break;
                    case "_LOAD_OUT":
                        lblOut.Visible = true;
                        pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_OUT;
                        filtroOggetto = "1";
                        inOut = "_out";
                        break;
                    case "_LOAD_EQ":
                        lblIn.Visible = true;
                        pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_FX;
                        filtroOggetto = "2";
                        inOut = "_in";
                        break;
                    case "_LOAD_BTN":
                        lblIn.Visible = true;
                        pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_BTN;
                        filtroOggetto = "4";
                        inOut = "_in";
                        break;
                }

                FilterPoint(filtroZona);
                AggiornaView();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        //Pulisci Zona
        private void btnClear_Click(object sender, EventArgs e)
        {
            // After confirmation every visible item or row is selected and removed through
            // EliminaIngressoUscita, with its dialog and configuration resets. Only points listed
            // under the current filters and view are removed; group members hidden by the filters
            // stay in the group.
            if (DialogResult.Yes != MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
            if (modeView == "_list")
            {
                foreach (ListViewItem itm in lsvPoint.Items)
                {
                    itm.Selected = true;
                }
                EliminaIngressoUscita();
            }
            else
            {
                foreach (DataGridViewRow row in dgZone.Rows)
                {
                    row.Selected = true;
                }
                EliminaIngressoUscita();
                UpdateZoneCount();
            }

        }

        //Aggiungi Ai Gruppi
        private void btnAddToGroup_Click(object sender, EventArgs e)
        {
            // The member count is refreshed after the add because UpdateZoneCount reads the group
            // lists directly.
            AggiungiIngressoUscita();
            UpdateZoneCount();
        }

        //Rimuovi dai Gruppi
        private void btnRemoveFromGroup_Click(object sender, EventArgs e)
        {
            // Same refresh after removal, including any outputs moved to group 0.
            EliminaIngressoUscita();
            UpdateZoneCount();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The toolbar only ever selects everything; clearing is done through inversion.
            CheckUncheck(true);
        }

        private void btnInverti_Click(object sender, EventArgs e)
        {
            InvertiSel();
        }

        //Seleziono un punto in una list view
        private void listIn_DoubleClick(object sender, EventArgs e)
        {
            // Opens the editor for the first selected list item. The entry's panel, module, loop
            // and index are written into _A, slots 2 and 3 both receiving the module. If no item
            // is selected the fields keep the values of a freshly built entry. The entry's tipo
            // picks the editor: 1 loop, 2 NAC, 3 relay, 4 16 I/O, 5 PSU, 7 equation; other values
            // open nothing.
            var ls = (ListView)sender;
            int classe = 0;
            if (inOut == "_in")
            {
                AnchiseGeneral.T_GroupList_IN NewGroupIN;
                NewGroupIN = new AnchiseGeneral.T_GroupList_IN();

                //trovo il punto attivo
                foreach (ListViewItem itm in lsvPoint.Items)
                {
                    if (itm.Selected)
                    {
                        IngressoUscite ie = Ingresso[Convert.ToInt32(itm.Tag)];

                        NewGroupIN.A_panel_IN = _A[1];
                        NewGroupIN.A_tipo_IN = ie.tipo;
                        NewGroupIN.Loop_IN = ie.loopOnModulo;
                        NewGroupIN.Modulo_IN = ie.loopModulo;
                        NewGroupIN.indice_IN = ie.indice;
                        NewGroupIN.protocollo_IN = ie.protocollo;
                        NewGroupIN.commontype_IN = ie.tipoDevice;
                        break;
                    }
                }

                _A[0] = _A[0];
                _A[1] = NewGroupIN.A_panel_IN;
                _A[2] = NewGroupIN.Modulo_IN;
                _A[3] = NewGroupIN.Modulo_IN;
                _A[4] = NewGroupIN.Loop_IN;
                _A[8] = NewGroupIN.indice_IN;


                classe = NewGroupIN.A_tipo_IN;

            }
            else if (inOut == "_out")
            {
                AnchiseGeneral.T_GroupList_OUT NewGroupOUT;
                NewGroupOUT = new AnchiseGeneral.T_GroupList_OUT();

                //trovo il punto attivo
                foreach (ListViewItem itm in lsvPoint.Items)
                {
                    if (itm.Selected)
                    {
                        IngressoUscite ie = Uscite[Convert.ToInt32(itm.Tag)];

                        NewGroupOUT.A_panel_OUT = _A[1];
                        NewGroupOUT.A_tipo_OUT = ie.tipo;
                        NewGroupOUT.Loop_OUT = ie.loopOnModulo;
                        NewGroupOUT.Modulo_OUT = ie.loopModulo;
                        NewGroupOUT.indice_OUT = ie.indice;
                        NewGroupOUT.protocollo_OUT = ie.protocollo;
                        NewGroupOUT.commontype_OUT = ie.tipoDevice;
                        break;
                    }
                }

                _A[0] = _A[0];
                _A[1] = NewGroupOUT.A_panel_OUT;
                _A[2] = NewGroupOUT.Modulo_OUT;
                _A[3] = NewGroupOUT.Modulo_OUT;
                _A[4] = NewGroupOUT.Loop_OUT;
                _A[8] = NewGroupOUT.indice_OUT;

                classe = NewGroupOUT.A_tipo_OUT;
            }

            // Clears the pending single point so AggiungiIngressoUscitaSingolo finds nothing when
            // this control loads again; for equations it is set again to the equation index below.
            _Main.pubCommnLine.indice = -1;
            // The group index goes back into _A and backElements before the array is handed to
            // _Main, so the array passed on still names this group.
            _A[9] = MyGruppo;
            _Main.A = _A;
            _Main.backElements = MyGruppo;
            //Apro la form interessata            
            if (classe == 1) //Loop Sensori
            {
                // Navigation history: a trailing entry equal to the editor about to open is
                // dropped, then the current page tag is pushed. percorso must not be empty, since
                // Last throws on an empty list.
                if (_Main.percorso.Last() == "ucLoop")
                {
                    _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                }
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

                _Main.AggiungiControl("ucLoop", "", _A, false);
            }
            else if (classe == 2)//Nac
            {
                if (_Main.percorso.Last() == "ucNac")
                {
                    _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                }
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

                _Main.AggiungiControl("ucNac", "", _A, false);
            }
            else if (classe == 3)//Rele
            {
                if (_Main.percorso.Last() == "ucRele")
                {
                    _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                }
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

                _Main.AggiungiControl("ucRele", "", _A, false);
            }
            else if (classe == 4)//IO16
            {
                if (_Main.percorso.Last() == "ucIO16")
                {
                    _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                }
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

                _Main.AggiungiControl("ucIO16", "", _A, false);
            }
            else if (classe == 5)//PSU
            {
                if (_Main.percorso.Last() == "ucPsu")
                {
                    _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                }
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

                _Main.AggiungiControl("ucPsu", "", _A, false);
            }
            else if (classe == 7)//Equazioni
            {
                // The equation editor receives the equation number through pubCommnLine.indice as
                // well as through _A[8].
                _Main.pubCommnLine.indice = _A[8];
                if (_Main.percorso.Last() == "ucEquationIAS")
                {
                    _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                }
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _Main.AggiungiControl("ucEquationIAS", "", _A, false);
            }
        }
        /// <summary>
        /// Only one filter panel is visible at a time; opening the module filter rebuilds its
        /// device panel for the number of checked types.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            pnlModuleFilter.Visible = !pnlModuleFilter.Visible;
            pnlFilter.Visible = false;
            if (pnlModuleFilter.Visible) moduleFilter.UpdateDevicePanel(moduleFilter.CountTypeChecked());
        }

        /// <summary>
        /// Toggles the zone filter bar and always hides the module filter.
        /// </summary>
        private void btnFilterByZone_Click(object sender, EventArgs e)
        {
            pnlFilter.Visible = !pnlFilter.Visible;
            pnlModuleFilter.Visible = false;
        }

        /// <summary>
        /// Runs when the control's window goes away and saves its work: the derived group lists are
        /// rebuilt from the edited member lists, using the compact routine for any model other than
        /// the two full ones. The label text is written back even when the box was disabled, OnOff
        /// is reset to 0 so the next open starts in input view, and the view mode is stored in
        /// GridList.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
            {
                AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
            }
            else AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[MyGruppo].Label = lblLabel.Text;

            // A pending point with tipo 7 is switched to tipo 1 before leaving.
            if (_Main.pubCommnLine.tipo == 7)
            {
                _Main.pubCommnLine.tipo = 1;
            }

            _Main.OnOff = 0;

            base.OnHandleDestroyed(e);

            _Main._Ram_Globale.GridList = modeView == "_list" ? "0" : "1";

        }


        /// <summary>
        /// Runs the same save sequence directly with an empty EventArgs; each run rebuilds the
        /// group lists again from the current data.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        private void btnClearFilterZone_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // handler is called by hand to clear the filter, refill both views and reset the zone
            // button color.
            cmbZona.SelectedIndex = 0;
            cmbZona_SelectionChangeCommitted(cmbZona, null);
            pnlFilter.Visible = false;
        }
    }
}
