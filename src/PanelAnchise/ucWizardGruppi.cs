namespace PanelAnchise
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using NLog;

    #endregion

    /// <summary>
	/// User control per la creazione dei gruppi di attivazione
	/// </summary>
	public partial class ucWizardGruppi : UserControl
    {
        #region Properties

        /// <summary>
        /// Ram globale del pannello
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Parametri del pannello
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Globaldatatype
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// FormMain
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Gruppo che è in modifica nell'UC
        /// </summary>
        public int MyGruppo = 0;

        /// <summary>
        /// Indice del modulo
        /// </summary>
        private string indiceModulo = "";

        /// <summary>
        /// Filtro della Zona
        /// </summary>
        private string filtroZona = "";

        /// <summary>
        /// Filtro del tipo: 1 indica i punti, 2 le equazioni, 4 i pulstanti
        /// </summary>
        private string filtroOggetto = "1";

        /// <summary>
        /// Tipo fisico di punto
        /// </summary>
        private string filtroType = "";

        /// <summary>
        /// Indica la riga attuale
        /// </summary>
        private int scrollingRowIndex = 0;

        /// <summary>
        /// Vista della Form: _list mostra punti presenti - _grid mostra una griglia
        /// </summary>
        private string modeView = "_list";

        /// <summary>
        /// Visualizza se mostrare i punti di ingresso o di uscita
        /// </summary>
        private string inOut = "_in";

        /// <summary>
        /// Lista di punti di ingresso
        /// </summary>
        private List<IngressoUscite> Ingresso = new List<IngressoUscite>();

        /// <summary>
        /// Lista di punti di usciti
        /// </summary>
        private List<IngressoUscite> Uscite = new List<IngressoUscite>();
        /// <summary>
        /// Created in the constructor and docked into pnlModuleFilter. FilterPoint reads its module
        /// check boxes from flpModule and asks it how many device classes and types are checked.
        /// Its AggiornaView event runs AggiornaDaFiltro.
        /// </summary>
        private ucModuleFilter moduleFilter;
        /// <summary>
        /// Sum of the GroupIN and GroupOUT entries of the current group. UpdateZoneCount recomputes
        /// it just before it writes the counter label, so it holds a value only from that moment
        /// on.
        /// </summary>
        private int group_count = 0;
        /// <summary>
        /// Set once in the constructor from MODELLO. Besides the NAC rule, FilterPoint reads it to
        /// pick the CCCom zone count for evacuation outputs.
        /// </summary>
        private bool isCompact = false; // neither Praesidia nor Praesidia Ultra: this is a panel compact
        private bool isExtCompact = false; // Compact only: the panel w/ a relay button directly on its PCB

        # endregion

        #region Init

        /// <summary>
        /// Initializes a new instance of the <see cref="ucWizardGruppi"/> class.
        /// </summary>
        /// <param name="Main">
        /// Fomr main
        /// </param>
        /// <param name="Ram_Globale">
        /// Ram globale del pannello
        /// </param>
        /// <param name="A">
        /// parametri del pannello
        /// </param>
        public ucWizardGruppi(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // The controls must exist before the constructor docks the filter, fills the group
            // combo and sets captions below.
            InitializeComponent();

            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            // The main form's string table object replaces the one created by the field
            // initializer. Every CercaStringa lookup in this control therefore uses the same table
            // as the main form.
            this._DatiGlobali = _Main._DatiGlobali;

            // Throughout this class _A[0] selects the LAN cluster and _A[1] the node inside
            // _Ram_Globale. Any MODELLO other than the two full-model strings counts as compact.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                isCompact = true;

            // Only a compact node can be extended, and it also needs IsBitSet to report bit 1 of
            // Panel.Model as set.
            isExtCompact = isCompact && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);

            // The filter control gets the same main form, RAM and parameter array plus the
            // '_group' mode string, so its check boxes describe boards of this node.
            moduleFilter = new ucModuleFilter(ref _Main, ref _Ram_Globale, _A, "_group");
            pnlModuleFilter.Controls.Add(moduleFilter);
            // Docking happens after the control is added, so the filter fills the whole panel,
            // which stays hidden until btnFilter is pressed.
            moduleFilter.Dock = DockStyle.Fill;
            pnlModuleFilter.Refresh();

            // Any change in the filter control rebuilds the lists and redraws the view through
            // AggiornaDaFiltro.
            this.moduleFilter.AggiornaView += (sender, args) => this.AggiornaDaFiltro();
            // The combo must have its DataSource before Load sets SelectedValue from _A[9],
            // otherwise that value would match nothing.
            this.RiempiComboGruppo(ref cmbGruppo);

            // Styling runs before the captions are set. Neither step depends on RAM contents
            // beyond the string table.
            this.ImpostaGrafica();
            this.ImpostaLingua();
        }

        /// <summary>
        /// Riempie la combo contenente i gruppi nome config
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb)
        {
            // create e set visible dataset
            DataSet ds = new DataSet();
            // A single anonymous table acts as the binding source. Its two columns are the value
            // and the text shown.
            ds.Tables.Add();
            // Both columns are typed as string, so the integer stored in Indice is kept as text.
            // Load therefore sets SelectedValue with Convert.ToString, and
            // cmbGruppo_SelectionChangeCommitted parses it back with Convert.ToInt32.
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescrizione);
            object[] itemArrayLettura = new object[2];

            // One row for each group 0 to 999, in order, so row position and group number agree;
            // for example, row 12 is group 12 with its stored label.
            for (int i = 0; i < 1000; i++)
            {
                // A fresh array for each row; the table copies the values, so reuse would also
                // work, but each row gets its own.
                itemArrayLettura = new object[2];
                itemArrayLettura[0] = i;
                itemArrayLettura[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label;
                ds.Tables[0].Rows.Add(itemArrayLettura);
            }

            // The combo shows Descrizione and returns the Indice string as SelectedValue.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Generic method

        /// <summary>
        /// Ucsegnazioni per l' UC
        /// </summary>
        private void ucWizardGruppi_Load(object sender, EventArgs e)
        {
            // Any exception ends the load silently, leaving the controls in whatever state the
            // steps before it reached.
            try
            {
                // The main form's OnOff chooses the starting side: 0 opens inputs and any other
                // value opens outputs. OnHandleDestroyed puts it back to 0.
                this.inOut = this._Main.OnOff == 0 ? "_in" : "_out";
                // GridList '1' restores the grid view saved by OnHandleDestroyed. Any other value
                // opens the icon list.
                this.modeView = _Main._Ram_Globale.GridList == "1" ? "_grid" : "_list";

                // Exactly one of the two views is visible, matching modeView.
                this.lsvPoint.Visible = this.modeView == "_list";
                this.dgZone.Visible = this.modeView == "_grid";

                // Setto il gruppo e carico il nome e la combo della zona
                this.MyGruppo = this._A[9];

                // _A[9] carries the group that was being edited when this screen was left, because
                // listIn_DoubleClick and cmbGruppo_SelectionChangeCommitted store it there. It is
                // converted to text to match the string values of the combo.
                this.cmbGruppo.SelectedValue = Convert.ToString(MyGruppo);
                // The text box shows the stored label of the group and is written back when the
                // group changes or the handle is destroyed.
                lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[MyGruppo].Label;
                // Only groups above 1 allow editing of the label. Groups 0 and 1 show theirs read
                // only.
                if (this.MyGruppo > 1)
                {
                    this.lblLabel.Enabled = true;
                }
                else
                    this.lblLabel.Enabled = false;

                // Se sto tornando da un riquadro che devo aggiungere: eseguo 
                if (this._Main.AggiungiIngressoUscitaSingolo == 1)
                {
                    // The main form sets AggiungiIngressoUscitaSingolo to 1 when a point was
                    // picked on another screen. The point is added to the current group once here,
                    // and the flag is set to -1 so a later load does not add it again.
                    this.AggiungiIngressoUscitaSingolo();
                    this._Main.AggiungiIngressoUscitaSingolo = -1;
                }


                // The zone combo is refilled on every load so zones emptied or filled elsewhere
                // show up correctly.
                this.RiempiComboZona(ref cmbZona);
                // Marks the input source button as the active one.
                this.btnLoadIn.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
                // Both filter panels are refreshed. The device panel is built with 0 here, while
                // btnFilter_Click passes the number of checked types.
                this.moduleFilter.UpdateModulePanel();
                this.moduleFilter.UpdateDevicePanel(0);
                // FilterPoint must run before AggiornaView, because the views draw only the lists
                // it fills, and the group marks it sets decide icons and colours.
                this.FilterPoint(this.filtroZona);

                AggiornaView();
                // The counter reads MyGrupList directly, so it does not depend on the filters.
                UpdateZoneCount();

                // The point to highlight comes from _A positions 0, 1, 2, 4 and 8, read as
                // cluster, node, module, loop and device index. This is the order SelezionaPunto
                // expects.
                var coordinate = new int[] { _A[0], _A[1], _A[2], _A[4], _A[8] };
                // A value of -1 or below at _A[8] means no point is waiting to be shown, so the
                // selection step is skipped.
                if (coordinate[4] > -1)
                {
                    this.SelezionaPunto(coordinate);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Imposta le lingue
        /// </summary>
        private void ImpostaLingua()
        {
            // Every caption comes from the loaded string table, found by a section number and an
            // entry number. The texts set in InitializeComponent are replaced here.
            this.lblIn.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 100, true);
            this.lblOut.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 101, true);
            this.lblLegend.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 106, true);

            // Tooltips for the four source buttons; each button has its own entry.
            this.ttMenuButton.SetToolTip(this.btnLoadEquation, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true));
            this.ttMenuButton.SetToolTip(this.btnLoadButtonDisplay, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true));
            this.ttMenuButton.SetToolTip(this.btnLoadOut, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 152, true));
            this.ttMenuButton.SetToolTip(this.btnLoadIn, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 151, true));

            // btnFilter and btnFilterByZone show the same tooltip entry.
            this.ttMenuButton.SetToolTip(this.btnFilter, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 113, true));
            this.ttMenuButton.SetToolTip(this.btnFilterByZone, StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 113, true));
            this.ttMenuButton.SetToolTip(this.btnSelectAll, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 103, true));
            this.ttMenuButton.SetToolTip(this.btnInvertiSelezione, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 105, true));
            this.ttMenuButton.SetToolTip(this.btnChangeModeView, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 106, true));
            this.ttMenuButton.SetToolTip(this.btnAttivation, StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 105, true));
            this.ttMenuButton.SetToolTip(this.btnFind, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 121, true));

            // The three group action buttons take their captions from the table; their icons come
            // from buttonImgList.
            this.btnAddToGroup.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 107, true);
            this.btnRemoveFromGroup.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 108, true);
            this.btnClearGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 136, true);

            // Caption placed next to the three-digit counter written by UpdateZoneCount.
            lblCount.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 114, true);
        }

        /// <summary>
        /// Setta la grafica
        /// </summary>
        private void ImpostaGrafica()
        {
            // Shared colours for the main panel, then the shared table style for the grid with
            // both options turned off.
            AnchiseGraphics.SetDefaultColor(this.pnlMain);

            AnchiseGraphics.SetDefaultTable(this.dgZone, false, false);

            // The list view takes the shared panel colours; CheckUncheck and InvertiSel set their
            // own item colours later.
            AnchiseGraphics.SetDefaultPanelColor(this.lsvPoint);

            // Applies the shared primary style to every toolbar, filter and edit button; calling
            // it again on a button applies the same settings again.
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnChangeModeView);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnFilter);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnLoadEquation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnLoadIn);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnSelectAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnInvertiSelezione);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnFilter);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnLoadEquation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnLoadIn);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnSelectAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnInvertiSelezione);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAttivation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnFind);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnLoadButtonDisplay);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnLoadOut);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnFilterByZone);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnClearFilterZone);

            // The caption and the number use the same two colours swapped, so the count stands out
            // next to its caption.
            this.lblCount.BackColor = AnchiseGraphics.praesidia_color_secondary;
            this.lblCount.ForeColor = AnchiseGraphics.praesidia_bk_color_light;
            this.lblPointCount.ForeColor = AnchiseGraphics.praesidia_color_secondary;
            this.lblPointCount.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            
            // Forces a repaint after the colour changes.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Setta la vista
        /// </summary>
        private void SetModeView()
        {
            // The lists are rebuilt first, so the view shown below matches the current filters and
            // group membership.
            this.FilterPoint(this.filtroZona);

            // il sistema di visualizzazione è già ristretto solo per la zona richiesta
            if (this.modeView == "_list")
            {
                // List mode hides the select-all and invert buttons; they are offered only with
                // the grid.
                this.lsvPoint.Visible = true;
                this.dgZone.Visible = false;
                this.btnSelectAll.Visible = false;
                this.btnInvertiSelezione.Visible = false;
                this.AggiornaView();
                // The button image shows the mode the next click switches to: the table icon while
                // the list is visible.
                this.btnChangeModeView.BackgroundImage = PanelAnchise.Properties.Resources.button_table_view;
            }
            else
            {
                // Grid mode shows the select-all and invert buttons, which work on grid rows.
                this.btnSelectAll.Visible = true;
                this.btnInvertiSelezione.Visible = true;
                this.lsvPoint.Visible = false;
                this.dgZone.Visible = true;

                this.AggiornaView();
                // The multiprogram image stands for switching back to the list.
                this.btnChangeModeView.BackgroundImage = PanelAnchise.Properties.Resources.button_multiprogram;
            }
        }

        /// <summary>
        /// Shows how many entries the current group holds, inputs plus outputs, with at least three
        /// digits. For example, 7 inputs and 5 outputs give '012', and 1234 entries print as
        /// '1234'.
        /// </summary>
        private void UpdateZoneCount()
        {
            group_count = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[MyGruppo].GroupIN.Count + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[MyGruppo].GroupOUT.Count;
            this.lblPointCount.Text = group_count.ToString("000");
        }
        #endregion

        #region Combo della Classe

        /// <summary>
        /// Cerca il punto specificato nel pannello
        /// </summary>
        public void CercaPunto()
        {
            // Chiamo il form contenitore per mostrare 
            var coordinate = new int[] { -1, -1, -1, -1, -1, -1 };
            // The six slots start at -1 and are passed by reference to the search form. After the
            // dialog, slots 0 to 4 are read as cluster, node, module, loop and device index.
            var frmContenitore = new FormContenitore(ref this._Main, ref this._Ram_Globale, this._A, ref coordinate);

            // Setto Dati globali e cerco le stringhe 
            frmContenitore._DatiGlobali = this._DatiGlobali;
            // The dialog is modal, so the coordinates are complete when the next line runs.
            frmContenitore.ShowDialog();

            // Slot 4 above -1 counts as a chosen point. The warning appears when SelezionaPunto
            // cannot select it, for example when the point is not in the list currently drawn or
            // belongs to the other side.
            if (coordinate[4] > -1)
            {
                if (!this.SelezionaPunto(coordinate))
                    MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 155, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Private method

        /// <summary>
        /// Determina se un punto è in ingrasso o uscita
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="panel"></param>
        /// <param name="modulo"></param>
        /// <param name="loop"></param>
        /// <param name="punto"></param>
        /// <returns></returns>
        public int IsPuntoInOut(byte cluster, byte panel, byte modulo, byte loop, byte punto)
        {
            // Returns -1 when the device is not enrolled or fails every test, 0 when it qualifies
            // only as input, 1 only as output and 2 as both. FilterPoint and SelezionaPunto both
            // branch on these four values.
            int isIn = -1;
            // Se è in ingresso
            if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Flags.Enrolled, 4))
            {
                // determino la classe del dispositivo
                byte indice = 0;
                // The class comes from the device record and its loop protocol type. Classes 1, 2,
                // 4 and 6 count as input and 1, 3, 4 and 5 as output. For example, class 4 passes
                // both tests and yields 2 when the filters agree.
                indice = AnchiseGeneral.DeterminaClasse(
                    this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto],
                    this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Type);

                // determino se il dispositivo è di ingresso
                if ((indice == 1 || indice == 2 || indice == 4 || indice == 6 || this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 11 || this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 14) &&
                    (filtroZona == "" || System.Convert.ToUInt16(this.filtroZona) == (this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Zona)) &&
                   (indiceModulo == "" || System.Convert.ToInt32(this.indiceModulo) == modulo) &&
                    (filtroType == "" || System.Convert.ToInt32(this.filtroType) == indice))
                {
                    // An input also needs the zone, module and type filters to pass. An empty
                    // filter string skips that test; otherwise the string is parsed as a number
                    // and compared with the device's zone, module index or class. Common types 11
                    // and 14 qualify as input whatever their class.
                    isIn = 0;
                }

                // determino se il dispositivo è di uscita
                // indici che rappresentano punti di usita
                if (indice == 1
                    || indice == 3
                    || indice == 4
                    || indice == 5
                    || this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 13
                    )
                {
                    // The output side applies the same three filters and one more rule: a device
                    // of common type 11 is accepted as output only when its IsMultiModule flag is
                    // not zero. Common type 13 also qualifies as output whatever its class.
                    if (
                    (filtroZona == "" || System.Convert.ToUInt16(this.filtroZona) == (this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Zona)) &&
                    (indiceModulo == "" || System.Convert.ToInt32(this.indiceModulo) == modulo) &&
                    ((filtroType == "" || System.Convert.ToInt32(this.filtroType) == indice) && (this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type != 11 || this._Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Flags.IsMultiModule != 0))
                   )
                    {
                        // An output hit on a device that already qualified as input turns the
                        // result into 2 rather than 1.
                        if (isIn == -1)
                        {
                            isIn = 1;
                        }
                        else
                            isIn = 2;
                    }
                }
            }

            // Devices without bit 4 of Enrolled never reach the tests and return -1.
            return isIn;
        }

        /// <summary>
        /// Seleziona il punto cercato nella listView o nella griglia
        /// </summary>
        /// <param name="coordinate">
        /// Coordinate del punto da cercare
        /// </param>
        /// <returns>
        /// Esito boolean
        /// </returns>
        private bool SelezionaPunto(int[] coordinate)
        {
            // Finds the point given by coordinates in Ingresso or Uscite, then selects the list
            // item or grid row that carries that list position. Returns true only when something
            // was actually selected.
            bool res = false;
            // Convert.ToByte throws OverflowException for any coordinate outside 0 to 255, so
            // callers must pass a real address. The order of the coordinates is cluster, node,
            // module, loop, device.
            int tipoInOut = this.IsPuntoInOut(
                Convert.ToByte(coordinate[0]),
                Convert.ToByte(coordinate[1]),
                Convert.ToByte(coordinate[2]),
                Convert.ToByte(coordinate[3]),
                Convert.ToByte(coordinate[4]));

            // è presente anche in ingresso
            if (tipoInOut == 0 || tipoInOut == 2)
            {
                // index ends as the position of the match inside Ingresso, or stays -1 when
                // nothing matches.
                int index = -1; // indice da ricercare
                int counter = -1;

                // scorro la lista dei punti
                foreach (var element in this.Ingresso)
                {
                    // The counter moves before the comparison, so it always equals the position of
                    // the current element.
                    counter++;

                    // verifico se sono uguali
                    if (element.tipoDevice == this._Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type)
                    {
                        // An element matches when its device type, loop (coordinate 3), module
                        // (coordinate 2) and point index (coordinate 4) all agree. Cluster and
                        // node are not compared because list entries do not store them.
                        if (element.loopOnModulo == coordinate[3])
                        {
                            if (element.loopModulo == coordinate[2])
                            {
                                if (element.indice == coordinate[4])
                                {
                                    index = counter; // valido, mi segnalo l'indice per lo scorrimento
                                    break;
                                }
                            }
                        }
                    }
                }

                // verifico se ho trovato qualcosa e se mi trovo in ingresso
                if (index >= 0 && this.inOut == "_in")
                {
                    // Selection is tried only while the input side is on screen. Otherwise res
                    // stays false, and for a point of both kinds the output search below gets its
                    // turn.
                    if (this.modeView == "_list")
                    {
                        // deseleziono tutti
                        foreach (ListViewItem item in this.lsvPoint.Items)
                            item.Selected = false;

                        // All items are deselected first, then the one whose Tag equals the
                        // position is selected. RiempiListView writes that position as text.
                        foreach (ListViewItem item in this.lsvPoint.Items)
                        {
                            if (Convert.ToInt32(item.Tag) == index)
                            {
                                item.Selected = true;
                                // Select gives the list view focus; HideSelection is off, so the
                                // highlight stays visible either way.
                                this.lsvPoint.Items[item.Index].Selected = true;
                                this.lsvPoint.Select();

                                res = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // In grid mode, cell 0 is the hidden 'N°' column filled with the list
                        // position. ClearSelection first makes this row the only one selected.
                        dgZone.ClearSelection();
                        foreach (DataGridViewRow row in dgZone.Rows)
                        {
                            if (Convert.ToInt32(row.Cells[0].Value) == index)
                            {
                                row.Selected = true;
                                this.dgZone.Rows[row.Index].Selected = true;

                                res = true;
                                break;
                            }
                        }
                    }
                }
            }

            // è presente anche in uscita
            if (tipoInOut == 1 || (tipoInOut == 2 && !res))
            {
                // The same search over Uscite. It runs for output-only points, and for points of
                // both kinds when the input pass selected nothing.
                int index = -1; // indice da ricercare
                int counter = -1;

                // scorro la lista dei punti
                foreach (var element in this.Uscite)
                {
                    counter++;

                    // verifico se sono uguali
                    if (element.tipoDevice == this._Ram_Globale.LanCluster[coordinate[0]].Nodo[coordinate[1]].LoopModulePrg[coordinate[2]].LoopPrg[coordinate[3]].Device[coordinate[4]].CommonLinePrg.Type)
                    {
                        if (element.loopOnModulo == coordinate[3])
                        {
                            if (element.loopModulo == coordinate[2])
                            {
                                if (element.indice == coordinate[4])
                                {
                                    index = counter; // valido, mi segnalo l'indice per lo scorrimento
                                    break;
                                }
                            }
                        }
                    }
                }

                // verifico se ho trovato qualcosa e se mi trovo in uscita
                if (index >= 0 && this.inOut == "_out")
                {
                    // Only acts while the output side is on screen; otherwise res stays false and
                    // the caller may warn.
                    if (this.modeView == "_list")
                    {
                        // deseleziono tutti
                        foreach (ListViewItem item in lsvPoint.Items)
                            item.Selected = false;

                        foreach (ListViewItem item in lsvPoint.Items)
                        {
                            if (Convert.ToInt32(item.Tag) == index)
                            {
                                item.Selected = true;
                                this.lsvPoint.Items[item.Index].Selected = true;
                                this.lsvPoint.Select();

                                res = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        dgZone.ClearSelection();
                        foreach (DataGridViewRow row in dgZone.Rows)
                        {
                            if (Convert.ToInt32(row.Cells[0].Value) == index)
                            {
                                row.Selected = true;
                                this.dgZone.Rows[row.Index].Selected = true;

                                res = true;
                                break;
                            }
                        }
                    }
                }
            }

            // True means exactly one item or row is now selected and, in list mode, focused.
            return res;
        }

        /// <summary>
        /// Reset dei bottoni dei filtri
        /// </summary>
        private void ResetLoadButton()
        {
            // All four source buttons go back to the secondary colour; btnLoadPoint_Click then
            // recolours the pressed one.
            this.btnLoadButtonDisplay.BackColor = AnchiseGraphics.praesidia_color_secondary;
            this.btnLoadEquation.BackColor = AnchiseGraphics.praesidia_color_secondary;
            this.btnLoadIn.BackColor = AnchiseGraphics.praesidia_color_secondary;
            this.btnLoadOut.BackColor = AnchiseGraphics.praesidia_color_secondary;

            // Both side captions are hidden; the click handler shows the one for the new side.
            this.lblIn.Visible = false;
            this.lblOut.Visible = false;
        }

        /// <summary>
        /// Fills uscitaInGruppi with every group number from 0 to 999 whose GroupOUT holds a value
        /// equal to elem. The list is cleared first, so a reused list never keeps old results.
        /// </summary>
        private void TrovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();

            for (int i = 0; i < 1000; i++)
            {
                // T_GroupList_OUT is used as a value type: callers fill fields of a default value.
                // Equals therefore compares every field, including panel, protocol and common
                // type.
                foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[i].GroupOUT)
                {
                    if (aggiunta.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        // The break stops at the first hit inside one group, so each group number
                        // is added at most once. Example: an output held by groups 0 and 7 gives
                        // the list [0, 7].
                        break;
                    }
                }
            }
        }
        #endregion

        #region ComboZona

        /// <summary>
        /// Riempie la combo contenente i gruppi nome config
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb)
        {
            // create e set visible dataset
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescrizione);
            object[] itemArrayLettura = new object[2];

            // The first row carries -1, the choice that turns the zone filter off.
            // cmbZona_SelectionChangeCommitted maps it to an empty filtroZona, and
            // btnClearFilterZone selects it by index 0.
            itemArrayLettura = new object[2];
            itemArrayLettura[0] = -1;
            itemArrayLettura[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(itemArrayLettura);

            // Zones 0 to 999 are listed only when IsZoneEmpty says they hold something, so a row's
            // position usually differs from its zone number. The handlers use SelectedValue,
            // except that index 0 always means the filter-off row.
            for (int i = 0; i < 1000; i++)
            {
                // Controllo se gli elementi sono non vuoti per nascondere certi campi
                if (!AnchiseFunction.IsZoneEmpty(_Ram_Globale, _A, i))
                {
                    itemArrayLettura = new object[2];
                    itemArrayLettura[0] = i;
                    itemArrayLettura[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                    ds.Tables[0].Rows.Add(itemArrayLettura);
                }
            }

            // The combo shows the zone label and returns the zone number as text.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Events

        /// <summary>
        /// Selezione combo zona
        /// </summary>
        private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The zone button turns to the OK colour whenever any row other than the filter-off
            // row is chosen.
            this.btnFilterByZone.BackColor = cmbZona.SelectedIndex != 0 ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_btn_color_primary;

            if (cmbZona.SelectedValue != null)
            {
                // Any value other than -1 is a zone number stored as text. FilterPoint and
                // IsPuntoInOut parse it with Convert.ToUInt16 for every comparison.
                if (cmbZona.SelectedValue.ToString() != "-1")
                {
                    this.filtroZona = cmbZona.SelectedValue.ToString();

                    // Inputs and outputs are handled the same way: rebuild the lists, then refill
                    // the icon list.
                    if (inOut == "_in")
                    {
                        this.FilterPoint(filtroZona);
                        this.RiempiListView();
                    }
                    else if (inOut == "_out")
                    {
                        this.FilterPoint(filtroZona);
                        this.RiempiListView();
                    }
                }
                else
                {
                    // The filter-off row empties filtroZona, which every zone test treats as no
                    // filter.
                    this.filtroZona = "";
                    if (inOut == "_in")
                    {
                        this.FilterPoint(this.filtroZona);
                        this.RiempiListView();
                    }
                    else if (inOut == "_out")
                    {
                        this.FilterPoint(this.filtroZona);
                        this.RiempiListView();
                    }
                }
            }

            // The grid is refilled too, whichever view is visible, so both controls show the new
            // zone when the user switches.
            this.RiempiGridView();
        }

        /// <summary>
        /// Adds every selected entry of the visible side to MyGrupList[MyGruppo], skipping values
        /// already present, then rebuilds the lists and redraws the same view. Each selection leads
        /// back to Ingresso or Uscite through the position in the item Tag or the 'N°' cell. The
        /// lists therefore must not have been rebuilt since the view was last drawn.
        /// </summary>
        public void AggiungiIngressoUscita()
        {
            if (this.inOut == "_in")
            {
                if (this.modeView == "_list")
                {
                    foreach (ListViewItem item in this.lsvPoint.Items)
                    {
                        if (item.Selected)
                        {
                            // The Tag holds this entry's position in Ingresso, written by
                            // RiempiListView.
                            var elemento = this.Ingresso[Convert.ToInt32(item.Tag)];
                            // Starts from a default value, so any field not set below is zero. The
                            // panel always comes from _A[1], not from the entry.
                            var group_IN = default(AnchiseGeneral.T_GroupList_IN);
                            group_IN.A_panel_IN = _A[1];
                            group_IN.A_tipo_IN = elemento.tipo;
                            // Some kinds also change a RAM record at once with the value 3. Kind 7
                            // sets the equation's StatusToGroup, and kinds 20 to 26 set one
                            // LevelBy field of the extinguishing record. This happens even if the
                            // input is already in the group.
                            if (elemento.tipo == 7) // One status to activate
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[elemento.indice].StatusToGroup = 3;
                            }
                            else if (elemento.tipo == 20) // Start extinguishing IN
                            {
                                // Full models keep one Extinguish record per board, chosen by the
                                // entry's loopModulo. Compact nodes have the single
                                // ExtinguishCompact record.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt = 3;
                            }
                            else if (elemento.tipo == 21) // Start pre-extinguishing IN
                            {
                                // Kind 21 uses the same model split and writes LevelByPreExt.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByPreExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt = 3;
                            }
                            else if (elemento.tipo == 22) // Start auto extinguishing IN
                            {
                                // Kind 22 writes LevelByAutoExt, kind 23 below writes
                                // LevelByManualExt, kind 24 writes LevelByManualStop, kind 25
                                // writes LevelByExternalStop and kind 26 writes LevelByFault.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByAutoExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt = 3;
                            }
                            else if (elemento.tipo == 23) // Start manual extinguishing IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByManualExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt = 3;
                            }
                            else if (elemento.tipo == 24) // Manual stop IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByManualStop = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop = 3;
                            }
                            else if (elemento.tipo == 25) // Extintion externel blocking IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByExternalStop = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop = 3;
                            }
                            else if (elemento.tipo == 26) // Fault IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByFault = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault = 3;
                            }

                            // The address fields are copied from the entry. Protocol and common
                            // type are part of the value, so an entry that differs only in those
                            // counts as a different group member.
                            group_IN.Loop_IN = elemento.loopOnModulo;
                            group_IN.Modulo_IN = elemento.loopModulo;
                            group_IN.indice_IN = elemento.indice;
                            group_IN.protocollo_IN = elemento.protocollo;
                            group_IN.commontype_IN = elemento.tipoDevice;

                            // guardo se non è presente
                            bool isSet = false;
                            // A linear scan with value equality keeps the group free of
                            // duplicates: adding the same point twice leaves a single entry.
                            foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN)
                            {
                                if (aggiunta.Equals(group_IN))
                                {
                                    isSet = true;
                                    break;
                                }
                            }

                            if (!isSet)
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN.Add(group_IN);

                            // in: aggiunto
                        }
                    }

                    // Rebuilding sets the gruppo mark on the new members; redrawing then shows
                    // their marked icons, and earlier Tag values stop being valid.
                    this.FilterPoint(this.filtroZona);
                    this.RiempiListView();
                }
                else if (this.modeView == "_grid")
                {
                    // posizione attuale nella tabella
                    this.scrollingRowIndex = this.dgZone.FirstDisplayedScrollingRowIndex;

                    /* 1) Aggiunta degli elementi selezionati            */
                    foreach (DataGridViewRow item in this.dgZone.SelectedRows)
                    {
                        // controllo che la form mi segni l'ingresso, se si: posso lasciare questa condizione alla fine come else
                        if (this.inOut == "_in")
                        {
                            // 'N°' holds this row's position in Ingresso as text, written by
                            // RiempiGridView; the loop runs only over selected rows.
                            var elemento = this.Ingresso[Convert.ToInt32(item.Cells["N°"].Value.ToString())];
                            var group_IN = default(AnchiseGeneral.T_GroupList_IN);
                            group_IN.A_panel_IN = _A[1];
                            group_IN.A_tipo_IN = elemento.tipo;
                            group_IN.Loop_IN = elemento.loopOnModulo;
                            group_IN.Modulo_IN = elemento.loopModulo;
                            group_IN.indice_IN = elemento.indice;
                            group_IN.protocollo_IN = elemento.protocollo;
                            group_IN.commontype_IN = elemento.tipoDevice;
                            // The same RAM side effects as in list mode, applied row by row for
                            // kinds 7 and 20 to 26.
                            if (elemento.tipo == 7) // One status to activate IN
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[elemento.indice].StatusToGroup = 3;
                            }
                            else if (elemento.tipo == 20) // Start extinguishing IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt = 3;
                            }
                            else if (elemento.tipo == 21) // Start pre-extinguishing IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByPreExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt = 3;
                            }
                            else if (elemento.tipo == 22) // Start auto extinguishing IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByAutoExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt = 3;
                            }
                            else if (elemento.tipo == 23) // Start manual extinguishing IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByManualExt = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt = 3;
                            }
                            else if (elemento.tipo == 24) // Manual stop IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByManualStop = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop = 3;
                            }
                            else if (elemento.tipo == 25) // Extintion externel blocking IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByExternalStop = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop = 3;
                            }
                            else if (elemento.tipo == 26) // Fault IN
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[elemento.loopModulo].PanelOnly.LevelByFault = 3;
                                }
                                else
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault = 3;
                            }

                            // guardo se non è presente
                            bool isSet = false;
                            // For kind 26, the listed element's tipoDevice becomes 26 after
                            // group_IN was filled, so the value compared and stored keeps the
                            // earlier device type. FilterPoint below rebuilds the list entry
                            // anyway.
                            if (elemento.tipo == 26)
                                elemento.tipoDevice = 26;
                            // Duplicate check before the add, the same as in list mode.
                            foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN)
                            {
                                if (aggiunta.Equals(group_IN))
                                {
                                    isSet = true;
                                    break;
                                }
                            }

                            if (!isSet)
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN.Add(group_IN);
                            // in: aggiunto
                        }
                    }

                    // Rebuild the lists, then redraw the grid so the membership colours follow the
                    // change.
                    this.FilterPoint(this.filtroZona);
                    this.RiempiGridView();
                    // scrollingRowIndex was taken from the grid before the selected rows were
                    // processed, so the grid scrolls back to where the user was. ClearSelection
                    // then leaves no row selected after the add.
                    dgZone.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
                    dgZone.ClearSelection();
                }
            }
            else if (this.inOut == "_out")
            {
                if (this.modeView == "_list")
                {
                    foreach (ListViewItem item in this.lsvPoint.Items)
                    {
                        if (item.Selected)
                        {
                            // The Tag leads to Uscite. Outputs add no extra RAM writes, unlike
                            // input kinds 7 and 20 to 26.
                            var elemento = this.Uscite[Convert.ToInt32(item.Tag)];
                            var group_OUT = default(AnchiseGeneral.T_GroupList_OUT);
                            group_OUT.A_panel_OUT = _A[1];
                            group_OUT.A_tipo_OUT = elemento.tipo;
                            group_OUT.Loop_OUT = elemento.loopOnModulo;
                            group_OUT.Modulo_OUT = elemento.loopModulo;
                            group_OUT.indice_OUT = elemento.indice;
                            group_OUT.protocollo_OUT = elemento.protocollo;
                            group_OUT.commontype_OUT = elemento.tipoDevice;

                            // guardo se non è presente, lo tolto da tutti i gruppi
                            bool isSet = false;

                            // Warning uscita che potrebbe essere eliminata
                            var uscitaInGruppi = new List<int>();
                            // An output held only by group 0 leaves group 0 before joining this
                            // group. An output held by several groups, or only by another group,
                            // stays where it is. Example: a relay found only in group 0 is moved
                            // and ends up only in MyGruppo.
                            this.TrovaGruppiUscitePresente(ref uscitaInGruppi, group_OUT);
                            if (uscitaInGruppi.Count == 1)
                                if (uscitaInGruppi[0] == 0)
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[0].GroupOUT.Remove(group_OUT);

                            // aggiunta
                            foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT)
                            {
                                if (aggiunta.Equals(group_OUT))
                                {
                                    isSet = true;
                                    break;
                                }
                            }

                            // After the group-0 removal, the duplicate check decides whether the
                            // value is added; with MyGruppo 0, it is removed above and added back
                            // here.
                            if (!isSet)
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT.Add(group_OUT);
                            // out: aggiunto
                        }
                    }

                    // The lists are rebuilt so the moved output gets its mark, then the list is
                    // redrawn.
                    this.FilterPoint(this.filtroZona);
                    this.RiempiListView();
                }
                else if (this.modeView == "_grid")
                {
                    // indice del'oggetto
                    this.scrollingRowIndex = this.dgZone.FirstDisplayedScrollingRowIndex;

                    /* 1) Aggiunta degli elementi selezionati            */
                    foreach (DataGridViewRow item in this.dgZone.SelectedRows)
                    {
                        // controllo che la form mi segni l'ingresso, se si: posso lasciare questa condizione alla fine come else
                        if (this.inOut == "_out")
                        {
                            // 'N°' leads to the position in Uscite; the output path mirrors list
                            // mode.
                            var elemento = this.Uscite[Convert.ToInt32(item.Cells["N°"].Value.ToString())];
                            var group_OUT = default(AnchiseGeneral.T_GroupList_OUT);
                            group_OUT.A_panel_OUT = _A[1];
                            group_OUT.A_tipo_OUT = elemento.tipo;
                            group_OUT.Loop_OUT = elemento.loopOnModulo;
                            group_OUT.Modulo_OUT = elemento.loopModulo;
                            group_OUT.indice_OUT = elemento.indice;
                            group_OUT.protocollo_OUT = elemento.protocollo;
                            group_OUT.commontype_OUT = elemento.tipoDevice;

                            // guardo se non è presente
                            bool isSet = false;
                            var uscitaInGruppi = new List<int>();
                            // Same group-0 rule as in list mode, checked for each selected row.
                            this.TrovaGruppiUscitePresente(ref uscitaInGruppi, group_OUT);
                            if (uscitaInGruppi.Count == 1)
                                if (uscitaInGruppi[0] == 0)
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[0].GroupOUT.Remove(group_OUT);
                            foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT)
                            {
                                if (aggiunta.Equals(group_OUT))
                                {
                                    isSet = true;
                                    break;
                                }
                            }

                            if (!isSet)
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT.Add(group_OUT);
                            // out: aggiunto
                        }
                    }

                    // Rebuild and redraw, then scroll back to the row captured before the loop;
                    // the grid selection is left to the new data.
                    this.FilterPoint(this.filtroZona);
                    this.RiempiGridView();
                    dgZone.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
                }
            }
        }

        /// <summary>
        /// Aggiunta del singolo punto selezionato
        /// </summary>
        public void AggiungiIngressoUscitaSingolo()
        {
            // Aggiungo il singolo punto selezionato - Ingresso
            if (this._Main.pubCommnLine.indice != -1 && this._Main.pubCommnLine.indice != 255 && this.inOut == "_in")
            {
                // Adds the single point the main form keeps in pubCommnLine, picked on another
                // screen. An indice of -1 or 255 means no point. The visible side decides whether
                // it goes to GroupIN or GroupOUT. No equation or extinguishing record is written
                // on this path.
                var elemento = this._Main.pubCommnLine;
                var group_IN = default(AnchiseGeneral.T_GroupList_IN);
                group_IN.A_panel_IN = this._A[1];
                group_IN.A_tipo_IN = elemento.tipo;
                group_IN.Loop_IN = elemento.loopOnModulo;
                group_IN.Modulo_IN = elemento.loopModulo;
                group_IN.indice_IN = elemento.indice;
                group_IN.protocollo_IN = elemento.protocollo;
                group_IN.commontype_IN = elemento.tipoDevice;

                // guardo se non è presente
                bool isSet = false;
                // Duplicate check by value equality, as in the bulk add.
                foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN)
                {
                    if (aggiunta.Equals(group_IN))
                    {
                        isSet = true;
                        break;
                    }
                }

                if (!isSet)
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN.Add(group_IN);

                // Carico la listaView
                this.FilterPoint(this.filtroZona);
                // Only the icon list is refilled here, whatever the view mode. Both callers then
                // run FilterPoint and AggiornaView again, so the grid is drawn as well.
                this.RiempiListView();
            }

            // Aggiungo il singolo punto selezionato - Uscita
            if (this._Main.pubCommnLine.indice != -1 && this._Main.pubCommnLine.indice != 255 && this.inOut == "_out")
            {
                // The output version, using the same address fields copied from pubCommnLine.
                var elemento = this._Main.pubCommnLine;
                var group_OUT = default(AnchiseGeneral.T_GroupList_OUT);
                group_OUT.A_panel_OUT = this._A[1];
                group_OUT.A_tipo_OUT = elemento.tipo;
                group_OUT.Loop_OUT = elemento.loopOnModulo;
                group_OUT.Modulo_OUT = elemento.loopModulo;
                group_OUT.indice_OUT = elemento.indice;
                group_OUT.protocollo_OUT = elemento.protocollo;
                group_OUT.commontype_OUT = elemento.tipoDevice;

                // guardo se non è presente
                bool isSet = false;
                var uscitaInGruppi = new List<int>();
                // Same group-0 rule: an output held only by group 0 leaves it before joining this
                // group.
                this.TrovaGruppiUscitePresente(ref uscitaInGruppi, group_OUT);
                if (uscitaInGruppi.Count == 1)
                {
                    if (uscitaInGruppi[0] == 0)
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[0].GroupOUT.Remove(group_OUT);
                }

                // aggiunta
                foreach (var aggiunta in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT)
                {
                    if (aggiunta.Equals(group_OUT))
                    {
                        isSet = true;
                        break;
                    }
                }

                if (!isSet)
                {
                    // Added only when no equal value is already in the group.
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT.Add(group_OUT);
                }

                // Carico la listaView
                this.FilterPoint(this.filtroZona);
                this.RiempiListView();
            }
        }

        /// <summary>
        /// Rimuovi gli ingressoUscita selezionati
        /// </summary>
        public void EliminaIngressoUscita()
        {
            // creo la lista di indici da togliere 
            var indici = new List<int>();

            // Collects the list positions of the selected items or rows. They index Ingresso or
            // Uscite as built by the last FilterPoint, and nothing here rebuilds those lists
            // before the positions are used.
            if (this.modeView == "_list")
            {
                foreach (ListViewItem item in this.lsvPoint.SelectedItems)
                {
                    indici.Add(Convert.ToInt32(item.Tag));
                }
            }
            else if (this.modeView == "_grid")
            {
                foreach (DataGridViewRow row in this.dgZone.SelectedRows)
                {
                    // In grid mode the position is read back from the hidden 'N°' cell as text.
                    indici.Add(Convert.ToInt32(row.Cells["N°"].Value.ToString()));
                }
            }

            // Non ho nulla di selezionato
            if (indici.Count == 0)
                return;

            // sono in ingresso
            if (this.inOut == "_in")
            {
                // Each selected input is rebuilt with the same fields used when adding, so Remove
                // finds the stored value by equality. A value not in the group is simply not
                // removed.
                foreach (var item in indici)
                {
                    var group_IN = default(AnchiseGeneral.T_GroupList_IN);
                    var elemento = this.Ingresso[item];

                    group_IN.A_panel_IN = _A[1];
                    group_IN.A_tipo_IN = elemento.tipo;
                    group_IN.indice_IN = elemento.indice;
                    group_IN.Modulo_IN = elemento.loopModulo;
                    group_IN.Loop_IN = elemento.loopOnModulo;
                    group_IN.protocollo_IN = elemento.protocollo;
                    group_IN.commontype_IN = elemento.tipoDevice;

                    // Setto il valore che indica la mancata assegnazione a un gruppo in base al tipo
                    switch (group_IN.A_tipo_IN)
                    {
                        // Depending on the kind, a RAM field is set to 65535, the value the
                        // comment above ties to no group assignment. For kinds 1 to 7 that field
                        // is the owner's InputGroups, for extinguishing kinds a GroupBy field, and
                        // for kind 100 Panel.EvacuateMode. Kinds 8 to 19 have no such field and
                        // only lose their group entry.
                        case 1: // punti
                            // Loop devices are addressed by module, loop and point index, the same
                            // three coordinates stored in the group value.
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[group_IN.Modulo_IN].LoopPrg[group_IN.Loop_IN].Device[group_IN.indice_IN].CommonLinePrg.InputGroups = 65535;
                            break;
                        // NAC, relay, IO16, PSU and BESS lines are addressed by module and line
                        // index only.
                        case 2: // nac
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[group_IN.Modulo_IN].NacPrg[group_IN.indice_IN].CommonLinePrg.InputGroups = 65535;
                            break;
                        case 3: // rele
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].RelayModule[group_IN.Modulo_IN].RelePrg[group_IN.indice_IN].InputGroups = 65535;
                            break;
                        case 4: // io16
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IOModule16[group_IN.Modulo_IN].LinePrg[group_IN.indice_IN].InputGroups = 65535;
                            break;
                        case 5: // psu
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].PSUModule[group_IN.Modulo_IN].NacPrg[group_IN.indice_IN].CommonLinePrg.InputGroups = 65535;
                            break;
                        case 6: // bess
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].BessPrg[group_IN.Modulo_IN].LinePrg[group_IN.indice_IN].InputGroups = 65535;
                            break;
                        // Equations are addressed by indice alone, which FilterPoint sets to the
                        // equation number.
                        case 7: // One status active equation
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[group_IN.indice_IN].InputGroups = 65535;
                            break;
                        case 20:
                            // Extinguishing kinds use the same model split as on add: one
                            // Extinguish record per board on full models, ExtinguishCompact
                            // otherwise.
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByExt = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 65535;
                            break; // 20: Start extinguishing panel only
                        case 21:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByPreExt = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 65535;
                            break; // 21: Start pre-extinguishing panel only
                        case 22:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByAutoExt = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 65535;
                            break; // 22: Start auto extinguishing panel only
                        case 23:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByManualExt = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 65535;
                            break; // 23: Start manual extinguishing panel only
                        case 24:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByManualStop = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 65535;
                            break; // 24: Manual stop panel only
                        case 25:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByExternalStop = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 65535;
                            break; // 25: Externel interdiction panel only
                        case 26:
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_IN.Modulo_IN].PanelOnly.GroupByFault = 65535;
                            }
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 65535;
                            break; // 26: Extinguishing panel only
                        // Kind 100 is the single evacuation-button entry that FilterPoint lists
                        // for source '4'.
                        case 100:
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Panel.EvacuateMode.InputGroups = 65535;
                            break; // 100: Modalita Evacuazione
                        // These kinds need no RAM change beyond removal from the group.
                        case 8: // all'interno del modulo multiModule
                        case 9: // compresi nei levelPrg come micromodule, speaker di livello etc...
                        case 10: // esterno al modulo, presente nel intero loop
                        case 11: // micromodulo
                        case 12:
                        case 13: // 44 IN/OUT
                        case 14: // sounder_type_14
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                            break;
                    }

                    // Rimuovo il punto
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupIN.Remove(group_IN);
                }
            }
            // sono in uscita
            else if (this.inOut == "_out")
            {
                // The first pass only counts selected outputs held by exactly one group. A single
                // question is asked for the whole selection only when at least one such output
                // exists.
                int cont = 0;
                foreach (var item in indici)
                {
                    var group_OUT = default(AnchiseGeneral.T_GroupList_OUT);
                    var elemento = this.Uscite[item];

                    group_OUT.A_panel_OUT = this._A[1];
                    group_OUT.A_tipo_OUT = elemento.tipo;
                    group_OUT.indice_OUT = elemento.indice;
                    group_OUT.Modulo_OUT = elemento.loopModulo;
                    group_OUT.Loop_OUT = elemento.loopOnModulo;
                    group_OUT.protocollo_OUT = elemento.protocollo;
                    group_OUT.commontype_OUT = elemento.tipoDevice;

                    // Warning uscita che potrebbe essere eliminata
                    var uscitaInGruppi = new List<int>();
                    // The same lookup runs again in the second pass, because the first pass keeps
                    // no results.
                    this.TrovaGruppiUscitePresente(ref uscitaInGruppi, group_OUT);
                    if (uscitaInGruppi.Count == 1)
                    {
                        cont++;
                    }
                }

                // Stays None when nobody is asked. The second pass treats None like any answer
                // other than Yes.
                DialogResult chose = DialogResult.None;
                if (cont > 0)
                {
                    // The message is three lines from the string table; the first option text also
                    // shows the label of group 0.
                    string mex = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 100, true);
                    mex += Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 101, true);
                    mex += Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 102, true);

                    string yes = "1. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 104, true) + " " + this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[0].Label;
                    string no = "2. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 103, true);

                    // The dialog's DialogResult decides the second pass: Yes sends single-group
                    // outputs to group 0.
                    FormDialogOptions f = new FormDialogOptions(mex, yes, no);
                    f.ShowDialog();
                    chose = f.DialogResult;
                }

                // Second pass. An output held by exactly one group either joins group 0 and gets 0
                // in its group field (on Yes) or gets 65535 (otherwise). Outputs held by several
                // groups keep their fields and only leave this group. Example: a relay held only
                // by group 5, with Yes chosen, ends in group 0 with OutputGroup 0.
                foreach (var item in indici)
                {
                    var group_OUT = default(AnchiseGeneral.T_GroupList_OUT);
                    var elemento = this.Uscite[item];

                    group_OUT.A_panel_OUT = this._A[1];
                    group_OUT.A_tipo_OUT = elemento.tipo;
                    group_OUT.indice_OUT = elemento.indice;
                    group_OUT.Modulo_OUT = elemento.loopModulo;
                    group_OUT.Loop_OUT = elemento.loopOnModulo;
                    group_OUT.protocollo_OUT = elemento.protocollo;
                    group_OUT.commontype_OUT = elemento.tipoDevice;

                    // Warning uscita che potrebbe essere eliminata
                    var uscitaInGruppi = new List<int>();
                    this.TrovaGruppiUscitePresente(ref uscitaInGruppi, group_OUT);
                    // The else below belongs to the inner Yes test, so both branches apply only to
                    // outputs held by a single group.
                    if (uscitaInGruppi.Count == 1)
                        if (DialogResult.Yes == chose)
                        {
                            // The value is added to group 0 before it is removed from MyGruppo.
                            // With MyGruppo 0, Remove takes away one of the two equal copies, and
                            // the output stays in group 0.
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[0].GroupOUT.Add(group_OUT);
                            switch (group_OUT.A_tipo_OUT)
                            {
                                // Loop outputs are addressed by module, loop and index; kinds 2 to
                                // 6 by module and line index.
                                case 1: // output point
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[group_OUT.Modulo_OUT].LoopPrg[group_OUT.Loop_OUT].Device[group_OUT.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 2: // NAC output
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[group_OUT.Modulo_OUT].NacPrg[group_OUT.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 3: // Relay
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].RelayModule[group_OUT.Modulo_OUT].RelePrg[group_OUT.indice_OUT].OutputGroup = 0;
                                    break;
                                case 4: // 16 IO
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IOModule16[group_OUT.Modulo_OUT].LinePrg[group_OUT.indice_OUT].OutputGroup = 0;
                                    break;
                                case 5: // SAS
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].PSUModule[group_OUT.Modulo_OUT].NacPrg[group_OUT.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                    break;
                                case 6: // BESS
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].BessPrg[group_OUT.Modulo_OUT].LinePrg[group_OUT.indice_OUT].OutputGroup = 0;
                                    break;
                                // Kind 27 uses the model split: one Extinguish record per board on
                                // full models, ExtinguishCompact otherwise.
                                case 27: // 27: Ext To Panel
                                    if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_OUT.Modulo_OUT].PanelOnly.GroupToExt = 0;
                                    }
                                    else
                                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 0;
                                    break;
                                // Kinds 50 and 150 address one zone record by indice; kind 51 is a
                                // single field for the whole node.
                                case 50: // lan panel
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan.EvacPrg.EvacZonePrg[group_OUT.indice_OUT].EvacGroups = 0;
                                    break;
                                case 51: // Fine Lan
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan.EvacPrg.EndMsgGroups = 0;
                                    break;
                                case 150: // Ripetitore Talmenex: PSUM (alimentatore)
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].InimEvacPrg.EvacZonePrg[group_OUT.indice_OUT].EvacGroups = 0;
                                    break;
                            }
                        }
                        else // in questo modo non vado a mettere il gruppo 0
                        {
                            // The 65535 branch addresses the same fields as the Yes branch above,
                            // kind by kind.
                            switch (group_OUT.A_tipo_OUT)
                            {
                                case 1: // output point
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[group_OUT.Modulo_OUT].LoopPrg[group_OUT.Loop_OUT].Device[group_OUT.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 2: // NAC output
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule[group_OUT.Modulo_OUT].NacPrg[group_OUT.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 3: // Relay
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].RelayModule[group_OUT.Modulo_OUT].RelePrg[group_OUT.indice_OUT].OutputGroup = 65535;
                                    break;
                                case 4: // 16 IO
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IOModule16[group_OUT.Modulo_OUT].LinePrg[group_OUT.indice_OUT].OutputGroup = 65535;
                                    break;
                                case 5: // SAS
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].PSUModule[group_OUT.Modulo_OUT].NacPrg[group_OUT.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                    break;
                                case 6: // BESS
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].BessPrg[group_OUT.Modulo_OUT].LinePrg[group_OUT.indice_OUT].OutputGroup = 65535;
                                    break;
                                case 27: // 27: Ext To Panel
                                    if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" ||
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Extinguish[group_OUT.Modulo_OUT].PanelOnly.GroupToExt = 65535;
                                    }
                                    else
                                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 65535;
                                    break;
                                case 50: // lan panel
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan.EvacPrg.EvacZonePrg[group_OUT.indice_OUT].EvacGroups = 65535;
                                    break;
                                case 51: // Fine Lan
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                                    break;
                                case 150: // Evacuazione Talmenex: PSUM (alimentatore)
                                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].InimEvacPrg.EvacZonePrg[group_OUT.indice_OUT].EvacGroups = 65535;
                                    break;
                            }
                        }

                    // Rimuovo il punto   
                    this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MyGrupList[this.MyGruppo].GroupOUT.Remove(group_OUT);
                }
            }

            // Ricarico in view updatando l' oggetto
            this.FilterPoint(this.filtroZona);
            // The lists are rebuilt before redrawing, because removed entries lose their marks.
            // scrollingRowIndex is the value saved by the last grid addition and is used only when
            // that row still exists.
            if (this.modeView == "_list")
            {
                this.RiempiListView();
            }
            else if (this.modeView == "_grid")
            {
                this.RiempiGridView();
                if (scrollingRowIndex >= 0 && scrollingRowIndex < dgZone.RowCount)
                    dgZone.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
            }
        }

        /// <summary>
        /// Select All in listView
        /// </summary>
        public void CheckUncheck(bool checkUncheck)
        {
            // In list mode each item also gets explicit colours: DodgerBlue with light text when
            // selected, transparent with dark text otherwise. Grid rows only change their
            // selection.
            if (modeView == "_list")
            {
                foreach (ListViewItem item in this.lsvPoint.Items)
                {
                    item.Selected = checkUncheck;
                    if (checkUncheck)
                    {
                        item.BackColor = System.Drawing.Color.DodgerBlue;
                        item.ForeColor = AnchiseGraphics.praesidia_font_color_light;
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Transparent;
                        item.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow item in this.dgZone.Rows)
                {
                    item.Selected = checkUncheck;
                }
            }
        }

        /// <summary>
        /// inverti in listView
        /// </summary>
        public void InvertiSel()
        {
            // Any exception while toggling is ignored, leaving some items already inverted.
            try
            {
                if (this.modeView == "_list")
                {
                    foreach (ListViewItem item in this.lsvPoint.Items)
                    {
                        // The colour is chosen from the state before the toggle below, so an
                        // unselected item turns blue because it is about to become selected.
                        if (!item.Selected)
                        {
                            item.BackColor = System.Drawing.Color.DodgerBlue;
                            item.ForeColor = AnchiseGraphics.praesidia_font_color_light;
                        }
                        else
                        {
                            item.BackColor = System.Drawing.Color.Transparent;
                            item.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                        }

                        item.Selected = !item.Selected;
                    }
                }
                else
                {
                    foreach (DataGridViewRow item in this.dgZone.Rows)
                    {
                        // Grid rows only flip their selection; the grid's own styles colour them.
                        item.Selected = !item.Selected;
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion
        #region List view

        /// <summary>
        /// Riempie la listViewa partire dalla lista di punti di Ingresso / Uscita
        /// </summary>
        public void RiempiListView()
        {
            // Clear removes both items and columns, and Groups is cleared as well, so nothing from
            // an earlier fill is left.
            this.lsvPoint.Clear();
            this.lsvPoint.Groups.Clear();

            // Icons 0 to 24 of this image list are the plain versions, and 25 places later come
            // their marked versions; entries 50 to 53 are extra pairs used below.
            this.lsvPoint.LargeImageList = imgLST_Inim_H;

            // Icona del punto
            int imgIndex = 0;

            // Contatore degli elementi
            int indice = 0;

            // Copio la lista attuale in base 
            var lista = new List<IngressoUscite>();
            // The list of the visible side is used directly, not copied. The Tag numbers below are
            // positions in it.
            lista = this.inOut == "_in" ? this.Ingresso : this.Uscite;

            // Elemento attualmente analizzato. item [ ]
            foreach (var item in lista)
            {
                // A failure while describing one entry only skips that entry; the catch still
                // advances indice, so later tags keep matching list positions.
                try
                {
                    // Creo la Stringa descrittiva del punto
                    var strInOut = AnchiseFunction.CreaStringInOut(this._Ram_Globale, this._DatiGlobali, this._A, item);

                    // Se ho un ingresso possono essere sensori o callpoint nac ho come MaxType 1 mentre relè e master nac hanno MaxType 2. Devo diversificare da cosa viene la chiamata
                    if (item.tipo == 1) // la sorgente è un ingresso punti
                    {
                        // cerco prima la classe del dispositiovo
                        if (Convert.ToByte(item.protocollo) == 4)
                        {
                            // Protocol 4 takes its icon from an AnchiseGeneral table indexed by
                            // device type. Other protocols pick the icon by device class.
                            imgIndex = AnchiseGeneral.InimDeviceIndex[item.tipoDevice];
                        }
                        else
                        {
                            // Selezione delle classi dei dispositivi
                            switch (
                                AnchiseGeneral.DeterminaClasseTipo(
                                    Convert.ToByte(item.tipoDevice),
                                    Convert.ToByte(item.protocollo)))
                            {
                                // Class 1 uses icon 0, class 5 icon 6, class 6 icon 3, and every
                                // other class icon 7.
                                case 1: // Sensore
                                    imgIndex = 0;
                                    break;
                                case 5: // Lampada
                                    imgIndex = 6;
                                    break;
                                case 6: // CallPoint
                                    imgIndex = 3;
                                    break;
                                default: // tutti gli altri punti
                                    imgIndex = 7;
                                    break;
                            }
                        }

                        // punto appartiene al gruppo
                        if (item.gruppo == this.MyGruppo)
                        {
                            // Moving 25 places reaches the marked icon, so a class 6 point already
                            // in the group shows icon 28 instead of 3.
                            imgIndex += 25;
                        }
                        // Loop points show parts 0 and 3 of the description, and the Tag is set on
                        // the item just added.
                        this.lsvPoint.Items.Add(strInOut[0] + " " + strInOut[3], imgIndex);
                        // Tag must match the list position even when an item throws, so the
                        // counter also advances for a failing item, which is skipped.
                        this.lsvPoint.Items[this.lsvPoint.Items.Count - 1].Tag = indice.ToString();
                        ++indice;
                        continue;
                    }

                    // punti fisici del pannello
                    switch (item.tipo)
                    {
                        // Kinds from FilterPoint map to fixed icons. The extinguishing kinds 20 to
                        // 27 and the BESS message kinds 30 to 37 all share icon 18, and unknown
                        // kinds such as 70 fall back to icon 7.
                        case 2: // Equivale a Tipo Nac
                            imgIndex = 14;
                            break;
                        case 3: // relè panello
                            imgIndex = 15;
                            break;
                        case 4: // Tipo 16I/O
                            imgIndex = 16;
                            break;
                        case 5: // SAS in panel
                            imgIndex = 19;
                            break;
                        case 6: // BESS
                            imgIndex = 52;
                            break;
                        case 30: // BESS ZOC
                        case 31: // BESS NC
                        case 32: // BESS SYSTEM Fault
                        case 33: // BESS CONFIG ERROR
                        case 34: // BESS INTERNAL ERROR
                        case 35: // BESS MODULE FAULT
                        case 36: // BESS MALFUNCTION
                        case 37: // BESS READ ERROR
                            imgIndex = 18;
                            break;
                        case 27: // Ext To Panel
                            imgIndex = 18;
                            break;
                        case 50: // recovered panel
                            imgIndex = 21;
                            break;
                        case 51: // End LAN panel
                            imgIndex = 21;
                            break;
                        case 20: // Start extinguishing
                            imgIndex = 18;
                            break;
                        case 21: // Start pre-extinguishing
                            imgIndex = 18;
                            break;
                        case 22: // Start auto extinguishing
                            imgIndex = 18;
                            break;
                        case 23: // Start manual extinguishing
                            imgIndex = 18;
                            break;
                        case 24: // Manual stop
                            imgIndex = 18;
                            break;
                        case 25: // Extintion externel blocking
                            imgIndex = 18;
                            break;
                        case 26: // Fault
                            imgIndex = 18;
                            break;
                        case 7: // One status to activate
                            imgIndex = 17;
                            break;
                        case 100:
                            imgIndex = 20;
                            break; // 100: Modalita Evacuazione
                        case 150: // 150: di tipo PSUM
                            imgIndex = 20;
                            break;
                        case 151: // 151: di tipo END_PSUM (END)
                            imgIndex = 21;
                            break;
                        case 60: // terminale
                            imgIndex = 9;
                            break; // Terminale utilizzato come INPUT
                        case 61: // recovered panel
                            imgIndex = 50;
                            break;
                        case 62: // recovered panel
                            imgIndex = 50;
                            break;
                        default: // default
                            imgIndex = 7;
                            break;
                    }

                    // punto appartiene al gruppo
                    if (item.gruppo == this.MyGruppo)
                    {
                        // Members get the marked icon 25 places later, with two exceptions.
                        // Terminal outputs 61 and 62 use icon 51, the marked terminal icon. BESS
                        // lines use 53, which comes right after their plain icon 52.
                        imgIndex += 25;
                        if (item.tipo == 61 || item.tipo == 62)
                        {
                            imgIndex = 51;
                        }
                        else if (item.tipo == 6)
                        {
                            imgIndex = 52 + 1;
                        }
                    }

                    // al modo standard con immagine
                    this.lsvPoint.Items.Add(strInOut[0], imgIndex);
                    // Other kinds show only description part 0. The Tag is the list position as
                    // text, read back with Convert.ToInt32.
                    this.lsvPoint.Items[this.lsvPoint.Items.Count - 1].Tag = indice.ToString();
                    ++indice;
                }
                catch (Exception)
                {
                    // A failed entry is skipped, but its position is still used up, so the tags
                    // stay in step with the list.
                    ++indice;
                }
            }
        }
        #endregion

        #region Gridview
        /// <summary>
        /// Carica la DataGrid in caso si selezioni il modo tabella
        /// </summary>
        public void RiempiGridView()
        {
            // Rebuilds the table from the visible list. 'N°' holds the list position and is
            // hidden, and 'Appartiene' shows the group label or the not-member text. The other
            // columns take the parts of CreaStringInOut's description that apply to each kind. Any
            // exception is logged and leaves the grid as far as it got.
            try
            {
                // Disabilito sorting rimuovendo le colonne
                this.dgZone.Columns.Clear();

                // create e set visible dataset
                DataSet ds = new DataSet();
                ds.Tables.Add();

                // Definisco le colonne; Nome in inglese da usare come riferimento
                DataColumn colIndice = new DataColumn("N°", System.Type.GetType("System.String"));
                // The column names are fixed keys: cells are read by these names, and the header
                // text is replaced with translated text afterwards.
                DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                DataColumn colGruppo = new DataColumn("Appartiene", System.Type.GetType("System.String"));
                DataColumn colLogico = new DataColumn("Logico", System.Type.GetType("System.String"));
                DataColumn colZona = new DataColumn("Zona", System.Type.GetType("System.String"));
                DataColumn colFisico = new DataColumn("Fisico", System.Type.GetType("System.String"));


                // Add columns
                ds.Tables[0].Columns.Add(colIndice);
                ds.Tables[0].Columns.Add(colDescrizione);
                ds.Tables[0].Columns.Add(colGruppo);
                ds.Tables[0].Columns.Add(colLogico);
                ds.Tables[0].Columns.Add(colZona);
                ds.Tables[0].Columns.Add(colFisico);

                // indice is the position in the list and becomes the 'N°' value of every row.
                int indice = 0;

                // Copio la lista attuale in base 
                var lista = new List<IngressoUscite>();
                // Same source as the icon list: the list of the visible side, used directly.
                lista = this.inOut == "_in" ? this.Ingresso : this.Uscite;

                // Elemento attualmente analizzato. item [ ]
                foreach (var item in lista)
                {
                    // Creo la Stringa descrittiva del punto
                    var strInOut = AnchiseFunction.CreaStringInOut(this._Ram_Globale, this._DatiGlobali, this._A, item);

                    // Se ho un ingresso possono essere sensori o callpoint nac ho come MaxType 1 mentre relè e master nac hanno MaxType 2. Devo diversificare da cosa viene la chiamata
                    if (item.tipo == 1) // la sorgente è un ingresso punti
                    {
                        // Loop points fill every column: description, logical address, zone and
                        // physical address.
                        object[] itemArray = new object[6];
                        // Membership comes from the gruppo mark that FilterPoint sets; the label
                        // is that of the current group.
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        itemArray[4] = strInOut[2];
                        itemArray[5] = strInOut[3];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Printo nella griglia a seconda del tipo
                    
                    if (item.tipo == 2) // Equivale a Tipo Nac
                    {
                        // NAC lines fill description, logical address and zone, but leave the
                        // physical column empty.
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        itemArray[4] = strInOut[2];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Relays, IO16 lines, PSU lines and BESS lines fill the same three description
                    // columns as NAC lines.
                    if (item.tipo == 3) // relè panello
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        itemArray[4] = strInOut[2];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 4) // Tipo 16I/O
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        itemArray[4] = strInOut[2];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 5) // SAS in panel
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        itemArray[4] = strInOut[2];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 6) // BESS
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        itemArray[4] = strInOut[2];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Equations fill only description and logical address.
                    if (item.tipo == 7) // One status to activate
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }
                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Kind 100 shows only the description.
                    if (item.tipo == 100) // 100: Modalita Evacuazione
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;
                        continue;
                    }

                    // Extinguishing kinds 20 to 27 show only the description.
                    if (item.tipo == 20) // Start extinguishing
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 21) // Start pre-extinguishing
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 22) // Start auto extinguishing
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 23) // Start manual extinguishing
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 24) // Manual stop
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 25) // Extintion externel blocking
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }
                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 26) // Fault
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 27) // Ext To Panel
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Kind 50 adds the logical column, while kind 51 below shows only the
                    // description.
                    if (item.tipo == 50) // lan panel
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 51) // Fine Lan
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Terminal kinds 60, 61 and 62 fill description and logical address.
                    if (item.tipo == 60) // terminale
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 61) // recovered panel
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    if (item.tipo == 62) // recovered panel
                    {
                        object[] itemArray = new object[6];
                        if (item.gruppo == this.MyGruppo)
                        {
                            // punto appartiene al gruppo
                            itemArray[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Gruppi[Convert.ToUInt16(this.MyGruppo)].Label;
                        }
                        else
                        {
                            itemArray[2] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true);
                        }

                        itemArray[0] = indice.ToString();
                        itemArray[1] = strInOut[0];
                        itemArray[3] = strInOut[1];
                        ds.Tables[0].Rows.Add(itemArray);
                        indice++;

                        continue;
                    }

                    // Types without a row still advance the counter, so row numbers match list positions.
                    indice++;
                }

                // The grid is bound to the new table. Kinds with no case here, such as 30 to 37 or
                // 70, get no row but still use up a position.
                dgZone.DataSource = ds.Tables[0];
                // Multi-select is turned on after binding, although InitializeComponent left it
                // off.
                dgZone.MultiSelect = true;


                // disabilito sorting manuale
                this.dgZone.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                // Only the first two columns are made unsortable.
                this.dgZone.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                // 'N°' stays in the table as the link to the list position, but the user never
                // sees it.
                dgZone.Columns[0].Visible = false;
                dgZone.Columns[0].ReadOnly = true;
                dgZone.AllowUserToDeleteRows = false;
                dgZone.AllowUserToResizeRows = false;

                // Modifica il nome dell'intestazione della griglia in fase di prima creazione
                dgZone.Columns["N°"].HeaderText = StringheFunct.CercaStringa(122,_DatiGlobali.StringheGlobali, 100, true);
                // Headers come from the string table, and the logical column reuses the entry
                // given to 'N°'.
                dgZone.Columns["Descrizione"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101, true);
                dgZone.Columns["Appartiene"].HeaderText = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true);
                dgZone.Columns["Logico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dgZone.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 102, true);
                dgZone.Columns["Fisico"].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);

                // Set color group
                foreach (DataGridViewRow row in dgZone.Rows)
                {
                    // A row is painted green when its 'Appartiene' text differs from the
                    // not-member string. A group whose label equals that string would therefore
                    // stay unpainted.
                    if (StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 133, true) != row.Cells["Appartiene"].Value.ToString())
                    {
                        row.DefaultCellStyle.BackColor = Color.Green;
                        row.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
                    }
                }

            }
            catch (Exception e)
            {
                // The NLog logger records only the message; no row is rolled back.
                logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Filtra la zona dei punti
        /// </summary>
        /// <param name="filtroZona">
        /// Zona dei punti di cui riempire la griglia
        /// </param>
        public void FilterPoint(string filtroZona)
        {
            // Every failure is swallowed, so the lists may be left partly filled for the view to
            // draw.
            try
            {
                // cat decides which side a board contributes to. Loop devices ignore it and go to
                // whichever side IsPuntoInOut reports.
                string cat = this.inOut == "_in" ? "IN" : "OUT";

                // Both lists are emptied on every call. Positions stored in tags and grid cells
                // from the previous draw stop matching until the view is redrawn.
                this.Ingresso.Clear();
                this.Uscite.Clear();

                /*
                 * Filtro gli ingressi in opcode: Ingresso o uscita
                 */

                // faccio sprimere le schede dei loop
                switch (filtroOggetto)
                {
                    // Ingressi solo da schede loop
                    case "1":

                        // Each check box of the module filter stands for one board. Its ImageIndex
                        // gives the board kind, and its Tag its address. When no box is checked
                        // every board is scanned; once any box is checked, only the checked ones
                        // are.
                        foreach (Control ctrl in this.moduleFilter.flpModule.Controls)
                        {
                            var cb = (CheckBox)ctrl;

                            // interessato solo se l' utente ha scelto i moduli
                            if (moduleFilter.CountModuleChecked() != 0)
                                if (!cb.Checked)
                                    continue;

                            // The Tag is split on '-': for example, '0-3-2-1' gives cluster 0,
                            // panel 3, module 2 and, for loop boards, loop 1.
                            string[] val = cb.Tag.ToString().Split('-');
                            int cl = Convert.ToInt32(val[0]);
                            int pa = Convert.ToInt32(val[1]);
                            int an_mod = Convert.ToInt32(val[2]);

                            // Scelgo tra le schede che abbiano almeno un punto la modalità Simple
                            if (cb.ImageIndex == 0 || cb.ImageIndex == 6)
                            {
                                // Only loop boards carry the fourth part, so it is parsed inside
                                // this block.
                                int l_mod = Convert.ToInt32(val[3]);

                                // scelgo il modulo e i loop utilizzati
                                var lzPrg = this._Ram_Globale.LanCluster[cl].Nodo[pa].LoopModulePrg[an_mod];
                                // The loop record of the chosen loop; device slots 0 to 240 are
                                // scanned.
                                var lpPrg = lzPrg.LoopPrg[l_mod];

                                // scorro i punti del modulo e solo quelli che sono configurati a loop
                                for (int ind_point = 0; ind_point < 241; ind_point++)
                                {
                                    // A device counts only when bit 4 of its Enrolled flags is set
                                    // and its board's Arbitraggio is 0.
                                    if (AnchiseFunction.IsBitSet(lpPrg.Device[ind_point].CommonLinePrg.Flags.Enrolled, 4) && lzPrg.Arbitraggio == 0)
                                    {
                                        // Analizzo a che classe appartiene il punto
                                        byte indice = 0;
                                        // Once any device class is checked in the filter, devices
                                        // of unchecked classes are skipped.
                                        indice = AnchiseGeneral.DeterminaClasse(lpPrg.Device[ind_point], lpPrg.Type);

                                        // scarto i punti che non corrispondono ai valori che vado a filtrare
                                        if (moduleFilter.CountDeviceChecked() != 0)
                                            if (!moduleFilter.ClasseChecked(indice))
                                                continue;
                                        // The zone filter compares the parsed zone with the
                                        // device's zone; an empty filter skips it.
                                        if (filtroZona != "" && System.Convert.ToUInt16(filtroZona) != (lpPrg.Device[ind_point].CommonLinePrg.Zona))
                                            continue;

                                        // creo il punto
                                        var punto = new IngressoUscite();
                                        // Entry fields: board slot as cabinet, module, loop,
                                        // index, kind 1, protocol and device type.
                                        punto.cabinet = lzPrg.BoardCfg.SLot;
                                        punto.loopModulo = an_mod;
                                        punto.loopOnModulo = l_mod;
                                        punto.indice = ind_point;
                                        punto.tipo = 1; // punti di tipo riferimento
                                        punto.protocollo = lpPrg.Type;
                                        punto.tipoDevice = lpPrg.Device[ind_point].CommonLinePrg.Type;
                                        // gruppo starts at -1, and the marking loop at the end
                                        // sets MyGruppo for members.
                                        punto.gruppo = -1;

                                        // Rappresenta i casi in cui il punto è possibile ingresso, sia in output possibile
                                        // Aggiungo alle liste solo allo stato attuale
                                        int isIn = this.IsPuntoInOut(
                                            Convert.ToByte(cl),
                                            Convert.ToByte(pa),
                                            Convert.ToByte(an_mod),
                                            Convert.ToByte(l_mod),
                                            Convert.ToByte(ind_point));

                                        // A point of kind 2 lands in both lists, but only the list
                                        // for the visible side is drawn.
                                        if (isIn == 0 || isIn == 2)
                                        {
                                            this.Ingresso.Add(punto);
                                        }

                                        if (isIn == 1 || isIn == 2)
                                        {
                                            this.Uscite.Add(punto);
                                        }
                                    }
                                }
                            }

                            // tipo NAC in modulo
                            if (cb.ImageIndex == 1 || cb.ImageIndex == 7)
                            {
                                // Four NAC lines per module. The zone filter is ignored while the
                                // module's Arbitraggio is 1.
                                for (int n_nac = 0; n_nac < 4; n_nac++)
                                {
                                    var modPrg = _Ram_Globale.LanCluster[cl].Nodo[pa].NacsModule[an_mod];

                                    // scorro i punti del modulo e solo quelli che sono configurati a loop
                                    if (!string.IsNullOrEmpty(filtroZona) && Convert.ToUInt16(filtroZona) != modPrg.NacPrg[n_nac].CommonLinePrg.Zona && modPrg.Arbitraggio != 1)
                                        continue;

                                    var punto = new IngressoUscite();
                                    punto.cabinet = modPrg.BoardCfg.SLot;
                                    punto.loopModulo = an_mod;
                                    punto.loopOnModulo = 0;
                                    punto.indice = n_nac;
                                    punto.tipo = 2; // punti di tipo NAC
                                    punto.tipoDevice = modPrg.NacPrg[n_nac].CommonLinePrg.Type;
                                    punto.gruppo = -1;

                                    // Se il punto in ingresso può fungere da master nac
                                    if (cat == "IN" && (modPrg.NacPrg[n_nac].CommonLinePrg.Type == 5 || modPrg.NacPrg[n_nac].CommonLinePrg.Type == 6 || modPrg.NacPrg[n_nac].CommonLinePrg.Type == 7))
                                    {
                                        this.Ingresso.Add(punto);
                                    }
                                    else if (cat == "OUT" && modPrg.NacPrg[n_nac].CommonLinePrg.Type == 1 && (!isExtCompact || n_nac != 3))
                                    {
                                        this.Uscite.Add(punto);
                                    }
                                }
                            }

                            // modulo 16 I/O
                            if (cb.ImageIndex == 2)
                            {
                                // The IO16 board is read from this node (_A), not from the cluster
                                // and panel in the tag.
                                var modPrg = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[an_mod];

                                // scorro i punti del modulo e solo quelli che sono configurati a loop
                                for (int n_punto = 0; n_punto < 16; n_punto++)
                                {
                                    // skip the filter if something's checked on, some check is made next, it's just a shortcut!
                                    if (this.moduleFilter.CountDeviceChecked() != 0 && !this.moduleFilter.TypeChecked(modPrg.LinePrg[n_punto].Type.ToString()) && modPrg.Arbitraggio != 1)
                                        continue;

                                    // The device-type filter above is ignored while Arbitraggio is
                                    // 1; the zone filter here always applies.
                                    if (filtroZona != "" && System.Convert.ToUInt16(filtroZona) != (modPrg.LinePrg[n_punto].Zona))
                                        continue;

                                    var punto = new IngressoUscite();
                                    punto.cabinet = modPrg.BoardCfg.SLot;
                                    punto.loopModulo = an_mod;
                                    punto.loopOnModulo = 0;
                                    punto.indice = n_punto;
                                    punto.tipo = 4; // punti di tipo 16I/O
                                    punto.tipoDevice = modPrg.LinePrg[n_punto].Type;
                                    punto.gruppo = -1;

                                    // Line type 1 is an input and line type 0 an output; other
                                    // types are not listed.
                                    if (cat == "IN" && modPrg.LinePrg[n_punto].Type == 1)
                                    {
                                        this.Ingresso.Add(punto);

                                    }
                                    else if (cat == "OUT" && modPrg.LinePrg[n_punto].Type == 0)
                                    {
                                        this.Uscite.Add(punto);
                                    }
                                }
                            }

                            // salvo solo uscite
                            if (cat == "OUT" && cb.ImageIndex == 3 || (cb.ImageIndex == 8 && an_mod < 16))
                            {
                                // && binds tighter than ||. A box with ImageIndex 8 and a module
                                // below 16 therefore enters this block on either side, while
                                // ImageIndex 3 needs the output side. The entries land only in
                                // Uscite.
                                var modPrg = _Ram_Globale.LanCluster[cl].Nodo[pa].RelayModule[an_mod];
                                // A board that is neither enrolled nor arbitrated ends this whole
                                // check box through continue, so the later blocks, including the
                                // terminal block for module 60, are skipped for it.
                                if (modPrg.BoardCfg.BoardCfg_Flags.Enrolled != 1 && modPrg.Arbitraggio != 1)
                                    continue;

                                // Full models scan four relays per board; other models scan only
                                // relay 0.
                                int numRele = 4;
                                if (_Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO != "PRAESIDIA-ULTRA")
                                    numRele = 1;

                                // scorro i punti del modulo e solo quelli che sono configurati a loop
                                for (int n_punto = 0; n_punto < numRele; n_punto++)
                                {
                                    // The zone filter applies to each relay separately.
                                    if (filtroZona != "" && System.Convert.ToUInt16(filtroZona) != modPrg.RelePrg[n_punto].Zona)
                                        continue;

                                    var punto = new IngressoUscite();
                                    punto.cabinet = modPrg.BoardCfg.SLot;
                                    punto.loopModulo = an_mod;
                                    punto.loopOnModulo = 0;
                                    punto.indice = n_punto;
                                    punto.tipo = 3; // punti di tipo relè
                                    punto.tipoDevice = modPrg.RelePrg[n_punto].Type;
                                    punto.gruppo = -1;

                                    this.Uscite.Add(punto);
                                }
                            }

                            // modulo SAS
                            if (cat == "OUT" && cb.ImageIndex == 4)
                            {
                                // PSU boards follow the same enrolled rule and give three output
                                // lines each.
                                var modPrg = _Ram_Globale.LanCluster[cl].Nodo[pa].PSUModule[an_mod];
                                if (modPrg.BoardCfg.BoardCfg_Flags.Enrolled != 1 && modPrg.Arbitraggio != 1)
                                    continue;

                                for (int n_punto = 0; n_punto < 3; n_punto++)
                                {
                                    if (filtroZona != "" && System.Convert.ToUInt16(filtroZona) != modPrg.NacPrg[n_punto].CommonLinePrg.Zona)
                                        continue;

                                    var punto = new IngressoUscite();
                                    punto.cabinet = modPrg.BoardCfg.SLot;
                                    punto.loopModulo = an_mod;
                                    punto.loopOnModulo = 0;
                                    punto.indice = n_punto;
                                    punto.tipo = 5; // punti di tipo psu - 12 E1
                                    punto.tipoDevice = modPrg.NacPrg[n_punto].CommonLinePrg.Type;
                                    punto.gruppo = -1;

                                    this.Uscite.Add(punto);
                                }
                            }

                            if (cb.ImageIndex == 5 || cb.ImageIndex == 10)
                            {
                                // Evacuation Panel
                                if (cat == "OUT")
                                {
                                    // On full models every enrolled extinguishing board gives one
                                    // kind-27 output at index 0.
                                    if (_Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        if (_Ram_Globale.LanCluster[cl].Nodo[pa].Extinguish[an_mod].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                        {
                                            var punto = new IngressoUscite();
                                            punto.cabinet = _Ram_Globale.LanCluster[cl].Nodo[pa].Extinguish[an_mod].BoardCfg.SLot;
                                            punto.loopModulo = an_mod;
                                            punto.loopOnModulo = 0;
                                            punto.indice = 0;
                                            punto.tipo = 27; // punti di tipo Ext to Panel
                                            punto.gruppo = -1;

                                            this.Uscite.Add(punto);
                                        }
                                    }
                                    else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cl].Nodo[pa].Panel.Model, 1)) // "PRAESIDIA-COMPACT"
                                    {
                                        // A compact node with bit 1 of Panel.Model set gives one
                                        // kind-27 output for module 0.
                                        var punto = new IngressoUscite();
                                        punto.cabinet = 0;
                                        punto.loopModulo = 0;
                                        punto.loopOnModulo = 0;
                                        punto.indice = 0;
                                        punto.tipo = 27; // punti di tipo Ext to Panel
                                        punto.gruppo = -1;

                                        this.Uscite.Add(punto);
                                    }
                                }

                                // Extinguish Panel
                                if (cat == "IN")
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        if (_Ram_Globale.LanCluster[cl].Nodo[pa].Extinguish[an_mod].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                        {
                                            // Seven input entries, kinds 20 to 26, all at index 0;
                                            // the kind alone tells which extinguishing input each
                                            // is.
                                            for (int num = 20; num < 27; num++)
                                            {
                                                var punto = new IngressoUscite();
                                                punto.cabinet = _Ram_Globale.LanCluster[cl].Nodo[pa].Extinguish[an_mod].BoardCfg.SLot;
                                                punto.loopModulo = an_mod;
                                                punto.loopOnModulo = 0;
                                                punto.indice = 0;
                                                punto.tipo = num; // punti di tipo Ext from Panel
                                                punto.gruppo = -1;

                                                this.Ingresso.Add(punto);
                                            }
                                        }
                                    }
                                    else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cl].Nodo[pa].Panel.Model, 1)) // "PRAESIDIA-COMPACT"
                                    {
                                        // The compact case adds the same seven kinds for module 0,
                                        // with cabinet 0.
                                        for (int num = 20; num < 27; num++)
                                        {
                                            var punto = new IngressoUscite();
                                            punto.cabinet = 0;
                                            punto.loopModulo = 0;
                                            punto.loopOnModulo = 0;
                                            punto.indice = 0;
                                            punto.tipo = num; // punti di tipo Ext from Panel
                                            punto.gruppo = -1;

                                            this.Ingresso.Add(punto);
                                        }
                                    }
                                }
                            }

                            // modulo Talmenex Evacuation (usato solo per gruppi)
                            if (cb.ImageIndex == 9 || cb.ImageIndex == 11)
                            {
                                // Evacuation Panel
                                if (cat == "OUT")
                                {
                                    if (_Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[cl].Nodo[pa].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        // One kind-50 output per remote evacuation zone. For
                                        // example, ZoneNumber 3 gives indices 0, 1 and 2, followed
                                        // by one kind-51 entry when RemoteEvacPrg.Type is not 2.
                                        for (int num = 0; num < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber; num++)
                                        {
                                            var punto = new IngressoUscite();
                                            punto.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot;
                                            punto.loopModulo = 0;
                                            punto.loopOnModulo = 0;
                                            punto.indice = num;
                                            punto.tipo = 50; // 50: recovered Panel
                                            punto.gruppo = -1;
                                            this.Uscite.Add(punto);
                                        }

                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type != 2 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0)
                                        {
                                            var punto = new IngressoUscite();
                                            punto.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot;
                                            punto.loopModulo = 0;
                                            punto.loopOnModulo = 0;
                                            punto.indice = 0;
                                            punto.tipo = 51; // 51: end recovered panel
                                            punto.gruppo = -1;
                                            this.Uscite.Add(punto);
                                        }
                                    }
                                    else if (this.isCompact) // "PRAESIDIA-COMPACT"
                                    {
                                        // Compact nodes take the zone count from
                                        // CCCom.ComServices.EvacPrg but still check
                                        // RemoteEvacPrg.Type for the end entry.
                                        for (int num = 0; num < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber; num++)
                                        {
                                            var punto = new IngressoUscite();
                                            punto.cabinet = 0;
                                            punto.loopModulo = 0;
                                            punto.loopOnModulo = 0;
                                            punto.indice = num;
                                            punto.tipo = 50; // 50: recovered Panel
                                            punto.gruppo = -1;
                                            this.Uscite.Add(punto);
                                        }

                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type != 2 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0)
                                        {
                                            var punto = new IngressoUscite();
                                            punto.cabinet = 0;
                                            punto.loopModulo = 0;
                                            punto.loopOnModulo = 0;
                                            punto.indice = 0;
                                            punto.tipo = 51; // 51: end recovered panel
                                            punto.gruppo = -1;
                                            this.Uscite.Add(punto);
                                        }
                                    }

                                    // Nodes 0 to 48 of the cluster are scanned. Zone_num takes
                                    // SystemZonesNum from the first present node whose MODELLO
                                    // equals the second full-model string, and stays 0 when there
                                    // is none.
                                    UInt16 Zone_num = 0;
                                    for (int num = 0; num < 49; num++)
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[num].IsPresente == true)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[num].MODELLO == "PRAESIDIA-ULTRA")
                                            {
                                                Zone_num = _Ram_Globale.LanCluster[_A[0]].Nodo[num].SystemZonesNum;
                                                break;
                                            }
                                        }
                                    }
                                    // A node with no zone count takes the one found; when none was
                                    // found the node gets 1000 and no Talmenex zones are listed.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum == 0)
                                    {
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum = Zone_num;
                                    }
                                    if(Zone_num == 0)
                                    {
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum = 1000;
                                    }
                                    // Adds Zone_num outputs of kind 150, one per zone index, and
                                    // none when Zone_num is 0.
                                    for (int num = 0; num < Zone_num; num++)
                                    {
                                        var punto = new IngressoUscite();
                                        punto.cabinet = 0;
                                        punto.loopModulo = 0;
                                        punto.loopOnModulo = 0;
                                        punto.indice = num;
                                        punto.tipo = 150; // punti di tipo Evac Talmenex
                                        punto.gruppo = -1;
                                        this.Uscite.Add(punto);
                                    }
                                }
                            }

                            // carico gli ingressi / uscite dei terminali
                            if (an_mod == 60)
                            {
                                // The check box of module 60 lists terminals: inputs on the input
                                // side, outputs on the output side.
                                if (cat == "IN")
                                {
                                    // There are 71 terminal slots. Slots 0 to 10 always count.
                                    // Slots 11 to 25, 26 to 40, 41 to 55 and 56 to 70 count only
                                    // when expansion 0, 1, 2 or 3 has a non-zero Type. For
                                    // example, slot 30 needs ExpansionPrgs[1].
                                    for (int ind_term = 0; ind_term < 71; ind_term++)
                                    {
                                        bool isSet = false;
                                        if (ind_term >= 11 && ind_term <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) isSet = true;
                                        else if (ind_term >= 26 && ind_term <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) isSet = true;
                                        else if (ind_term >= 41 && ind_term <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) isSet = true;
                                        else if (ind_term >= 56 && ind_term <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) isSet = true;
                                        else if (ind_term < 11) isSet = true;

                                        if (isSet)
                                        {
                                            // Terminal type 1 or 3 is listed as input kind 60,
                                            // with the terminal type as its device type.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[ind_term] == 1 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[ind_term] == 3)
                                            {
                                                var punto = new IngressoUscite();

                                                punto.cabinet = 0;
                                                punto.loopModulo = 0;
                                                punto.loopOnModulo = 0;
                                                punto.indice = ind_term;
                                                punto.tipo = 60; // 60 = ingresso di tipo terminale [4]
                                                punto.gruppo = -1;
                                                punto.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[ind_term];

                                                this.Ingresso.Add(punto);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int ind_term = 0; ind_term < 71; ind_term++)
                                    {
                                        bool isSet = false;
                                        if (ind_term >= 11 && ind_term <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0) isSet = true;
                                        else if (ind_term >= 26 && ind_term <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0) isSet = true;
                                        else if (ind_term >= 41 && ind_term <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0) isSet = true;
                                        else if (ind_term >= 56 && ind_term <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0) isSet = true;
                                        else if (ind_term < 11) isSet = true;

                                        if (isSet)
                                        {
                                            // Terminal type 2 is listed as output kind 61.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[ind_term] == 2)
                                            {

                                                var punto = new IngressoUscite();
                                                punto.cabinet = 0;
                                                punto.loopModulo = 0;
                                                punto.loopOnModulo = 0;
                                                punto.indice = ind_term;
                                                punto.tipo = 61; // 61 = uscita di tipo terminale [51]
                                                punto.gruppo = -1;
                                                punto.tipoDevice = 2;

                                                this.Uscite.Add(punto);
                                            }
                                        }
                                    }

                                    // One kind-62 entry is always added to the outputs of module
                                    // 60, whatever the terminals hold.
                                    var puntoGen = new IngressoUscite();
                                    puntoGen.cabinet = 0;
                                    puntoGen.loopModulo = 0;
                                    puntoGen.loopOnModulo = 0;
                                    puntoGen.indice = 0;
                                    puntoGen.tipo = 62; // 62: end terminale [52]
                                    puntoGen.gruppo = -1;
                                    puntoGen.tipoDevice = 2;

                                    this.Uscite.Add(puntoGen);

                                    // Each set bit i (0 to 3) of SmartLevelPrg.AddressMask adds
                                    // three kind-70 outputs with indices 3i, 3i+1 and 3i+2. For
                                    // example, bit 2 gives 6, 7 and 8.
                                    for (byte i = 0; i < 4; i++)
                                    {
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, i))
                                        {
                                            var puntoSL1 = new IngressoUscite();
                                            puntoSL1.cabinet = 0;
                                            puntoSL1.loopModulo = 0;
                                            puntoSL1.loopOnModulo = 0;
                                            puntoSL1.indice = i * 3;
                                            puntoSL1.tipo = 70; // 70 = uscita smart level
                                            puntoSL1.gruppo = -1;
                                            puntoSL1.tipoDevice = 0;

                                            this.Uscite.Add(puntoSL1);


                                            
                                            var puntoSL2 = new IngressoUscite();
                                            puntoSL2.cabinet = 0;
                                            puntoSL2.loopModulo = 0;
                                            puntoSL2.loopOnModulo = 0;
                                            puntoSL2.indice = i * 3 + 1;
                                            puntoSL2.tipo = 70; // 70 = uscita smart level
                                            puntoSL2.gruppo = -1;
                                            puntoSL2.tipoDevice = 0;

                                            this.Uscite.Add(puntoSL2);

                                            
                                            
                                            var puntoSL3 = new IngressoUscite();
                                            puntoSL3.cabinet = 0;
                                            puntoSL3.loopModulo = 0;
                                            puntoSL3.loopOnModulo = 0;
                                            puntoSL3.indice = i * 3 + 2;
                                            puntoSL3.tipo = 70; // 70 = uscita smart level
                                            puntoSL3.gruppo = -1;
                                            puntoSL3.tipoDevice = 0;

                                            this.Uscite.Add(puntoSL3);
                                        }
                                    }


                                }
                            }
                        }

                        // ingressi da moduli BESS
                        for (int an_mod = 0; an_mod < 50; an_mod++)
                        {
                            // The BESS scan runs once per call, after the check box loop, whatever
                            // boxes are checked. It covers 50 module slots of this node.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[an_mod].IsPresent > 0)
                            {
                                // punto di uscita
                                if (cat == "OUT")
                                {
                                    // Each present BESS module gives one kind-37 output at index
                                    // 0.
                                    var punto = new IngressoUscite();
                                    punto.cabinet = 0;
                                    punto.loopModulo = an_mod;
                                    punto.loopOnModulo = 0;
                                    punto.indice = 0;
                                    punto.tipo = 37; // 37 = Reset BESS
                                    punto.gruppo = -1;

                                    this.Uscite.Add(punto);
                                }

                                // Ingressi
                                if (cat == "IN")
                                {
                                    // messaggi del modulo BESS
                                    for (int messaggioBESS = 30; messaggioBESS < 37; messaggioBESS++)
                                    {
                                        // Kinds 30 to 36 are one input per BESS message, all at
                                        // index 0.
                                        var punto = new IngressoUscite();
                                        punto.cabinet = 0;
                                        punto.loopModulo = an_mod;
                                        punto.loopOnModulo = 0;
                                        punto.indice = 0;
                                        punto.tipo = messaggioBESS; // punti di tipo messaggio BESS
                                        punto.gruppo = -1;

                                        this.Ingresso.Add(punto);
                                    }
                                }

                                // Ingressi e uscite dei punti del modulo bess
                                var modPrg = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[an_mod];

                                // scorro i punti del modulo e solo quelli che sono configurati a loop
                                for (int n_punto = 0; n_punto < 10; n_punto++)
                                {
                                    // filtro per zona e punti di uscita
                                    if (filtroZona == "" || System.Convert.ToUInt16(filtroZona) == (modPrg.LinePrg[n_punto].Zona))
                                    {
                                        var punto = new IngressoUscite();
                                        punto.cabinet = 0;
                                        punto.loopModulo = an_mod;
                                        punto.loopOnModulo = 0;
                                        punto.indice = n_punto;
                                        punto.tipo = 6; // punti di tipo bess
                                        punto.tipoDevice = modPrg.LinePrg[n_punto].Type;
                                        punto.gruppo = -1;

                                        // spedisco l' elemento nella lista corretta ingresso o uscita
                                        if (cat == "IN" && n_punto > 6)
                                        {
                                            this.Ingresso.Add(punto);
                                        }
                                        else if (cat == "OUT" && n_punto < 7)
                                        {
                                            this.Uscite.Add(punto);
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // ingressi da equazioni
                    case "2":
                        // Equations 0 to 255 are listed when their first item has an itype other
                        // than 255 and an ivalue other than 65535.
                        for (int eq = 0; eq < 256; eq++)
                        {
                            if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[eq].EquationItem[0].itype != 255 && _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[eq].EquationItem[0].ivalue != 65535)
                            {
                                var punto = new IngressoUscite();
                                punto.cabinet = 0;
                                punto.loopModulo = 0;
                                punto.loopOnModulo = 0;
                                punto.indice = eq;
                                punto.tipo = 7; // 7 = Equazioni
                                punto.gruppo = -1;

                                this.Ingresso.Add(punto);
                            }
                        }

                        break;
                    // ingressi da pulsanti
                    case "4":
                        // Source '4' lists only the kind-100 entry.
                        var button = new IngressoUscite();
                        button.cabinet = 0;
                        button.loopModulo = 0;
                        button.loopOnModulo = 0;
                        button.indice = 0;
                        button.tipo = 100; // 100: Modalita Evacuazione
                        button.gruppo = -1;
                        this.Ingresso.Add(button);
                        break;
                }


                // Setto tipo e punti presenti nel gruppo selezionato
                if (cat == "IN")
                {
                    // tento di trovare l'elemento tra i gruppi, IN
                    foreach (var ingresso in this.Ingresso)
                    {
                        // An entry belongs to the group when some stored value matches its kind,
                        // index, module, loop, protocol and device type; the panel field is not
                        // compared. The inner loop leaves gruppo at MyGruppo after a match and at
                        // -1 otherwise, including for an empty group.
                        foreach (var prova in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[MyGruppo].GroupIN)
                        {
                            if (prova.A_tipo_IN == ingresso.tipo &&
                                prova.indice_IN == ingresso.indice &&
                                prova.Modulo_IN == ingresso.loopModulo &&
                                prova.Loop_IN == ingresso.loopOnModulo &&
                                prova.protocollo_IN == ingresso.protocollo &&
                                prova.commontype_IN == ingresso.tipoDevice)
                            {
                                ingresso.gruppo = MyGruppo;
                                break;
                            }

                            ingresso.gruppo = -1;
                        }
                    }
                }
                else
                {
                    // tento di trovare l'elemento tra i gruppi, OUT
                    foreach (var uscita in this.Uscite)
                    {
                        // Output membership is tested in the same way against GroupOUT.
                        foreach (var prova in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[MyGruppo].GroupOUT)
                        {
                            if (prova.A_tipo_OUT == uscita.tipo &&
                                prova.indice_OUT == uscita.indice &&
                                prova.Modulo_OUT == uscita.loopModulo &&
                                prova.Loop_OUT == uscita.loopOnModulo &&
                                prova.protocollo_OUT == uscita.protocollo &&
                                prova.commontype_OUT == uscita.tipoDevice)
                            {
                                uscita.gruppo = MyGruppo;
                                break;
                            }

                            uscita.gruppo = -1;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Aggiorna in base ai filtri
        /// </summary>
        private void AggiornaDaFiltro()
        {
            // forzo il colore del filtro
            int countGenericFilters = moduleFilter.CountTypeChecked() + moduleFilter.CountModuleChecked() + moduleFilter.CountDeviceChecked();
            // The button shows the OK colour while any type, module or device box is checked.
            this.btnFilter.BackColor = countGenericFilters > 0 ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_btn_color_primary;

            //  Mi setto tutti i punti disponibili in base ai filtri checkati
            this.FilterPoint(this.filtroZona);
            // The lists are rebuilt before redrawing, because the view only draws them.
            this.AggiornaView();
        }

        /// <summary>
        /// Aggiorna la view
        /// </summary>
        private void AggiornaView()
        {
            // Draws whichever view modeView names, from the lists as they are now.
            if (this.modeView == "_grid")
                this.RiempiGridView();
            else
                this.RiempiListView();
        }
        #endregion

        # region Buttons

        /// <summary>
        /// Apertura schermata attivazione
        /// </summary>
        private void btnAttivation_Click(object sender, EventArgs e)
        {
            // Navigation is handed to the main form's command menu with the '_Activation' key.
            this._Main.switchComandMenu("_Activation", null, null);
        }

        /// <summary>
        /// cerca punto nella view
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // Opens the search dialog and highlights the chosen point.
            this.CercaPunto();
        }

        /// <summary>
        /// Cambio della modalità di visualizzazione
        /// </summary>
        private void btnChangeModeView_Click(object sender, EventArgs e)
        {
            // Flips between the two view strings; SetModeView rebuilds the lists and shows the
            // matching control.
            modeView = modeView == "_list" ? "_grid" : "_list";

            this.SetModeView();
        }

        /// <summary>
        /// Mostra solo gli elementi in ingresso
        /// </summary>
        private void btnLoadPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender's Tag picks the source. '_LOAD_IN' and '_LOAD_OUT' scan boards for
                // inputs or outputs. '_LOAD_EQ' lists equations and '_LOAD_BTN' the evacuation
                // button, both on the input side.
                var btn = (Button)sender;

                // select this and un select the other btn
                this.ResetLoadButton();
                // Only the pressed button keeps the OK colour.
                btn.BackColor = AnchiseGraphics.praesidia_btn_color_OK;

                // verifico se è selezionato
                string opcode = btn.Tag.ToString();

                switch (opcode)
                {
                    case "_LOAD_IN":
                        this.lblIn.Visible = true;
                        this.pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_IN;
                        this.filtroOggetto = "1"; // ingressi da punti presenti
                        this.inOut = "_in";

                        break;
                    case "_LOAD_OUT":
                        this.lblOut.Visible = true;
                        this.pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_OUT;
                        this.filtroOggetto = "1"; // ingressi da punti
                        this.inOut = "_out";
                        break;
                    case "_LOAD_EQ":
                        this.lblIn.Visible = true;
                        this.pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_FX;
                        this.filtroOggetto = "2"; // ingressi da equazioni
                        this.inOut = "_in";
                        break;
                    case "_LOAD_BTN":
                        this.lblIn.Visible = true;
                        this.pbLogo.BackgroundImage = PanelAnchise.Properties.Resources.group_attivation_BTN;
                        this.filtroOggetto = "4"; // ingressi da pulsanti
                        this.inOut = "_in";
                        break;
                }

                // The lists are rebuilt for the new source and side before redrawing. An unknown
                // tag leaves source and side as they were.
                this.FilterPoint(this.filtroZona);
                this.AggiornaView();
            }
            catch (Exception ex)
            {
                // Failures, for example a sender that is not a Button, are logged and the view is
                // left unchanged.
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Elimina tutti i gruppi presenti
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // A Yes/No question comes first; any answer other than Yes leaves the group untouched.
            if (DialogResult.Yes != MessageBox.Show(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // SELECT ALL
            if (modeView == "_list")
            {
                // Every visible item is selected and removed through EliminaIngressoUscita. Only
                // entries of the visible side that pass the current filters leave the group.
                foreach (ListViewItem item in this.lsvPoint.Items)
                {
                    item.Selected = true;
                }

                this.EliminaIngressoUscita();
            }
            else
            {
                foreach (DataGridViewRow item in this.dgZone.Rows)
                {
                    item.Selected = true;
                }

                // The counter is refreshed in this handler only in the grid branch.
                this.EliminaIngressoUscita();
                UpdateZoneCount();
            }
        }

        /// <summary>
        /// Aggiunge ingressoUscita  in esame nel gruppo selezionato
        /// </summary>
        private void btnAddToGroup_Click(object sender, EventArgs e)
        {
            // Add, then refresh the counter from MyGrupList.
            this.AggiungiIngressoUscita();
            UpdateZoneCount();
        }

        /// <summary>
        /// Rimuove ingressoUscita in esame nel gruppo selezionato
        /// </summary>
        private void btnRemoveFromGroup_Click(object sender, EventArgs e)
        {
            // Remove, then refresh the counter from MyGrupList.
            this.EliminaIngressoUscita();
            UpdateZoneCount();
        }

        /// <summary>
        /// Checko tutto gli elementi
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Only the true case is used here; InvertiSel handles the toggle.
            this.CheckUncheck(true);
        }

        /// <summary>
        /// inverti 
        /// </summary>
        private void btnInverti_Click(object sender, EventArgs e)
        {
            this.InvertiSel();
        }

        /// <summary>
        /// Double click su un elemento punto, apertura della sua schermata
        /// </summary>
        private void listIn_DoubleClick(object sender, EventArgs e)
        {
            // The handler is wired to lsvPoint only, so the sender is always the icon list.
            var senderList = (ListView)sender;

            // Setto le coordinate del punto in esame
            int tipo = 0;
            // The first selected item of the list supplies the address written into _A for the
            // detail screen.
            if (this.inOut == "_in")
            {
                var prova = default(AnchiseGeneral.T_GroupList_IN);

                foreach (ListViewItem item in this.lsvPoint.Items)
                {
                    if (item.Selected)
                    {
                        // The Tag leads to Ingresso; once the address is copied, the loop ends.
                        var elemento = this.Ingresso[Convert.ToInt32(item.Tag)];

                        prova.A_panel_IN = _A[1];
                        prova.A_tipo_IN = elemento.tipo;
                        prova.Loop_IN = elemento.loopOnModulo;
                        prova.Modulo_IN = elemento.loopModulo;
                        prova.indice_IN = elemento.indice;
                        prova.protocollo_IN = elemento.protocollo;
                        prova.commontype_IN = elemento.tipoDevice;
                        break;
                    }
                }

                // ora copio le coordinate in input
                this._A[0] = _A[0];
                // _A positions 1, 2, 3, 4 and 8 receive panel, module (twice), loop and index.
                // With nothing selected, the default value writes zeros and kind 0 opens no
                // screen.
                this._A[1] = prova.A_panel_IN;
                this._A[2] = prova.Modulo_IN;
                this._A[3] = prova.Modulo_IN;
                this._A[4] = prova.Loop_IN;
                this._A[8] = prova.indice_IN;
                tipo = prova.A_tipo_IN;
            }
            else if (this.inOut == "_out")
            {
                var prova = default(AnchiseGeneral.T_GroupList_OUT);

                foreach (ListViewItem item in this.lsvPoint.Items)
                {
                    if (item.Selected)
                    {
                        // The output path copies the same fields from Uscite.
                        var elemento = this.Uscite[Convert.ToInt32(item.Tag)];

                        prova.A_panel_OUT = _A[1];
                        prova.A_tipo_OUT = elemento.tipo;
                        prova.Loop_OUT = elemento.loopOnModulo;
                        prova.Modulo_OUT = elemento.loopModulo;
                        prova.indice_OUT = elemento.indice;
                        prova.protocollo_OUT = elemento.protocollo;
                        prova.commontype_OUT = elemento.tipoDevice;
                        break;
                    }
                }

                // ora copio le coordinate in input
                this._A[0] = _A[0];
                this._A[1] = prova.A_panel_OUT;
                this._A[2] = prova.Modulo_OUT;
                this._A[3] = prova.Modulo_OUT;
                this._A[4] = prova.Loop_OUT;
                this._A[8] = prova.indice_OUT;
                tipo = prova.A_tipo_OUT;
            }

            // resetto l' eventuale punto in ingresso, if 255 or -1 non proviene da configurazione
            this._Main.pubCommnLine.indice = -1;

            // setto il gruppo
            this._A[9] = this.MyGruppo;

            // _A[9] holds the group so Load can restore it on return. Main.A receives this same
            // array, not a copy, so later changes by the main form are seen here.
            this._Main.A = this._A;
            // backElements tells the main form which group to return to.
            this._Main.backElements = this.MyGruppo;

            // apro dinamicamente il form richiesto
            if (tipo == 1)
            {
                // cambio e salvo il panel stack
                if (this._Main.percorso.Last() == "ucLoop")
                {
                    // il gruppo invoca uno dei campi in caso rimuovo
                    this._Main.percorso.RemoveAt(this._Main.percorso.Count - 1);
                }

                // If the target screen is already last in percorso it is removed first; then the
                // current dock tag is pushed, so going back returns here.
                this._Main.percorso.Add(this._Main.panelMainDock.Tag.ToString());
                this._Main.AggiungiControl("ucLoop", "", this._A, false);
            }
            else if (tipo == 2)
            {
                // cambio e salvo il panel stack
                if (this._Main.percorso.Last() == "ucNac")
                {
                    // il gruppo invoca uno dei campi in caso rimuovo
                    this._Main.percorso.RemoveAt(this._Main.percorso.Count - 1);
                }

                // NAC lines use the same navigation stack steps, with 'ucNac' as the target.
                this._Main.percorso.Add(this._Main.panelMainDock.Tag.ToString());
                this._Main.AggiungiControl("ucNac", "", this._A, false);
            }
            else if (tipo == 3)
            {
                // cambio e salvo il panel stack
                if (this._Main.percorso.Last() == "ucRele")
                {
                    // il gruppo invoca uno dei campi in caso rimuovo
                    this._Main.percorso.RemoveAt(this._Main.percorso.Count - 1);
                }

                // Relays use the same stack steps, with 'ucRele' as the target.
                this._Main.percorso.Add(this._Main.panelMainDock.Tag.ToString());
                this._Main.AggiungiControl("ucRele", "", this._A, false);
            }
            else if (tipo == 4)
            {
                // cambio e salvo il panel stack
                if (this._Main.percorso.Last() == "ucIO16")
                {
                    // il gruppo invoca uno dei campi in caso rimuovo
                    this._Main.percorso.RemoveAt(this._Main.percorso.Count - 1);
                }

                // IO16 lines use the same stack steps, with 'ucIO16' as the target.
                this._Main.percorso.Add(this._Main.panelMainDock.Tag.ToString());
                this._Main.AggiungiControl("ucIO16", "", this._A, false);
            }
            else if (tipo == 5)
            {
                // cambio e salvo il panel stack
                if (this._Main.percorso.Last() == "ucPsu")
                {
                    // il gruppo invoca uno dei campi in caso rimuovo
                    this._Main.percorso.RemoveAt(this._Main.percorso.Count - 1);
                }

                // PSU lines use the same stack steps, with 'ucPsu' as the target.
                this._Main.percorso.Add(this._Main.panelMainDock.Tag.ToString());
                this._Main.AggiungiControl("ucPsu", "", this._A, false);
            }
            else if (tipo == 7)
            {
                // For equations, pubCommnLine.indice carries the equation number to the equation
                // screen and replaces the -1 set above.
                this._Main.pubCommnLine.indice = this._A[8];

                // cambio e salvo il panel stack
                if (this._Main.percorso.Last() == "ucEquation")
                {
                    // il gruppo invoca uno dei campi in caso rimuovo
                    this._Main.percorso.RemoveAt(this._Main.percorso.Count - 1);
                }

                this._Main.percorso.Add(this._Main.panelMainDock.Tag.ToString());
                this._Main.AggiungiControl("ucEquation", "", this._A, false);
            }
        }

        /// <summary>
        /// Filtro sul modulo
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // non resetta la label solo i bottoni. Comportamento diverso
            this.pnlModuleFilter.Visible = !this.pnlModuleFilter.Visible;
            // Showing the module filter hides the zone panel, so the two filter panels are never
            // open together.
            this.pnlFilter.Visible = false;

            // When the panel is shown, the device panel is rebuilt for the number of checked
            // types.
            if (this.pnlModuleFilter.Visible)
                this.moduleFilter.UpdateDevicePanel(this.moduleFilter.CountTypeChecked());
        }

        /// <summary>
        /// Filtro della zona
        /// </summary>
        private void btnFilterByZone_Click(object sender, EventArgs e)
        {
            // Toggles the zone panel and always hides the module filter.
            this.pnlFilter.Visible = !this.pnlFilter.Visible;
            this.pnlModuleFilter.Visible = false;
        }
        #endregion


        /// <summary>
        /// Rimozione della form: occorre rigenerare il gruppo
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // rigenera groupList
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
            {
                // The group list of the node is regenerated from the RAM: the full routine for the
                // two full models, the compact routine otherwise.
                AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
            }
            else
                AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

            // The label text is saved to the group being edited when the screen closes.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[MyGruppo].Label = this.lblLabel.Text;

            // setto che arrivo dall'aver scelto il punto esternamente tramite componente della attivazione
            if (_Main.pubCommnLine.tipo == 7) // se ho equaz devo mettere tipo 1 per far tornare indietro la form senza un'altra cancellazione
            {
                _Main.pubCommnLine.tipo = 1;
            }

            // Resets the main form's side selector, so the next Load opens on inputs unless it is
            // set again.
            _Main.OnOff = 0; // riazzero il tasto premuto

            base.OnHandleDestroyed(e);

            // The view mode is stored as '0' or '1' after the base call, and Load reads it back to
            // reopen the same view.
            _Main._Ram_Globale.GridList = modeView == "_list" ? "0" : "1";
        }

        /// <summary>
        /// Chiusura della form
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Salva il gruppo appena lasciata la form
            this.OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Pulisce il combo in gioco
        /// </summary>
        private void btnClearFilterZone_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is called directly; its null EventArgs is never read.
            cmbZona.SelectedIndex = 0;
            cmbZona_SelectionChangeCommitted(cmbZona, null);
            // The zone panel closes once the filter is cleared.
            pnlFilter.Visible = false;
        }

        /// <summary>
        /// Selezione combo gruppo
        /// </summary>
        private void cmbGruppo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The old group's label is saved before MyGruppo changes; saving after the change
            // would copy the old text onto the new group.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[MyGruppo].Label = this.lblLabel.Text;
            // The combo value is the group number as text, parsed back to an integer.
            this.MyGruppo = Convert.ToInt32(this.cmbGruppo.SelectedValue);
            // _A[9] follows the choice, so returning from a detail screen reopens this group.
            this._A[9] = this.MyGruppo;
            lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[MyGruppo].Label;
            // Only groups above 1 allow editing of the label, the same rule as in Load.
            if (this.MyGruppo > 1)
            {
                this.lblLabel.Enabled = true;
            }
            else
                this.lblLabel.Enabled = false;

            // Se sto tornando da un riquadro che devo aggiungere: eseguo 
            if (this._Main.AggiungiIngressoUscitaSingolo == 1)
            {
                // A point still pending from another screen goes into the newly chosen group.
                this.AggiungiIngressoUscitaSingolo();
                this._Main.AggiungiIngressoUscitaSingolo = -1;
            }

            // carico le option della combo e setto in base all' elemento di uscita
            this.RiempiComboZona(ref cmbZona);
            // The same refresh order as in Load: zone combo, filter panels, lists, view, then
            // counter.
            this.moduleFilter.UpdateModulePanel();
            this.moduleFilter.UpdateDevicePanel(0);
            this.FilterPoint(this.filtroZona);

            // rielaboro la view
            AggiornaView();
            UpdateZoneCount();

            // Parametri di selezione del punto
            var coordinate = new int[] { _A[0], _A[1], _A[2], _A[4], _A[8]};
            // Re-highlights the point held in _A when slot 8 is above -1.
            if (coordinate[4] > -1)
            {
                this.SelezionaPunto(coordinate);
            }
        }

        #region Init Component
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// Indica se è un dispose per risolvere dei riferimenti
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Releases components such as the image lists and the tooltip when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucWizardGruppi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lsvPoint = new System.Windows.Forms.ListView();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlModuleFilter = new System.Windows.Forms.Panel();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnClearFilterZone = new System.Windows.Forms.Button();
            this.cmbZona = new System.Windows.Forms.ComboBox();
            this.pnlSubTitle = new System.Windows.Forms.Panel();
            this.pnlTopRight = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.flpTitle2 = new System.Windows.Forms.Panel();
            this.lblIn = new System.Windows.Forms.Label();
            this.lblOut = new System.Windows.Forms.Label();
            this.pnlFiltri = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlLeftCommands = new System.Windows.Forms.Panel();
            this.cmbGruppo = new System.Windows.Forms.ComboBox();
            this.lblPointCount = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnClearGroup = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.btnEditName = new System.Windows.Forms.Button();
            this.btnAddToGroup = new System.Windows.Forms.Button();
            this.btnRemoveFromGroup = new System.Windows.Forms.Button();
            this.lblLabel = new System.Windows.Forms.TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnChangeModeView = new System.Windows.Forms.Button();
            this.btnAttivation = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnInvertiSelezione = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnLoadIn = new System.Windows.Forms.Button();
            this.btnLoadEquation = new System.Windows.Forms.Button();
            this.btnLoadButtonDisplay = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnLoadOut = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnFilterByZone = new System.Windows.Forms.Button();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlSubTitle.SuspendLayout();
            this.pnlTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.flpTitle2.SuspendLayout();
            this.pnlFiltri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlLeftCommands.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvPoint
            // 
            this.lsvPoint.BackColor = System.Drawing.Color.White;
            this.lsvPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPoint.ForeColor = System.Drawing.Color.DimGray;
            this.lsvPoint.HideSelection = false;
            this.lsvPoint.LargeImageList = this.imgLST_Inim_H;
            this.lsvPoint.Location = new System.Drawing.Point(0, 0);
            this.lsvPoint.Name = "lsvPoint";
            this.lsvPoint.Size = new System.Drawing.Size(560, 235);
            this.lsvPoint.TabIndex = 13;
            this.lsvPoint.UseCompatibleStateImageBehavior = false;
            this.lsvPoint.DoubleClick += new System.EventHandler(this.listIn_DoubleClick);
            // 
            // imgLST_Talmenex_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Talmenex_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "14_device_nac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "15_device_rele.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "16_device_16io.gif");
            this.imgLST_Inim_H.Images.SetKeyName(17, "17_device_equaz.gif");
            this.imgLST_Inim_H.Images.SetKeyName(18, "18_device_ext.gif");
            this.imgLST_Inim_H.Images.SetKeyName(19, "19_device_psu.gif");
            this.imgLST_Inim_H.Images.SetKeyName(20, "20_device_evac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(21, "22_device_evac_end.gif");
            this.imgLST_Inim_H.Images.SetKeyName(22, "23_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(23, "24_device_loop.gif");
            this.imgLST_Inim_H.Images.SetKeyName(24, "25_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(25, "00_device_sens_fumo_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(26, "01_device_sens_temp_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(27, "02_device_sens_fumo_temp_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(28, "03_device_callpoint_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(29, "04_device_modulo_IN_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(30, "05_device_modulo_OUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(31, "06_device_sounder_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(32, "07_device_modulo_INOUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(33, "08_device_micromodulo_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(34, "09_device_term_IN_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(35, "010_device_sens_gas_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(36, "011_device_alimentatore_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(37, "012_device_lampada_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(38, "013_device_44_IN_OUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(39, "014_device_nac_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(40, "015_device_rele_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(41, "016_device_16io_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(42, "017_device_equaz_01.gif");
            this.imgLST_Inim_H.Images.SetKeyName(43, "018_device_ext_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(44, "019_device_psu_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(45, "020_device_evac_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(46, "021_device_evac_end_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(47, "023_device_mimic_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(48, "024_device_loop_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(49, "025_device_callpoint_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(50, "terminale OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(51, "terminale OUT_1.gif");
            this.imgLST_Inim_H.Images.SetKeyName(52, "bess.png");
            this.imgLST_Inim_H.Images.SetKeyName(53, "bess_1.png");
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZone.BackgroundColor = System.Drawing.Color.White;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.DimGray;
            this.dgZone.Location = new System.Drawing.Point(0, 0);
            this.dgZone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            this.dgZone.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgZone.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgZone.Size = new System.Drawing.Size(560, 235);
            this.dgZone.TabIndex = 21;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlSubTitle);
            this.pnlMain.Controls.Add(this.pnlFiltri);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 600);
            this.pnlMain.TabIndex = 22;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.pnlBottom);
            this.pnlFill.Controls.Add(this.pnlModuleFilter);
            this.pnlFill.Controls.Add(this.pnlFilter);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(220, 95);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFill.Size = new System.Drawing.Size(580, 505);
            this.pnlFill.TabIndex = 215;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.dgZone);
            this.pnlBottom.Controls.Add(this.lsvPoint);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(10, 260);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(560, 235);
            this.pnlBottom.TabIndex = 22;
            // 
            // pnlModuleFilter
            // 
            this.pnlModuleFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlModuleFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModuleFilter.Location = new System.Drawing.Point(10, 40);
            this.pnlModuleFilter.Name = "pnlModuleFilter";
            this.pnlModuleFilter.Size = new System.Drawing.Size(560, 220);
            this.pnlModuleFilter.TabIndex = 23;
            this.pnlModuleFilter.Visible = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Controls.Add(this.btnClearFilterZone);
            this.pnlFilter.Controls.Add(this.cmbZona);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(10, 10);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(560, 30);
            this.pnlFilter.TabIndex = 21;
            this.pnlFilter.Visible = false;
            // 
            // btnClearFilterZone
            // 
            this.btnClearFilterZone.BackColor = System.Drawing.Color.Crimson;
            this.btnClearFilterZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear_WH;
            this.btnClearFilterZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearFilterZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearFilterZone.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClearFilterZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilterZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClearFilterZone.ForeColor = System.Drawing.Color.White;
            this.btnClearFilterZone.Location = new System.Drawing.Point(229, 0);
            this.btnClearFilterZone.Name = "btnClearFilterZone";
            this.btnClearFilterZone.Size = new System.Drawing.Size(28, 28);
            this.btnClearFilterZone.TabIndex = 170;
            this.btnClearFilterZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearFilterZone.UseVisualStyleBackColor = false;
            this.btnClearFilterZone.Click += new System.EventHandler(this.btnClearFilterZone_Click);
            // 
            // cmbZona
            // 
            this.cmbZona.BackColor = System.Drawing.Color.White;
            this.cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZona.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbZona.ForeColor = System.Drawing.Color.DimGray;
            this.cmbZona.FormattingEnabled = true;
            this.cmbZona.ItemHeight = 20;
            this.cmbZona.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbZona.Location = new System.Drawing.Point(0, 0);
            this.cmbZona.Name = "cmbZona";
            this.cmbZona.Size = new System.Drawing.Size(230, 28);
            this.cmbZona.TabIndex = 39;
            this.cmbZona.SelectionChangeCommitted += new System.EventHandler(this.cmbZona_SelectionChangeCommitted);
            // 
            // pnlSubTitle
            // 
            this.pnlSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubTitle.Controls.Add(this.pnlTopRight);
            this.pnlSubTitle.Controls.Add(this.flpTitle2);
            this.pnlSubTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubTitle.Location = new System.Drawing.Point(220, 54);
            this.pnlSubTitle.Name = "pnlSubTitle";
            this.pnlSubTitle.Size = new System.Drawing.Size(580, 41);
            this.pnlSubTitle.TabIndex = 217;
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Controls.Add(this.lblLegend);
            this.pnlTopRight.Controls.Add(this.pictureBox8);
            this.pnlTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTopRight.Location = new System.Drawing.Point(328, 0);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new System.Drawing.Size(252, 41);
            this.pnlTopRight.TabIndex = 214;
            // 
            // lblLegend
            // 
            this.lblLegend.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLegend.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(35, 17);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(207, 20);
            this.lblLegend.TabIndex = 215;
            this.lblLegend.Text = "_punti assegnati alla zona";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox8.BackColor = System.Drawing.Color.LimeGreen;
            this.pictureBox8.Location = new System.Drawing.Point(9, 17);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(20, 20);
            this.pictureBox8.TabIndex = 216;
            this.pictureBox8.TabStop = false;
            // 
            // flpTitle2
            // 
            this.flpTitle2.Controls.Add(this.lblIn);
            this.flpTitle2.Controls.Add(this.lblOut);
            this.flpTitle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTitle2.Location = new System.Drawing.Point(0, 0);
            this.flpTitle2.Name = "flpTitle2";
            this.flpTitle2.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle2.Size = new System.Drawing.Size(580, 41);
            this.flpTitle2.TabIndex = 217;
            // 
            // lblIn
            // 
            this.lblIn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblIn.AutoSize = true;
            this.lblIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIn.ForeColor = System.Drawing.Color.DimGray;
            this.lblIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIn.Location = new System.Drawing.Point(8, 18);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(145, 18);
            this.lblIn.TabIndex = 30;
            this.lblIn.Text = "_Activate the Group";
            // 
            // lblOut
            // 
            this.lblOut.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblOut.AutoSize = true;
            this.lblOut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblOut.Location = new System.Drawing.Point(8, 18);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(129, 18);
            this.lblOut.TabIndex = 31;
            this.lblOut.Text = "_Activated Group";
            this.lblOut.Visible = false;
            // 
            // pnlFiltri
            // 
            this.pnlFiltri.BackColor = System.Drawing.Color.Transparent;
            this.pnlFiltri.Controls.Add(this.pbLogo);
            this.pnlFiltri.Controls.Add(this.pnlLeftCommands);
            this.pnlFiltri.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFiltri.ForeColor = System.Drawing.Color.DimGray;
            this.pnlFiltri.Location = new System.Drawing.Point(0, 54);
            this.pnlFiltri.Name = "pnlFiltri";
            this.pnlFiltri.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFiltri.Size = new System.Drawing.Size(220, 546);
            this.pnlFiltri.TabIndex = 0;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::PanelAnchise.Properties.Resources.group_attivation_IN;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Location = new System.Drawing.Point(10, 266);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(200, 270);
            this.pbLogo.TabIndex = 170;
            this.pbLogo.TabStop = false;
            // 
            // pnlLeftCommands
            // 
            this.pnlLeftCommands.Controls.Add(this.cmbGruppo);
            this.pnlLeftCommands.Controls.Add(this.lblPointCount);
            this.pnlLeftCommands.Controls.Add(this.lblCount);
            this.pnlLeftCommands.Controls.Add(this.btnClearGroup);
            this.pnlLeftCommands.Controls.Add(this.btnEditName);
            this.pnlLeftCommands.Controls.Add(this.btnAddToGroup);
            this.pnlLeftCommands.Controls.Add(this.btnRemoveFromGroup);
            this.pnlLeftCommands.Controls.Add(this.lblLabel);
            this.pnlLeftCommands.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeftCommands.Location = new System.Drawing.Point(10, 10);
            this.pnlLeftCommands.Name = "pnlLeftCommands";
            this.pnlLeftCommands.Size = new System.Drawing.Size(200, 256);
            this.pnlLeftCommands.TabIndex = 171;
            // 
            // cmbGruppo
            // 
            this.cmbGruppo.BackColor = System.Drawing.Color.White;
            this.cmbGruppo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGruppo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbGruppo.ForeColor = System.Drawing.Color.DimGray;
            this.cmbGruppo.FormattingEnabled = true;
            this.cmbGruppo.Location = new System.Drawing.Point(6, 6);
            this.cmbGruppo.Name = "cmbGruppo";
            this.cmbGruppo.Size = new System.Drawing.Size(190, 24);
            this.cmbGruppo.TabIndex = 172;
            this.cmbGruppo.SelectionChangeCommitted += new System.EventHandler(this.cmbGruppo_SelectionChangeCommitted);
            // 
            // lblPointCount
            // 
            this.lblPointCount.AutoSize = true;
            this.lblPointCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPointCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPointCount.ForeColor = System.Drawing.Color.Crimson;
            this.lblPointCount.Location = new System.Drawing.Point(154, 45);
            this.lblPointCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblPointCount.Name = "lblPointCount";
            this.lblPointCount.Size = new System.Drawing.Size(37, 21);
            this.lblPointCount.TabIndex = 171;
            this.lblPointCount.Text = "000";
            this.lblPointCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.Crimson;
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCount.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCount.Location = new System.Drawing.Point(5, 41);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(149, 29);
            this.lblCount.TabIndex = 170;
            this.lblCount.Text = "_Elementi Presenti";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClearGroup
            // 
            this.btnClearGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnClearGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearGroup.FlatAppearance.BorderSize = 0;
            this.btnClearGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClearGroup.ForeColor = System.Drawing.Color.DimGray;
            this.btnClearGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearGroup.ImageIndex = 2;
            this.btnClearGroup.ImageList = this.buttonImgList;
            this.btnClearGroup.Location = new System.Drawing.Point(4, 197);
            this.btnClearGroup.Name = "btnClearGroup";
            this.btnClearGroup.Size = new System.Drawing.Size(191, 55);
            this.btnClearGroup.TabIndex = 167;
            this.btnClearGroup.Tag = "0";
            this.btnClearGroup.Text = "_Pulisci Zona";
            this.btnClearGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearGroup.UseVisualStyleBackColor = false;
            this.btnClearGroup.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "button_add_point.gif");
            this.buttonImgList.Images.SetKeyName(1, "button_remove_point.gif");
            this.buttonImgList.Images.SetKeyName(2, "button_clear.gif");
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(171, 6);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(24, 24);
            this.btnEditName.TabIndex = 169;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            // 
            // btnAddToGroup
            // 
            this.btnAddToGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnAddToGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddToGroup.FlatAppearance.BorderSize = 0;
            this.btnAddToGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAddToGroup.ForeColor = System.Drawing.Color.DimGray;
            this.btnAddToGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToGroup.ImageIndex = 0;
            this.btnAddToGroup.ImageList = this.buttonImgList;
            this.btnAddToGroup.Location = new System.Drawing.Point(4, 75);
            this.btnAddToGroup.Name = "btnAddToGroup";
            this.btnAddToGroup.Size = new System.Drawing.Size(191, 55);
            this.btnAddToGroup.TabIndex = 166;
            this.btnAddToGroup.Text = "_ Aggiungi A zona";
            this.btnAddToGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddToGroup.UseVisualStyleBackColor = false;
            this.btnAddToGroup.Click += new System.EventHandler(this.btnAddToGroup_Click);
            // 
            // btnRemoveFromGroup
            // 
            this.btnRemoveFromGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveFromGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveFromGroup.FlatAppearance.BorderSize = 0;
            this.btnRemoveFromGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveFromGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRemoveFromGroup.ForeColor = System.Drawing.Color.DimGray;
            this.btnRemoveFromGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFromGroup.ImageIndex = 1;
            this.btnRemoveFromGroup.ImageList = this.buttonImgList;
            this.btnRemoveFromGroup.Location = new System.Drawing.Point(4, 136);
            this.btnRemoveFromGroup.Name = "btnRemoveFromGroup";
            this.btnRemoveFromGroup.Size = new System.Drawing.Size(191, 55);
            this.btnRemoveFromGroup.TabIndex = 165;
            this.btnRemoveFromGroup.Text = "_Rimuovi da zona";
            this.btnRemoveFromGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFromGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFromGroup.UseVisualStyleBackColor = false;
            this.btnRemoveFromGroup.Click += new System.EventHandler(this.btnRemoveFromGroup_Click);
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(5, 5);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(191, 26);
            this.lblLabel.TabIndex = 168;
            this.lblLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.flpTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 54);
            this.pnlTop.TabIndex = 214;
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnChangeModeView);
            this.flpTitle.Controls.Add(this.btnAttivation);
            this.flpTitle.Controls.Add(this.btnFind);
            this.flpTitle.Controls.Add(this.pictureBox5);
            this.flpTitle.Controls.Add(this.btnSelectAll);
            this.flpTitle.Controls.Add(this.btnInvertiSelezione);
            this.flpTitle.Controls.Add(this.pictureBox6);
            this.flpTitle.Controls.Add(this.btnLoadIn);
            this.flpTitle.Controls.Add(this.btnLoadEquation);
            this.flpTitle.Controls.Add(this.btnLoadButtonDisplay);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnLoadOut);
            this.flpTitle.Controls.Add(this.pictureBox7);
            this.flpTitle.Controls.Add(this.btnFilter);
            this.flpTitle.Controls.Add(this.btnFilterByZone);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(800, 54);
            this.flpTitle.TabIndex = 213;
            // 
            // btnChangeModeView
            // 
            this.btnChangeModeView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeModeView.BackColor = System.Drawing.Color.Crimson;
            this.btnChangeModeView.BackgroundImage = global::PanelAnchise.Properties.Resources.button_multiprogram;
            this.btnChangeModeView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChangeModeView.FlatAppearance.BorderSize = 0;
            this.btnChangeModeView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeModeView.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnChangeModeView.ForeColor = System.Drawing.Color.White;
            this.btnChangeModeView.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChangeModeView.Location = new System.Drawing.Point(8, 8);
            this.btnChangeModeView.Name = "btnChangeModeView";
            this.btnChangeModeView.Size = new System.Drawing.Size(40, 40);
            this.btnChangeModeView.TabIndex = 173;
            this.btnChangeModeView.UseVisualStyleBackColor = false;
            this.btnChangeModeView.Click += new System.EventHandler(this.btnChangeModeView_Click);
            // 
            // btnAttivation
            // 
            this.btnAttivation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAttivation.BackColor = System.Drawing.Color.Crimson;
            this.btnAttivation.BackgroundImage = global::PanelAnchise.Properties.Resources.button_stampa;
            this.btnAttivation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAttivation.FlatAppearance.BorderSize = 0;
            this.btnAttivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttivation.ForeColor = System.Drawing.Color.DimGray;
            this.btnAttivation.Location = new System.Drawing.Point(54, 8);
            this.btnAttivation.Name = "btnAttivation";
            this.btnAttivation.Size = new System.Drawing.Size(40, 40);
            this.btnAttivation.TabIndex = 190;
            this.btnAttivation.Tag = "2";
            this.btnAttivation.UseVisualStyleBackColor = false;
            this.btnAttivation.Click += new System.EventHandler(this.btnAttivation_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFind.BackColor = System.Drawing.Color.Crimson;
            this.btnFind.BackgroundImage = global::PanelAnchise.Properties.Resources.button_find;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(100, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(40, 40);
            this.btnFind.TabIndex = 189;
            this.btnFind.Text = " ";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox5.Location = new System.Drawing.Point(146, 8);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(8, 40);
            this.pictureBox5.TabIndex = 174;
            this.pictureBox5.TabStop = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAll.BackColor = System.Drawing.Color.Crimson;
            this.btnSelectAll.BackgroundImage = global::PanelAnchise.Properties.Resources.button_select_all;
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.ForeColor = System.Drawing.Color.DimGray;
            this.btnSelectAll.Location = new System.Drawing.Point(160, 8);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(40, 40);
            this.btnSelectAll.TabIndex = 169;
            this.btnSelectAll.Tag = "2";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnInvertiSelezione
            // 
            this.btnInvertiSelezione.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInvertiSelezione.BackColor = System.Drawing.Color.Crimson;
            this.btnInvertiSelezione.BackgroundImage = global::PanelAnchise.Properties.Resources.button_inv_select;
            this.btnInvertiSelezione.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInvertiSelezione.FlatAppearance.BorderSize = 0;
            this.btnInvertiSelezione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvertiSelezione.ForeColor = System.Drawing.Color.DimGray;
            this.btnInvertiSelezione.Location = new System.Drawing.Point(206, 8);
            this.btnInvertiSelezione.Name = "btnInvertiSelezione";
            this.btnInvertiSelezione.Size = new System.Drawing.Size(40, 40);
            this.btnInvertiSelezione.TabIndex = 171;
            this.btnInvertiSelezione.Tag = "2";
            this.btnInvertiSelezione.UseVisualStyleBackColor = false;
            this.btnInvertiSelezione.Click += new System.EventHandler(this.btnInverti_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox6.Location = new System.Drawing.Point(252, 8);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(8, 40);
            this.pictureBox6.TabIndex = 175;
            this.pictureBox6.TabStop = false;
            // 
            // btnLoadIn
            // 
            this.btnLoadIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadIn.BackColor = System.Drawing.Color.Green;
            this.btnLoadIn.BackgroundImage = global::PanelAnchise.Properties.Resources.button_in_device1;
            this.btnLoadIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadIn.FlatAppearance.BorderSize = 0;
            this.btnLoadIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadIn.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadIn.Location = new System.Drawing.Point(266, 8);
            this.btnLoadIn.Name = "btnLoadIn";
            this.btnLoadIn.Size = new System.Drawing.Size(40, 40);
            this.btnLoadIn.TabIndex = 187;
            this.btnLoadIn.Tag = "_LOAD_IN";
            this.btnLoadIn.UseVisualStyleBackColor = false;
            this.btnLoadIn.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // btnLoadEquation
            // 
            this.btnLoadEquation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadEquation.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadEquation.BackgroundImage = global::PanelAnchise.Properties.Resources.button_equaz;
            this.btnLoadEquation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadEquation.FlatAppearance.BorderSize = 0;
            this.btnLoadEquation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadEquation.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadEquation.Location = new System.Drawing.Point(312, 8);
            this.btnLoadEquation.Name = "btnLoadEquation";
            this.btnLoadEquation.Size = new System.Drawing.Size(40, 40);
            this.btnLoadEquation.TabIndex = 185;
            this.btnLoadEquation.Tag = "_LOAD_EQ";
            this.btnLoadEquation.UseVisualStyleBackColor = false;
            this.btnLoadEquation.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // btnLoadButtonDisplay
            // 
            this.btnLoadButtonDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadButtonDisplay.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadButtonDisplay.BackgroundImage = global::PanelAnchise.Properties.Resources.button_evac;
            this.btnLoadButtonDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadButtonDisplay.FlatAppearance.BorderSize = 0;
            this.btnLoadButtonDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadButtonDisplay.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadButtonDisplay.Location = new System.Drawing.Point(358, 8);
            this.btnLoadButtonDisplay.Name = "btnLoadButtonDisplay";
            this.btnLoadButtonDisplay.Size = new System.Drawing.Size(40, 40);
            this.btnLoadButtonDisplay.TabIndex = 186;
            this.btnLoadButtonDisplay.Tag = "_LOAD_BTN";
            this.btnLoadButtonDisplay.UseVisualStyleBackColor = false;
            this.btnLoadButtonDisplay.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_next;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(404, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 40);
            this.pictureBox1.TabIndex = 192;
            this.pictureBox1.TabStop = false;
            // 
            // btnLoadOut
            // 
            this.btnLoadOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadOut.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadOut.BackgroundImage = global::PanelAnchise.Properties.Resources.button_out_device;
            this.btnLoadOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadOut.FlatAppearance.BorderSize = 0;
            this.btnLoadOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadOut.ForeColor = System.Drawing.Color.DimGray;
            this.btnLoadOut.Location = new System.Drawing.Point(423, 8);
            this.btnLoadOut.Name = "btnLoadOut";
            this.btnLoadOut.Size = new System.Drawing.Size(40, 40);
            this.btnLoadOut.TabIndex = 191;
            this.btnLoadOut.Tag = "_LOAD_OUT";
            this.btnLoadOut.UseVisualStyleBackColor = false;
            this.btnLoadOut.Click += new System.EventHandler(this.btnLoadPoint_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox7.Location = new System.Drawing.Point(469, 8);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(8, 40);
            this.pictureBox7.TabIndex = 179;
            this.pictureBox7.TabStop = false;
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFilter.BackColor = System.Drawing.Color.Crimson;
            this.btnFilter.BackgroundImage = global::PanelAnchise.Properties.Resources.button_filter_s;
            this.btnFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter.FlatAppearance.BorderSize = 0;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ForeColor = System.Drawing.Color.DimGray;
            this.btnFilter.Location = new System.Drawing.Point(483, 8);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(40, 40);
            this.btnFilter.TabIndex = 178;
            this.btnFilter.Tag = "2";
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnFilterByZone
            // 
            this.btnFilterByZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFilterByZone.BackColor = System.Drawing.Color.Crimson;
            this.btnFilterByZone.BackgroundImage = global::PanelAnchise.Properties.Resources.button_filter_z;
            this.btnFilterByZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilterByZone.FlatAppearance.BorderSize = 0;
            this.btnFilterByZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterByZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnFilterByZone.Location = new System.Drawing.Point(529, 8);
            this.btnFilterByZone.Name = "btnFilterByZone";
            this.btnFilterByZone.Size = new System.Drawing.Size(40, 40);
            this.btnFilterByZone.TabIndex = 188;
            this.btnFilterByZone.Tag = "2";
            this.btnFilterByZone.UseVisualStyleBackColor = false;
            this.btnFilterByZone.Click += new System.EventHandler(this.btnFilterByZone_Click);
            // 
            // ucWizardGruppi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucWizardGruppi";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ucWizardGruppi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlSubTitle.ResumeLayout(false);
            this.pnlTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.flpTitle2.ResumeLayout(false);
            this.flpTitle2.PerformLayout();
            this.pnlFiltri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlLeftCommands.ResumeLayout(false);
            this.pnlLeftCommands.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Variabili globali
        /// <summary>
        /// Logger globale di NLOG
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Contenitore degli elementi grafici 
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Each item's Tag is the position of its entry in the list of the visible side.
        /// </summary>
        private ListView lsvPoint;

        /// <summary>
        /// Icons 0 to 24 are plain and 25 to 49 are the marked versions; 50 and 51 are a terminal
        /// pair and 52 and 53 a BESS pair.
        /// </summary>
        private ImageList imgLST_Inim_H;
        /// <summary>
        /// Grid view whose hidden first column links each row to its list position.
        /// </summary>
        private DataGridView dgZone;

        #endregion

        private Panel pnlMain;
        private Panel pnlFill;
        private Panel pnlFilter;
        private Panel pnlFiltri;
        private PictureBox pbLogo;
        private Button btnEditName;
        /// <summary>
        /// Editable text box for the group label, enabled only for groups above 1.
        /// </summary>
        private TextBox lblLabel;


        private Button btnRemoveFromGroup;
        private Button btnAddToGroup;
        private Button btnClearGroup;
        private Panel pnlTop;
        private FlowLayoutPanel flpTitle;
        private Button btnChangeModeView;
        private PictureBox pictureBox5;
        private Button btnSelectAll;
        private Button btnInvertiSelezione;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private Button btnFilter;
        private ImageList buttonImgList;
        private Panel pnlBottom;

        /// <summary>
        /// The four source buttons share btnLoadPoint_Click, which reads their Tag strings.
        /// </summary>
        private Button btnLoadIn;
        private Button btnLoadEquation;
        private Button btnLoadButtonDisplay;
        private Button btnAttivation;
        private Button btnFind;
        private Button btnFilterByZone;
        private Button btnLoadOut;
        private ToolTip ttMenuButton;
        /// <summary>
        /// Zone filter combo, filled by RiempiComboZona with -1 as the filter-off row.
        /// </summary>
        private ComboBox cmbZona;
        private Panel pnlModuleFilter;
        private Panel pnlLeftCommands;
        private Panel pnlSubTitle;
        private Panel pnlTopRight;
        private Label lblLegend;
        private PictureBox pictureBox8;
        private Panel flpTitle2;
        private Label lblIn;
        private Label lblOut;
        /// <summary>
        /// Group combo with one row per group 0 to 999, filled by RiempiComboGruppo.
        /// </summary>
        private ComboBox cmbGruppo;
        private Button btnClearFilterZone;
        /// <summary>
        /// Shows the three-digit entry count written by UpdateZoneCount.
        /// </summary>
        private Label lblPointCount;
        private Label lblCount;
        private PictureBox pictureBox1;
    }
}
